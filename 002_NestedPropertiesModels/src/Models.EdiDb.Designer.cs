using System;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;

namespace NestedProperties.Models
{

    #region Contexts
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class EdiDbEntities1 : ObjectContext
    {
        #region Constructors
    
        /// <summary>
        /// Initializes a new EdiDbEntities1 object using the connection string found in the 'EdiDbEntities1' section of the application configuration file.
        /// </summary>
        public EdiDbEntities1() : base("name=EdiDbEntities1", "EdiDbEntities1")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }
    
        /// <summary>
        /// Initialize a new EdiDbEntities1 object.
        /// </summary>
        public EdiDbEntities1(string connectionString) : base(connectionString, "EdiDbEntities1")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }
    
        /// <summary>
        /// Initialize a new EdiDbEntities1 object.
        /// </summary>
        public EdiDbEntities1(EntityConnection connection) : base(connection, "EdiDbEntities1")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }
        #endregion
    
        #region Partial Methods
    
        partial void OnContextCreated();
    
        #endregion
    
        #region ObjectSet Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<EdiCanonical> EdiCanonicals
        {
            get
            {
                if ((_EdiCanonicals == null))
                {
                    _EdiCanonicals = base.CreateObjectSet<EdiCanonical>("EdiCanonicals");
                }
                return _EdiCanonicals;
            }
        }
        private ObjectSet<EdiCanonical> _EdiCanonicals;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<EdiColumn> EdiColumns
        {
            get
            {
                if ((_EdiColumns == null))
                {
                    _EdiColumns = base.CreateObjectSet<EdiColumn>("EdiColumns");
                }
                return _EdiColumns;
            }
        }
        private ObjectSet<EdiColumn> _EdiColumns;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<EdiColumnCanonical> EdiColumnCanonicals
        {
            get
            {
                if ((_EdiColumnCanonicals == null))
                {
                    _EdiColumnCanonicals = base.CreateObjectSet<EdiColumnCanonical>("EdiColumnCanonicals");
                }
                return _EdiColumnCanonicals;
            }
        }
        private ObjectSet<EdiColumnCanonical> _EdiColumnCanonicals;
        #endregion
        #region AddTo Methods
    
        /// <summary>
        /// Deprecated Method for adding a new object to the EdiCanonicals EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToEdiCanonicals(EdiCanonical ediCanonical)
        {
            base.AddObject("EdiCanonicals", ediCanonical);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the EdiColumns EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToEdiColumns(EdiColumn ediColumn)
        {
            base.AddObject("EdiColumns", ediColumn);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the EdiColumnCanonicals EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToEdiColumnCanonicals(EdiColumnCanonical ediColumnCanonical)
        {
            base.AddObject("EdiColumnCanonicals", ediColumnCanonical);
        }
        #endregion
    }

    #endregion
    
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="EdiDbModel", Name="EdiCanonical")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class EdiCanonical : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new EdiCanonical object.
        /// </summary>
        /// <param name="canonicalId">Initial value of the CanonicalId property.</param>
        public static EdiCanonical CreateEdiCanonical(global::System.Int32 canonicalId)
        {
            EdiCanonical ediCanonical = new EdiCanonical();
            ediCanonical.CanonicalId = canonicalId;
            return ediCanonical;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CanonicalId
        {
            get
            {
                return _CanonicalId;
            }
            set
            {
                if (_CanonicalId != value)
                {
                    OnCanonicalIdChanging(value);
                    ReportPropertyChanging("CanonicalId");
                    _CanonicalId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CanonicalId");
                    OnCanonicalIdChanged();
                }
            }
        }
        private global::System.Int32 _CanonicalId;
        partial void OnCanonicalIdChanging(global::System.Int32 value);
        partial void OnCanonicalIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CanonicalName
        {
            get
            {
                return _CanonicalName;
            }
            set
            {
                OnCanonicalNameChanging(value);
                ReportPropertyChanging("CanonicalName");
                _CanonicalName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CanonicalName");
                OnCanonicalNameChanged();
            }
        }
        private global::System.String _CanonicalName;
        partial void OnCanonicalNameChanging(global::System.String value);
        partial void OnCanonicalNameChanged();

        #endregion
    
    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="EdiDbModel", Name="EdiColumn")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class EdiColumn : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new EdiColumn object.
        /// </summary>
        /// <param name="ediColumnId">Initial value of the EdiColumnId property.</param>
        /// <param name="ediColumnName">Initial value of the EdiColumnName property.</param>
        public static EdiColumn CreateEdiColumn(global::System.Int32 ediColumnId, global::System.String ediColumnName)
        {
            EdiColumn ediColumn = new EdiColumn();
            ediColumn.EdiColumnId = ediColumnId;
            ediColumn.EdiColumnName = ediColumnName;
            return ediColumn;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 EdiColumnId
        {
            get
            {
                return _EdiColumnId;
            }
            set
            {
                if (_EdiColumnId != value)
                {
                    OnEdiColumnIdChanging(value);
                    ReportPropertyChanging("EdiColumnId");
                    _EdiColumnId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("EdiColumnId");
                    OnEdiColumnIdChanged();
                }
            }
        }
        private global::System.Int32 _EdiColumnId;
        partial void OnEdiColumnIdChanging(global::System.Int32 value);
        partial void OnEdiColumnIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String EdiColumnName
        {
            get
            {
                return _EdiColumnName;
            }
            set
            {
                OnEdiColumnNameChanging(value);
                ReportPropertyChanging("EdiColumnName");
                _EdiColumnName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("EdiColumnName");
                OnEdiColumnNameChanged();
            }
        }
        private global::System.String _EdiColumnName;
        partial void OnEdiColumnNameChanging(global::System.String value);
        partial void OnEdiColumnNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                OnDescriptionChanging(value);
                ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        private global::System.String _Description;
        partial void OnDescriptionChanging(global::System.String value);
        partial void OnDescriptionChanged();

        #endregion
    
    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="EdiDbModel", Name="EdiColumnCanonical")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class EdiColumnCanonical : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new EdiColumnCanonical object.
        /// </summary>
        /// <param name="ediColumnCanonicalId">Initial value of the EdiColumnCanonicalId property.</param>
        /// <param name="vendorId">Initial value of the VendorId property.</param>
        /// <param name="productId">Initial value of the ProductId property.</param>
        /// <param name="ediColumnId">Initial value of the EdiColumnId property.</param>
        /// <param name="canonicalId">Initial value of the CanonicalId property.</param>
        public static EdiColumnCanonical CreateEdiColumnCanonical(global::System.Int32 ediColumnCanonicalId, global::System.Int32 vendorId, global::System.Int32 productId, global::System.Int32 ediColumnId, global::System.Int32 canonicalId)
        {
            EdiColumnCanonical ediColumnCanonical = new EdiColumnCanonical();
            ediColumnCanonical.EdiColumnCanonicalId = ediColumnCanonicalId;
            ediColumnCanonical.VendorId = vendorId;
            ediColumnCanonical.ProductId = productId;
            ediColumnCanonical.EdiColumnId = ediColumnId;
            ediColumnCanonical.CanonicalId = canonicalId;
            return ediColumnCanonical;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 EdiColumnCanonicalId
        {
            get
            {
                return _EdiColumnCanonicalId;
            }
            set
            {
                if (_EdiColumnCanonicalId != value)
                {
                    OnEdiColumnCanonicalIdChanging(value);
                    ReportPropertyChanging("EdiColumnCanonicalId");
                    _EdiColumnCanonicalId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("EdiColumnCanonicalId");
                    OnEdiColumnCanonicalIdChanged();
                }
            }
        }
        private global::System.Int32 _EdiColumnCanonicalId;
        partial void OnEdiColumnCanonicalIdChanging(global::System.Int32 value);
        partial void OnEdiColumnCanonicalIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 VendorId
        {
            get
            {
                return _VendorId;
            }
            set
            {
                OnVendorIdChanging(value);
                ReportPropertyChanging("VendorId");
                _VendorId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VendorId");
                OnVendorIdChanged();
            }
        }
        private global::System.Int32 _VendorId;
        partial void OnVendorIdChanging(global::System.Int32 value);
        partial void OnVendorIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ProductId
        {
            get
            {
                return _ProductId;
            }
            set
            {
                OnProductIdChanging(value);
                ReportPropertyChanging("ProductId");
                _ProductId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProductId");
                OnProductIdChanged();
            }
        }
        private global::System.Int32 _ProductId;
        partial void OnProductIdChanging(global::System.Int32 value);
        partial void OnProductIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 EdiColumnId
        {
            get
            {
                return _EdiColumnId;
            }
            set
            {
                OnEdiColumnIdChanging(value);
                ReportPropertyChanging("EdiColumnId");
                _EdiColumnId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EdiColumnId");
                OnEdiColumnIdChanged();
            }
        }
        private global::System.Int32 _EdiColumnId;
        partial void OnEdiColumnIdChanging(global::System.Int32 value);
        partial void OnEdiColumnIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CanonicalId
        {
            get
            {
                return _CanonicalId;
            }
            set
            {
                OnCanonicalIdChanging(value);
                ReportPropertyChanging("CanonicalId");
                _CanonicalId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CanonicalId");
                OnCanonicalIdChanged();
            }
        }
        private global::System.Int32 _CanonicalId;
        partial void OnCanonicalIdChanging(global::System.Int32 value);
        partial void OnCanonicalIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                OnDescriptionChanging(value);
                ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        private global::System.String _Description;
        partial void OnDescriptionChanging(global::System.String value);
        partial void OnDescriptionChanged();

        #endregion
    
    
    }

    #endregion
    
}
