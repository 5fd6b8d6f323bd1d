/*
 * Maps the waybill_delays entity of MotorDepotModel: a keyed row with a required Start time and
 * Hours, and an optional End and Remark. It also has two single-valued references, one to the
 * owning waybill and one to the vehicle_state the delay is recorded under. Scalar setters keep the
 * hook, notify, validate, notify, hook order. Each reference is offered twice, as the related
 * object itself and as the EntityReference that holds it, and both read the same entry in the
 * RelationshipManager.
 */
namespace MotorDepot
{
    #region Base class

    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="MotorDepotModel", Name="waybill_delays")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class waybill_delays : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new waybill_delays object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="start">Initial value of the Start property.</param>
        /// <param name="hours">Initial value of the Hours property.</param>
        public static waybill_delays Createwaybill_delays(int id, global::System.DateTime start, double hours)
        {
            // End and Remark are not parameters, so a delay created here has no end and no remark
            // yet. This factory does not derive Hours from Start and End; the caller supplies
            // Hours directly.
            waybill_delays waybill_delays = new waybill_delays();
            waybill_delays.Id = id;
            waybill_delays.Start = start;
            waybill_delays.Hours = hours;
            return waybill_delays;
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
                // Equal keys are skipped. Any other change is a key change, which the tracker
                // refuses once the row is attached.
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
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime Start
        {
            get
            {
                return _Start;
            }
            set
            {
                OnStartChanging(value);
                ReportPropertyChanging("Start");
                // DateTime is a value type, so SetValidValue has nothing to reject. Any DateTime
                // is stored as given, including the default value left when no start was assigned.
                _Start = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Start");
                OnStartChanged();
            }
        }
        private global::System.DateTime _Start;
        partial void OnStartChanging(global::System.DateTime value);
        partial void OnStartChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> End
        {
            get
            {
                return _End;
            }
            set
            {
                // Nothing here compares End with Start, so an End earlier than Start is stored as
                // given.
                OnEndChanging(value);
                ReportPropertyChanging("End");
                // The nullable overload of SetValidValue passes null through, so assigning null
                // clears End.
                _End = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("End");
                OnEndChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _End;
        partial void OnEndChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnEndChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double Hours
        {
            get
            {
                return _Hours;
            }
            set
            {
                // Hours is a stored value, not a computed one. For example, setting Start to 08:00
                // and End to 10:30 leaves Hours as it was instead of making it 2.5.
                OnHoursChanging(value);
                ReportPropertyChanging("Hours");
                _Hours = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Hours");
                OnHoursChanged();
            }
        }
        private double _Hours;
        partial void OnHoursChanging(double value);
        partial void OnHoursChanged();
    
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
                // With true, Remark may be null, and null is stored as is.
                _Remark = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Remark");
                OnRemarkChanged();
            }
        }
        private string _Remark;
        partial void OnRemarkChanging(string value);
        partial void OnRemarkChanged();
    
        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// Reading returns the waybill attached through FK_md_waybill_delays_md_waybill_Id, or null
        /// when none has been set or loaded. Assigning sets that reference, and assigning null
        /// removes the link; the Reference setter, by contrast, ignores null.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_waybill_delays_md_waybill_Id", "waybill")]
        public waybill md_waybill
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<waybill>("MotorDepotModel.FK_md_waybill_delays_md_waybill_Id", "waybill").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<waybill>("MotorDepotModel.FK_md_waybill_delays_md_waybill_Id", "waybill").Value = value;
            }
        }
        /// <summary>
        /// This EntityReference form exposes the link itself, so callers can load the waybill or
        /// read its key without holding the object. Browsable(false) hides it from property grids
        /// and designers.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<waybill> md_waybillReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<waybill>("MotorDepotModel.FK_md_waybill_delays_md_waybill_Id", "waybill");
            }
            set
            {
                // A null value is ignored. A non-null reference is installed as this end, which is
                // how DataContract deserialization restores the link.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<waybill>("MotorDepotModel.FK_md_waybill_delays_md_waybill_Id", "waybill", value);
                }
            }
        }
    
        /// <summary>
        /// Counterpart of vehicle_state.md_waybill_delays: setting a state here makes this row
        /// appear in that state's collection through the RelationshipManager.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_waybill_delays_vehicle_state_Id", "vehicle_state")]
        public vehicle_state vehicle_state
        {
            get
            {
                // Null until a state is assigned or loaded.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<vehicle_state>("MotorDepotModel.FK_md_waybill_delays_vehicle_state_Id", "vehicle_state").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<vehicle_state>("MotorDepotModel.FK_md_waybill_delays_vehicle_state_Id", "vehicle_state").Value = value;
            }
        }
        /// <summary>
        /// Same EntityReference pattern as md_waybillReference, applied to the state link.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<vehicle_state> vehicle_stateReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<vehicle_state>("MotorDepotModel.FK_md_waybill_delays_vehicle_state_Id", "vehicle_state");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<vehicle_state>("MotorDepotModel.FK_md_waybill_delays_vehicle_state_Id", "vehicle_state", value);
                }
            }
        }

        #endregion
    }

    #endregion
    
}
