/*
 * Entity Framework context exposing EdiColumnCanonical rows; OnModelCreating fixes the table name
 * and maps both links.
 */
using System.Web;
using System.Data.Entity;

namespace NestedProperties.Models
{
    public class EdiDbContext : DbContext
    {
        public DbSet<EdiColumnCanonical> EdiColumnCanonical
        {
            get;
            set;
        }
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Entity<EdiColumnCanonical>().ToTable("EdiColumnCanonical");
            // MapKey names the foreign key column without a key property, WithMany adds no back
            // collection, and HasRequired makes the link non-nullable.
            modelBuilder.Entity<EdiColumnCanonical>().HasRequired(c => c.EdiColumn).WithMany().Map(m => m.MapKey("EdiColumnId"));
            modelBuilder.Entity<EdiColumnCanonical>().HasRequired(c => c.EdiCanonical).WithMany().Map(m => m.MapKey("CanonicalId"));
        }
    }
}
