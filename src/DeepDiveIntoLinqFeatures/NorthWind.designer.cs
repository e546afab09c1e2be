namespace DeepDiveIntoLinqFeatures
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Linq;
    using System.Reflection;

    [Database(Name="Northwind")]
    public partial class NorthWindDataContext : DataContext
    {
        private static MappingSource mappingSource = new AttributeMappingSource();

        public NorthWindDataContext() :
                base(global::DeepDiveIntoLinqFeatures.Properties.Settings.Default.NorthwindConnectionString, mappingSource)
        {
        }

        public Table<Category> Categories
        {
            get { return this.GetTable<Category>(); }
        }

        public Table<Product> Products
        {
            get { return this.GetTable<Product>(); }
        }

        public Table<Customer> Customers
        {
            get { return this.GetTable<Customer>(); }
        }

        public Table<Order> Orders
        {
            get { return this.GetTable<Order>(); }
        }

        public Table<Employee> Employees
        {
            get { return this.GetTable<Employee>(); }
        }

        public Table<Supplier> Suppliers
        {
            get { return this.GetTable<Supplier>(); }
        }

        [Function(Name="dbo.BvgAndSeaFood", IsComposable=true)]
        public IQueryable<Category> BvgAndSeaFood()
        {
            return this.CreateMethodCallQuery<Category>(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
        }
    }

    [Table(Name="dbo.Categories")]
    public partial class Category
    {
        private int _CategoryID;
        private string _CategoryName;
        private Link<Binary> _Picture;
        private EntitySet<Product> _Products = new EntitySet<Product>();

        [Column(Storage="_CategoryID", DbType="Int NOT NULL", IsPrimaryKey=true)]
        public int CategoryID
        {
            get { return this._CategoryID; }
            set { this._CategoryID = value; }
        }

        [Column(Storage="_CategoryName", DbType="NVarChar(15) NOT NULL", CanBeNull=false)]
        public string CategoryName
        {
            get { return this._CategoryName; }
            set { this._CategoryName = value; }
        }

        [Column(Storage="_Picture", DbType="Image", UpdateCheck=UpdateCheck.Never)]
        public Binary Picture
        {
            get { return this._Picture.Value; }
            set { this._Picture.Value = value; }
        }

        [Association(Name="Category_Product", Storage="_Products", ThisKey="CategoryID", OtherKey="CategoryID")]
        public EntitySet<Product> Products
        {
            get { return this._Products; }
            set { this._Products.Assign(value); }
        }
    }

    [Table(Name="dbo.Products")]
    public partial class Product
    {
        private int _ProductID;
        private string _ProductName;
        private int? _SupplierID;
        private int? _CategoryID;
        private EntityRef<Category> _Category;
        private EntityRef<Supplier> _Supplier;

        [Column(Storage="_ProductID", DbType="Int NOT NULL", IsPrimaryKey=true)]
        public int ProductID
        {
            get { return this._ProductID; }
            set { this._ProductID = value; }
        }

        [Column(Storage="_ProductName", DbType="NVarChar(40) NOT NULL", CanBeNull=false)]
        public string ProductName
        {
            get { return this._ProductName; }
            set { this._ProductName = value; }
        }

        [Column(Storage="_SupplierID", DbType="Int")]
        public int? SupplierID
        {
            get { return this._SupplierID; }
            set { this._SupplierID = value; }
        }

        [Column(Storage="_CategoryID", DbType="Int")]
        public int? CategoryID
        {
            get { return this._CategoryID; }
            set { this._CategoryID = value; }
        }

        [Association(Name="Category_Product", Storage="_Category", ThisKey="CategoryID", OtherKey="CategoryID", IsForeignKey=true)]
        public Category Category
        {
            get { return this._Category.Entity; }
            set { this._Category.Entity = value; }
        }

        [Association(Name="Supplier_Product", Storage="_Supplier", ThisKey="SupplierID", OtherKey="SupplierID", IsForeignKey=true)]
        public Supplier Supplier
        {
            get { return this._Supplier.Entity; }
            set { this._Supplier.Entity = value; }
        }
    }

    [Table(Name="dbo.Suppliers")]
    public partial class Supplier
    {
        private int _SupplierID;
        private string _CompanyName;

        [Column(Storage="_SupplierID", DbType="Int NOT NULL", IsPrimaryKey=true)]
        public int SupplierID
        {
            get { return this._SupplierID; }
            set { this._SupplierID = value; }
        }

        [Column(Storage="_CompanyName", DbType="NVarChar(40) NOT NULL", CanBeNull=false)]
        public string CompanyName
        {
            get { return this._CompanyName; }
            set { this._CompanyName = value; }
        }
    }

    [Table(Name="dbo.Customers")]
    public partial class Customer
    {
        private string _CustomerID;
        private string _ContactName;
        private EntitySet<Order> _Orders = new EntitySet<Order>();

        [Column(Storage="_CustomerID", DbType="NChar(5) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
        public string CustomerID
        {
            get { return this._CustomerID; }
            set { this._CustomerID = value; }
        }

        [Column(Storage="_ContactName", DbType="NVarChar(30)")]
        public string ContactName
        {
            get { return this._ContactName; }
            set { this._ContactName = value; }
        }

        [Association(Name="Customer_Order", Storage="_Orders", ThisKey="CustomerID", OtherKey="CustomerID")]
        public EntitySet<Order> Orders
        {
            get { return this._Orders; }
            set { this._Orders.Assign(value); }
        }
    }

    [Table(Name="dbo.Orders")]
    public partial class Order
    {
        private int _OrderID;
        private string _CustomerID;
        private int? _EmployeeID;
        private string _ShipCity;
        private EntityRef<Customer> _Customer;
        private EntitySet<OrderDetail> _OrderDetails = new EntitySet<OrderDetail>();

        [Column(Storage="_OrderID", DbType="Int NOT NULL", IsPrimaryKey=true)]
        public int OrderID
        {
            get { return this._OrderID; }
            set { this._OrderID = value; }
        }

        [Column(Storage="_CustomerID", DbType="NChar(5)")]
        public string CustomerID
        {
            get { return this._CustomerID; }
            set { this._CustomerID = value; }
        }

        [Column(Storage="_EmployeeID", DbType="Int")]
        public int? EmployeeID
        {
            get { return this._EmployeeID; }
            set { this._EmployeeID = value; }
        }

        [Column(Storage="_ShipCity", DbType="NVarChar(15)")]
        public string ShipCity
        {
            get { return this._ShipCity; }
            set { this._ShipCity = value; }
        }

        [Association(Name="Customer_Order", Storage="_Customer", ThisKey="CustomerID", OtherKey="CustomerID", IsForeignKey=true)]
        public Customer Customer
        {
            get { return this._Customer.Entity; }
            set { this._Customer.Entity = value; }
        }

        [Association(Name="Order_OrderDetail", Storage="_OrderDetails", ThisKey="OrderID", OtherKey="OrderID")]
        public EntitySet<OrderDetail> OrderDetails
        {
            get { return this._OrderDetails; }
            set { this._OrderDetails.Assign(value); }
        }
    }

    [Table(Name="dbo.[Order Details]")]
    public partial class OrderDetail
    {
        private int _OrderID;
        private int _ProductID;
        private decimal _UnitPrice;
        private short _Quantity;

        [Column(Storage="_OrderID", DbType="Int NOT NULL", IsPrimaryKey=true)]
        public int OrderID
        {
            get { return this._OrderID; }
            set { this._OrderID = value; }
        }

        [Column(Storage="_ProductID", DbType="Int NOT NULL", IsPrimaryKey=true)]
        public int ProductID
        {
            get { return this._ProductID; }
            set { this._ProductID = value; }
        }

        [Column(Storage="_UnitPrice", DbType="Money NOT NULL")]
        public decimal UnitPrice
        {
            get { return this._UnitPrice; }
            set { this._UnitPrice = value; }
        }

        [Column(Storage="_Quantity", DbType="SmallInt NOT NULL")]
        public short Quantity
        {
            get { return this._Quantity; }
            set { this._Quantity = value; }
        }
    }

    [Table(Name="dbo.Employees")]
    public partial class Employee
    {
        private int _EmployeeID;
        private string _FirstName;
        private EntitySet<Order> _Orders = new EntitySet<Order>();

        [Column(Storage="_EmployeeID", DbType="Int NOT NULL", IsPrimaryKey=true)]
        public int EmployeeID
        {
            get { return this._EmployeeID; }
            set { this._EmployeeID = value; }
        }

        [Column(Storage="_FirstName", DbType="NVarChar(10) NOT NULL", CanBeNull=false)]
        public string FirstName
        {
            get { return this._FirstName; }
            set { this._FirstName = value; }
        }

        [Association(Name="Employee_Order", Storage="_Orders", ThisKey="EmployeeID", OtherKey="EmployeeID")]
        public EntitySet<Order> Orders
        {
            get { return this._Orders; }
            set { this._Orders.Assign(value); }
        }
    }
}
