/*
 * Exposes a database as typed LINQ to SQL tables: a DataContext subclass whose constructors pass a
 * connection and a mapping source to the base class, and whose read-only properties each return
 * the Table<T> for one entity type. Mapping comes from attributes on the entity classes, read by
 * an AttributeMappingSource held in one static field and shared by every instance that doesn't
 * supply its own source. Queries written against these properties are turned into SQL and run only
 * when enumerated. Changes made through them are queued in the context until SubmitChanges is
 * called.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;

public class AdventureWorks : System.Data.Linq.DataContext
{
    /// <summary>
    /// Static, so every context built through the two single-argument constructors uses one mapping
    /// source, and the mapping model built from the entity attributes is cached there instead of
    /// being rebuilt for each instance.
    /// </summary>
    private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();

    /// <summary>
    /// Accepts a connection string or, as DataContext allows, a path to a database file; the
    /// context opens its own connections as queries need them.
    /// </summary>
    public AdventureWorks(string connection) : 
            base(connection, mappingSource)
    {
    }
    
    /// <summary>
    /// Runs the context's commands over a connection the caller already built, instead of creating
    /// one from a string.
    /// </summary>
    public AdventureWorks(System.Data.IDbConnection connection) : 
            base(connection, mappingSource)
    {
    }
    
    /// <summary>
    /// Inside this constructor the parameter named mappingSource hides the static field, so base
    /// receives the caller's source and not the shared one. For example, passing an
    /// XmlMappingSource here maps tables from an XML file instead of from attributes.
    /// </summary>
    public AdventureWorks(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
            base(connection, mappingSource)
    {
    }
    
    /// <summary>
    /// Has the same shadowing as the overload above, with a ready-made connection; these two
    /// overloads are for cases where the mapping must differ from the attributes.
    /// </summary>
    public AdventureWorks(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
            base(connection, mappingSource)
    {
    }
    
    /// <summary>
    /// All table properties have this shape: no backing field, and a getter that asks the base
    /// context for the Table&lt;T&gt; of one entity type. Callers can also call GetTable&lt;T&gt;
    /// directly, so a property is a convenience, not a requirement, for reaching a mapped type.
    /// </summary>
    public System.Data.Linq.Table<Person_Address> Person_Address
    {
        get
        {
            // GetTable throws InvalidOperationException when the requested type is not mapped as a
            // table.
            return this.GetTable<Person_Address>();
        }
    }
    
    public System.Data.Linq.Table<Person_AddressType> Person_AddressType
    {
        get
        {
            // The returned table is an IQueryable: calls such as Where only compose an expression
            // tree, and nothing reaches the database until enumeration, ToList or an aggregate
            // such as Count.
            return this.GetTable<Person_AddressType>();
        }
    }
    
    public System.Data.Linq.Table<AWBuildVersion> AWBuildVersion
    {
        get
        {
            // Enumerating the same query twice runs it twice against the database; materialise it
            // with ToList when the rows are needed more than once.
            return this.GetTable<AWBuildVersion>();
        }
    }
    
    public System.Data.Linq.Table<Production_BillOfMaterials> Production_BillOfMaterials
    {
        get
        {
            // Rows read through any property are tracked by this context, so a second query that
            // returns the same primary key yields the same object instance, carrying any in-memory
            // edits already made to it.
            return this.GetTable<Production_BillOfMaterials>();
        }
    }
    
    public System.Data.Linq.Table<Person_Contact> Person_Contact
    {
        get
        {
            // InsertOnSubmit, DeleteOnSubmit and edits to tracked objects on this table only queue
            // work; nothing is written until SubmitChanges sends all queued changes together.
            return this.GetTable<Person_Contact>();
        }
    }
    
    public System.Data.Linq.Table<Sales_ContactCreditCard> Sales_ContactCreditCard
    {
        get
        {
            // Tracked objects live as long as the context, so a long-lived instance grows with
            // every row it reads; a context created per unit of work and disposed afterwards keeps
            // that bounded.
            return this.GetTable<Sales_ContactCreditCard>();
        }
    }
    
    public System.Data.Linq.Table<Person_ContactType> Person_ContactType
    {
        get
        {
            // Instances of DataContext are not meant to be used from several threads at once, and
            // every table returned here is bound to this one instance.
            return this.GetTable<Person_ContactType>();
        }
    }
    
    public System.Data.Linq.Table<Person_CountryRegion> Person_CountryRegion
    {
        get
        {
            return this.GetTable<Person_CountryRegion>();
        }
    }
    
    public System.Data.Linq.Table<Sales_CountryRegionCurrency> Sales_CountryRegionCurrency
    {
        get
        {
            // Assigning a TextWriter to the context's Log property shows the SQL generated for
            // queries against this table and every other one.
            return this.GetTable<Sales_CountryRegionCurrency>();
        }
    }
    
    public System.Data.Linq.Table<Sales_CreditCard> Sales_CreditCard
    {
        get
        {
            // If ObjectTrackingEnabled is set to false before the first query, rows from these
            // tables come back untracked and SubmitChanges can no longer be used on this context.
            return this.GetTable<Sales_CreditCard>();
        }
    }
    
    public System.Data.Linq.Table<Production_Culture> Production_Culture
    {
        get
        {
            // A query that joins two tables must take both from the same context instance; mixing
            // tables from two contexts in one query fails when it is translated.
            return this.GetTable<Production_Culture>();
        }
    }
    
    public System.Data.Linq.Table<Sales_Currency> Sales_Currency
    {
        get
        {
            // A method the provider can't translate to SQL, such as a local helper called inside
            // Where, causes NotSupportedException when the query runs, not when it is written.
            return this.GetTable<Sales_Currency>();
        }
    }
    
    public System.Data.Linq.Table<Sales_CurrencyRate> Sales_CurrencyRate
    {
        get
        {
            return this.GetTable<Sales_CurrencyRate>();
        }
    }
    
    public System.Data.Linq.Table<Sales_Customer> Sales_Customer
    {
        get
        {
            return this.GetTable<Sales_Customer>();
        }
    }
    
    public System.Data.Linq.Table<Sales_CustomerAddress> Sales_CustomerAddress
    {
        get
        {
            return this.GetTable<Sales_CustomerAddress>();
        }
    }
    
    public System.Data.Linq.Table<DatabaseLog> DatabaseLog
    {
        get
        {
            // Attach lets an object created outside this context be tracked on this table, so
            // changes to it can then be submitted.
            return this.GetTable<DatabaseLog>();
        }
    }
    
    public System.Data.Linq.Table<HumanResources_Department> HumanResources_Department
    {
        get
        {
            return this.GetTable<HumanResources_Department>();
        }
    }
    
    public System.Data.Linq.Table<Production_Document> Production_Document
    {
        get
        {
            return this.GetTable<Production_Document>();
        }
    }
    
    public System.Data.Linq.Table<HumanResources_Employee> HumanResources_Employee
    {
        get
        {
            return this.GetTable<HumanResources_Employee>();
        }
    }
    
    public System.Data.Linq.Table<HumanResources_EmployeeAddress> HumanResources_EmployeeAddress
    {
        get
        {
            return this.GetTable<HumanResources_EmployeeAddress>();
        }
    }
    
    public System.Data.Linq.Table<HumanResources_EmployeeDepartmentHistory> HumanResources_EmployeeDepartmentHistory
    {
        get
        {
            return this.GetTable<HumanResources_EmployeeDepartmentHistory>();
        }
    }
    
    public System.Data.Linq.Table<HumanResources_EmployeePayHistory> HumanResources_EmployeePayHistory
    {
        get
        {
            return this.GetTable<HumanResources_EmployeePayHistory>();
        }
    }
    
    public System.Data.Linq.Table<ErrorLog> ErrorLog
    {
        get
        {
            return this.GetTable<ErrorLog>();
        }
    }
    
    public System.Data.Linq.Table<Production_Illustration> Production_Illustration
    {
        get
        {
            return this.GetTable<Production_Illustration>();
        }
    }
    
    public System.Data.Linq.Table<Sales_Individual> Sales_Individual
    {
        get
        {
            return this.GetTable<Sales_Individual>();
        }
    }
    
    public System.Data.Linq.Table<HumanResources_JobCandidate> HumanResources_JobCandidate
    {
        get
        {
            return this.GetTable<HumanResources_JobCandidate>();
        }
    }
    
    public System.Data.Linq.Table<Production_Location> Production_Location
    {
        get
        {
            return this.GetTable<Production_Location>();
        }
    }
    
    public System.Data.Linq.Table<Production_Product> Production_Product
    {
        get
        {
            // Related rows are loaded lazily by default; a DataLoadOptions assigned to LoadOptions
            // before the first query can fetch them together with rows from this table.
            return this.GetTable<Production_Product>();
        }
    }
    
    public System.Data.Linq.Table<Production_ProductCategory> Production_ProductCategory
    {
        get
        {
            return this.GetTable<Production_ProductCategory>();
        }
    }
    
    public System.Data.Linq.Table<Production_ProductCostHistory> Production_ProductCostHistory
    {
        get
        {
            return this.GetTable<Production_ProductCostHistory>();
        }
    }
    
    public System.Data.Linq.Table<Production_ProductDescription> Production_ProductDescription
    {
        get
        {
            return this.GetTable<Production_ProductDescription>();
        }
    }
    
    public System.Data.Linq.Table<Production_ProductDocument> Production_ProductDocument
    {
        get
        {
            return this.GetTable<Production_ProductDocument>();
        }
    }
    
    public System.Data.Linq.Table<Production_ProductInventory> Production_ProductInventory
    {
        get
        {
            return this.GetTable<Production_ProductInventory>();
        }
    }
    
    public System.Data.Linq.Table<Production_ProductListPriceHistory> Production_ProductListPriceHistory
    {
        get
        {
            return this.GetTable<Production_ProductListPriceHistory>();
        }
    }
    
    public System.Data.Linq.Table<Production_ProductModel> Production_ProductModel
    {
        get
        {
            return this.GetTable<Production_ProductModel>();
        }
    }
    
    public System.Data.Linq.Table<Production_ProductModelIllustration> Production_ProductModelIllustration
    {
        get
        {
            return this.GetTable<Production_ProductModelIllustration>();
        }
    }
    
    public System.Data.Linq.Table<Production_ProductModelProductDescriptionCulture> Production_ProductModelProductDescriptionCulture
    {
        get
        {
            return this.GetTable<Production_ProductModelProductDescriptionCulture>();
        }
    }
    
    public System.Data.Linq.Table<Production_ProductPhoto> Production_ProductPhoto
    {
        get
        {
            return this.GetTable<Production_ProductPhoto>();
        }
    }
    
    public System.Data.Linq.Table<Production_ProductProductPhoto> Production_ProductProductPhoto
    {
        get
        {
            return this.GetTable<Production_ProductProductPhoto>();
        }
    }
    
    public System.Data.Linq.Table<Production_ProductReview> Production_ProductReview
    {
        get
        {
            return this.GetTable<Production_ProductReview>();
        }
    }
    
    public System.Data.Linq.Table<Production_ProductSubcategory> Production_ProductSubcategory
    {
        get
        {
            return this.GetTable<Production_ProductSubcategory>();
        }
    }
    
    public System.Data.Linq.Table<Purchasing_ProductVendor> Purchasing_ProductVendor
    {
        get
        {
            return this.GetTable<Purchasing_ProductVendor>();
        }
    }
    
    public System.Data.Linq.Table<Purchasing_PurchaseOrderDetail> Purchasing_PurchaseOrderDetail
    {
        get
        {
            return this.GetTable<Purchasing_PurchaseOrderDetail>();
        }
    }
    
    public System.Data.Linq.Table<Purchasing_PurchaseOrderHeader> Purchasing_PurchaseOrderHeader
    {
        get
        {
            return this.GetTable<Purchasing_PurchaseOrderHeader>();
        }
    }
    
    public System.Data.Linq.Table<Sales_SalesOrderDetail> Sales_SalesOrderDetail
    {
        get
        {
            return this.GetTable<Sales_SalesOrderDetail>();
        }
    }
    
    public System.Data.Linq.Table<Sales_SalesOrderHeader> Sales_SalesOrderHeader
    {
        get
        {
            // A query on this table built with CompiledQuery.Compile against this context type
            // reuses its SQL translation on each call, which helps when it runs often.
            return this.GetTable<Sales_SalesOrderHeader>();
        }
    }
    
    public System.Data.Linq.Table<Sales_SalesOrderHeaderSalesReason> Sales_SalesOrderHeaderSalesReason
    {
        get
        {
            return this.GetTable<Sales_SalesOrderHeaderSalesReason>();
        }
    }
    
    public System.Data.Linq.Table<Sales_SalesPerson> Sales_SalesPerson
    {
        get
        {
            return this.GetTable<Sales_SalesPerson>();
        }
    }
    
    public System.Data.Linq.Table<Sales_SalesPersonQuotaHistory> Sales_SalesPersonQuotaHistory
    {
        get
        {
            return this.GetTable<Sales_SalesPersonQuotaHistory>();
        }
    }
    
    public System.Data.Linq.Table<Sales_SalesReason> Sales_SalesReason
    {
        get
        {
            return this.GetTable<Sales_SalesReason>();
        }
    }
    
    public System.Data.Linq.Table<Sales_SalesTaxRate> Sales_SalesTaxRate
    {
        get
        {
            return this.GetTable<Sales_SalesTaxRate>();
        }
    }
    
    public System.Data.Linq.Table<Sales_SalesTerritory> Sales_SalesTerritory
    {
        get
        {
            return this.GetTable<Sales_SalesTerritory>();
        }
    }
    
    public System.Data.Linq.Table<Sales_SalesTerritoryHistory> Sales_SalesTerritoryHistory
    {
        get
        {
            return this.GetTable<Sales_SalesTerritoryHistory>();
        }
    }
    
    public System.Data.Linq.Table<Production_ScrapReason> Production_ScrapReason
    {
        get
        {
            return this.GetTable<Production_ScrapReason>();
        }
    }
    
    public System.Data.Linq.Table<HumanResources_Shift> HumanResources_Shift
    {
        get
        {
            return this.GetTable<HumanResources_Shift>();
        }
    }
    
    public System.Data.Linq.Table<Purchasing_ShipMethod> Purchasing_ShipMethod
    {
        get
        {
            return this.GetTable<Purchasing_ShipMethod>();
        }
    }
    
    public System.Data.Linq.Table<Sales_ShoppingCartItem> Sales_ShoppingCartItem
    {
        get
        {
            return this.GetTable<Sales_ShoppingCartItem>();
        }
    }
    
    public System.Data.Linq.Table<Sales_SpecialOffer> Sales_SpecialOffer
    {
        get
        {
            return this.GetTable<Sales_SpecialOffer>();
        }
    }
    
    public System.Data.Linq.Table<Sales_SpecialOfferProduct> Sales_SpecialOfferProduct
    {
        get
        {
            return this.GetTable<Sales_SpecialOfferProduct>();
        }
    }
    
    public System.Data.Linq.Table<Person_StateProvince> Person_StateProvince
    {
        get
        {
            return this.GetTable<Person_StateProvince>();
        }
    }
    
    public System.Data.Linq.Table<Sales_Store> Sales_Store
    {
        get
        {
            return this.GetTable<Sales_Store>();
        }
    }
    
    public System.Data.Linq.Table<Sales_StoreContact> Sales_StoreContact
    {
        get
        {
            return this.GetTable<Sales_StoreContact>();
        }
    }
    
    public System.Data.Linq.Table<Production_TransactionHistory> Production_TransactionHistory
    {
        get
        {
            return this.GetTable<Production_TransactionHistory>();
        }
    }
    
    public System.Data.Linq.Table<Production_TransactionHistoryArchive> Production_TransactionHistoryArchive
    {
        get
        {
            return this.GetTable<Production_TransactionHistoryArchive>();
        }
    }
    
    public System.Data.Linq.Table<Production_UnitMeasure> Production_UnitMeasure
    {
        get
        {
            return this.GetTable<Production_UnitMeasure>();
        }
    }
    
    public System.Data.Linq.Table<Purchasing_Vendor> Purchasing_Vendor
    {
        get
        {
            return this.GetTable<Purchasing_Vendor>();
        }
    }
    
    public System.Data.Linq.Table<Purchasing_VendorAddress> Purchasing_VendorAddress
    {
        get
        {
            return this.GetTable<Purchasing_VendorAddress>();
        }
    }
    
    public System.Data.Linq.Table<Purchasing_VendorContact> Purchasing_VendorContact
    {
        get
        {
            return this.GetTable<Purchasing_VendorContact>();
        }
    }
    
    public System.Data.Linq.Table<Production_WorkOrder> Production_WorkOrder
    {
        get
        {
            return this.GetTable<Production_WorkOrder>();
        }
    }
    
    public System.Data.Linq.Table<Production_WorkOrderRouting> Production_WorkOrderRouting
    {
        get
        {
            // Like the others, this property holds no state: cached rows and pending changes
            // belong to the context itself.
            return this.GetTable<Production_WorkOrderRouting>();
        }
    }
}
