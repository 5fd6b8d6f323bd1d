namespace MotorDepot
{
    #region Entities

    /// <summary>
    /// Нет документации к метаданным.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="MotorDepotModel", Name="md_object")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class md_object : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new md_object object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="number">Initial value of the Number property.</param>
        /// <param name="numberParent">Initial value of the NumberParent property.</param>
        /// <param name="delayTime">Initial value of the DelayTime property.</param>
        public static md_object Createmd_object(global::System.Int32 id, global::System.String name, global::System.Int32 number, global::System.Int32 numberParent, global::System.Decimal delayTime)
        {
            md_object md_object = new md_object();
            md_object.Id = id;
            md_object.Name = name;
            md_object.Number = number;
            md_object.NumberParent = numberParent;
            md_object.DelayTime = delayTime;
            return md_object;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// Нет документации к метаданным.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 Id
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
        private global::System.Int32 _Id;
        partial void OnIdChanging(global::System.Int32 value);
        partial void OnIdChanged();
    
        /// <summary>
        /// Нет документации к метаданным.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Name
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
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
    
        /// <summary>
        /// Нет документации к метаданным.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 Number
        {
            get
            {
                return _Number;
            }
            set
            {
                OnNumberChanging(value);
                ReportPropertyChanging("Number");
                _Number = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Number");
                OnNumberChanged();
            }
        }
        private global::System.Int32 _Number;
        partial void OnNumberChanging(global::System.Int32 value);
        partial void OnNumberChanged();
    
        /// <summary>
        /// Нет документации к метаданным.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 NumberParent
        {
            get
            {
                return _NumberParent;
            }
            set
            {
                OnNumberParentChanging(value);
                ReportPropertyChanging("NumberParent");
                _NumberParent = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NumberParent");
                OnNumberParentChanged();
            }
        }
        private global::System.Int32 _NumberParent;
        partial void OnNumberParentChanging(global::System.Int32 value);
        partial void OnNumberParentChanged();
    
        /// <summary>
        /// Нет документации к метаданным.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal DelayTime
        {
            get
            {
                return _DelayTime;
            }
            set
            {
                OnDelayTimeChanging(value);
                ReportPropertyChanging("DelayTime");
                _DelayTime = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DelayTime");
                OnDelayTimeChanged();
            }
        }
        private global::System.Decimal _DelayTime;
        partial void OnDelayTimeChanging(global::System.Decimal value);
        partial void OnDelayTimeChanged();
    
        /// <summary>
        /// Нет документации к метаданным.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Remark
        {
            get
            {
                return _Remark;
            }
            set
            {
                OnRemarkChanging(value);
                ReportPropertyChanging("Remark");
                _Remark = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Remark");
                OnRemarkChanged();
            }
        }
        private global::System.String _Remark;
        partial void OnRemarkChanging(global::System.String value);
        partial void OnRemarkChanged();

        #endregion
    
        #region Navigation Properties
        
        /// <summary>
        /// Нет документации к метаданным.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_loading_time_md_object_Id", "loading_time")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<loading_time> md_loading_time
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<loading_time>("MotorDepotModel.FK_md_loading_time_md_object_Id", "loading_time");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<loading_time>("MotorDepotModel.FK_md_loading_time_md_object_Id", "loading_time", value);
                }
            }
        }
    
        /// <summary>
        /// Нет документации к метаданным.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_object_md_object_group_Id", "object_group")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public object_group md_object_group
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<object_group>("MotorDepotModel.FK_md_object_md_object_group_Id", "object_group").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<object_group>("MotorDepotModel.FK_md_object_md_object_group_Id", "object_group").Value = value;
            }
        }
        /// <summary>
        /// Нет документации к метаданным.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<object_group> md_object_groupReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<object_group>("MotorDepotModel.FK_md_object_md_object_group_Id", "object_group");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<object_group>("MotorDepotModel.FK_md_object_md_object_group_Id", "object_group", value);
                }
            }
        }
    
        /// <summary>
        /// Нет документации к метаданным.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_order_job_md_object_Id", "order_job")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<order_job> md_order_job
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<order_job>("MotorDepotModel.FK_md_order_job_md_object_Id", "order_job");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<order_job>("MotorDepotModel.FK_md_order_job_md_object_Id", "order_job", value);
                }
            }
        }
    
        /// <summary>
        /// Нет документации к метаданным.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_route_md_object_from", "route")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<route> md_route
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<route>("MotorDepotModel.FK_md_route_md_object_from", "route");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<route>("MotorDepotModel.FK_md_route_md_object_from", "route", value);
                }
            }
        }
    
        /// <summary>
        /// Нет документации к метаданным.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_route_md_object_to", "route")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<route> md_route1
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<route>("MotorDepotModel.FK_md_route_md_object_to", "route");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<route>("MotorDepotModel.FK_md_route_md_object_to", "route", value);
                }
            }
        }
    
        /// <summary>
        /// Нет документации к метаданным.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_order_md_objectStart_Id", "md_order")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<order> md_order
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<order>("MotorDepotModel.FK_md_order_md_objectStart_Id", "md_order");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<order>("MotorDepotModel.FK_md_order_md_objectStart_Id", "md_order", value);
                }
            }
        }
    
        /// <summary>
        /// Нет документации к метаданным.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_order_md_object_Id", "md_order")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<order> md_order1
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<order>("MotorDepotModel.FK_md_order_md_object_Id", "md_order");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<order>("MotorDepotModel.FK_md_order_md_object_Id", "md_order", value);
                }
            }
        }
    
        /// <summary>
        /// Нет документации к метаданным.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_object_zones_Zone_ID", "zones")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public zones zones
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<zones>("MotorDepotModel.FK_md_object_zones_Zone_ID", "zones").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<zones>("MotorDepotModel.FK_md_object_zones_Zone_ID", "zones").Value = value;
            }
        }
        /// <summary>
        /// Нет документации к метаданным.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<zones> zonesReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<zones>("MotorDepotModel.FK_md_object_zones_Zone_ID", "zones");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<zones>("MotorDepotModel.FK_md_object_zones_Zone_ID", "zones", value);
                }
            }
        }

        /// <summary>
        /// Нет документации к метаданным.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_ordert_md_object_Id", "md_ordert")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<ordert> md_ordert
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ordert>("MotorDepotModel.FK_md_ordert_md_object_Id", "md_ordert");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ordert>("MotorDepotModel.FK_md_ordert_md_object_Id", "md_ordert", value);
                }
            }
        }
    
        /// <summary>
        /// Нет документации к метаданным.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_log_md_object_Id", "md_log")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<log> md_log
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<log>("MotorDepotModel.FK_md_log_md_object_Id", "md_log");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<log>("MotorDepotModel.FK_md_log_md_object_Id", "md_log", value);
                }
            }
        }

        #endregion
    }

    #endregion

    
}
