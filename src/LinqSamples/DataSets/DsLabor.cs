/*
 * A typed row for the dtLabor table, with get and set access to EmployeePK, WorkDate and WorkHours
 * through the column objects held by its owning dtLaborDataTable.
 */
namespace LinqSamples.DataSets {
    
    
    public partial class DsLabor : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataRow class.
        ///</summary>
        public partial class dtLaborRow : global::System.Data.DataRow {
            private dtLaborDataTable tabledtLabor;
    
            internal dtLaborRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Rows are built through dtLaborDataTable's NewRowFromBuilder, so this cast holds,
                // and the table is captured once for every property access.
                this.tabledtLabor = ((dtLaborDataTable)(this.Table));
            }
            public int EmployeePK {
                get {
                    // The cell is unboxed directly, so a DBNull cell throws InvalidCastException.
                    return ((int)(this[this.tabledtLabor.EmployeePKColumn]));
                }
                set {
                    this[this.tabledtLabor.EmployeePKColumn] = value;
                }
            }
            public System.DateTime WorkDate {
                get {
                    return ((global::System.DateTime)(this[this.tabledtLabor.WorkDateColumn]));
                }
                set {
                    this[this.tabledtLabor.WorkDateColumn] = value;
                }
            }
            public decimal WorkHours {
                get {
                    return ((decimal)(this[this.tabledtLabor.WorkHoursColumn]));
                }
                set {
                    this[this.tabledtLabor.WorkHoursColumn] = value;
                }
            }
        }
    }
}
#pragma warning restore 1591
