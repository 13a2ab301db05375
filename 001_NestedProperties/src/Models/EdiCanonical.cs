/*
 * Entity for a canonical name, keyed by CanonicalId, which EdiColumnCanonical rows reference
 * through their CanonicalId column.
 */
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;

using System.ComponentModel;

namespace NestedProperties.Models
{
    public class EdiCanonical
    {
        [ScaffoldColumn(false)]
        [Key]
        public int CanonicalId
        {
            get;
            set;
        }
        [DisplayName("Canonical Name")]
        public string CanonicalName
        {
            get;
            set;
        }
    }
}
