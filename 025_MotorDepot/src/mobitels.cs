/*
 * Defines the mobitels entity for the Entity Framework object context. It is an EntityObject whose
 * scalar properties mirror the columns of the MotorDepotModel mobitels entity, and whose vehicle
 * collection follows the FK_vehicle_mobitels_Mobitel_ID relationship. Every property setter runs
 * the same sequence: a partial Changing hook, ReportPropertyChanging, a write through
 * StructuralObject.SetValidValue, ReportPropertyChanged, then a partial Changed hook. This is how
 * the change tracker and any PropertyChanged listeners see each assignment. Related vehicles are
 * not kept in a field; they are read through the entity's RelationshipManager.
 */
using System;

namespace MotorDepot
{
    #region Entities

    /// <summary>
    /// Нет документации к метаданным.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName = "MotorDepotModel", Name = "mobitels")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class mobitels : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new mobitels object.
        /// </summary>
        /// <param name="mobitel_ID">Initial value of the Mobitel_ID property.</param>
        /// <param name="confirmedID">Initial value of the ConfirmedID property.</param>
        /// <param name="lastInsertTime">Initial value of the LastInsertTime property.</param>
        public static mobitels Createmobitels(global::System.Int32 mobitel_ID, global::System.Int32 confirmedID, global::System.Int32 lastInsertTime)
        {
            // Builds an entity with only the three non-nullable columns filled; every other
            // property keeps its type default, which is null for each string and Nullable field.
            // Example: Createmobitels(0, 0, 0) skips the Mobitel_ID setter body because
            // _Mobitel_ID already holds 0. The ConfirmedID and LastInsertTime setters still run
            // their full notification sequence, because they have no equality check.
            mobitels mobitels = new mobitels();
            mobitels.Mobitel_ID = mobitel_ID;
            mobitels.ConfirmedID = confirmedID;
            mobitels.LastInsertTime = lastInsertTime;
            return mobitels;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// Нет документации к метаданным.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 Mobitel_ID
        {
            get
            {
                return _Mobitel_ID;
            }
            set
            {
                // Only the key property compares before writing. Entity Framework rejects a change
                // to the key of an entity the context already tracks. Because of this check,
                // assigning 12 to an entity loaded with Mobitel_ID 12 never reaches
                // ReportPropertyChanging. A different value on an attached entity does reach it
                // and fails there.
                if (_Mobitel_ID != value)
                {
                    // The Changing hook runs before the tracker is told and before the field is
                    // written. A partial implementation can therefore inspect the incoming value
                    // and throw to cancel the assignment while the old value is still in place.
                    OnMobitel_IDChanging(value);
                    // ReportPropertyChanging and ReportPropertyChanged must bracket the field
                    // write in this order. The first lets the context capture the original value;
                    // the second records the change and raises PropertyChanged.
                    ReportPropertyChanging("Mobitel_ID");
                    // For a non-nullable Int32, SetValidValue returns the value unchanged; the
                    // call keeps every scalar write going through the same validation entry point.
                    _Mobitel_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Mobitel_ID");
                    OnMobitel_IDChanged();
                }
            }
        }
        private global::System.Int32 _Mobitel_ID;
        /// <summary>
        /// If no part of the partial class gives these methods a body, the C# language drops the
        /// declarations and every call to them, so the hooks cost nothing until they are
        /// implemented.
        /// </summary>
        partial void OnMobitel_IDChanging(global::System.Int32 value);
        partial void OnMobitel_IDChanged();
    
        /// <summary>
        /// Нет документации к метаданным.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                // Non-key setters have no equality check, so assigning the same Name string again
                // still raises both change reports.
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                // The true argument lets null through, matching IsNullable=true on the attribute.
                // Name stays null after Createmobitels, since the factory never sets it.
                _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Descr
        {
            get
            {
                return _Descr;
            }
            set
            {
                OnDescrChanging(value);
                ReportPropertyChanging("Descr");
                // This follows the same nullable-string rule as Name: null is stored as given.
                // With false, as in non-nullable string columns, SetValidValue would throw
                // instead.
                _Descr = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Descr");
                OnDescrChanged();
            }
        }
        private global::System.String _Descr;
        partial void OnDescrChanging(global::System.String value);
        partial void OnDescrChanged();
    
        /// <summary>
        /// Нет документации к метаданным.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int64> ID
        {
            get
            {
                return _ID;
            }
            set
            {
                OnIDChanging(value);
                ReportPropertyChanging("ID");
                // For Nullable<Int64>, SetValidValue returns the value as given, so ID can hold
                // null. This column is separate from the entity key Mobitel_ID and has no equality
                // guard, so it can be changed on a tracked entity.
                _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ID");
                OnIDChanged();
            }
        }
        private Nullable<global::System.Int64> _ID;
        partial void OnIDChanging(Nullable<global::System.Int64> value);
        partial void OnIDChanged();
    
        /// <summary>
        /// Нет документации к метаданным.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> Flags
        {
            get
            {
                return _Flags;
            }
            set
            {
                OnFlagsChanging(value);
                ReportPropertyChanging("Flags");
                // Flags is read and written as a whole nullable Int32; no bits are tested or
                // combined anywhere in this class.
                _Flags = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Flags");
                OnFlagsChanged();
            }
        }
        private Nullable<global::System.Int32> _Flags;
        partial void OnFlagsChanging(Nullable<global::System.Int32> value);
        partial void OnFlagsChanged();
    
        /// <summary>
        /// Нет документации к метаданным.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> ServiceInit_ID
        {
            get
            {
                return _ServiceInit_ID;
            }
            set
            {
                OnServiceInit_IDChanging(value);
                ReportPropertyChanging("ServiceInit_ID");
                // ServiceInit_ID and ServiceSend_ID carry no relationship attribute in this class.
                // Assigning them changes only the stored number and does not move any navigation
                // property.
                _ServiceInit_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ServiceInit_ID");
                OnServiceInit_IDChanged();
            }
        }
        private Nullable<global::System.Int32> _ServiceInit_ID;
        partial void OnServiceInit_IDChanging(Nullable<global::System.Int32> value);
        partial void OnServiceInit_IDChanged();
    
        /// <summary>
        /// Нет документации к метаданным.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> ServiceSend_ID
        {
            get
            {
                return _ServiceSend_ID;
            }
            set
            {
                OnServiceSend_IDChanging(value);
                ReportPropertyChanging("ServiceSend_ID");
                _ServiceSend_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ServiceSend_ID");
                OnServiceSend_IDChanged();
            }
        }
        private Nullable<global::System.Int32> _ServiceSend_ID;
        partial void OnServiceSend_IDChanging(Nullable<global::System.Int32> value);
        partial void OnServiceSend_IDChanged();
    
        /// <summary>
        /// Нет документации к метаданным.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> InternalMobitelConfig_ID
        {
            get
            {
                return _InternalMobitelConfig_ID;
            }
            set
            {
                OnInternalMobitelConfig_IDChanging(value);
                ReportPropertyChanging("InternalMobitelConfig_ID");
                // Nothing here checks that the number refers to an existing row; null and any
                // Int32 are accepted unchanged.
                _InternalMobitelConfig_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("InternalMobitelConfig_ID");
                OnInternalMobitelConfig_IDChanged();
            }
        }
        private Nullable<global::System.Int32> _InternalMobitelConfig_ID;
        partial void OnInternalMobitelConfig_IDChanging(Nullable<global::System.Int32> value);
        partial void OnInternalMobitelConfig_IDChanged();
    
        /// <summary>
        /// Нет документации к метаданным.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> MapStyleLine_ID
        {
            get
            {
                return _MapStyleLine_ID;
            }
            set
            {
                OnMapStyleLine_IDChanging(value);
                ReportPropertyChanging("MapStyleLine_ID");
                // MapStyleLine_ID, MapStyleLastPoint_ID and MapStylePoint_ID are three independent
                // nullable columns. Setting one never touches the others.
                _MapStyleLine_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MapStyleLine_ID");
                OnMapStyleLine_IDChanged();
            }
        }
        private Nullable<global::System.Int32> _MapStyleLine_ID;
        partial void OnMapStyleLine_IDChanging(Nullable<global::System.Int32> value);
        partial void OnMapStyleLine_IDChanged();
    
        /// <summary>
        /// Нет документации к метаданным.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> MapStyleLastPoint_ID
        {
            get
            {
                return _MapStyleLastPoint_ID;
            }
            set
            {
                OnMapStyleLastPoint_IDChanging(value);
                ReportPropertyChanging("MapStyleLastPoint_ID");
                _MapStyleLastPoint_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MapStyleLastPoint_ID");
                OnMapStyleLastPoint_IDChanged();
            }
        }
        private Nullable<global::System.Int32> _MapStyleLastPoint_ID;
        partial void OnMapStyleLastPoint_IDChanging(Nullable<global::System.Int32> value);
        partial void OnMapStyleLastPoint_IDChanged();
    
        /// <summary>
        /// Нет документации к метаданным.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> MapStylePoint_ID
        {
            get
            {
                return _MapStylePoint_ID;
            }
            set
            {
                OnMapStylePoint_IDChanging(value);
                ReportPropertyChanging("MapStylePoint_ID");
                _MapStylePoint_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MapStylePoint_ID");
                OnMapStylePoint_IDChanged();
            }
        }
        private Nullable<global::System.Int32> _MapStylePoint_ID;
        partial void OnMapStylePoint_IDChanging(Nullable<global::System.Int32> value);
        partial void OnMapStylePoint_IDChanged();
    
        /// <summary>
        /// Нет документации к метаданным.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> Route_ID
        {
            get
            {
                return _Route_ID;
            }
            set
            {
                OnRoute_IDChanging(value);
                ReportPropertyChanging("Route_ID");
                // Route_ID is a plain column here, since the class exposes no navigation property
                // for it. Setting it does not load or attach any route entity.
                _Route_ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Route_ID");
                OnRoute_IDChanged();
            }
        }
        private Nullable<global::System.Int32> _Route_ID;
        partial void OnRoute_IDChanging(Nullable<global::System.Int32> value);
        partial void OnRoute_IDChanged();
    
        /// <summary>
        /// Нет документации к метаданным.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> DeviceType
        {
            get
            {
                return _DeviceType;
            }
            set
            {
                OnDeviceTypeChanging(value);
                ReportPropertyChanging("DeviceType");
                // There is no range check, so any value, including a negative one, passes
                // SetValidValue and is stored.
                _DeviceType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DeviceType");
                OnDeviceTypeChanged();
            }
        }
        private Nullable<global::System.Int32> _DeviceType;
        partial void OnDeviceTypeChanging(Nullable<global::System.Int32> value);
        partial void OnDeviceTypeChanged();
    
        /// <summary>
        /// Нет документации к метаданным.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> DeviceEngine
        {
            get
            {
                return _DeviceEngine;
            }
            set
            {
                // Like DeviceType, this value is stored as given; null clears it.
                OnDeviceEngineChanging(value);
                ReportPropertyChanging("DeviceEngine");
                _DeviceEngine = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DeviceEngine");
                OnDeviceEngineChanged();
            }
        }
        private Nullable<global::System.Int32> _DeviceEngine;
        partial void OnDeviceEngineChanging(Nullable<global::System.Int32> value);
        partial void OnDeviceEngineChanged();
    
        /// <summary>
        /// Нет документации к метаданным.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ConfirmedID
        {
            get
            {
                return _ConfirmedID;
            }
            set
            {
                // ConfirmedID is required by Createmobitels but is not part of the key. Its setter
                // therefore reports every assignment without comparing old and new values.
                OnConfirmedIDChanging(value);
                ReportPropertyChanging("ConfirmedID");
                _ConfirmedID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConfirmedID");
                OnConfirmedIDChanged();
            }
        }
        private global::System.Int32 _ConfirmedID;
        partial void OnConfirmedIDChanging(global::System.Int32 value);
        partial void OnConfirmedIDChanged();
    
        /// <summary>
        /// Нет документации к метаданным.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 LastInsertTime
        {
            get
            {
                return _LastInsertTime;
            }
            set
            {
                OnLastInsertTimeChanging(value);
                ReportPropertyChanging("LastInsertTime");
                // The Int32 is kept as given; the setter neither validates a range nor converts
                // units.
                _LastInsertTime = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LastInsertTime");
                OnLastInsertTimeChanged();
            }
        }
        private global::System.Int32 _LastInsertTime;
        partial void OnLastInsertTimeChanging(global::System.Int32 value);
        partial void OnLastInsertTimeChanged();
    

        #endregion
    
        #region Navigation Properties
        
        /// <summary>
        /// Нет документации к метаданным.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_vehicle_mobitels_Mobitel_ID", "vehicle")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<vehicle> vehicle
        {
            // XmlIgnore and SoapIgnore keep this collection out of XML and SOAP serialization,
            // while DataMember includes it in data-contract serialization. There, IsReference=true
            // on the class lets a vehicle refer back to its mobitels without an endless loop.
            get
            {
                // The collection is fetched from the RelationshipManager on each read, using the
                // relationship name and the target role "vehicle". It holds only vehicles that the
                // context has loaded or that were added to it, so on a freshly created mobitels it
                // is empty.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<vehicle>("MotorDepotModel.FK_vehicle_mobitels_Mobitel_ID", "vehicle");
            }
            set
            {
                // A null assignment is ignored, so the collection is never replaced with null. A
                // non-null collection goes to InitializeRelatedCollection, which lets a
                // deserializer attach the collection it rebuilt to this entity.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<vehicle>("MotorDepotModel.FK_vehicle_mobitels_Mobitel_ID", "vehicle", value);
                }
            }
        }

        #endregion
    }

    #endregion

    
}
