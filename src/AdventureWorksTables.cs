/*
 * Maps AdventureWorks tables to classes for LINQ to SQL. Each Table attribute gives the
 * schema-qualified name that goes into the generated SQL, and each Column property, having no Name
 * argument, binds to the column of the same name. Two one-to-many links are declared with
 * Association on EntitySet properties: a product to its purchase order lines, and a vendor to its
 * purchase order headers. A query can therefore reach the child rows through the parent without
 * writing the join. The classes are partial, so other declarations of the same classes can add
 * members.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;

// The table classes of the AdventureWorks context: each maps one AdventureWorks table. Only the
// columns and associations that the samples query are mapped; the other tables map none.

[Table(Name = "Person.Address")]
public partial class Person_Address { }

[Table(Name = "Person.AddressType")]
public partial class Person_AddressType { }

[Table(Name = "dbo.AWBuildVersion")]
public partial class AWBuildVersion { }

[Table(Name = "Production.BillOfMaterials")]
public partial class Production_BillOfMaterials { }

[Table(Name = "Person.Contact")]
public partial class Person_Contact { }

[Table(Name = "Sales.ContactCreditCard")]
public partial class Sales_ContactCreditCard { }

[Table(Name = "Person.ContactType")]
public partial class Person_ContactType { }

[Table(Name = "Person.CountryRegion")]
public partial class Person_CountryRegion { }

[Table(Name = "Sales.CountryRegionCurrency")]
public partial class Sales_CountryRegionCurrency { }

[Table(Name = "Sales.CreditCard")]
public partial class Sales_CreditCard { }

[Table(Name = "Production.Culture")]
public partial class Production_Culture { }

[Table(Name = "Sales.Currency")]
public partial class Sales_Currency { }

[Table(Name = "Sales.CurrencyRate")]
public partial class Sales_CurrencyRate { }

[Table(Name = "Sales.Customer")]
public partial class Sales_Customer { }

[Table(Name = "Sales.CustomerAddress")]
public partial class Sales_CustomerAddress { }

[Table(Name = "dbo.DatabaseLog")]
public partial class DatabaseLog { }

[Table(Name = "HumanResources.Department")]
public partial class HumanResources_Department { }

[Table(Name = "Production.Document")]
public partial class Production_Document { }

[Table(Name = "HumanResources.Employee")]
public partial class HumanResources_Employee { }

[Table(Name = "HumanResources.EmployeeAddress")]
public partial class HumanResources_EmployeeAddress { }

[Table(Name = "HumanResources.EmployeeDepartmentHistory")]
public partial class HumanResources_EmployeeDepartmentHistory { }

[Table(Name = "HumanResources.EmployeePayHistory")]
public partial class HumanResources_EmployeePayHistory { }

[Table(Name = "dbo.ErrorLog")]
public partial class ErrorLog { }

[Table(Name = "Production.Illustration")]
public partial class Production_Illustration { }

[Table(Name = "Sales.Individual")]
public partial class Sales_Individual { }

[Table(Name = "HumanResources.JobCandidate")]
public partial class HumanResources_JobCandidate { }

[Table(Name = "Production.Location")]
public partial class Production_Location { }

[Table(Name = "Production.Product")]
public partial class Production_Product
{
    /// <summary>
    /// IsPrimaryKey makes ProductID the identity the DataContext uses to track the entity and to
    /// build the WHERE of UPDATE and DELETE. Two rows read with the same ProductID in one context
    /// come back as the same object.
    /// </summary>
    [Column(IsPrimaryKey = true)]
    public int ProductID { get; set; }

    [Column]
    public string Name { get; set; }

    /// <summary>
    /// A NULL in this column cannot be materialized into the non-nullable decimal and makes reading
    /// that row throw.
    /// </summary>
    [Column]
    public decimal ListPrice { get; set; }

    /// <summary>
    /// The association's Storage names this field, so LINQ to SQL fills it directly rather than
    /// through the property setter. It is created here so the getter does not hand back null, even
    /// for a Production_Product built in code.
    /// </summary>
    private EntitySet<Purchasing_PurchaseOrderDetail> _Purchasing_PurchaseOrderDetail = new EntitySet<Purchasing_PurchaseOrderDetail>();

    /// <summary>
    /// One-to-many: ThisKey is this entity's ProductID and OtherKey the matching column of
    /// Purchasing_PurchaseOrderDetail. A product with ProductID 4 sees exactly the detail rows
    /// whose ProductID is 4. The set is loaded when first enumerated, unless the context has
    /// deferred loading turned off or loads it through load options.
    /// </summary>
    [Association(Storage = "_Purchasing_PurchaseOrderDetail", ThisKey = "ProductID", OtherKey = "ProductID")]
    public EntitySet<Purchasing_PurchaseOrderDetail> Purchasing_PurchaseOrderDetail
    {
        get { return this._Purchasing_PurchaseOrderDetail; }
        // Assign copies the given entities into the existing set instead of replacing the field,
        // so the instance LINQ to SQL tracks stays the same.
        set { this._Purchasing_PurchaseOrderDetail.Assign(value); }
    }
}

[Table(Name = "Production.ProductCategory")]
public partial class Production_ProductCategory { }

[Table(Name = "Production.ProductCostHistory")]
public partial class Production_ProductCostHistory
{
    /// <summary>
    /// No mapped column is marked as primary key, so LINQ to SQL can query this table but throws
    /// when SubmitChanges must insert, update or delete one of its rows.
    /// </summary>
    [Column]
    public int ProductID { get; set; }
}

[Table(Name = "Production.ProductDescription")]
public partial class Production_ProductDescription { }

[Table(Name = "Production.ProductDocument")]
public partial class Production_ProductDocument { }

[Table(Name = "Production.ProductInventory")]
public partial class Production_ProductInventory { }

[Table(Name = "Production.ProductListPriceHistory")]
public partial class Production_ProductListPriceHistory
{
    /// <summary>
    /// Like Production_ProductCostHistory, this table can be queried but has no mapped primary key
    /// for changes. ProductID is its only mapped column, so selecting the entity reads just that
    /// column.
    /// </summary>
    [Column]
    public int ProductID { get; set; }
}

[Table(Name = "Production.ProductModel")]
public partial class Production_ProductModel { }

[Table(Name = "Production.ProductModelIllustration")]
public partial class Production_ProductModelIllustration { }

[Table(Name = "Production.ProductModelProductDescriptionCulture")]
public partial class Production_ProductModelProductDescriptionCulture { }

[Table(Name = "Production.ProductPhoto")]
public partial class Production_ProductPhoto { }

[Table(Name = "Production.ProductProductPhoto")]
public partial class Production_ProductProductPhoto { }

[Table(Name = "Production.ProductReview")]
public partial class Production_ProductReview { }

[Table(Name = "Production.ProductSubcategory")]
public partial class Production_ProductSubcategory { }

[Table(Name = "Purchasing.ProductVendor")]
public partial class Purchasing_ProductVendor { }

[Table(Name = "Purchasing.PurchaseOrderDetail")]
public partial class Purchasing_PurchaseOrderDetail
{
    /// <summary>
    /// PurchaseOrderDetailID is this row's identity. The ProductID below is the column the
    /// Production_Product association matches.
    /// </summary>
    [Column(IsPrimaryKey = true)]
    public int PurchaseOrderDetailID { get; set; }

    [Column]
    public int ProductID { get; set; }

    [Column]
    public decimal LineTotal { get; set; }
}

[Table(Name = "Purchasing.PurchaseOrderHeader")]
public partial class Purchasing_PurchaseOrderHeader
{
    /// <summary>
    /// PurchaseOrderID identifies a header. VendorID below is the key that Purchasing_Vendor's
    /// association matches against.
    /// </summary>
    [Column(IsPrimaryKey = true)]
    public int PurchaseOrderID { get; set; }

    [Column]
    public int VendorID { get; set; }

    /// <summary>
    /// Member access on this DateTime, such as OrderDate.Year inside a query, is translated into
    /// SQL rather than run in memory. A NULL here cannot be materialized into the non-nullable
    /// type.
    /// </summary>
    [Column]
    public System.DateTime OrderDate { get; set; }

    [Column]
    public decimal SubTotal { get; set; }

    [Column]
    public decimal TaxAmt { get; set; }

    [Column]
    public decimal Freight { get; set; }
}

[Table(Name = "Sales.SalesOrderDetail")]
public partial class Sales_SalesOrderDetail { }

[Table(Name = "Sales.SalesOrderHeader")]
public partial class Sales_SalesOrderHeader { }

[Table(Name = "Sales.SalesOrderHeaderSalesReason")]
public partial class Sales_SalesOrderHeaderSalesReason { }

[Table(Name = "Sales.SalesPerson")]
public partial class Sales_SalesPerson { }

[Table(Name = "Sales.SalesPersonQuotaHistory")]
public partial class Sales_SalesPersonQuotaHistory { }

[Table(Name = "Sales.SalesReason")]
public partial class Sales_SalesReason { }

[Table(Name = "Sales.SalesTaxRate")]
public partial class Sales_SalesTaxRate { }

[Table(Name = "Sales.SalesTerritory")]
public partial class Sales_SalesTerritory { }

[Table(Name = "Sales.SalesTerritoryHistory")]
public partial class Sales_SalesTerritoryHistory { }

[Table(Name = "Production.ScrapReason")]
public partial class Production_ScrapReason { }

[Table(Name = "HumanResources.Shift")]
public partial class HumanResources_Shift { }

[Table(Name = "Purchasing.ShipMethod")]
public partial class Purchasing_ShipMethod { }

[Table(Name = "Sales.ShoppingCartItem")]
public partial class Sales_ShoppingCartItem { }

[Table(Name = "Sales.SpecialOffer")]
public partial class Sales_SpecialOffer { }

[Table(Name = "Sales.SpecialOfferProduct")]
public partial class Sales_SpecialOfferProduct { }

[Table(Name = "Person.StateProvince")]
public partial class Person_StateProvince { }

[Table(Name = "Sales.Store")]
public partial class Sales_Store { }

[Table(Name = "Sales.StoreContact")]
public partial class Sales_StoreContact { }

[Table(Name = "Production.TransactionHistory")]
public partial class Production_TransactionHistory { }

[Table(Name = "Production.TransactionHistoryArchive")]
public partial class Production_TransactionHistoryArchive { }

[Table(Name = "Production.UnitMeasure")]
public partial class Production_UnitMeasure { }

[Table(Name = "Purchasing.Vendor")]
public partial class Purchasing_Vendor
{
    /// <summary>
    /// VendorID is the identity key and the ThisKey side of the association to purchase order
    /// headers.
    /// </summary>
    [Column(IsPrimaryKey = true)]
    public int VendorID { get; set; }

    [Column]
    public string Name { get; set; }

    /// <summary>
    /// Filled by LINQ to SQL through the association's Storage name. It is initialized so the
    /// property works on a vendor created in code as well.
    /// </summary>
    private EntitySet<Purchasing_PurchaseOrderHeader> _Purchasing_PurchaseOrderHeader = new EntitySet<Purchasing_PurchaseOrderHeader>();

    /// <summary>
    /// Example: a vendor with VendorID 5 gets in this set the Purchasing_PurchaseOrderHeader rows
    /// whose VendorID is 5. Filtering or summing over the set inside a query becomes a join or
    /// subquery on VendorID instead of loading the rows.
    /// </summary>
    [Association(Storage = "_Purchasing_PurchaseOrderHeader", ThisKey = "VendorID", OtherKey = "VendorID")]
    public EntitySet<Purchasing_PurchaseOrderHeader> Purchasing_PurchaseOrderHeader
    {
        get { return this._Purchasing_PurchaseOrderHeader; }
        // Assign replaces the contents of the tracked set rather than the set object itself.
        set { this._Purchasing_PurchaseOrderHeader.Assign(value); }
    }
}

[Table(Name = "Purchasing.VendorAddress")]
public partial class Purchasing_VendorAddress { }

[Table(Name = "Purchasing.VendorContact")]
public partial class Purchasing_VendorContact { }

[Table(Name = "Production.WorkOrder")]
public partial class Production_WorkOrder { }

[Table(Name = "Production.WorkOrderRouting")]
public partial class Production_WorkOrderRouting { }
