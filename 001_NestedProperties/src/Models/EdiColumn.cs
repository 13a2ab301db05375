/*
 * Entity for a column with a name and description, keyed by EdiColumnId; EdiColumnCanonical rows
 * reference it through a column of that name.
 */
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;

using System.ComponentModel;

namespace NestedProperties.Models
{
    public class EdiColumn
    {
        [ScaffoldColumn(false)]
        [Key]
        public int EdiColumnId
        {
            get;
            set;
        }

        [DisplayName("ColumnName")]
        public string EdiColumnName
        {
            get;
            set;
        }
        public string Description { get; set; }
    }
}
