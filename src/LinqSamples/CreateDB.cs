/*
 * Creates the LinqSamples database on the server named by the LinqSamplesConnectionString setting,
 * then switches the open connection to it and adds three empty tables, Expr2_Items, NonExpr2_Items
 * and CustomerRec, one statement at a time.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace LinqSamples
{
    public class CreateDB
    {
        public void CreateSampleDB()
        {
            using (SqlConnection con = new SqlConnection(Properties.Settings.Default.LinqSamplesConnectionString))
            {
                // One command object serves every statement; the later steps only change its
                // CommandText, so they run on this same connection.
                SqlCommand com = new SqlCommand("Create Database [LinqSamples]", con);
                try
                {
                    con.Open();
                    com.ExecuteNonQuery();

                }
                catch (Exception)
                {
                    // A failure to open the connection or to create the database ends here: the
                    // message is the only result, the exception is discarded and no tables are
                    // made.
                    MessageBox.Show("Unable to create LinqSamples Database");
                    return;
                }

                // These commands run on the same connection without a catch, so a failure here
                // throws out of CreateSampleDB. The tables go into the new LinqSamples database.
                con.ChangeDatabase("LinqSamples");

                com.CommandText = "Create Table Expr2_Items (First_Name Varchar(30) Not Null, PK int Not Null) ";
                com.ExecuteNonQuery();

                com.CommandText = "Create Table NonExpr2_Items (First_Name Varchar(30) Not Null, PK int Not Null) ";
                com.ExecuteNonQuery();

                com.CommandText = "Create Table CustomerRec (CustomerID Int Not Null, LocationID Int Not Null, AmountDue Decimal Not Null," +
                "CustomerName Varchar(30) Not Null)";
                com.ExecuteNonQuery();
                    


            }

        }
    }
}
