/*
 * Checks the helpers the samples rely on directly, without running any sample or showing a window.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace LinqSamples.Tests
{
    /// <summary>The rules that the samples rest on.</summary>
    public class RuleTests
    {
        [Fact]
        public void ToAdoTableHasAColumnPerPropertyAndARowPerRecord()
        {
            var records = new[] { new { ID = 1, Name = "a" }, new { ID = 2, Name = (string)null } };
            DataTable table = VarToTable.ToADOTable(records, r => new object[] { r.ID, r.Name });
            Assert.Equal(new[] { "ID", "Name" }, new[] { table.Columns[0].ColumnName, table.Columns[1].ColumnName });
            Assert.Equal(typeof(int), table.Columns["ID"].DataType);
            Assert.Equal(2, table.Rows.Count);
            Assert.Equal("a", table.Rows[0]["Name"]);
            // Column types come from the property types, and a null property becomes DBNull.Value.
            Assert.Equal(DBNull.Value, table.Rows[1]["Name"]);
        }

        [Theory]
        [InlineData("kgoff@mail.example", true)]
        [InlineData("kgoff@mail", false)]
        [InlineData("kgoff@[192.168.0.1]", true)]
        [InlineData("kgoff@[192.168.0.256]", false)]
        public void IsValidEmailAddress(string address, bool valid)
        {
            // A domain without a dot fails, and so does a bracketed address with an octet above
            // 255.
            Assert.Equal(valid, address.IsValidEmailAddress());
        }

        [Fact]
        public void InFindsAValueInAnArrayAndAControlInACollection()
        {
            Assert.True(5.In(new[] { 1, 3, 5 }));
            Assert.False(6.In(new[] { 1, 3, 5 }));
            using (var panel = new Panel())
            {
                var button = new Button();
                panel.Controls.Add(button);
                Assert.True(button.In(panel.Controls));
                // A button never added to the panel is not found.
                Assert.False(new Button().In(panel.Controls));
            }
        }

        [Fact]
        public void DoesItMatchNeedsMoreThan15000InLocationOneOrTwo()
        {
            using (var form = new Form1())
            {
                // Exactly 15000 does not match, because the amount must be strictly more. Location
                // 3 fails even at 20000.
                Assert.False(form.DoesItMatch(1, 15000));
                Assert.True(form.DoesItMatch(2, 15000.01m));
                Assert.False(form.DoesItMatch(3, 20000));
            }
        }
    }
}
