using System.Web.Mvc;

using System.Linq;
using NestedProperties.Models;

namespace NestedProperties.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            ViewBag.Message = "Welcome to ASP.NET MVC!";

            var db = new EdiDbContext();
            var columns = db.EdiColumnCanonical;
            // ToList runs the query here; related rows still load lazily while the view reads
            // them.
            return View(columns.ToList());
        }

        public ActionResult About()
        {
            return View();
        }
    }
}
