/*
 * Adds one canonical, one column and one mapping that links them, then prints every row of the
 * three sets. The first context picks each new key as one more than the largest key already
 * stored, adds the three entities and saves them in one SaveChanges call. The second context only
 * reads.
 */
using System;
using System.Linq;
using NestedProperties.Models;

// Adds a canonical and a column named on the command line and a mapping between them, then lists every row.
class Program
{
    static void Main(string[] args)
    {
        using (var db = new EdiDbEntities1())
        {
            // ToList loads the whole table before the keys are taken. DefaultIfEmpty supplies 0
            // when the table is empty, so the first key is 1; with stored keys 3 and 7 the new key
            // is 8.
            int canonicalId = db.EdiCanonicals.ToList().Select(c => c.CanonicalId).DefaultIfEmpty().Max() + 1;
            int columnId = db.EdiColumns.ToList().Select(c => c.EdiColumnId).DefaultIfEmpty().Max() + 1;
            int mappingId = db.EdiColumnCanonicals.ToList().Select(c => c.EdiColumnCanonicalId).DefaultIfEmpty().Max() + 1;
            var canonical = EdiCanonical.CreateEdiCanonical(canonicalId);
            // The first two arguments are required; with fewer, indexing args throws before
            // anything is saved.
            canonical.CanonicalName = args[0];
            db.AddToEdiCanonicals(canonical);
            db.AddToEdiColumns(EdiColumn.CreateEdiColumn(columnId, args[1]));
            // The arguments are the mapping key, vendor 1, product 1, then the new column and
            // canonical keys.
            db.AddToEdiColumnCanonicals(EdiColumnCanonical.CreateEdiColumnCanonical(mappingId, 1, 1, columnId, canonicalId));
            db.SaveChanges();
        }
        // A fresh context reads the rows back from the database instead of from the first
        // context's tracked entities.
        using (var db = new EdiDbEntities1())
        {
            foreach (var c in db.EdiCanonicals)
                Console.WriteLine("Canonical {0}: {1}", c.CanonicalId, c.CanonicalName);
            foreach (var c in db.EdiColumns)
                Console.WriteLine("Column {0}: {1} ({2})", c.EdiColumnId, c.EdiColumnName, c.Description);
            foreach (var m in db.EdiColumnCanonicals)
                Console.WriteLine("Mapping {0}: vendor {1}, product {2}, column {3}, canonical {4} ({5})",
                    m.EdiColumnCanonicalId, m.VendorId, m.ProductId, m.EdiColumnId, m.CanonicalId, m.Description);
        }
    }
}
