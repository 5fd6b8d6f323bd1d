/*
 * Entity Framework entity for one tariff row. Every scalar property wraps a private field and
 * raises the EntityObject change notifications around the assignment, so the object context
 * records which columns changed before saving. Id is the entity key and DateIssue is the only
 * nullable scalar. vehicle_category links the tariff to its category through the relationship
 * manager rather than a stored field.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace MotorDepot
{
    /// <summary>
    /// Tariff of a vehicle category from its issue date: rates for distance, time and stops (own and
    /// commercial), and the distance limit. Members as the tariffs dictionary and the change journal
    /// (MDController.GetPropertyRuName) read them.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName="MotorDepotModel", Name="tariff")]
    public class tariff : EntityObject
    {
        private int _Id;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public int Id
        {
            get { return _Id; }
            set
            {
                // Id notifies only when the value actually changes, so assigning the same key
                // again raises no change events; the other setters do not make this check.
                if (_Id != value)
                {
                    // The Changing call precedes the field write and the Changed call follows it,
                    // so the change tracker sees the value before and after the assignment.
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }
        /// <summary>
        /// Nullable issue date; its EdmScalarProperty attribute marks the column IsNullable=true,
        /// so null is a valid value here.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _DateIssue;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.DateTime> DateIssue
        {
            get { return _DateIssue; }
            set
            {
                // There is no equality check here, so assigning the same date still raises both
                // notifications.
                ReportPropertyChanging("DateIssue");
                _DateIssue = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DateIssue");
            }
        }
        /// <summary>
        /// Non-nullable decimal rate column; this setter, the other rates and LimitKm all follow
        /// the same always-notify pattern as DateIssue.
        /// </summary>
        private decimal _TMove;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public decimal TMove
        {
            get { return _TMove; }
            set
            {
                ReportPropertyChanging("TMove");
                _TMove = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TMove");
            }
        }
        private decimal _TMoveBt;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public decimal TMoveBt
        {
            get { return _TMoveBt; }
            set
            {
                ReportPropertyChanging("TMoveBt");
                _TMoveBt = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TMoveBt");
            }
        }
        private decimal _TTime;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public decimal TTime
        {
            get { return _TTime; }
            set
            {
                ReportPropertyChanging("TTime");
                _TTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TTime");
            }
        }
        private decimal _TTimeBt;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public decimal TTimeBt
        {
            get { return _TTimeBt; }
            set
            {
                ReportPropertyChanging("TTimeBt");
                _TTimeBt = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TTimeBt");
            }
        }
        private decimal _TTimeStop;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public decimal TTimeStop
        {
            get { return _TTimeStop; }
            set
            {
                ReportPropertyChanging("TTimeStop");
                _TTimeStop = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TTimeStop");
            }
        }
        private decimal _TTimeStopBt;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public decimal TTimeStopBt
        {
            get { return _TTimeStopBt; }
            set
            {
                ReportPropertyChanging("TTimeStopBt");
                _TTimeStopBt = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TTimeStopBt");
            }
        }
        /// <summary>
        /// Distance limit, held like the rates as a non-nullable decimal, so a new tariff reads 0
        /// rather than null until it is set.
        /// </summary>
        private decimal _LimitKm;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public decimal LimitKm
        {
            get { return _LimitKm; }
            set
            {
                ReportPropertyChanging("LimitKm");
                _LimitKm = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LimitKm");
            }
        }
        /// <summary>
        /// Navigation property for the FK_md_tariff_vehicle_category_Id association; it is excluded
        /// from XML and SOAP serialization but still carries DataMember for data contracts.
        /// </summary>
        [DataMember()]
        [EdmRelationshipNavigationProperty("MotorDepotModel", "FK_md_tariff_vehicle_category_Id", "vehicle_category")]
        [XmlIgnore()]
        [SoapIgnore()]
        public vehicle_category vehicle_category
        {
            // Each get looks up the related reference by association and role name and returns its
            // Value, which is null when no category is attached or loaded.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<vehicle_category>("MotorDepotModel.FK_md_tariff_vehicle_category_Id", "vehicle_category").Value; }
            // Setting Value replaces the related category in the relationship manager; the link
            // lives in the association, not in a field of this class.
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<vehicle_category>("MotorDepotModel.FK_md_tariff_vehicle_category_Id", "vehicle_category").Value = value; }
        }
    }
}
