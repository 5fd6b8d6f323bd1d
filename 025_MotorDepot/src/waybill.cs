/*
 * Entity Framework entity for a waybill in MotorDepotModel, extended with display and locking
 * members. Each scalar setter wraps its write in ReportPropertyChanging and ReportPropertyChanged,
 * so the owning ObjectContext records the change. Navigation properties reach the related driver,
 * enterprise, working shift, vehicle and tariff, and the order, order-job, log and delay
 * collections, through the RelationshipManager by relationship name. IsDocBlocked passes
 * BlockUserId and BlockDate to DocsBlocker. When DocsBlocker clears an expired lock, IsDocBlocked
 * copies the cleared fields back and saves them through WayBillProvider.UpdateBlockState.
 */
using System;
using DevExpress.XtraEditors;
using TrackControl.General;


namespace MotorDepot
{
    /// <summary>
    /// With IsReference=true, the DataContract serializer writes each object once and refers back
    /// to it afterwards. This matters because waybills, orders and logs point at each other.
    /// EdmEntityType binds the class to the waybill entity type of MotorDepotModel.
    /// </summary>
    [global::System.Serializable, global::System.Runtime.Serialization.DataContract(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityType(NamespaceName="MotorDepotModel", Name="waybill")]
    public class waybill : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Properties
        /// <summary>
        /// ID путевого листа и ГРЗ. Используется при заказе рейса
        /// </summary>
        public string VehicleForOrder
        {
            // For Id 12 this yields text like "ПЛ № 12 - " followed by the plate.
            // vehicle.NumberPlate is read directly, so the vehicle must be related and loaded
            // before this property is read.
            get { return string.Format("ПЛ № {0} - {1}", Id, vehicle.NumberPlate); }
        }
        /// <summary>
        /// Состояние ТС
        /// </summary>
        public int VehicleStateId { get { return (vehicle != null && vehicle.vehicle_state != null ? vehicle.vehicle_state.Id : 0); } }

        /// <summary>
        /// Документ заблокирован?
        /// </summary>
        public bool IsDocBlocked
        {
            // Reading this property has side effects. When another user holds a live lock it shows
            // a message box and returns true. When the lock has expired it saves the cleared lock
            // and returns false, so the current user may edit.
            get
            {

                // Properties cannot be passed by ref, so the lock fields go through locals and are
                // copied back only when DocsBlocker changed them.
                int TmpBlockUserId = BlockUserId;
                DateTime? TmpBlockDate = BlockDate;
                bool result = DocsBlocker.IsDocBlocked(ref TmpBlockUserId, ref TmpBlockDate);
                // DocsBlocker returns early for id 0 and changes the id only when it clears an
                // expired lock. A different id therefore means both fields were reset, to 0 and
                // null.
                if (TmpBlockUserId != BlockUserId)
                {
                    BlockUserId = TmpBlockUserId;
                    BlockDate = TmpBlockDate;
                    // Saves the reset lock right away, so other users also see the document as
                    // free.
                    WayBillProvider.UpdateBlockState(this);
                }
                return result;
            }
        }
        #endregion

        #region Factory Methods
        
        /// <summary>
        /// Create a new waybill object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="date">Initial value of the Date property.</param>
        /// <param name="isClose">Initial value of the IsClose property.</param>
        /// <param name="isBusinessTrip">Initial value of the IsBusinessTrip property.</param>
        /// <param name="dinnerTime">Initial value of the DinnerTime property.</param>
        /// <param name="blockUserId">Initial value of the BlockUserId property.</param>
        public static waybill Createwaybill(int id, global::System.DateTime date, bool isClose, bool isBusinessTrip, decimal dinnerTime, int blockUserId)
        {
            // Sets only the non-nullable scalars. The nullable fields stay null, all navigation
            // references and collections stay empty, and the new object is not attached to any
            // context until it is added to one.
            waybill waybill = new waybill();
            waybill.Id = id;
            waybill.Date = date;
            waybill.IsClose = isClose;
            waybill.IsBusinessTrip = isBusinessTrip;
            waybill.DinnerTime = dinnerTime;
            waybill.BlockUserId = blockUserId;
            return waybill;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// EntityKeyProperty=true makes Id the key the context uses to identify and track a
        /// waybill. DataMember includes it in DataContract serialization.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public int Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // Unlike the other setters, Id reports a change only when the value differs, so
                // assigning the same key does nothing. The context rejects a real key change on a
                // waybill it already tracks.
                if (_Id != value)
                {
                    // Changing and Changed must bracket the assignment. The first lets the tracker
                    // capture the original value; the second marks the property modified and
                    // raises PropertyChanged for bound controls.
                    ReportPropertyChanging("Id");
                    // For value types, SetValidValue returns the value unchanged.
                    _Id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }
        /// <summary>
        /// Backing field, written only through the setter so every change is reported.
        /// </summary>
        private int _Id;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.DateTime Date
        {
            get
            {
                return _Date;
            }
            set
            {
                // There is no equality check here, so assigning the current date still reports a
                // change and marks the property modified for the next save.
                ReportPropertyChanging("Date");
                _Date = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Date");
            }
        }
        private global::System.DateTime _Date;

        /// <summary>
        /// LogController.SetViewDataSource hides log entries whose waybill has this flag set.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public bool IsClose
        {
            get
            {
                return _IsClose;
            }
            set
            {
                // Like the other scalar setters, it reports a change on every assignment, even
                // when the value is the same.
                ReportPropertyChanging("IsClose");
                _IsClose = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsClose");
            }
        }
        private bool _IsClose;
    
        /// <summary>
        /// Non-nullable flag, so Createwaybill has to supply it when building a new waybill.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public bool IsBusinessTrip
        {
            get
            {
                return _IsBusinessTrip;
            }
            set
            {
                ReportPropertyChanging("IsBusinessTrip");
                _IsBusinessTrip = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsBusinessTrip");
            }
        }
        private bool _IsBusinessTrip;
    
        /// <summary>
        /// IsNullable=true in the attribute and the true passed to SetValidValue below let Remark
        /// be null. For a string marked non-nullable, SetValidValue would throw on null.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public string Remark
        {
            get
            {
                return _Remark;
            }
            set
            {
                ReportPropertyChanging("Remark");
                _Remark = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Remark");
            }
        }
        private string _Remark;
    
        /// <summary>
        /// A required decimal, filled by Createwaybill from its dinnerTime argument.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public decimal DinnerTime
        {
            get
            {
                return _DinnerTime;
            }
            set
            {
                ReportPropertyChanging("DinnerTime");
                _DinnerTime = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DinnerTime");
            }
        }
        private decimal _DinnerTime;
    
        /// <summary>
        /// DateStart and DateEnd are nullable and separate from the required Date, so a waybill can
        /// be created and saved before either is known.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<global::System.DateTime> DateStart
        {
            get
            {
                return _DateStart;
            }
            set
            {
                ReportPropertyChanging("DateStart");
                _DateStart = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DateStart");
            }
        }
        private global::System.Nullable<global::System.DateTime> _DateStart;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<global::System.DateTime> DateEnd
        {
            get
            {
                return _DateEnd;
            }
            set
            {
                ReportPropertyChanging("DateEnd");
                _DateEnd = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DateEnd");
            }
        }
        private global::System.Nullable<global::System.DateTime> _DateEnd;
    
        /// <summary>
        /// TotalPath and TotalTimeStop are nullable doubles. Createwaybill leaves them null until
        /// something assigns them.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<double> TotalPath
        {
            get
            {
                return _TotalPath;
            }
            set
            {
                ReportPropertyChanging("TotalPath");
                _TotalPath = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TotalPath");
            }
        }
        private global::System.Nullable<double> _TotalPath;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<double> TotalTimeStop
        {
            get
            {
                return _TotalTimeStop;
            }
            set
            {
                ReportPropertyChanging("TotalTimeStop");
                _TotalTimeStop = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TotalTimeStop");
            }
        }
        private global::System.Nullable<double> _TotalTimeStop;

        /// <summary>
        /// Lock owner as read by DocsBlocker. 0 means not locked, -2 is displayed as admin, and any
        /// other value is looked up as a user id. The field is non-nullable, so unlocking writes 0,
        /// not null.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public int BlockUserId
        {
            get
            {
                return _BlockUserId;
            }
            set
            {
                ReportPropertyChanging("BlockUserId");
                _BlockUserId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BlockUserId");
            }
        }
        /// <summary>
        /// Holds the lock owner. IsDocBlocked compares the copy DocsBlocker returns against this
        /// value to decide whether to save.
        /// </summary>
        private int _BlockUserId;

        /// <summary>
        /// Lock start time. DocsBlocker treats a lock as expired eight hours after this moment, and
        /// treats null as already expired whenever BlockUserId is set.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Nullable<global::System.DateTime> BlockDate
        {
            get
            {
                return _BlockDate;
            }
            set
            {
                ReportPropertyChanging("BlockDate");
                _BlockDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BlockDate");
            }
        }
        /// <summary>
        /// Cleared to null together with the owner id when an expired lock is released.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _BlockDate;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// Value is null when no driver is related or the related driver has not been loaded into
        /// the context. Assigning sets or replaces the single related driver.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_waybill_driver_id", "driver")]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMember()]
        public driver driver
        {
            get
            {
                // GetRelatedReference returns the same EntityReference that driverReference
                // exposes. Value reads its current entity.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<driver>("MotorDepotModel.FK_md_waybill_driver_id", "driver").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<driver>("MotorDepotModel.FK_md_waybill_driver_id", "driver").Value = value;
            }
        }
        /// <summary>
        /// Browsable(false) hides the raw reference from property grids. The setter ignores null
        /// and otherwise initializes the relationship, which lets DataContract deserialization
        /// restore it.
        /// </summary>
        [global::System.Runtime.Serialization.DataMember()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<driver> driverReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<driver>("MotorDepotModel.FK_md_waybill_driver_id", "driver");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<driver>("MotorDepotModel.FK_md_waybill_driver_id", "driver", value);
                }
            }
        }
    
        /// <summary>
        /// LogController limits non-admin users' log view to entries whose waybill has this
        /// enterprise's Id equal to the user's enterprise.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_waybill_md_enterprise_Id", "enterprise")]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMember()]
        public enterprise md_enterprise
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<enterprise>("MotorDepotModel.FK_md_waybill_md_enterprise_Id", "enterprise").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<enterprise>("MotorDepotModel.FK_md_waybill_md_enterprise_Id", "enterprise").Value = value;
            }
        }
        /// <summary>
        /// Exposes the enterprise EntityReference for loading or key access. Assigning null is
        /// ignored.
        /// </summary>
        [global::System.Runtime.Serialization.DataMember()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<enterprise> md_enterpriseReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<enterprise>("MotorDepotModel.FK_md_waybill_md_enterprise_Id", "enterprise");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<enterprise>("MotorDepotModel.FK_md_waybill_md_enterprise_Id", "enterprise", value);
                }
            }
        }
    
        /// <summary>
        /// Orders that point at this waybill through FK_md_order_md_waybill_Id. The getter returns
        /// the live collection, so adding an order here also sets that order's waybill reference.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_order_md_waybill_Id", "order")]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Data.Objects.DataClasses.EntityCollection<order> md_order
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<order>("MotorDepotModel.FK_md_order_md_waybill_Id", "order");
            }
            set
            {
                // Assigning null leaves the relationship untouched. A non-null value is handed to
                // InitializeRelatedCollection, as during deserialization.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<order>("MotorDepotModel.FK_md_order_md_waybill_Id", "order", value);
                }
            }
        }
    
        /// <summary>
        /// Order jobs linked to this waybill; they follow the same collection rules as md_order.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_order_job_md_waybill_Id", "order_job")]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Data.Objects.DataClasses.EntityCollection<order_job> md_order_job
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<order_job>("MotorDepotModel.FK_md_order_job_md_waybill_Id", "order_job");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<order_job>("MotorDepotModel.FK_md_order_job_md_waybill_Id", "order_job", value);
                }
            }
        }

        /// <summary>
        /// The waybill's working shift, a single reference that follows the same load rules as
        /// driver.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_waybill_md_working_shift_Id", "working_shift")]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMember()]
        public working_shift md_working_shift
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<working_shift>("MotorDepotModel.FK_md_waybill_md_working_shift_Id", "working_shift").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<working_shift>("MotorDepotModel.FK_md_waybill_md_working_shift_Id", "working_shift").Value = value;
            }
        }
        /// <summary>
        /// Exposes the working-shift EntityReference. Assigning null is ignored.
        /// </summary>
        [global::System.Runtime.Serialization.DataMember()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<working_shift> md_working_shiftReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<working_shift>("MotorDepotModel.FK_md_waybill_md_working_shift_Id", "working_shift");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<working_shift>("MotorDepotModel.FK_md_waybill_md_working_shift_Id", "working_shift", value);
                }
            }
        }

        /// <summary>
        /// Read by VehicleForOrder, and by VehicleStateId, which returns 0 when the vehicle or its
        /// state is missing.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_waybill_vehicle_id", "vehicle")]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMember()]
        public vehicle vehicle
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<vehicle>("MotorDepotModel.FK_md_waybill_vehicle_id", "vehicle").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<vehicle>("MotorDepotModel.FK_md_waybill_vehicle_id", "vehicle").Value = value;
            }
        }
        /// <summary>
        /// Calling Load on this EntityReference fetches the vehicle when the query did not include
        /// it.
        /// </summary>
        [global::System.Runtime.Serialization.DataMember()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<vehicle> vehicleReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<vehicle>("MotorDepotModel.FK_md_waybill_vehicle_id", "vehicle");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<vehicle>("MotorDepotModel.FK_md_waybill_vehicle_id", "vehicle", value);
                }
            }
        }
    
        /// <summary>
        /// Log entries for this waybill. LogController.SetLogRecord sets md_waybill on each new
        /// log, so once added to the context the log also appears in this collection.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_log_md_waybill_Id", "md_log")]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Data.Objects.DataClasses.EntityCollection<log> md_log
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<log>("MotorDepotModel.FK_md_log_md_waybill_Id", "md_log");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<log>("MotorDepotModel.FK_md_log_md_waybill_Id", "md_log", value);
                }
            }
        }
    
        /// <summary>
        /// Delay records for this waybill. Assigning null is ignored, as with the other
        /// collections.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_waybill_delays_md_waybill_Id", "md_waybill_delays")]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Data.Objects.DataClasses.EntityCollection<waybill_delays> md_waybill_delays
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<waybill_delays>("MotorDepotModel.FK_md_waybill_delays_md_waybill_Id", "md_waybill_delays");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<waybill_delays>("MotorDepotModel.FK_md_waybill_delays_md_waybill_Id", "md_waybill_delays", value);
                }
            }
        }
        #endregion

        #region Новый код для пунктов выдачи заказов

        /// <summary>
        /// Tariff reference for this waybill. The attributes are listed in a different order from
        /// the other navigation properties, which has no effect.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_waybill_md_tariff_Id", "tariff")]
        [global::System.Runtime.Serialization.DataMember()]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        public tariff md_tariff
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tariff>("MotorDepotModel.FK_md_waybill_md_tariff_Id", "tariff").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tariff>("MotorDepotModel.FK_md_waybill_md_tariff_Id", "tariff").Value = value;
            }
        }
        /// <summary>
        /// Exposes the tariff EntityReference. Assigning null is ignored; a non-null value
        /// initializes the relationship, as during deserialization.
        /// </summary>
        [global::System.Runtime.Serialization.DataMember()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<tariff> md_tariffReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tariff>("MotorDepotModel.FK_md_waybill_md_tariff_Id", "tariff");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tariff>("MotorDepotModel.FK_md_waybill_md_tariff_Id", "tariff", value);
                }
            }
        }
        #endregion

    }
}
