using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace NorthwindEFModel {
    
    
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="NorthwindEFModel", Name="Persons")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Persons : EntityObject {
        /// <summary>
        /// Create a new Persons object.
        /// </summary>
        /// <param name="ID">Initial value of the Id property.</param>
        public static Persons CreatePersons(int ID) {
            // The factory sets only the key. FirstName stays null, which its mapping allows.
            Persons persons = new Persons();
            persons.Id = ID;
            return persons;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int Id {
            get {
                return _Id;
            }
            set {
                // Changing the key of an entity that the context is tracking throws. Set Id only
                // before the object is attached or added.
                this.ReportPropertyChanging("Id");
                // The int overload takes any value, so zero and negative ids pass through
                // unchanged.
                _Id = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Id");
            }
        }
        /// <summary>
        /// The backing field is written only through the setter so that each change is reported to
        /// the tracker.
        /// </summary>
        private int _Id;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string FirstName {
            get {
                return _FirstName;
            }
            set {
                // The changing notification must come before the field write. This lets the
                // tracker record the original value, which is needed to decide what to update.
                this.ReportPropertyChanging("FirstName");
                // Persons.FirstName accepts null through the true argument, unlike the required
                // FirstName on PreviousEmployees.
                _FirstName = StructuralObject.SetValidValue(value, true);
                // The changed notification comes after the write, so listeners see the new value.
                this.ReportPropertyChanged("FirstName");
            }
        }
        private string _FirstName;
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="NorthwindEFModel", Name="PreviousEmployees")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class PreviousEmployees : EntityObject {
        /// <summary>
        /// Create a new PreviousEmployees object.
        /// </summary>
        /// <param name="employeeID">Initial value of the EmployeeID property.</param>
        /// <param name="lastName">Initial value of the LastName property.</param>
        /// <param name="firstName">Initial value of the FirstName property.</param>
        public static PreviousEmployees CreatePreviousEmployees(int employeeID, string lastName, string firstName) {
            // The factory fills every non-nullable member, so a record built here can be saved
            // without further setup. Passing a null name makes the factory throw.
            PreviousEmployees previousEmployees = new PreviousEmployees();
            previousEmployees.EmployeeID = employeeID;
            previousEmployees.LastName = lastName;
            previousEmployees.FirstName = firstName;
            return previousEmployees;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int EmployeeID {
            get {
                return _EmployeeID;
            }
            set {
                // This is the entity key; once the record is tracked, changing it throws. Set it
                // only on new or detached objects.
                this.ReportPropertyChanging("EmployeeID");
                _EmployeeID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("EmployeeID");
            }
        }
        private int _EmployeeID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public string LastName {
            get {
                return _LastName;
            }
            set {
                this.ReportPropertyChanging("LastName");
                // The false argument makes a null last name throw at assignment time, so a missing
                // value is caught here rather than when saving. An empty string is accepted.
                _LastName = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("LastName");
            }
        }
        private string _LastName;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public string FirstName {
            get {
                return _FirstName;
            }
            set {
                this.ReportPropertyChanging("FirstName");
                // A null first name throws here, matching the IsNullable=false mapping. An empty
                // string still passes.
                _FirstName = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("FirstName");
            }
        }
        private string _FirstName;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string Title {
            get {
                return _Title;
            }
            set {
                this.ReportPropertyChanging("Title");
                // Optional text fields like this one accept null through the true argument.
                _Title = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Title");
            }
        }
        private string _Title;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string TitleOfCourtesy {
            get {
                return _TitleOfCourtesy;
            }
            set {
                this.ReportPropertyChanging("TitleOfCourtesy");
                _TitleOfCourtesy = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("TitleOfCourtesy");
            }
        }
        private string _TitleOfCourtesy;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> BirthDate {
            get {
                return _BirthDate;
            }
            set {
                this.ReportPropertyChanging("BirthDate");
                // The nullable DateTime overload keeps null, so a missing birth date stays null
                // instead of becoming a default date.
                _BirthDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("BirthDate");
            }
        }
        private Nullable<System.DateTime> _BirthDate;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> HireDate {
            get {
                return _HireDate;
            }
            set {
                this.ReportPropertyChanging("HireDate");
                // A hire date may be null. No ordering against BirthDate is checked here.
                _HireDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("HireDate");
            }
        }
        private Nullable<System.DateTime> _HireDate;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string Address {
            get {
                return _Address;
            }
            set {
                this.ReportPropertyChanging("Address");
                _Address = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Address");
            }
        }
        private string _Address;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string City {
            get {
                return _City;
            }
            set {
                this.ReportPropertyChanging("City");
                _City = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("City");
            }
        }
        private string _City;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string Region {
            get {
                return _Region;
            }
            set {
                this.ReportPropertyChanging("Region");
                _Region = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Region");
            }
        }
        private string _Region;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string PostalCode {
            get {
                return _PostalCode;
            }
            set {
                this.ReportPropertyChanging("PostalCode");
                _PostalCode = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("PostalCode");
            }
        }
        private string _PostalCode;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string Country {
            get {
                return _Country;
            }
            set {
                this.ReportPropertyChanging("Country");
                _Country = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Country");
            }
        }
        private string _Country;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string HomePhone {
            get {
                return _HomePhone;
            }
            set {
                this.ReportPropertyChanging("HomePhone");
                _HomePhone = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("HomePhone");
            }
        }
        private string _HomePhone;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string Extension {
            get {
                return _Extension;
            }
            set {
                this.ReportPropertyChanging("Extension");
                _Extension = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Extension");
            }
        }
        private string _Extension;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public byte[] Photo {
            get {
                // The photo getter also returns a copy. Editing the returned bytes in place is not
                // tracked; assign a new array through the setter to record a change.
                return StructuralObject.GetValidValue(_Photo);
            }
            set {
                this.ReportPropertyChanging("Photo");
                // The true argument allows a null photo. The copy taken here keeps the caller's
                // array separate from the tracked value.
                _Photo = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Photo");
            }
        }
        private byte[] _Photo;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string Notes {
            get {
                return _Notes;
            }
            set {
                this.ReportPropertyChanging("Notes");
                // Notes is nullable, and the value is stored without any length limit in this
                // class.
                _Notes = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Notes");
            }
        }
        private string _Notes;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string PhotoPath {
            get {
                return _PhotoPath;
            }
            set {
                this.ReportPropertyChanging("PhotoPath");
                // PhotoPath is a plain nullable string, unrelated to the bytes in Photo.
                _PhotoPath = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("PhotoPath");
            }
        }
        private string _PhotoPath;
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="NorthwindEFModel", Name="Products")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Products : EntityObject {
        /// <summary>
        /// Create a new Products object.
        /// </summary>
        /// <param name="productID">Initial value of the ProductID property.</param>
        /// <param name="productName">Initial value of the ProductName property.</param>
        /// <param name="discontinued">Initial value of the Discontinued property.</param>
        public static Products CreateProducts(int productID, string productName, bool discontinued) {
            // ProductID, ProductName and Discontinued are the only required members; the category,
            // supplier and all numeric fields start out null.
            Products products = new Products();
            products.ProductID = productID;
            products.ProductName = productName;
            // Discontinued is a non-nullable bool and would default to false anyway. It is still
            // taken as an argument so the caller states it explicitly. DiscontinuedDate is not
            // set, so it is not kept consistent with this flag.
            products.Discontinued = discontinued;
            return products;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ProductID {
            get {
                return _ProductID;
            }
            set {
                // ProductID is the key and must not change after the product is attached to a
                // context.
                this.ReportPropertyChanging("ProductID");
                _ProductID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ProductID");
            }
        }
        private int _ProductID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public string ProductName {
            get {
                return _ProductName;
            }
            set {
                this.ReportPropertyChanging("ProductName");
                // A null product name is rejected immediately by the false argument.
                _ProductName = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("ProductName");
            }
        }
        private string _ProductName;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string QuantityPerUnit {
            get {
                return _QuantityPerUnit;
            }
            set {
                this.ReportPropertyChanging("QuantityPerUnit");
                _QuantityPerUnit = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("QuantityPerUnit");
            }
        }
        private string _QuantityPerUnit;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<decimal> UnitPrice {
            get {
                return _UnitPrice;
            }
            set {
                this.ReportPropertyChanging("UnitPrice");
                // A null price means no price is stored. Zero is a real value and is kept as
                // given.
                _UnitPrice = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UnitPrice");
            }
        }
        private Nullable<decimal> _UnitPrice;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<short> UnitsInStock {
            get {
                return _UnitsInStock;
            }
            set {
                this.ReportPropertyChanging("UnitsInStock");
                // The short type limits stock counts to 32767; a larger count cannot be
                // represented in this field.
                _UnitsInStock = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UnitsInStock");
            }
        }
        private Nullable<short> _UnitsInStock;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<short> UnitsOnOrder {
            get {
                return _UnitsOnOrder;
            }
            set {
                this.ReportPropertyChanging("UnitsOnOrder");
                // UnitsOnOrder shares the short range of UnitsInStock, and null means no value is
                // stored.
                _UnitsOnOrder = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UnitsOnOrder");
            }
        }
        private Nullable<short> _UnitsOnOrder;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<short> ReorderLevel {
            get {
                return _ReorderLevel;
            }
            set {
                this.ReportPropertyChanging("ReorderLevel");
                // The reorder level is nullable, so code comparing it with stock must handle null.
                _ReorderLevel = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ReorderLevel");
            }
        }
        private Nullable<short> _ReorderLevel;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public bool Discontinued {
            get {
                return _Discontinued;
            }
            set {
                this.ReportPropertyChanging("Discontinued");
                _Discontinued = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Discontinued");
            }
        }
        private bool _Discontinued;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> DiscontinuedDate {
            get {
                return _DiscontinuedDate;
            }
            set {
                this.ReportPropertyChanging("DiscontinuedDate");
                // This date is tracked separately from Discontinued; setting one does not change
                // the other.
                _DiscontinuedDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DiscontinuedDate");
            }
        }
        private Nullable<System.DateTime> _DiscontinuedDate;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("NorthwindEFModel", "FK_Products_Categories", "Categories")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [Browsable(false)]
        public Categories Categories {
            get {
                // The related category is read from the relationship manager, not from a field.
                // The result is null when no category is attached or the reference has not been
                // loaded yet; this getter does not load it.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Categories>("NorthwindEFModel.FK_Products_Categories", "Categories").Value;
            }
            // Setting the value rewires the association in the change tracker. The inverse side on
            // the category is updated by the framework, not by code here.
            set {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Categories>("NorthwindEFModel.FK_Products_Categories", "Categories").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Categories> CategoriesReference {
            get {
                // The same reference object backs the Categories property. Calling Load on it
                // fetches the category when lazy loading is not in use.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Categories>("NorthwindEFModel.FK_Products_Categories", "Categories");
            }
            set {
                // A null assignment is ignored, so the existing reference object stays in place.
                // This guard lets the serializer skip a member that has no data. To clear the
                // link, set the Categories property to null instead.
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<Categories>("NorthwindEFModel.FK_Products_Categories", "Categories", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("NorthwindEFModel", "FK_Order_Details_Products", "OrderDetails")]
        [BrowsableAttribute(false)]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<OrderDetails> OrderDetails {
            get {
                // The collection is created on first access and bound to this product. Order lines
                // added to it are linked through the FK_Order_Details_Products association.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<OrderDetails>("NorthwindEFModel.FK_Order_Details_Products", "OrderDetails");
            }
            set {
                // A null collection is ignored, so the relationship manager always keeps a live
                // collection for order lines. Assigning a new collection is meant for
                // deserialization. The library rejects it once the product is attached or the
                // collection already holds items.
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<OrderDetails>("NorthwindEFModel.FK_Order_Details_Products", "OrderDetails", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("NorthwindEFModel", "FK_Products_Suppliers", "Suppliers")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [Browsable(false)]
        public Suppliers Suppliers {
            get {
                // The getter returns null until the supplier is attached or loaded; reading it
                // does not query the store.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Suppliers>("NorthwindEFModel.FK_Products_Suppliers", "Suppliers").Value;
            }
            // Assigning null removes the link to the supplier. Assigning a supplier from another
            // context is rejected by the library.
            set {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Suppliers>("NorthwindEFModel.FK_Products_Suppliers", "Suppliers").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Suppliers> SuppliersReference {
            get {
                // This reference object backs the Suppliers property. Load on it brings in the
                // supplier from the store.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Suppliers>("NorthwindEFModel.FK_Products_Suppliers", "Suppliers");
            }
            set {
                // As with the category reference, null is ignored here. Clearing the supplier link
                // is done through the Suppliers property.
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<Suppliers>("NorthwindEFModel.FK_Products_Suppliers", "Suppliers", value);
                }
            }
        }
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="NorthwindEFModel", Name="Regions")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Regions : EntityObject {
        /// <summary>
        /// Create a new Regions object.
        /// </summary>
        /// <param name="regionID">Initial value of the RegionID property.</param>
        /// <param name="regionDescription">Initial value of the RegionDescription property.</param>
        public static Regions CreateRegions(int regionID, string regionDescription) {
            // A region starts with an empty territories collection. Territories are linked after
            // creation.
            Regions regions = new Regions();
            regions.RegionID = regionID;
            regions.RegionDescription = regionDescription;
            return regions;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int RegionID {
            get {
                return _RegionID;
            }
            set {
                // RegionID is the key, so it is fixed once the region is tracked.
                this.ReportPropertyChanging("RegionID");
                _RegionID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("RegionID");
            }
        }
        private int _RegionID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public string RegionDescription {
            get {
                return _RegionDescription;
            }
            set {
                this.ReportPropertyChanging("RegionDescription");
                // A null description throws on assignment, because the column is mapped as not
                // nullable.
                _RegionDescription = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("RegionDescription");
            }
        }
        private string _RegionDescription;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("NorthwindEFModel", "FK_Territories_Region", "Territories")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [Browsable(false)]
        public EntityCollection<Territories> Territories {
            get {
                // Territories added to this collection take this region as their end of the
                // FK_Territories_Region association.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<Territories>("NorthwindEFModel.FK_Territories_Region", "Territories");
            }
            set {
                // A null assignment leaves the existing territories collection in place. Replacing
                // the collection is only accepted while it is still detached and empty.
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<Territories>("NorthwindEFModel.FK_Territories_Region", "Territories", value);
                }
            }
        }
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="NorthwindEFModel", Name="Suppliers")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Suppliers : EntityObject {
        /// <summary>
        /// Create a new Suppliers object.
        /// </summary>
        /// <param name="supplierID">Initial value of the SupplierID property.</param>
        /// <param name="companyName">Initial value of the CompanyName property.</param>
        public static Suppliers CreateSuppliers(int supplierID, string companyName) {
            // Only the key and the company name are required. The contact and address fields start
            // out null.
            Suppliers suppliers = new Suppliers();
            suppliers.SupplierID = supplierID;
            suppliers.CompanyName = companyName;
            return suppliers;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int SupplierID {
            get {
                return _SupplierID;
            }
            set {
                // SupplierID is the key; a tracked supplier cannot be given a new one.
                this.ReportPropertyChanging("SupplierID");
                _SupplierID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SupplierID");
            }
        }
        private int _SupplierID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public string CompanyName {
            get {
                return _CompanyName;
            }
            set {
                this.ReportPropertyChanging("CompanyName");
                // A null company name is rejected here, at the point of assignment.
                _CompanyName = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("CompanyName");
            }
        }
        private string _CompanyName;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string ContactName {
            get {
                return _ContactName;
            }
            set {
                this.ReportPropertyChanging("ContactName");
                _ContactName = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ContactName");
            }
        }
        private string _ContactName;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string ContactTitle {
            get {
                return _ContactTitle;
            }
            set {
                this.ReportPropertyChanging("ContactTitle");
                _ContactTitle = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ContactTitle");
            }
        }
        private string _ContactTitle;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string Address {
            get {
                return _Address;
            }
            set {
                this.ReportPropertyChanging("Address");
                _Address = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Address");
            }
        }
        private string _Address;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string City {
            get {
                return _City;
            }
            set {
                this.ReportPropertyChanging("City");
                _City = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("City");
            }
        }
        private string _City;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string Region {
            get {
                return _Region;
            }
            set {
                this.ReportPropertyChanging("Region");
                _Region = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Region");
            }
        }
        private string _Region;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string PostalCode {
            get {
                return _PostalCode;
            }
            set {
                this.ReportPropertyChanging("PostalCode");
                _PostalCode = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("PostalCode");
            }
        }
        private string _PostalCode;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string Country {
            get {
                return _Country;
            }
            set {
                this.ReportPropertyChanging("Country");
                _Country = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Country");
            }
        }
        private string _Country;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string Phone {
            get {
                return _Phone;
            }
            set {
                this.ReportPropertyChanging("Phone");
                _Phone = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Phone");
            }
        }
        private string _Phone;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string Fax {
            get {
                return _Fax;
            }
            set {
                this.ReportPropertyChanging("Fax");
                _Fax = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Fax");
            }
        }
        private string _Fax;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string HomePage {
            get {
                return _HomePage;
            }
            set {
                this.ReportPropertyChanging("HomePage");
                _HomePage = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("HomePage");
            }
        }
        private string _HomePage;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("NorthwindEFModel", "FK_Products_Suppliers", "Products")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [Browsable(false)]
        public EntityCollection<Products> Products {
            get {
                // Products added here are linked to this supplier through the same association
                // that Products.Suppliers reads.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<Products>("NorthwindEFModel.FK_Products_Suppliers", "Products");
            }
            set {
                // A null value is skipped, so the products collection is never removed. The
                // initialize call is for rebuilding the link after deserialization.
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<Products>("NorthwindEFModel.FK_Products_Suppliers", "Products", value);
                }
            }
        }
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="NorthwindEFModel", Name="sysdiagrams")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class sysdiagrams : EntityObject {
        /// <summary>
        /// Create a new sysdiagrams object.
        /// </summary>
        /// <param name="name">Initial value of the name property.</param>
        /// <param name="principal_id">Initial value of the principal_id property.</param>
        /// <param name="diagram_id">Initial value of the diagram_id property.</param>
        public static sysdiagrams Createsysdiagrams(string name, int principal_id, int diagram_id) {
            // The three arguments are the non-nullable members. version and definition stay null
            // until assigned.
            sysdiagrams sysdiagrams = new sysdiagrams();
            // A null name throws here, before the object is returned.
            sysdiagrams.name = name;
            sysdiagrams.principal_id = principal_id;
            sysdiagrams.diagram_id = diagram_id;
            return sysdiagrams;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public string name {
            get {
                return _name;
            }
            set {
                this.ReportPropertyChanging("name");
                // The false argument makes a null name throw at assignment.
                _name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("name");
            }
        }
        private string _name;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public int principal_id {
            get {
                return _principal_id;
            }
            set {
                this.ReportPropertyChanging("principal_id");
                // principal_id is required but is not part of the key, so it can be changed while
                // the record is tracked.
                _principal_id = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("principal_id");
            }
        }
        private int _principal_id;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int diagram_id {
            get {
                return _diagram_id;
            }
            set {
                // Although it is not the first property, diagram_id is the only key of this type,
                // and it is fixed once tracked.
                this.ReportPropertyChanging("diagram_id");
                _diagram_id = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("diagram_id");
            }
        }
        private int _diagram_id;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<int> version {
            get {
                // The getter returns the stored nullable value as is, so callers must handle null.
                return _version;
            }
            set {
                this.ReportPropertyChanging("version");
                // version is nullable and is not changed automatically on save; it holds only what
                // is assigned.
                _version = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("version");
            }
        }
        private Nullable<int> _version;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public byte[] definition {
            get {
                // The getter returns a copy of the stored bytes, so changing an element of the
                // returned array does not alter the entity or mark it modified. To change the
                // diagram, assign a whole new array.
                return StructuralObject.GetValidValue(_definition);
            }
            set {
                this.ReportPropertyChanging("definition");
                // The true argument lets the column hold null. The setter also stores its own copy
                // of the array, so later edits to the caller's array are not tracked.
                _definition = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("definition");
            }
        }
        private byte[] _definition;
    }
    #endregion
}
