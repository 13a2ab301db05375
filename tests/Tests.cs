using System;
using System.Configuration;
using System.Data.Entity.Core.EntityClient;
using System.Linq;
using System.Net.Http;
using NestedProperties.Models;
using Npgsql;
using Xunit;

// The site tests rename a table that every test reads.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Db
{
    static readonly Random random = new Random();

    // Keys are given by the caller; fresh ones keep runs on the same database apart.
    public static int NewId() => random.Next(1 << 20, 1 << 30);

    public static void Execute(string sql, params object[] values)
    {
        var entityConnection = ConfigurationManager.ConnectionStrings["EdiDbEntities1"].ConnectionString;
        // EntityConnectionStringBuilder extracts the plain Npgsql connection string from the EF
        // one, which also carries the model metadata.
        using (var connection = new NpgsqlConnection(new EntityConnectionStringBuilder(entityConnection).ProviderConnectionString))
        using (var command = new NpgsqlCommand(sql, connection))
        {
            // The values bind to @p0, @p1 and so on, in the order they are passed.
            for (int i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("p" + i, values[i]);
            connection.Open();
            command.ExecuteNonQuery();
        }
    }

    public static void AddMapping(int id, int columnId, string columnName, int canonicalId, string canonicalName)
    {
        // The VALUES lists are positional and follow the tables' column order: EdiColumns (key,
        // name, description), EdiCanonicals (key, name) and EdiColumnCanonical (key, vendor,
        // product, column key, canonical key, description). The mapping table's name is singular,
        // unlike the entity set.
        Execute("INSERT INTO dbo.\"EdiColumns\" VALUES (@p0, @p1, NULL)", columnId, columnName);
        Execute("INSERT INTO dbo.\"EdiCanonicals\" VALUES (@p0, @p1)", canonicalId, canonicalName);
        // Vendor 7 and product 8 are the values the model and index page tests expect.
        Execute("INSERT INTO dbo.\"EdiColumnCanonical\" VALUES (@p0, 7, 8, @p1, @p2, @p3)", id, columnId, canonicalId, "mapping " + id);
    }
}

public class ModelTests
{
    [Fact]
    public void ReadsTheThreeSets()
    {
        int id = Db.NewId();
        Db.AddMapping(id, id, "column " + id, id, "canonical " + id);
        using (var db = new EdiDbEntities1())
        {
            // ToList loads every row and filters in memory, so this test needs only plain table
            // scans from the provider.
            Assert.Equal("canonical " + id, db.EdiCanonicals.ToList().Single(c => c.CanonicalId == id).CanonicalName);
            Assert.Equal("column " + id, db.EdiColumns.ToList().Single(c => c.EdiColumnId == id).EdiColumnName);
            var mapping = db.EdiColumnCanonicals.ToList().Single(m => m.EdiColumnCanonicalId == id);
            Assert.Equal(new object[] { 7, 8, id, id, "mapping " + id },
                new object[] { mapping.VendorId, mapping.ProductId, mapping.EdiColumnId, mapping.CanonicalId, mapping.Description });
        }
    }

    [Fact]
    public void AddedRowsReadBackInANewContext()
    {
        int id = Db.NewId();
        using (var db = new EdiDbEntities1())
        {
            var canonical = EdiCanonical.CreateEdiCanonical(id);
            // The apostrophe and the asterisk must survive the INSERT and read back unchanged.
            canonical.CanonicalName = "O'Hare " + id;
            db.AddToEdiCanonicals(canonical);
            db.AddToEdiColumns(EdiColumn.CreateEdiColumn(id, "N1*02 " + id));
            db.AddToEdiColumnCanonicals(EdiColumnCanonical.CreateEdiColumnCanonical(id, 3, 4, id, id));
            db.SaveChanges();
        }
        using (var db = new EdiDbEntities1())
        {
            // Where runs in the database here, unlike the in-memory filtering in
            // ReadsTheThreeSets.
            Assert.Equal("O'Hare " + id, db.EdiCanonicals.Where(c => c.CanonicalId == id).AsEnumerable().Single().CanonicalName);
            var column = db.EdiColumns.Where(c => c.EdiColumnId == id).AsEnumerable().Single();
            Assert.Equal("N1*02 " + id, column.EdiColumnName);
            // CreateEdiColumn was given no description, so it is stored as NULL.
            Assert.Null(column.Description);
            var mapping = db.EdiColumnCanonicals.Where(m => m.EdiColumnCanonicalId == id).AsEnumerable().Single();
            Assert.Equal(new[] { 3, 4, id, id }, new[] { mapping.VendorId, mapping.ProductId, mapping.EdiColumnId, mapping.CanonicalId });
        }
    }

    [Fact]
    public void FiltersRunInTheDatabase()
    {
        int withoutDescription = Db.NewId(), withDescription = Db.NewId();
        string name = "it's " + withoutDescription;
        // Both rows share @p1 as their name. The literal 'Buyer''s code' escapes its apostrophe by
        // doubling it.
        Db.Execute("INSERT INTO dbo.\"EdiColumns\" VALUES (@p0, @p1, NULL), (@p2, @p1, 'Buyer''s code')", withoutDescription, name, withDescription);
        using (var db = new EdiDbEntities1())
        {
            Assert.Equal(2, db.EdiColumns.Where(c => c.EdiColumnName == name).ToList().Count);
            // Each query must return exactly one of the two rows. That holds only if the
            // comparison with null becomes IS NULL, its negation becomes NOT … IS NULL, and the
            // literal containing an apostrophe matches the stored text.
            Assert.Equal(withoutDescription, db.EdiColumns.Where(c => c.EdiColumnName == name && c.Description == null).AsEnumerable().Single().EdiColumnId);
            Assert.Equal(withDescription, db.EdiColumns.Where(c => c.EdiColumnName == name && c.Description != null).AsEnumerable().Single().EdiColumnId);
            Assert.Equal(withDescription, db.EdiColumns.Where(c => c.EdiColumnName == name && c.Description == "Buyer's code").AsEnumerable().Single().EdiColumnId);
        }
    }
}

public class SiteTests
{
    static readonly HttpClient client = new HttpClient { BaseAddress = new Uri("http://127.0.0.1:8080/") };

    static string Get(string path, out int status)
    {
        // GetAsync does not throw on error status codes, so a 500 response still yields its status
        // and body. Result blocks until the response arrives.
        var response = client.GetAsync(path).Result;
        status = (int)response.StatusCode;
        return response.Content.ReadAsStringAsync().Result;
    }

    [Fact]
    public void IndexListsMappingsWithTheirNestedNames()
    {
        int first = Db.NewId(), second = first + 1;
        // Crossed on purpose: each mapping's column and canonical keys differ from its own key.
        Db.AddMapping(first, second, "REF01", first, "Reference Qualifier");
        Db.AddMapping(second, first, "DTM02", second, "Ship Date");
        var page = Get("", out int status);
        Assert.Equal(200, status);
        Assert.Contains("Welcome to ASP.NET MVC!", page);
        // The cells must appear in this order: vendor, product, column name, canonical name,
        // description. Because the first mapping points at the second key's column, REF01 can
        // appear here only if the page follows the mapping's column key.
        Assert.Matches(@"<td>7</td>\s*<td>8</td>\s*<td>REF01</td>\s*<td>Reference Qualifier</td>\s*<td>mapping " + first + "</td>", page);
        Assert.Matches(@"<td>DTM02</td>\s*<td>Ship Date</td>\s*<td>mapping " + second + "</td>", page);
    }

    [Fact]
    public void AboutAnswers()
    {
        Assert.Contains("<h2>About</h2>", Get("Home/About", out int status));
        Assert.Equal(200, status);
    }

    [Fact]
    public void FailingIndexShowsTheErrorView()
    {
        // With the table renamed, the index page's query fails, and the site is expected to answer
        // with its error view and status 500. The finally block restores the table even when an
        // assertion fails, so later tests still find it.
        Db.Execute("ALTER TABLE dbo.\"EdiColumnCanonical\" RENAME TO \"EdiColumnCanonicalAway\"");
        try
        {
            Assert.Contains("Sorry, an error occurred while processing your request.", Get("", out int status));
            Assert.Equal(500, status);
        }
        finally
        {
            Db.Execute("ALTER TABLE dbo.\"EdiColumnCanonicalAway\" RENAME TO \"EdiColumnCanonical\"");
        }
    }
}
