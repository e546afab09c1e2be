namespace DeepDiveIntoLinqFeatures.Ecommerce
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    [Database(Name="Ecommerce")]
    public partial class EcommerceLQDataContext : DataContext
    {
        private static MappingSource mappingSource = new AttributeMappingSource();

        public EcommerceLQDataContext() :
                base(global::DeepDiveIntoLinqFeatures.Properties.Settings.Default.EcommerceConnectionString, mappingSource)
        {
        }

        public Table<Category> Categories
        {
            get { return this.GetTable<Category>(); }
        }
    }

    [Table(Name="dbo.Category")]
    public partial class Category
    {
        private int _CategoryId;
        private string _CategoryName;
        private int? _ParentId;
        private EntitySet<Category> _Categories = new EntitySet<Category>();
        private EntityRef<Category> _Parent;

        [Column(Storage="_CategoryId", DbType="Int NOT NULL", IsPrimaryKey=true)]
        public int CategoryId
        {
            get { return this._CategoryId; }
            set { this._CategoryId = value; }
        }

        [Column(Storage="_CategoryName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string CategoryName
        {
            get { return this._CategoryName; }
            set { this._CategoryName = value; }
        }

        [Column(Storage="_ParentId", DbType="Int")]
        public int? ParentId
        {
            get { return this._ParentId; }
            set { this._ParentId = value; }
        }

        [Association(Name="Category_Category", Storage="_Categories", ThisKey="CategoryId", OtherKey="ParentId")]
        public EntitySet<Category> Categories
        {
            get { return this._Categories; }
            set { this._Categories.Assign(value); }
        }

        [Association(Name="Category_Category", Storage="_Parent", ThisKey="ParentId", OtherKey="CategoryId", IsForeignKey=true)]
        public Category Parent
        {
            get { return this._Parent.Entity; }
            set { this._Parent.Entity = value; }
        }
    }
}
