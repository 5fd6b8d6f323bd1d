/*
 * Maps the vehicle_state entity of MotorDepotModel: a keyed row with a required name, a decimal
 * MaxTime, a Tariffication flag and an optional Remark. It also has collection ends to the vehicle
 * and waybill_delays rows that reference a state. Scalar setters run hook, tracker notice,
 * SetValidValue, tracker notice, hook, in that order. The collections are reached only through the
 * RelationshipManager, under the relationship names given in the attributes.
 */
namespace MotorDepot
{
    #region Base class

    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="MotorDepotModel", Name="vehicle_state")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class vehicle_state : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new vehicle_state object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="maxTime">Initial value of the MaxTime property.</param>
        /// <param name="tariffication">Initial value of the Tariffication property.</param>
        public static vehicle_state Createvehicle_state(int id, string name, decimal maxTime, bool tariffication)
        {
            // Only the non-nullable columns are parameters. Remark is left null, which its
            // nullable mapping allows, and it can be set after creation.
            vehicle_state vehicle_state = new vehicle_state();
            vehicle_state.Id = id;
            vehicle_state.Name = name;
            vehicle_state.MaxTime = maxTime;
            vehicle_state.Tariffication = tariffication;
            return vehicle_state;
        }
        #region Primitive Properties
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
                // Only Id compares values before notifying, so reassigning an unchanged key raises
                // nothing. Every other property notifies on every assignment.
                if (_Id != value)
                {
                    OnIdChanging(value);
                    // Tells the tracker the key is about to change. On an attached entity that
                    // change is refused, so keys must be set before attaching.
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
                // With false, a null name throws here, so every stored state has a name; an empty
                // string still passes, since only null is checked.
                _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private string _Name;
        partial void OnNameChanging(string value);
        partial void OnNameChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal MaxTime
        {
            get
            {
                return _MaxTime;
            }
            set
            {
                // MaxTime accepts any decimal, zero and negatives included, unless
                // OnMaxTimeChanging rejects it first.
                OnMaxTimeChanging(value);
                ReportPropertyChanging("MaxTime");
                _MaxTime = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MaxTime");
                OnMaxTimeChanged();
            }
        }
        private decimal _MaxTime;
        partial void OnMaxTimeChanging(decimal value);
        partial void OnMaxTimeChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Remark
        {
            get
            {
                return _Remark;
            }
            set
            {
                OnRemarkChanging(value);
                ReportPropertyChanging("Remark");
                // Passing true marks Remark as nullable, so null is stored as is. Remark is the
                // only column of vehicle_state that may be null.
                _Remark = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Remark");
                OnRemarkChanged();
            }
        }
        private string _Remark;
        partial void OnRemarkChanging(string value);
        partial void OnRemarkChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool Tariffication
        {
            get
            {
                return _Tariffication;
            }
            set
            {
                // A bool has no invalid values, so SetValidValue passes it through. Both
                // notifications still fire when the flag is reassigned to its current value.
                OnTarifficationChanging(value);
                ReportPropertyChanging("Tariffication");
                _Tariffication = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Tariffication");
                OnTarifficationChanged();
            }
        }
        private bool _Tariffication;
        partial void OnTarifficationChanging(bool value);
        partial void OnTarifficationChanged();
    
        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// Kept for DataContract serialization but skipped by the XML and SOAP serializers.
        /// IsReference=true on the class keeps a vehicle that points back at this state from being
        /// written twice.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_vehicle_vehicle_state_Id", "vehicle")]
        public global::System.Data.Objects.DataClasses.EntityCollection<vehicle> vehicle
        {
            get
            {
                // Returns the vehicles whose FK_vehicle_vehicle_state_Id link points at this
                // state. The collection is created on demand and lists only rows already added or
                // loaded.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<vehicle>("MotorDepotModel.FK_vehicle_vehicle_state_Id", "vehicle");
            }
            set
            {
                // A null value is ignored, so this setter can install a collection but never
                // detach one.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<vehicle>("MotorDepotModel.FK_vehicle_vehicle_state_Id", "vehicle", value);
                }
            }
        }

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_waybill_delays_vehicle_state_Id", "md_waybill_delays")]
        public global::System.Data.Objects.DataClasses.EntityCollection<waybill_delays> md_waybill_delays
        {
            get
            {
                // Lists the waybill_delays rows recorded under this state. The same relationship
                // is seen from the other side through waybill_delays.vehicle_state, and the
                // RelationshipManager keeps both sides in step.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<waybill_delays>("MotorDepotModel.FK_md_waybill_delays_vehicle_state_Id", "md_waybill_delays");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<waybill_delays>("MotorDepotModel.FK_md_waybill_delays_vehicle_state_Id", "md_waybill_delays", value);
                }
            }
        }

        #endregion
    }

    #endregion
    
}
