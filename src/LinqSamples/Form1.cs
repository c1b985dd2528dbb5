/*
 * A Windows Forms window that runs one of seventeen LINQ samples picked from a drop-down list and
 * shows each result in a grid. Form1_Load fills the list through PopulateSamples, and btnRun_Click
 * maps the selected position to a sample method, so the list order and the case numbers must stay
 * in step. Most samples query the AdventureWorks database through a fresh AdventureWorks context
 * built from GetConnectionString. The rest work on an in-memory DsLabor data set, a list of
 * CustomerRec objects or an XML tree. StatusOn and StatusOff show and hide a status label around
 * most samples.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Data.SqlClient;
using LinqSamples.DataSets;

namespace LinqSamples
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            PopulateSamples();
        }

        private void ExamplesOfExtensionMethods()
        {
            string email="kgoff@mail.example";
            bool bRes = SYRORELExtensions.IsValidEmailAddress(email);

            // In on a control collection compares cboExamples with each direct child of the form
            // by Equals, so it is true here, while a control nested inside a panel would not be
            // found.
            bool bInControls = SYRORELExtensions.In(cboExamples, Controls);

            int[] iNumbers = { 1, 2, 3, 4, 5 };

            int iLook = 6;
            // iLook is boxed and compared by Equals with each boxed element of the int array, so 6
            // against 1 to 5 gives false; a long 6 would also give false, since Equals on boxed
            // values checks the type too.
            bool bNumberMatch = iLook.In(iNumbers);
        
        }

        /// <summary>
        /// Clearing DataSource removes the previous sample's rows. Refresh paints the label at
        /// once, because the sample then runs on the UI thread and no paint message is handled
        /// until it returns.
        /// </summary>
        private void StatusOn()
        {
            dgvResults.DataSource = null;
            lblStatus.Visible = true;
            lblStatus.Text = "Processing...please wait";
            lblStatus.Refresh();
        }

        /// <summary>
        /// Refresh makes the hidden label take effect on screen at once.
        /// </summary>
        private void StatusOff()
        {
            lblStatus.Text = "";
            lblStatus.Visible = false;
            lblStatus.Refresh();
        }
        /// <summary>
        /// An item's position plus one is its case number in btnRun_Click, so inserting, removing
        /// or reordering an item here means renumbering that switch, or Run starts the wrong
        /// sample.
        /// </summary>
        private void PopulateSamples()
        {
            cboExamples.Items.Add("LINQ to SQL - Listing 1");
            cboExamples.Items.Add("LINQ to SQL - Listing 2");
            cboExamples.Items.Add("LINQ to SQL - Listing 3");
            cboExamples.Items.Add("Standard Query Syntax - Listing 4, Example 1");
            cboExamples.Items.Add("Standard Query Syntax - Listing 4, Example 2");
            cboExamples.Items.Add("Standard Query Syntax - Listing 4, Example 3");
            cboExamples.Items.Add("Standard Query Syntax - Listing 5, Example 1");
            cboExamples.Items.Add("Standard Query Syntax - Listing 5, Example 2");
            cboExamples.Items.Add("Standard Query Syntax - Listing 5, Example 3");
            cboExamples.Items.Add("Standard Query Syntax - Listing 5, Example 4");
            cboExamples.Items.Add("Convert to DataTable (ToADOTable) - Listing 6");
            cboExamples.Items.Add("Convert to IEnumerable/List");
            cboExamples.Items.Add("LINQ to XML - Listing 7");
            cboExamples.Items.Add("LINQ to DataSets - Snippet 1");
            cboExamples.Items.Add("LINQ to DataSets - Snippet 2");
            cboExamples.Items.Add("Lambda Expressions");
            cboExamples.Items.Add("LINQ to Objects");
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 while nothing is chosen; adding one gives 0, which matches no
            // case, so Run does nothing. The first item, index 0, becomes case 1.
            switch ((cboExamples.SelectedIndex + 1))
            {
                case 1:
                    LinqToSQL1();
                    break;
                case 2:
                    LinqToSQL2();
                    break;
                case 3:
                    LinqToSQL3();
                    break;
                case 4:
                    LinqQuerySyntax1();
                    break;
                case 5:
                    LinqQuerySyntax2();
                    break;
                case 6:
                    LinqQuerySyntax3();
                    break;
                case 7:
                    LinqQuerySyntax4();
                    break;
                case 8:
                    LinqQuerySyntax5();
                    break;
                case 9:
                    LinqQuerySyntax6();
                    break;
                case 10:
                    LinqQuerySyntax7();
                    break;
                case 11:
                    LinqToADOTable();
                    break;
                case 12:    
                    LinqToList();
                    break;
                case 13:
                    LinqToXML();
                    break;
                case 14:
                    LinqToDataSets1();
                    break;
                case 15:
                    LinqToDataSets2();
                    break;
                case 16:
                    LambdaStuff();
                    break;
                case 17:
                    LinqToObjects();
                    break;
            }
        }

        /// <summary>
        /// Joins order headers to vendors on VendorID, keeps orders with a subtotal above 25000,
        /// sorts them by subtotal from smallest and projects five columns.
        /// </summary>
        private void LinqToSQL1()
        {
            StatusOn();

            // Each sample builds its own context, so no tracked entities carry over from one run
            // to the next.
            AdventureWorks db = new AdventureWorks(GetConnectionString());
            
            var VendorOrders = from PO in db.Purchasing_PurchaseOrderHeader
                               join Vendor in db.Purchasing_Vendor
                               on PO.VendorID equals Vendor.VendorID
                               where PO.SubTotal > 25000
                               orderby PO.SubTotal
                               select (new
                               {
                                   // Naming the member NAME sets the grid's column header; the
                                   // other members keep their property names.
                                   NAME = Vendor.Name,
                                   PO.PurchaseOrderID,
                                   PO.OrderDate,
                                   PO.Freight,
                                   PO.SubTotal
                               });

            StatusOff();

            // VendorOrders is only a query description. LINQ to SQL translates and runs it when
            // the grid binds to this data source.
            dgvResults.DataSource = VendorOrders;
        }

        private void LinqToSQL2()
        {
            StatusOn();

            AdventureWorks db = new AdventureWorks(GetConnectionString());
            // Each vendor's totals come from summing its PurchaseOrderHeader rows in the
            // translated SQL; the ordering by Name is applied on the server. The sums are nullable,
            // since a vendor without orders sums to NULL and shows an empty total.
            var VendorOrders = db.Purchasing_Vendor.OrderBy(Vendor => Vendor.Name).
                Select(Vendor => new
                {
                    NAME = Vendor.Name,
                    TotFreight = Vendor.Purchasing_PurchaseOrderHeader.Sum(o => (decimal?)o.Freight),
                    TotSubTot = Vendor.Purchasing_PurchaseOrderHeader.Sum(o => (decimal?)o.SubTotal)
                });

            StatusOff();

            dgvResults.DataSource = VendorOrders;
        }

        private void LinqToSQL3()
        {
            dgvResults.DataSource = null;
            StatusOn();

            AdventureWorks db = new AdventureWorks(GetConnectionString());
            // First throws InvalidOperationException when no order has PurchaseOrderID 1, and that
            // call is outside both try blocks, so the exception leaves the method.
            var PO = db.Purchasing_PurchaseOrderHeader.First(p => p.PurchaseOrderID == 1);
            // The context tracks this object, so the change is written only by SubmitChanges; a
            // freight of 100 becomes 110.
            PO.Freight *= 1.1M;
            bool bFail = false;
            try
            {
                // Any failure, such as a conflict or a lost connection, is caught and recorded in
                // bFail; the method carries on and shows a message once both saves are tried.
                db.SubmitChanges();
            }
            catch (Exception)
            {
                bFail = true;
            }

            // The Freight > 1000 filter runs on the server against stored values. Each returned
            // order is then lowered by ten percent in memory, for example 2000 to 1800, and the
            // second SubmitChanges writes them.
            foreach (var HighFreightPO in db.Purchasing_PurchaseOrderHeader.Where(p => p.Freight > 1000))
                HighFreightPO.Freight *= 0.90M;

            try
            {
                db.SubmitChanges();
            }
            catch (Exception)
            {
                bFail = true;
            }

            StatusOff();
            if (bFail)
                MessageBox.Show("Unable to save the Purchase Order Freight changes");
        }

        private void LinqQuerySyntax1()
        {
            StatusOn();

            AdventureWorks db = new AdventureWorks(GetConnectionString());

            // Consecutive where clauses are combined with AND: a product must have more than 20
            // order detail lines, contain Washer in its name and have line totals summing above
            // 7000. Results are sorted by that line count, highest first, and Count and TotSubTot
            // repeat the same aggregates for display.
            var ProductOrders = from Product in db.Production_Product
                                where Product.Purchasing_PurchaseOrderDetail.Count > 20
                                where Product.Name.Contains("Washer")
                                where Product.Purchasing_PurchaseOrderDetail.Sum(o=>o.LineTotal)>7000
                                orderby Product.Purchasing_PurchaseOrderDetail.Count descending
                                select (new { Product.ProductID
                                    , Product.Name, Product.Purchasing_PurchaseOrderDetail.Count
                                    , TotSubTot = Product.Purchasing_PurchaseOrderDetail.Sum(o => o.LineTotal) });

            StatusOff();

            dgvResults.DataSource = ProductOrders;
        }

        private void LinqQuerySyntax2()
        {
            StatusOn();

            AdventureWorks db = new AdventureWorks(GetConnectionString());
            

            // Keeps orders on the single day built in the DateTime, at any time of day. The lower
            // bound alone would also admit every later day, and the year, month and day tests
            // narrow it to that day.
            var POs = from OH in db.Purchasing_PurchaseOrderHeader
                      where OH.OrderDate>=new DateTime(2004,5,29) && OH.OrderDate.Month==5 && OH.OrderDate.Year==2004 && OH.OrderDate.Day==29
                      select OH;

            dgvResults.DataSource = POs;

            StatusOff();
        }

        private void LinqQuerySyntax3()
        {
            StatusOn();

            AdventureWorks db = new AdventureWorks(GetConnectionString());
            
            var PriceRec = from PR in db.Production_Product
                           select new
                           {
                               ListPrice = PR.ListPrice
                           };

            // Distinct compares the one-member anonymous objects by ListPrice, so each price
            // appears once, however many products share it.
            dgvResults.DataSource = PriceRec.Distinct();

            StatusOff();
        }

        private void LinqQuerySyntax4()
        {
            StatusOn();

            AdventureWorks db = new AdventureWorks(GetConnectionString());

            // Ordering by Name before Skip(50).Take(10) fixes which rows form the page: products
            // 51 to 60 in name order, fewer if the table is shorter, and none with 50 products or
            // fewer.
            var ProductSkip = (from PrSkip in db.Production_Product
                               orderby PrSkip.Name
                               select PrSkip).Skip(50).Take(10);

            dgvResults.DataSource = ProductSkip;

            StatusOff();
        }

        private void LinqQuerySyntax5()
        {
            StatusOn();

            AdventureWorks db = new AdventureWorks(GetConnectionString());

            // Union drops duplicates, so a product found in both history tables, or several times
            // in one, is listed once. Both sides project the same anonymous type with one int ID,
            // which Union needs.
            var IDs = (from Cost in db.Production_ProductCostHistory
                       select new
                       {
                           ID = Cost.ProductID
                       })
                           .Union(from Price in db.Production_ProductListPriceHistory
                                  select new
                                  {
                                      ID = Price.ProductID
                                  });

            dgvResults.DataSource = IDs;
            StatusOff();
        }

        private void LinqQuerySyntax6()
        {
            StatusOn();
            AdventureWorks db = new AdventureWorks(GetConnectionString());

            // Any() is true when a vendor has at least one order header, so the negation keeps
            // only vendors with no orders.
            var PreferredVenders = from Vend in db.Purchasing_Vendor
                                   where !Vend.Purchasing_PurchaseOrderHeader.Any()
                                   select Vend;

            dgvResults.DataSource = PreferredVenders;
            StatusOff();
        }

        private void LinqQuerySyntax7()
        {
            StatusOn();
            AdventureWorks db = new AdventureWorks(GetConnectionString());
            // All is true for a vendor with no orders, since no order can fail the test. Those
            // vendors are listed along with vendors whose every subtotal is above 50000.
            var PreferredVenders2 = from Vend in db.Purchasing_Vendor
                                    where Vend.Purchasing_PurchaseOrderHeader.All(PO => PO.SubTotal > 50000)
                                    select Vend;

            dgvResults.DataSource = PreferredVenders2;
            StatusOff();
        }

        private void LinqToADOTable()
        {
            StatusOn();

            AdventureWorks db = new AdventureWorks(GetConnectionString());
            
            // Same filter, order and columns as LinqQuerySyntax1; here the results are copied into
            // a DataTable instead of being bound as a query.
            var BigOrders = from Product in db.Production_Product
                            where Product.Purchasing_PurchaseOrderDetail.Count > 20
                            where Product.Name.Contains("Washer")
                            where Product.Purchasing_PurchaseOrderDetail.Sum(o => o.LineTotal) > 7000
                            orderby Product.Purchasing_PurchaseOrderDetail.Count descending
                            select (new
                            {
                                Product.ProductID
                                ,
                                Product.Name,
                                Product.Purchasing_PurchaseOrderDetail.Count
                                ,
                                TotSubTot = Product.Purchasing_PurchaseOrderDetail.Sum(o => o.LineTotal)
                            });

            // The row selector returns the record's fields in the order of its properties.
            DataTable tblBigOrders = VarToTable.ToADOTable(BigOrders, (rec) => new object[] {rec.ProductID, rec.Name, rec.Count, rec.TotSubTot});

            StatusOff();

            dgvResults.DataSource = tblBigOrders;
        }

        /// <summary>
        /// StatusOn is called inside GetVendorOrders, which is why this method only calls
        /// StatusOff. The loop runs the query once and gives the grid a List it can bind to.
        /// </summary>
        private void LinqToList()
        {

            IEnumerable<VendorResults> VendorOrders = GetVendorOrders();

            List<VendorResults> TypedVends = new List<VendorResults>();
            foreach (var item in VendorOrders)
                TypedVends.Add(item);   

            dgvResults.DataSource = TypedVends;

            StatusOff();
        }

        /// <summary>
        /// Returns a deferred query: nothing is read until the caller enumerates it, and each
        /// enumeration runs it again. The VendorResults constructor in the select is not translated
        /// to SQL; it runs for each row after the name and three sums are read.
        /// </summary>
        public IEnumerable<VendorResults> GetVendorOrders()
        {
            StatusOn();
            AdventureWorks db = new AdventureWorks(GetConnectionString());
            // A vendor without orders sums to NULL, which counts as 0.
            var VendorOrders = from Vendor in db.Purchasing_Vendor
                            orderby Vendor.Name
                               select (new VendorResults(
                                   Vendor.Name,
                                   Vendor.Purchasing_PurchaseOrderHeader.Sum(o => (decimal?)o.Freight) ?? 0,
                                   Vendor.Purchasing_PurchaseOrderHeader.Sum(o => (decimal?)o.TaxAmt) ?? 0,
                                   Vendor.Purchasing_PurchaseOrderHeader.Sum(o => (decimal?)o.SubTotal) ?? 0
                               ));

            return VendorOrders;
        }

        private void LinqToXML()
        {
            StatusOn();
            // Builds three AddressRec elements in memory, each with an EmployeeID attribute and
            // six child elements, then wraps them in an XDocument.
            XElement xmlRecs = new XElement("Addresses",
                new XElement("AddressRec",
                    new XAttribute("EmployeeID", 1),
                    new XElement("FirstName", "Kevin"),
                    new XElement("LastName", "Pelvara"),
                    new XElement("Address", "111 Main Street"),
                    new XElement("City", "Philadephia"),
                    new XElement("State", "PA"),
                    new XElement("Zip", "11111")),
                new XElement("AddressRec",
                    new XAttribute("EmployeeID", 2),
                    new XElement("FirstName", "John"),
                    new XElement("LastName", "Brown"),
                    new XElement("Address", "22 4th Ave"),
                    new XElement("City", "Baltimore"),
                    new XElement("State", "MD"),
                    new XElement("Zip", "22800")),
                new XElement("AddressRec",
                    new XAttribute("EmployeeID", 3),
                    new XElement("FirstName", "Jason"),
                    new XElement("LastName", "Wilson"),
                    new XElement("Address", "11 Baltimore Street"),
                    new XElement("City", "Baltimore"),
                    new XElement("State", "MD"),
                    new XElement("Zip", "22678")));

            XDocument xmlDoc = new XDocument(xmlRecs);

            // Casting an element to string gives its text, or null when the element is missing, so
            // a record without State is skipped instead of throwing. Two of the three records have
            // State MD, and they come out sorted by Zip compared as strings.
            var Addresses = from oXml in xmlDoc.Descendants("AddressRec")
                            where (string)oXml.Element("State") == "MD"
                            orderby (string)oXml.Element("Zip")
                            select oXml;

            // ToList is needed because a DataGridView data source must be a list or list source,
            // not a plain sequence. The grid shows the XElement objects' own properties as
            // columns.
            dgvResults.DataSource = Addresses.ToList();

            StatusOff();
        }

        private void LinqToDataSets1()
        {
            StatusOn();

            DsLabor oData = BuildLabor();

            // The days on which someone worked more than 8 hours, earliest first.
            var LongDays = from Hours in oData.dtLabor
                           where Hours.WorkHours > 8
                           orderby Hours.WorkDate
                           select (new
                           {
                               Hours.EmployeePK,
                               Hours.WorkDate,
                               Hours.WorkHours
                           });

            StatusOff();

            // With BuildLabor's rows, four pass the over-8 test: three 9-hour days and one 28-hour
            // day. Ordered by date, they belong to employees 1, 3, 2 and 3. An 8-hour day is left
            // out because the test is strictly greater.
            dgvResults.DataSource = LongDays.ToList();
        }

        private void LinqToDataSets2()
        {
            DsLabor oData = BuildLabor();

            // The inner query keeps rows from the one year and month in the filter, sums WorkHours
            // per EmployeePK and orders the totals from highest. The join then adds each
            // employee's name and keeps that order. With BuildLabor's rows, employee 1 totals
            // 8+7+9 = 24, employee 2 totals 8+7 = 15 because its 9-hour row falls in the next
            // month, and employee 3 totals 28, so the grid shows 3, 1, 2.
            var CombData = from HourSum in (from Hours in oData.dtLabor
                        where Hours.WorkDate.Year == 2007 && Hours.WorkDate.Month == 2
                                                       group Hours by Hours.EmployeePK into g
                        select (new
                        {
                            EmployeePK = g.Key,
                            SumHours = g.Sum(o => o.WorkHours)
                        })).OrderByDescending(o => o.SumHours)
                            join Master in oData.dtEmployees
                            on HourSum.EmployeePK equals Master.EmployeePK
                            select (new
                            {
                                NAME = Master.Name,
                                HourSum.SumHours
                            });


            dgvResults.DataSource = CombData.ToList();
        }

        /// <summary>
        /// Returns a new data set on each call, so no sample sees another's changes. dtLabor rows
        /// point at dtEmployees only through equal EmployeePK values; the tables have no relation
        /// or key, so the join in LinqToDataSets2 matches by value.
        /// </summary>
        private DsLabor BuildLabor()
        {
            DsLabor oData = new DsLabor();

            //Populate the table
            oData.dtEmployees.AdddtEmployeesRow(1, "Kevin Pelvara");
            oData.dtEmployees.AdddtEmployeesRow(2, "Steve Pelvara");
            oData.dtEmployees.AdddtEmployeesRow(3, "Gwen Pelvara");

            oData.dtLabor.AdddtLaborRow(1, new DateTime(2007, 2, 1), 8);
            oData.dtLabor.AdddtLaborRow(1, new DateTime(2007, 2, 2), 7);
            oData.dtLabor.AdddtLaborRow(1, new DateTime(2007, 2, 3), 9);

            oData.dtLabor.AdddtLaborRow(2, new DateTime(2007, 2, 27), 8);
            oData.dtLabor.AdddtLaborRow(2, new DateTime(2007, 2, 28), 7);
            oData.dtLabor.AdddtLaborRow(2, new DateTime(2007, 3, 1), 9);

            oData.dtLabor.AdddtLaborRow(3, new DateTime(2007, 2, 28), 28);
            oData.dtLabor.AdddtLaborRow(3, new DateTime(2007, 3, 1), 7);
            oData.dtLabor.AdddtLaborRow(3, new DateTime(2007, 3, 2), 9);

            return oData;
        }

        /// <summary>
        /// Same test as LambdaStuff's FindAll predicate and LinqToObjects' where clause: location 1
        /// or 2 and more than 15000 due, so exactly 15000 is not a match.
        /// </summary>
        public bool DoesItMatch(int locationID, decimal amount)
        {
            if ((locationID == 1 || locationID == 2) && amount > 15000)
                return true;
            else
                return false;
        }

        private void LambdaStuff()
        {
            StatusOn();
            List<CustomerRec> oRecs = BuildCustomers();

            // FindAll builds a new list. From BuildCustomers' records it keeps customers 1, 2, 4,
            // 5 and 6, dropping 3, 7 and 8 for their amounts and 99 for its location.
            List<CustomerRec> SummRecs = oRecs.FindAll(oRec =>
                                                           (oRec.LocationID == 1 ||
                                                           oRec.LocationID == 2) &&
                                                          oRec.AmountDue > 15000);
            // Sorts by LocationID ascending and, within one location, by AmountDue descending,
            // because the second comparison swaps its operands. The result is 4, 1, 2 at location
            // 1 (250000, 50000, 20000), then 5, 6 at location 2.
            SummRecs.Sort((oRec1, oRec2 ) => oRec1.LocationID == oRec2.LocationID ? oRec2.AmountDue.CompareTo(oRec1.AmountDue) : oRec1.LocationID.CompareTo(oRec2.LocationID));

            StatusOff();

            dgvResults.DataSource = SummRecs;
        }

        /// <summary>
        /// The records are added out of CustomerID order. The last one sets only LocationID and
        /// CustomerID, and its location 100 keeps it out of every sample's result.
        /// </summary>
        private List<CustomerRec> BuildCustomers()
        {
            List<CustomerRec> oRecs = new List<CustomerRec>();

            oRecs.Add(new CustomerRec { CustomerID = 1, LocationID = 1, CustomerName = "Customer 1", AmountDue = 50000 });
            oRecs.Add(new CustomerRec { CustomerID = 2, LocationID = 1, CustomerName = "Customer 2", AmountDue = 20000 });
            oRecs.Add(new CustomerRec { CustomerID = 5, LocationID = 2, CustomerName = "Customer 5", AmountDue = 100000 });
            oRecs.Add(new CustomerRec { CustomerID = 6, LocationID = 2, CustomerName = "Customer 6", AmountDue = 70000 });
            oRecs.Add(new CustomerRec { CustomerID = 7, LocationID = 2, CustomerName = "Customer 7", AmountDue = 1000 });
            oRecs.Add(new CustomerRec { CustomerID = 8, LocationID = 2, CustomerName = "Customer 8", AmountDue = 5000 });
            oRecs.Add(new CustomerRec { CustomerID = 3, LocationID = 1, CustomerName = "Customer 3", AmountDue = 11000 });
            oRecs.Add(new CustomerRec { CustomerID = 4, LocationID = 1, CustomerName = "Customer 4", AmountDue = 250000 });
            oRecs.Add(new CustomerRec { LocationID = 100, CustomerID = 99 });

            var oQ = from p in oRecs where p.CustomerName.Contains("4") select p;
            
            return oRecs;
        }

        private void LinqToObjects()
        {
            StatusOn();

            List<CustomerRec> oRecList = BuildCustomers();

            // The where clause repeats DoesItMatch. Ordering by LocationID, then AmountDue
            // descending, gives the same order as LambdaStuff's Sort: customers 4, 1, 2, then 5,
            // 6.
            var SummRecs = from oRec in oRecList
                           where (oRec.LocationID == 1 || oRec.LocationID == 2) && oRec.AmountDue > 15000
                           orderby oRec.LocationID,
                           oRec.AmountDue descending
                           select new
                           {
                               oRec.LocationID,
                               oRec.CustomerID,
                               oRec.CustomerName,
                               oRec.AmountDue
                           };

            StatusOff();

            dgvResults.DataSource = SummRecs.ToList();
        }

        private string GetConnectionString()
        {
            // The server and login come from the LinqSamplesConnectionString setting, as CreateDB's
            // do; only the catalog is set here.
            SqlConnectionStringBuilder sb = new SqlConnectionStringBuilder(Properties.Settings.Default.LinqSamplesConnectionString);
            // InitialCatalog overrides any Database or Initial Catalog key the setting holds.
            sb.InitialCatalog = "AdventureWorks";
            return sb.ConnectionString;
        }

        private void dgvResults_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void cboExamples_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

    }
}
