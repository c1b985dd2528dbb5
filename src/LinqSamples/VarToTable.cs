using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace LinqSamples
{
    /// <summary>
    /// Turns a sequence of records into an ADO.NET DataTable.
    /// </summary>
    public static class VarToTable
    {
        /// <summary>
        /// One column per public property of T, with its name and type, and one row per record
        /// holding the values that fn returns for it, in the order of the columns.
        /// </summary>
        public static DataTable ToADOTable<T>(IEnumerable<T> varlist, Func<T, object[]> fn)
        {
            DataTable dtReturn = new DataTable();

            foreach (PropertyInfo oProp in typeof(T).GetProperties())
                dtReturn.Columns.Add(oProp.Name, oProp.PropertyType);

            foreach (T rec in varlist)
                dtReturn.Rows.Add(fn(rec));

            return dtReturn;
        }
    }
}
