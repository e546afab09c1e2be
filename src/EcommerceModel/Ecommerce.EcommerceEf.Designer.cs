[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmSchemaAttribute()]
[assembly: global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipAttribute("EcommerceModel", "FK_Category_Category", "Category", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(EcommerceModel.Category), "Category1", global::System.Data.Entity.Core.Metadata.Edm.RelationshipMultiplicity.Many, typeof(EcommerceModel.Category))]

namespace EcommerceModel {
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.EntityClient;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    public class EcommerceEf : ObjectContext
    {
        private ObjectQuery<Category> _Categories;

        public EcommerceEf() : base("name=EcommerceEf", "EcommerceEf") { }
        
        public EcommerceEf(string connectionString) : base(connectionString, "EcommerceEf") { }
        
        public EcommerceEf(EntityConnection connection) : base(connection, "EcommerceEf") { }

        [Browsable(false)]
        public ObjectQuery<Category> Categories
        {
            get
            {
                if (_Categories == null)
                {
                    _Categories = CreateQuery<Category>("[Categories]", new ObjectParameter[0]);
                }
                return _Categories;
            }
        }
        
        public void AddToCategories(Category category)
        {
            base.AddObject("Categories", category);
        }
    }

    [Serializable, DataContract(IsReference=true), EdmEntityType(NamespaceName="EcommerceModel", Name="Category")]
    public class Category : EntityObject
    {
        private int _CategoryId;
        private string _CategoryName;
        private bool _show;
        private DateTime? _CreateDate;
        private string _CreateBy;

        public static Category CreateCategory(int categoryId, string categoryName, bool show)
        {
            return new Category { CategoryId = categoryId, CategoryName = categoryName, show = show };
        }

        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false), DataMember]
        public int CategoryId
        {
            get
            {
                return _CategoryId;
            }
            set
            {
                ReportPropertyChanging("CategoryId");
                _CategoryId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CategoryId");
            }
        }
        [EdmScalarProperty(IsNullable=false), DataMember]
        public string CategoryName
        {
            get
            {
                return _CategoryName;
            }
            set
            {
                ReportPropertyChanging("CategoryName");
                _CategoryName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CategoryName");
            }
        }
        [EdmScalarProperty(IsNullable=false), DataMember]
        public bool show
        {
            get
            {
                return _show;
            }
            set
            {
                ReportPropertyChanging("show");
                _show = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("show");
            }
        }
        [EdmScalarProperty(), DataMember]
        public DateTime? CreateDate
        {
            get
            {
                return _CreateDate;
            }
            set
            {
                ReportPropertyChanging("CreateDate");
                _CreateDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreateDate");
            }
        }
        [EdmScalarProperty(), DataMember]
        public string CreateBy
        {
            get
            {
                return _CreateBy;
            }
            set
            {
                ReportPropertyChanging("CreateBy");
                _CreateBy = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CreateBy");
            }
        }
        [DataMember, SoapIgnore, XmlIgnore, Browsable(false), EdmRelationshipNavigationProperty("EcommerceModel", "FK_Category_Category", "Category1")]
        public EntityCollection<Category> Categories
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Category>("EcommerceModel.FK_Category_Category", "Category1");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Category>("EcommerceModel.FK_Category_Category", "Category1", value);
                }
            }
        }
        [DataMember, Browsable(false), SoapIgnore, XmlIgnore, EdmRelationshipNavigationProperty("EcommerceModel", "FK_Category_Category", "Category")]
        public Category Parent
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("EcommerceModel.FK_Category_Category", "Category").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("EcommerceModel.FK_Category_Category", "Category").Value = value;
            }
        }
        [DataMember, Browsable(false)]
        public EntityReference<Category> ParentReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Category>("EcommerceModel.FK_Category_Category", "Category");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Category>("EcommerceModel.FK_Category_Category", "Category", value);
                }
            }
        }
    }
}
