/*
 * Maps the working_shift entity of MotorDepotModel: a keyed row with a shift name, start and end
 * times, a dinner break given by its own start and end, and an optional remark. It also has a
 * collection of the waybill rows assigned to the shift. Every time is a TimeSpan, so a shift
 * carries times without a date. Scalar setters share the hook, notify, validate, notify, hook
 * order, and the waybill collection is reached through the RelationshipManager.
 */
namespace MotorDepot
{
    #region Base class

    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="MotorDepotModel", Name="working_shift")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class working_shift : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new working_shift object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="start">Initial value of the Start property.</param>
        /// <param name="end">Initial value of the End property.</param>
        /// <param name="dinnerStart">Initial value of the DinnerStart property.</param>
        /// <param name="dinnerEnd">Initial value of the DinnerEnd property.</param>
        public static working_shift Createworking_shift(int id, string name, global::System.TimeSpan start, global::System.TimeSpan end, global::System.TimeSpan dinnerStart, global::System.TimeSpan dinnerEnd)
        {
            // All four TimeSpan columns are required here because none of them is nullable. Only
            // Remark is left null.
            working_shift working_shift = new working_shift();
            working_shift.Id = id;
            working_shift.Name = name;
            working_shift.Start = start;
            working_shift.End = end;
            working_shift.DinnerStart = dinnerStart;
            working_shift.DinnerEnd = dinnerEnd;
            return working_shift;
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
                // Equal keys are skipped. A real change is a key change, and it is refused once
                // the row is attached.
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
                // With false, a null name is rejected with an exception before the field changes.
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
        public global::System.TimeSpan Start
        {
            get
            {
                return _Start;
            }
            set
            {
                OnStartChanging(value);
                ReportPropertyChanging("Start");
                // No check ties Start to End. For example, Start 22:00 with End 06:00 is stored as
                // given, so any reader of the shift must decide whether an End earlier than Start
                // means the shift runs past midnight.
                _Start = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Start");
                OnStartChanged();
            }
        }
        private global::System.TimeSpan _Start;
        partial void OnStartChanging(global::System.TimeSpan value);
        partial void OnStartChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.TimeSpan End
        {
            get
            {
                return _End;
            }
            set
            {
                OnEndChanging(value);
                ReportPropertyChanging("End");
                // Any TimeSpan is accepted, including negative spans or values of a day or more,
                // since SetValidValue passes value types through.
                _End = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("End");
                OnEndChanged();
            }
        }
        private global::System.TimeSpan _End;
        partial void OnEndChanging(global::System.TimeSpan value);
        partial void OnEndChanged();
    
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
                // With true, Remark is the only nullable column here, so null is stored.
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
        public global::System.TimeSpan DinnerStart
        {
            get
            {
                return _DinnerStart;
            }
            set
            {
                OnDinnerStartChanging(value);
                ReportPropertyChanging("DinnerStart");
                // The break is not checked against the shift. A DinnerStart of 13:00 with a Start
                // of 14:00 is stored as given, and so is a DinnerEnd earlier than DinnerStart.
                _DinnerStart = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DinnerStart");
                OnDinnerStartChanged();
            }
        }
        private global::System.TimeSpan _DinnerStart;
        partial void OnDinnerStartChanging(global::System.TimeSpan value);
        partial void OnDinnerStartChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.TimeSpan DinnerEnd
        {
            get
            {
                return _DinnerEnd;
            }
            set
            {
                OnDinnerEndChanging(value);
                ReportPropertyChanging("DinnerEnd");
                // Uses the same pass-through validation as DinnerStart.
                _DinnerEnd = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DinnerEnd");
                OnDinnerEndChanged();
            }
        }
        private global::System.TimeSpan _DinnerEnd;
        partial void OnDinnerEndChanging(global::System.TimeSpan value);
        partial void OnDinnerEndChanged();
    
        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// The many side of FK_md_waybill_md_working_shift_Id: each waybill refers to one shift,
        /// and this collection lists the waybills already added or loaded. It is left out of XML
        /// and SOAP output but kept for DataContract serialization.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_waybill_md_working_shift_Id", "md_waybill")]
        public global::System.Data.Objects.DataClasses.EntityCollection<waybill> md_waybill
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<waybill>("MotorDepotModel.FK_md_waybill_md_working_shift_Id", "md_waybill");
            }
            set
            {
                // A null value is ignored. A non-null collection is installed as this end through
                // InitializeRelatedCollection, which is the path used when deserializing.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<waybill>("MotorDepotModel.FK_md_waybill_md_working_shift_Id", "md_waybill", value);
                }
            }
        }

        #endregion
    }

    #endregion
    
}
