using System;

namespace MotorDepot
{
    #region Сущности
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="MotorDepotModel", Name="acs_objects")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class acs_objects : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Фабричный метод
        
        /// <summary>
        /// Create a new acs_objects object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="idType">Initial value of the IdType property.</param>
        /// <param name="typeEF">Initial value of the TypeEF property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        public static acs_objects Createacs_objects(int id, int idType, string typeEF, string name)
        {
            acs_objects acs_objects = new acs_objects();
            acs_objects.Id = id;
            acs_objects.IdType = idType;
            acs_objects.TypeEF = typeEF;
            acs_objects.Name = name;
            return acs_objects;
        }
        #endregion
        #region Простые свойства
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Id
        {
            get
            {
                return _Id;
            }
            set
            {
                if (_Id != value)
                {
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    _Id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        private int _Id;
        partial void OnIdChanging(int value);
        partial void OnIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int IdType
        {
            get
            {
                return _IdType;
            }
            set
            {
                OnIdTypeChanging(value);
                ReportPropertyChanging("IdType");
                _IdType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdType");
                OnIdTypeChanged();
            }
        }
        private int _IdType;
        partial void OnIdTypeChanging(int value);
        partial void OnIdTypeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeEF
        {
            get
            {
                return _TypeEF;
            }
            set
            {
                OnTypeEFChanging(value);
                ReportPropertyChanging("TypeEF");
                _TypeEF = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("TypeEF");
                OnTypeEFChanged();
            }
        }
        private string _TypeEF;
        partial void OnTypeEFChanging(string value);
        partial void OnTypeEFChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private string _Name;
        partial void OnNameChanging(string value);
        partial void OnNameChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> Level
        {
            get
            {
                return _Level;
            }
            set
            {
                OnLevelChanging(value);
                ReportPropertyChanging("Level");
                _Level = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Level");
                OnLevelChanged();
            }
        }
        private Nullable<int> _Level;
        partial void OnLevelChanging(Nullable<int> value);
        partial void OnLevelChanged();

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="MotorDepotModel", Name="acs_roles")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class acs_roles : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Фабричный метод
        
        /// <summary>
        /// Create a new acs_roles object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        public static acs_roles Createacs_roles(int id, string name)
        {
            acs_roles acs_roles = new acs_roles();
            acs_roles.Id = id;
            acs_roles.Name = name;
            return acs_roles;
        }
        #endregion
        #region Простые свойства
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Id
        {
            get
            {
                return _Id;
            }
            set
            {
                if (_Id != value)
                {
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    _Id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        private int _Id;
        partial void OnIdChanging(int value);
        partial void OnIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private string _Name;
        partial void OnNameChanging(string value);
        partial void OnNameChanged();

        #endregion

        #region Навигационные свойства
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_acs_roles_objects_md_acs_roles_Id", "md_acs_roles_objects")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<acs_roles_objects> md_acs_roles_objects
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<acs_roles_objects>("MotorDepotModel.FK_md_acs_roles_objects_md_acs_roles_Id", "md_acs_roles_objects");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<acs_roles_objects>("MotorDepotModel.FK_md_acs_roles_objects_md_acs_roles_Id", "md_acs_roles_objects", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_acs_users_md_acs_roles_Id", "md_acs_users")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<acs_users> md_acs_users
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<acs_users>("MotorDepotModel.FK_md_acs_users_md_acs_roles_Id", "md_acs_users");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<acs_users>("MotorDepotModel.FK_md_acs_users_md_acs_roles_Id", "md_acs_users", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="MotorDepotModel", Name="acs_roles_objects")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class acs_roles_objects : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Фабричный метод
        
        /// <summary>
        /// Create a new acs_roles_objects object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="id_type">Initial value of the Id_type property.</param>
        /// <param name="objectDateType">Initial value of the ObjectDateType property.</param>
        /// <param name="isEdit">Initial value of the IsEdit property.</param>
        /// <param name="isVisible">Initial value of the IsVisible property.</param>
        public static acs_roles_objects Createacs_roles_objects(int id, int id_type, string objectDateType, bool isEdit, bool isVisible)
        {
            acs_roles_objects acs_roles_objects = new acs_roles_objects();
            acs_roles_objects.Id = id;
            acs_roles_objects.Id_type = id_type;
            acs_roles_objects.ObjectDateType = objectDateType;
            acs_roles_objects.IsEdit = isEdit;
            acs_roles_objects.IsVisible = isVisible;
            return acs_roles_objects;
        }
        #endregion
        #region Простые свойства
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Id
        {
            get
            {
                return _Id;
            }
            set
            {
                if (_Id != value)
                {
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    _Id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        private int _Id;
        partial void OnIdChanging(int value);
        partial void OnIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Id_type
        {
            get
            {
                return _Id_type;
            }
            set
            {
                OnId_typeChanging(value);
                ReportPropertyChanging("Id_type");
                _Id_type = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Id_type");
                OnId_typeChanged();
            }
        }
        private int _Id_type;
        partial void OnId_typeChanging(int value);
        partial void OnId_typeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ObjectDateType
        {
            get
            {
                return _ObjectDateType;
            }
            set
            {
                OnObjectDateTypeChanging(value);
                ReportPropertyChanging("ObjectDateType");
                _ObjectDateType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ObjectDateType");
                OnObjectDateTypeChanged();
            }
        }
        private string _ObjectDateType;
        partial void OnObjectDateTypeChanging(string value);
        partial void OnObjectDateTypeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsEdit
        {
            get
            {
                return _IsEdit;
            }
            set
            {
                OnIsEditChanging(value);
                ReportPropertyChanging("IsEdit");
                _IsEdit = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsEdit");
                OnIsEditChanged();
            }
        }
        private bool _IsEdit;
        partial void OnIsEditChanging(bool value);
        partial void OnIsEditChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsVisible
        {
            get
            {
                return _IsVisible;
            }
            set
            {
                OnIsVisibleChanging(value);
                ReportPropertyChanging("IsVisible");
                _IsVisible = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsVisible");
                OnIsVisibleChanged();
            }
        }
        private bool _IsVisible;
        partial void OnIsVisibleChanging(bool value);
        partial void OnIsVisibleChanged();

        #endregion

        #region Навигационные свойства
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_acs_roles_objects_md_acs_roles_Id", "md_acs_roles")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public acs_roles md_acs_roles
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<MotorDepot.acs_roles>("MotorDepotModel.FK_md_acs_roles_objects_md_acs_roles_Id", "md_acs_roles").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<MotorDepot.acs_roles>("MotorDepotModel.FK_md_acs_roles_objects_md_acs_roles_Id", "md_acs_roles").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<acs_roles> md_acs_rolesReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<MotorDepot.acs_roles>("MotorDepotModel.FK_md_acs_roles_objects_md_acs_roles_Id", "md_acs_roles");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<MotorDepot.acs_roles>("MotorDepotModel.FK_md_acs_roles_objects_md_acs_roles_Id", "md_acs_roles", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="MotorDepotModel", Name="acs_users")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class acs_users : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Фабричный метод
        
        /// <summary>
        /// Create a new acs_users object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        public static acs_users Createacs_users(int id)
        {
            acs_users acs_users = new acs_users();
            acs_users.Id = id;
            return acs_users;
        }
        #endregion
        #region Простые свойства
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Id
        {
            get
            {
                return _Id;
            }
            set
            {
                if (_Id != value)
                {
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    _Id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        private int _Id;
        partial void OnIdChanging(int value);
        partial void OnIdChanged();

        #endregion

        #region Навигационные свойства
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_acs_users_md_acs_roles_Id", "acs_roles")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public acs_roles md_acs_roles
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<MotorDepot.acs_roles>("MotorDepotModel.FK_md_acs_users_md_acs_roles_Id", "acs_roles").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<MotorDepot.acs_roles>("MotorDepotModel.FK_md_acs_users_md_acs_roles_Id", "acs_roles").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<acs_roles> md_acs_rolesReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<MotorDepot.acs_roles>("MotorDepotModel.FK_md_acs_users_md_acs_roles_Id", "acs_roles");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<MotorDepot.acs_roles>("MotorDepotModel.FK_md_acs_users_md_acs_roles_Id", "acs_roles", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_acs_users_md_enterprise_Id", "enterprise")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public MotorDepot.enterprise md_enterprise
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<MotorDepot.enterprise>("MotorDepotModel.FK_md_acs_users_md_enterprise_Id", "enterprise").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<MotorDepot.enterprise>("MotorDepotModel.FK_md_acs_users_md_enterprise_Id", "enterprise").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<enterprise> md_enterpriseReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<MotorDepot.enterprise>("MotorDepotModel.FK_md_acs_users_md_enterprise_Id", "enterprise");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<MotorDepot.enterprise>("MotorDepotModel.FK_md_acs_users_md_enterprise_Id", "enterprise", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_acs_users_users_list_Id", "users_list")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public users_list users_list
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<MotorDepot.users_list>("MotorDepotModel.FK_md_acs_users_users_list_Id", "users_list").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<MotorDepot.users_list>("MotorDepotModel.FK_md_acs_users_users_list_Id", "users_list").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<users_list> users_listReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<MotorDepot.users_list>("MotorDepotModel.FK_md_acs_users_users_list_Id", "users_list");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<MotorDepot.users_list>("MotorDepotModel.FK_md_acs_users_users_list_Id", "users_list", value);
                }
            }
        }

        #endregion

    }
    
    #endregion
    
}
