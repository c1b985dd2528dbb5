/*
 * Starts the Windows Forms sample by preparing the sample database through CreateDB before any UI
 * exists, then running Form1 as the main window. The three classes below hold result fields only.
 */
using System;
using System.Windows.Forms;

namespace LinqSamples {
    static class Program {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main() {
            //*** File Creation, if missing
            CreateDB oDB = new CreateDB();
            // The form starts only after this call returns; an exception here ends Main before any
            // window opens.
            oDB.CreateSampleDB();
            //***
            Application.EnableVisualStyles();
            // Must run before the first window is created, which is why it precedes the
            // construction of Form1.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }

    public class TypeResults
    {
        public int ProductID { get; set; }
        public string Name { get; set; }
        public int Count { get; set; }
        public decimal TotSubTot { get; set; }
    }

    public partial class AggResults
    {
        public int TotalCost { get; set; }
        public string Submitter { get; set; }
        public int Submitter_ID { get; set; }
        public int AvgApprovalTime { get; set; }
        public int AvgRequisitionTime { get; set; }
    }

    public partial class CustomerRec
    {
        public int CustomerID { get; set; }
        public int LocationID { get; set; }
        public string CustomerName { get; set; }
        public decimal AmountDue { get; set; }
    }
}
