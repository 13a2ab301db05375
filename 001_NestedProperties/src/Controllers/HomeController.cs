/*
 * Index loads every EdiColumnCanonical row through a context kept in a field rather than a using
 * block, so the context stays open for the view and Dispose releases it afterwards.
 */
using System.Web.Mvc;

using System.Linq;
using NestedProperties.Models;

namespace NestedProperties.Controllers
{
    public class HomeController : Controller
    {
        private EdiDbContext db;

        public ActionResult Index()
        {
            ViewBag.Message = "Welcome to ASP.NET MVC!";

            db = new EdiDbContext();
            return View(db.EdiColumnCanonical.ToList());
        }

        public ActionResult About()
        {
            return View();
        }

        // The controller is disposed once the view has rendered, after the lazy loads.
        protected override void Dispose(bool disposing)
        {
            // db stays null when only About ran, so the check avoids disposing nothing.
            if (disposing && db != null)
                db.Dispose();
            base.Dispose(disposing);
        }
    }
}
