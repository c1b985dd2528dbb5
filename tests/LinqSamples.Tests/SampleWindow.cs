using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace LinqSamples.Tests
{
    /// <summary>
    /// Form1 as a user has it: shown, a sample picked, Run clicked, the grid read.
    /// </summary>
    public sealed class SampleWindow : IDisposable
    {
        private readonly Form1 form = new Form1();

        public SampleWindow()
        {
            form.Show();
        }

        public DataGridView Grid
        {
            get { return (DataGridView)form.Controls["dgvResults"]; }
        }

        /// <summary>Picks the sample (none for null), clicks Run and returns the grid's rows,
        /// each cell by its column's property name.</summary>
        public List<Dictionary<string, object>> Run(string sample)
        {
            ComboBox samples = (ComboBox)form.Controls["cboExamples"];
            samples.SelectedIndex = sample == null ? -1 : samples.Items.IndexOf(sample);
            ((Button)form.Controls["btnRun"]).PerformClick();
            Application.DoEvents();
            return Grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => Grid.Columns.Cast<DataGridViewColumn>()
                    .ToDictionary(c => c.DataPropertyName, c => r.Cells[c.Index].Value))
                .ToList();
        }

        public void Dispose()
        {
            form.Dispose();
        }
    }
}
