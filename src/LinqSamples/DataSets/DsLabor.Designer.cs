namespace LinqSamples.DataSets {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("DsLabor")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class DsLabor : global::System.Data.DataSet {
        
        private dtEmployeesDataTable tabledtEmployees;
        
        private dtLaborDataTable tabledtLabor;
        
        public DsLabor() {
            this.DataSetName = "DsLabor";
            this.tabledtEmployees = new dtEmployeesDataTable();
            base.Tables.Add(this.tabledtEmployees);
            this.tabledtLabor = new dtLaborDataTable();
            base.Tables.Add(this.tabledtLabor);
        }
        
        public dtEmployeesDataTable dtEmployees {
            get {
                return this.tabledtEmployees;
            }
        }
        
        public dtLaborDataTable dtLabor {
            get {
                return this.tabledtLabor;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class dtEmployeesDataTable : global::System.Data.TypedTableBase<dtEmployeesRow> {
            
            private global::System.Data.DataColumn columnEmployeePK;
            
            private global::System.Data.DataColumn columnName;
            
            public dtEmployeesDataTable() {
                this.TableName = "dtEmployees";
                this.columnEmployeePK = new global::System.Data.DataColumn("EmployeePK", typeof(int));
                base.Columns.Add(this.columnEmployeePK);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string));
                base.Columns.Add(this.columnName);
            }
            
            public global::System.Data.DataColumn EmployeePKColumn {
                get {
                    return this.columnEmployeePK;
                }
            }
            
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            public dtEmployeesRow AdddtEmployeesRow(int EmployeePK, string Name) {
                dtEmployeesRow rowdtEmployeesRow = ((dtEmployeesRow)(this.NewRow()));
                rowdtEmployeesRow.ItemArray = new object[] {
                        EmployeePK,
                        Name};
                this.Rows.Add(rowdtEmployeesRow);
                return rowdtEmployeesRow;
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new dtEmployeesRow(builder);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class dtLaborDataTable : global::System.Data.TypedTableBase<dtLaborRow> {
            
            private global::System.Data.DataColumn columnEmployeePK;
            
            private global::System.Data.DataColumn columnWorkDate;
            
            private global::System.Data.DataColumn columnWorkHours;
            
            public dtLaborDataTable() {
                this.TableName = "dtLabor";
                this.columnEmployeePK = new global::System.Data.DataColumn("EmployeePK", typeof(int));
                base.Columns.Add(this.columnEmployeePK);
                this.columnWorkDate = new global::System.Data.DataColumn("WorkDate", typeof(global::System.DateTime));
                base.Columns.Add(this.columnWorkDate);
                this.columnWorkHours = new global::System.Data.DataColumn("WorkHours", typeof(decimal));
                base.Columns.Add(this.columnWorkHours);
            }
            
            public global::System.Data.DataColumn EmployeePKColumn {
                get {
                    return this.columnEmployeePK;
                }
            }
            
            public global::System.Data.DataColumn WorkDateColumn {
                get {
                    return this.columnWorkDate;
                }
            }
            
            public global::System.Data.DataColumn WorkHoursColumn {
                get {
                    return this.columnWorkHours;
                }
            }
            
            public dtLaborRow AdddtLaborRow(int EmployeePK, System.DateTime WorkDate, decimal WorkHours) {
                dtLaborRow rowdtLaborRow = ((dtLaborRow)(this.NewRow()));
                rowdtLaborRow.ItemArray = new object[] {
                        EmployeePK,
                        WorkDate,
                        WorkHours};
                this.Rows.Add(rowdtLaborRow);
                return rowdtLaborRow;
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new dtLaborRow(builder);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataRow class.
        ///</summary>
        public partial class dtEmployeesRow : global::System.Data.DataRow {
            
            private dtEmployeesDataTable tabledtEmployees;
            
            internal dtEmployeesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabledtEmployees = ((dtEmployeesDataTable)(this.Table));
            }
            
            public int EmployeePK {
                get {
                    return ((int)(this[this.tabledtEmployees.EmployeePKColumn]));
                }
            }
            
            public string Name {
                get {
                    return ((string)(this[this.tabledtEmployees.NameColumn]));
                }
            }
        }
    }
}
#pragma warning restore 1591
