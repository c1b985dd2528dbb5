/*
 * Drives the samples that need no database through SampleWindow, each test in its own window
 * disposed by using. Each test checks the grid's rows and their order.
 */
using System;
using System.Linq;
using Xunit;

namespace LinqSamples.Tests
{
    /// <summary>The samples that need no database.</summary>
    public class InMemorySampleTests
    {
        [Fact]
        public void LinqToXmlListsTheTwoMarylandAddressesByZip()
        {
            using (var window = new SampleWindow())
            {
                var rows = window.Run("LINQ to XML - Listing 7");
                Assert.Equal(2, rows.Count);
                // The values carry more text before the zip, so only their endings are compared.
                // Zip 22678 must come before 22800.
                Assert.EndsWith("MD22678", (string)rows[0]["Value"]);
                Assert.EndsWith("MD22800", (string)rows[1]["Value"]);
            }
        }

        [Fact]
        public void DataSetsSnippet1ListsTheDaysOverEightHours()
        {
            using (var window = new SampleWindow())
            {
                var rows = window.Run("LINQ to DataSets - Snippet 1");
                // Every expected value is above eight. Employee 3 appears twice, so each row is
                // one day, not one employee.
                Assert.Equal(new[] { 1, 3, 2, 3 }, rows.Select(r => (int)r["EmployeePK"]));
                Assert.Equal(new[] { 9m, 28m, 9m, 9m }, rows.Select(r => (decimal)r["WorkHours"]));
                Assert.Equal(new DateTime(2007, 2, 3), rows[0]["WorkDate"]);
            }
        }

        [Fact]
        public void DataSetsSnippet2SumsFebruaryHoursPerEmployee()
        {
            using (var window = new SampleWindow())
            {
                var rows = window.Run("LINQ to DataSets - Snippet 2");
                Assert.Equal(new[] { "Gwen Pelvara", "Kevin Pelvara", "Steve Pelvara" }, rows.Select(r => (string)r["NAME"]));
                Assert.Equal(new[] { 28m, 24m, 15m }, rows.Select(r => (decimal)r["SumHours"]));
            }
        }

        [Theory]
        [InlineData("Lambda Expressions")]
        [InlineData("LINQ to Objects")]
        public void CustomersComeByLocationThenAmountDescending(string sample)
        {
            using (var window = new SampleWindow())
            {
                var rows = window.Run(sample);
                // The amounts fall from 250000 to 20000 and then jump to 100000, which marks the
                // second location starting. Both samples must agree on this order.
                Assert.Equal(new[] { 4, 1, 2, 5, 6 }, rows.Select(r => (int)r["CustomerID"]));
                Assert.Equal(new[] { 250000m, 50000m, 20000m, 100000m, 70000m }, rows.Select(r => (decimal)r["AmountDue"]));
            }
        }

        [Fact]
        public void RunWithNothingPickedChangesNothing()
        {
            using (var window = new SampleWindow())
            {
                var before = window.Run("LINQ to Objects");
                // With nothing picked, Run sets SelectedIndex to -1. The grid must still show the
                // rows from the first run, which is why both runs share one window.
                var after = window.Run(null);
                Assert.Equal(before.Select(r => r["CustomerID"]), after.Select(r => r["CustomerID"]));
            }
        }
    }
}
