/*
 * Links a column to a canonical name for one vendor and product, with its own description.
 */
using System.Data.Entity;
using System.Web;
using System.ComponentModel.DataAnnotations;

using System.ComponentModel;

namespace NestedProperties.Models
{
    public class EdiColumnCanonical
    {
        /// <summary>
        /// ScaffoldColumn(false) hides the key from scaffolded views.
        /// </summary>
        [ScaffoldColumn(false)]
        [Key]
        public int EdiColumnCanonicalId
        {
            get;
            set;
        }
        [DisplayName("Vendor")]
        public int VendorId
        {
            get;
            set;
        }
        [DisplayName("Product")]
        public int ProductId
        {
            get;
            set;
        }
         /// <summary>
         /// Virtual so Entity Framework can lazy-load it on first read, which needs the context
         /// still open; its foreign key has no property here and is mapped in EdiDbContext.
         /// </summary>
         [DisplayName("Column")]
        public virtual EdiColumn EdiColumn { get; set; }

        [DisplayName("Canonical")]
        public virtual EdiCanonical EdiCanonical { get; set; }

        [DisplayName("Description")]
        public string Description { get; set; }

    }
}
