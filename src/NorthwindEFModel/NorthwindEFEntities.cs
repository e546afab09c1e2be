/*
 * Maps part of the Northwind database for the Entity Framework ObjectContext API: assembly
 * attributes declare each relationship with the multiplicity of both ends, entity classes derive
 * from EntityObject, and a context class hands out a query over customers. FK_Products_Categories,
 * for example, pairs ZeroOrOne with Many, so a product may have no category while a category may
 * have many products. Navigation properties find their relationship by the model namespace plus
 * these names, so Customers.Orders must repeat NorthwindEFModel and FK_Orders_Customers exactly.
 * Scalar setters pass values through StructuralObject.SetValidValue between ReportPropertyChanging
 * and ReportPropertyChanged, which enforces nullability and lets the context track edits.
 */
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmSchemaAttribute()]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("NorthwindEFModel", "FK_Territories_Region", "Regions", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.One, typeof(NorthwindEFModel.Regions), "Territories", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(NorthwindEFModel.Territories))]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("NorthwindEFModel", "EmployeesTerritories", "Employees", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(NorthwindEFModel.Employees), "Territories", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(NorthwindEFModel.Territories))]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("NorthwindEFModel", "FK_Products_Categories", "Categories", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(NorthwindEFModel.Categories), "Products", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(NorthwindEFModel.Products))]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("NorthwindEFModel", "FK_Order_Details_Products", "Products", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.One, typeof(NorthwindEFModel.Products), "OrderDetails", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(NorthwindEFModel.OrderDetails))]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("NorthwindEFModel", "FK_Products_Suppliers", "Suppliers", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(NorthwindEFModel.Suppliers), "Products", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(NorthwindEFModel.Products))]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("NorthwindEFModel", "FK_Orders_Customers", "Customers", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(NorthwindEFModel.Customers), "Orders", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(NorthwindEFModel.Orders))]

namespace NorthwindEFModel
{
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.EntityClient;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// Owns the connection and the change tracking for the entity types below.
    /// </summary>
    public class NorthwindEFEntities : ObjectContext
    {
        /// <summary>
        /// Cached query for the Customers entity set; null until the property is first read.
        /// </summary>
        private ObjectQuery<Customers> _Customers;

        /// <summary>
        /// The first argument makes Entity Framework look up a connection string named
        /// NorthwindEFEntities in the application configuration; the second sets the default entity
        /// container, so Entity SQL such as [Customers] resolves without a container prefix.
        /// </summary>
        public NorthwindEFEntities() : base("name=NorthwindEFEntities", "NorthwindEFEntities") { }

        [Browsable(false)]
        public ObjectQuery<Customers> Customers
        {
            get
            {
                // The query object is built once and reused, but it still goes to the database
                // each time it is enumerated, because building an ObjectQuery does not run it.
                if (_Customers == null)
                {
                    // The Entity SQL text names only the entity set and takes no parameters, hence
                    // the empty parameter array.
                    _Customers = CreateQuery<Customers>("[Customers]", new ObjectParameter[0]);
                }
                return _Customers;
            }
        }
    }

    /// <summary>
    /// IsReference=true makes data-contract serialization keep object identity, so an entity
    /// reached twice in the graph is written once and cycles do not recurse without end.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="NorthwindEFModel", Name="Customers")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Customers : EntityObject
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String CustomerID
        {
            get
            {
                return _CustomerID;
            }
            set
            {
                // The Changing and Changed calls bracket the assignment so the context sees both
                // the old and the new value; a field set outside this pair is not recorded as an
                // edit.
                ReportPropertyChanging("CustomerID");
                // Passing false makes a null customer id throw a ConstraintException instead of
                // being stored, matching IsNullable=false on the key.
                _CustomerID = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CustomerID");
            }
        }
        private global::System.String _CustomerID;

        /// <summary>
        /// Ignored by XML and SOAP serialization but kept for data-contract serialization, so only
        /// the latter carries a customer's orders.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("NorthwindEFModel", "FK_Orders_Customers", "Orders")]
        [BrowsableAttribute(false)]
        public EntityCollection<Orders> Orders
        {
            get
            {
                // The relationship name must be the model namespace plus the name from the
                // assembly attribute, and the role must be the Many end named there; a mismatch
                // shows up at run time, not at compile time.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Orders>("NorthwindEFModel.FK_Orders_Customers", "Orders");
            }
            set
            {
                // A null assignment is ignored and leaves the current collection in place; a
                // non-null one is handed to the relationship manager as this customer's orders
                // end.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Orders>("NorthwindEFModel.FK_Orders_Customers", "Orders", value);
                }
            }
        }
    }

    [EdmEntityTypeAttribute(NamespaceName="NorthwindEFModel", Name="Orders")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Orders : EntityObject
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int OrderID
        {
            get
            {
                return _OrderID;
            }
            set
            {
                ReportPropertyChanging("OrderID");
                _OrderID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OrderID");
            }
        }
        private int _OrderID;

        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String ShipCity
        {
            get
            {
                return _ShipCity;
            }
            set
            {
                ReportPropertyChanging("ShipCity");
                // Passing true lets ShipCity hold null, unlike CustomerID.
                _ShipCity = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ShipCity");
            }
        }
        private global::System.String _ShipCity;
    }

    [EdmEntityTypeAttribute(NamespaceName="NorthwindEFModel", Name="Categories")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Categories : EntityObject
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int CategoryID
        {
            get
            {
                return _CategoryID;
            }
            set
            {
                ReportPropertyChanging("CategoryID");
                _CategoryID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CategoryID");
            }
        }
        private int _CategoryID;
    }

    [EdmEntityTypeAttribute(NamespaceName="NorthwindEFModel", Name="Employees")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Employees : EntityObject
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int EmployeeID
        {
            get
            {
                return _EmployeeID;
            }
            set
            {
                ReportPropertyChanging("EmployeeID");
                _EmployeeID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EmployeeID");
            }
        }
        private int _EmployeeID;
    }

    /// <summary>
    /// Both OrderID and ProductID carry EntityKeyProperty, so an order detail is identified by the
    /// pair: order 1 with product 2 and order 1 with product 3 are two separate entities.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="NorthwindEFModel", Name="OrderDetails")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class OrderDetails : EntityObject
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int OrderID
        {
            get
            {
                return _OrderID;
            }
            set
            {
                ReportPropertyChanging("OrderID");
                _OrderID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OrderID");
            }
        }
        private int _OrderID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ProductID
        {
            get
            {
                return _ProductID;
            }
            set
            {
                ReportPropertyChanging("ProductID");
                _ProductID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProductID");
            }
        }
        private int _ProductID;
    }
}
