/*
 * Defines two entity classes for the Entity Framework object-context model: Territories, which has
 * a region reference and an employee collection, and Worker, which has a key and nullable scalar
 * fields. Each scalar setter runs ReportPropertyChanging, then StructuralObject.SetValidValue,
 * then ReportPropertyChanged, so the change tracker sees every edit and null rules are enforced
 * when the value is assigned. The Territories navigation properties store nothing in the object.
 * They read and write through the RelationshipManager, using the relationship names from the model
 * attributes. The static Create methods fill only the non-nullable properties, through the same
 * tracked setters.
 */
namespace NorthwindEFModel
{
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="NorthwindEFModel", Name="Territories")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Territories : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new Territories object.
        /// </summary>
        /// <param name="territoryID">Initial value of the TerritoryID property.</param>
        /// <param name="territoryDescription">Initial value of the TerritoryDescription property.</param>
        public static Territories CreateTerritories(int territoryID, global::System.String territoryDescription)
        {
            // The values go through the property setters rather than the fields, so the null check
            // applies here too: CreateTerritories(5, null) throws at the description setter, while
            // CreateTerritories(5, "") succeeds.
            Territories territories = new Territories();
            territories.TerritoryID = territoryID;
            territories.TerritoryDescription = territoryDescription;
            return territories;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int TerritoryID
        {
            get
            {
                return _TerritoryID;
            }
            set
            {
                // Changing must be reported before the field changes and Changed after it, so the
                // tracker can capture the old value; for an attached entity this is also where a
                // change to a key property is rejected.
                ReportPropertyChanging("TerritoryID");
                // For a non-nullable int, SetValidValue has nothing to check and returns the value
                // unchanged.
                _TerritoryID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TerritoryID");
            }
        }
        private int _TerritoryID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String TerritoryDescription
        {
            get
            {
                return _TerritoryDescription;
            }
            set
            {
                ReportPropertyChanging("TerritoryDescription");
                // The false argument marks the column as non-nullable, so a null description
                // throws a ConstraintException and the old value is kept; an empty string is
                // accepted.
                _TerritoryDescription = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("TerritoryDescription");
            }
        }
        private global::System.String _TerritoryDescription;
    
        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("NorthwindEFModel", "FK_Territories_Region", "Regions")]
        [BrowsableAttribute(false)]
        public Regions Regions
        {
            get
            {
                // Reads the single related region through the FK_Territories_Region end; the
                // result is null when no region is attached or loaded for this territory.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Regions>("NorthwindEFModel.FK_Territories_Region", "Regions").Value;
            }
            // Assigning sets the relationship through the manager, so the change is tracked on
            // both ends; assigning null removes the link to the current region.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Regions>("NorthwindEFModel.FK_Territories_Region", "Regions").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Regions> RegionsReference
        {
            get
            {
                // Returns the reference object itself rather than its Value, so callers can call
                // Load or read its EntityKey without touching the region entity.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Regions>("NorthwindEFModel.FK_Territories_Region", "Regions");
            }
            set
            {
                // A null value is ignored, so the existing reference object stays in place; a
                // non-null value is passed to the manager to initialize this end of the
                // relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Regions>("NorthwindEFModel.FK_Territories_Region", "Regions", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("NorthwindEFModel", "EmployeesTerritories", "Employees")]
        [BrowsableAttribute(false)]
        public EntityCollection<Employees> Employees
        {
            get
            {
                // Returns the live collection for the EmployeesTerritories relationship, so Add
                // and Remove on it change the links the context tracks instead of changing a copy.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Employees>("NorthwindEFModel.EmployeesTerritories", "Employees");
            }
            set
            {
                // As with RegionsReference, null is ignored, so the property never ends up with no
                // collection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Employees>("NorthwindEFModel.EmployeesTerritories", "Employees", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="NorthwindEFModel", Name="Worker")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Worker : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new Worker object.
        /// </summary>
        /// <param name="ID">Initial value of the Id property.</param>
        public static Worker CreateWorker(int ID)
        {
            // Only the key is set, so a new Worker starts with Name, Type and every numeric field
            // null: CreateWorker(7) gives Id 7 and FixedSalary null.
            Worker worker = new Worker();
            worker.Id = ID;
            return worker;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int Id
        {
            get
            {
                return _Id;
            }
            set
            {
                ReportPropertyChanging("Id");
                // Id is the entity key, so changing it on an attached Worker is handled by the
                // tracker through the surrounding Report calls.
                _Id = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Id");
            }
        }
        private int _Id;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                // The true argument allows null, so unlike TerritoryDescription, a Worker can be
                // saved without a Name.
                _Name = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> FixedSalary
        {
            get
            {
                return _FixedSalary;
            }
            set
            {
                ReportPropertyChanging("FixedSalary");
                // For a nullable double, SetValidValue passes both null and numbers through, so
                // clearing the field is a tracked change like any other.
                _FixedSalary = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FixedSalary");
            }
        }
        private global::System.Nullable<global::System.Double> _FixedSalary;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> HourlyRate
        {
            get
            {
                return _HourlyRate;
            }
            set
            {
                ReportPropertyChanging("HourlyRate");
                // HourlyRate follows the same pattern; null means no rate is stored, and no range
                // or sign check is applied to the value.
                _HourlyRate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HourlyRate");
            }
        }
        private global::System.Nullable<global::System.Double> _HourlyRate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> Hours
        {
            get
            {
                return _Hours;
            }
            set
            {
                ReportPropertyChanging("Hours");
                // Hours is a nullable int, so negative or zero values are stored exactly as given.
                _Hours = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Hours");
            }
        }
        private global::System.Nullable<global::System.Int32> _Hours;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> CommPerc
        {
            get
            {
                return _CommPerc;
            }
            set
            {
                ReportPropertyChanging("CommPerc");
                // CommPerc is stored as the raw double with no scaling, so a caller that passes
                // 0.05 or 5 gets that same number back.
                _CommPerc = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CommPerc");
            }
        }
        private global::System.Nullable<global::System.Double> _CommPerc;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> WidgetsSold
        {
            get
            {
                return _WidgetsSold;
            }
            set
            {
                ReportPropertyChanging("WidgetsSold");
                // WidgetsSold, like Hours, accepts any Int32 or null.
                _WidgetsSold = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("WidgetsSold");
            }
        }
        private global::System.Nullable<global::System.Int32> _WidgetsSold;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Double> Bonus
        {
            get
            {
                return _Bonus;
            }
            set
            {
                ReportPropertyChanging("Bonus");
                // Bonus is stored as given, with no relation enforced to the other pay fields.
                _Bonus = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Bonus");
            }
        }
        private global::System.Nullable<global::System.Double> _Bonus;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public global::System.String Type
        {
            get
            {
                return _Type;
            }
            set
            {
                ReportPropertyChanging("Type");
                // Type is nullable like Name, so it may be null or empty, and it does not change
                // which properties this object has.
                _Type = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Type");
            }
        }
        private global::System.String _Type;
    
        #endregion

    }

    #endregion
}
