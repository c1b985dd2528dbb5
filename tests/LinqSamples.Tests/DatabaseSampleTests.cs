/*
 * Runs each database sample through a new SampleWindow and compares the returned grid rows with
 * fixed values, reading cells by the column's property name. Run gives rows as dictionaries, and
 * Column pulls one named cell from every row, so a missing column fails with KeyNotFoundException.
 * Listing 3 writes to the database, so its test reads freights before and after the sample instead
 * of expecting fixed values. CreateSampleDB is checked by querying the database it builds.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Xunit;

namespace LinqSamples.Tests
{
    /// <summary>
    /// The samples that query AdventureWorks through LINQ to SQL, and CreateDB, against the
    /// SQL Server stand-in that the README's test command starts fresh.
    /// </summary>
    public class DatabaseSampleTests
    {
        private const string AdventureWorksConnection = "Data Source=localhost;Initial Catalog=AdventureWorks;User ID=sa";

        private static List<Dictionary<string, object>> Run(string sample)
        {
            // The using disposes the form after each call, so no grid is left over from an earlier
            // test.
            using (var window = new SampleWindow())
                return window.Run(sample);
        }

        private static List<T> Column<T>(List<Dictionary<string, object>> rows, string name)
        {
            // DBNull becomes default(T): null for decimal?, 0 for int or decimal. Other values are
            // unboxed, so T must match the cell's type exactly.
            return rows.Select(r => r[name] is DBNull ? default(T) : (T)r[name]).ToList();
        }

        [Fact]
        public void Listing1ListsOrdersOver25000BySubTotal()
        {
            var rows = Run("LINQ to SQL - Listing 1");
            Assert.Equal(new[] { 2, 4, 6, 7, 8 }, Column<int>(rows, "PurchaseOrderID"));
            Assert.Equal("Advanced Bicycles", rows[0]["NAME"]);
            Assert.Equal(new DateTime(2004, 5, 29), rows[0]["OrderDate"]);
            Assert.Equal(26500m, rows[0]["SubTotal"]);
        }

        [Fact]
        public void Listing2SumsEachVendorsOrdersAndLeavesVendorsWithoutOrdersEmpty()
        {
            var rows = Run("LINQ to SQL - Listing 2");
            Assert.Equal(new[] { "Advanced Bicycles", "Allenson Cycles", "Bergeron Off-Roads", "Chicago City Saddles", "Compete Enterprises", "Greenwood Athletic" },
                Column<string>(rows, "NAME"));
            // The last two vendors have no orders, so their sums arrive as DBNull and Column turns
            // them into null.
            Assert.Equal(new decimal?[] { 29000m, 40800m, 60000m, 127000m, null, null }, Column<decimal?>(rows, "TotSubTot"));
            Assert.Null(Column<decimal?>(rows, "TotFreight")[5]);
        }

        [Fact]
        public void Listing3RaisesOrder1sFreightAndCutsFreightsOver1000()
        {
            Dictionary<int, decimal> before = Freights();
            // Test parallelization is disabled for the assembly, so no other test touches the
            // table between the two readings.
            Run("LINQ to SQL - Listing 3");
            Dictionary<int, decimal> after = Freights();
            foreach (int id in before.Keys)
            {
                // The raise comes before the cut, so the cut applies to the raised value: a
                // freight of 1000 on order 1 becomes 1100, then 990.
                decimal expected = id == 1 ? before[id] * 1.1m : before[id];
                if (expected > 1000)
                    expected *= 0.9m;
                // The expected value is rounded to four places before it is compared with the
                // stored value.
                Assert.Equal(decimal.Round(expected, 4), after[id]);
            }
            // This requires order 1 to have changed at all. If order 1 is absent, the lookup
            // throws KeyNotFoundException.
            Assert.NotEqual(before[1], after[1]);
        }

        private static Dictionary<int, decimal> Freights()
        {
            // A new context per call keeps the second reading from reusing entities loaded by the
            // first.
            var db = new AdventureWorks(AdventureWorksConnection);
            return db.Purchasing_PurchaseOrderHeader.ToDictionary(p => p.PurchaseOrderID, p => p.Freight);
        }

        [Theory]
        [InlineData("Standard Query Syntax - Listing 4, Example 1")]
        [InlineData("Convert to DataTable (ToADOTable) - Listing 6")]
        public void BigWasherOrdersComeByCountOfOrderLines(string sample)
        {
            var rows = Run(sample);
            // Both samples must give the same column names and the same rows in the same order,
            // with the larger count first.
            Assert.Equal(new[] { "Flat Washer", "Lock Washer" }, Column<string>(rows, "Name"));
            Assert.Equal(new[] { 24, 22 }, Column<int>(rows, "Count"));
            Assert.Equal(new[] { 7680m, 7700m }, Column<decimal>(rows, "TotSubTot"));
        }

        [Fact]
        public void Listing4Example2ListsTheOrdersOf29May2004()
        {
            var rows = Run("Standard Query Syntax - Listing 4, Example 2");
            // The IDs are sorted before comparing, so only which orders appear matters.
            Assert.Equal(new[] { 2, 3, 8 }, Column<int>(rows, "PurchaseOrderID").OrderBy(id => id));
            Assert.All(rows, r => Assert.Equal(new DateTime(2004, 5, 29), r["OrderDate"]));
        }

        [Fact]
        public void Listing4Example3ListsEachListPriceOnce()
        {
            var rows = Run("Standard Query Syntax - Listing 4, Example 3");
            // Sorting ignores order, but a repeated price would add an element and fail.
            Assert.Equal(new[] { 0m, 9.5m, 24.99m, 49.99m, 120m, 350m, 782.99m, 1431.5m }, Column<decimal>(rows, "ListPrice").OrderBy(p => p));
        }

        [Fact]
        public void Listing5Example1PagesToProducts51To60ByName()
        {
            var rows = Run("Standard Query Syntax - Listing 5, Example 1");
            // The names are not sorted, so they must arrive in exactly this order.
            Assert.Equal(new[] { "Shift Cable", "Spokes", "Star Washer", "Steerer", "Steering Tube", "Stem", "Tension Pulley", "Thin-Jam Lock Nut", "Tire Tube", "Top Tube" },
                Column<string>(rows, "Name"));
        }

        [Fact]
        public void Listing5Example2ListsTheProductsOfBothHistoriesOnce()
        {
            var rows = Run("Standard Query Syntax - Listing 5, Example 2");
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7 }, Column<int>(rows, "ID").OrderBy(id => id));
        }

        [Fact]
        public void Listing5Example3ListsTheVendorsWithoutOrders()
        {
            var rows = Run("Standard Query Syntax - Listing 5, Example 3");
            Assert.Equal(new[] { "Compete Enterprises", "Greenwood Athletic" }, Column<string>(rows, "Name").OrderBy(n => n));
        }

        [Fact]
        public void Listing5Example4ListsTheVendorsWhoseEveryOrderIsOver50000()
        {
            var rows = Run("Standard Query Syntax - Listing 5, Example 4");
            // The two vendors without orders (see Example 3) count here, because a condition on
            // every order holds when there are none.
            Assert.Equal(new[] { "Chicago City Saddles", "Compete Enterprises", "Greenwood Athletic" }, Column<string>(rows, "Name").OrderBy(n => n));
        }

        [Fact]
        public void ConvertToListGivesEachVendorsTotalsAndZeroWithoutOrders()
        {
            var rows = Run("Convert to IEnumerable/List");
            Assert.Equal(6, rows.Count);
            Assert.Equal("Advanced Bicycles", rows[0]["Name"]);
            // Unlike Listing 2, vendors without orders read 0 rather than null. Each tax is 8% of
            // its subtotal, e.g. 29000 × 0.08 = 2320.
            Assert.Equal(new[] { 29000m, 40800m, 60000m, 127000m, 0m, 0m }, Column<decimal>(rows, "TotSubTot"));
            Assert.Equal(new[] { 2320m, 3264m, 4800m, 10160m, 0m, 0m }, Column<decimal>(rows, "TotTax"));
            Assert.Equal(0m, rows[5]["TotFreight"]);
        }

        [Fact]
        public void CreateSampleDbMakesTheLinqSamplesDatabaseWithItsTables()
        {
            new CreateDB().CreateSampleDB();
            using (var con = new SqlConnection("Data Source=localhost;Initial Catalog=LinqSamples;User ID=sa"))
            {
                con.Open();
                foreach (string table in new[] { "Expr2_Items", "NonExpr2_Items", "CustomerRec" })
                    Assert.Equal(0, new SqlCommand("Select Count(*) From " + table, con).ExecuteScalar());
            }
        }
    }
}
