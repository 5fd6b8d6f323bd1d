/*
 * Maps the team entity: a lowercase id key, optional Name and Descr text, an optional Setting_id,
 * an optional OutLinkId string, two optional double values, and the vehicles assigned to the team.
 * Each setter reports its write to the change tracker. The vehicles are reached through the
 * RelationshipManager over FK_vehicle_team_id.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace MotorDepot
{
    [Serializable()]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName="MotorDepotModel", Name="team")]
    public class team : EntityObject
    {
        /// <summary>
        /// Only the key is required, so the factory sets nothing else. The key property is id in
        /// lower case, unlike the Id used by the other entities.
        /// </summary>
        public static team Createteam(int id)
        {
            team team = new team();
            team.id = id;
            return team;
        }
        private int _id;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public int id
        {
            get
            {
                return _id;
            }
            set
            {
                // Assigning the current id, such as 0 on a new object, raises no notifications.
                if (_id != value)
                {
                    ReportPropertyChanging("id");
                    _id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id");
                }
            }
        }
        private string _Name;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                // Unlike the lookup entities, the team's Name is nullable, so null passes through
                // SetValidValue without error.
                _Name = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name");
            }
        }
        private string _Descr;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string Descr
        {
            get
            {
                return _Descr;
            }
            set
            {
                ReportPropertyChanging("Descr");
                _Descr = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Descr");
            }
        }
        /// <summary>
        /// Setting_id is a plain nullable int with no navigation property in this class. Assigning
        /// null clears it, and nothing here checks that a matching row exists.
        /// </summary>
        private Nullable<int> _Setting_id;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> Setting_id
        {
            get
            {
                return _Setting_id;
            }
            set
            {
                ReportPropertyChanging("Setting_id");
                _Setting_id = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Setting_id");
            }
        }
        /// <summary>
        /// OutLinkId is nullable text.
        /// </summary>
        private string _OutLinkId;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string OutLinkId
        {
            get
            {
                return _OutLinkId;
            }
            set
            {
                ReportPropertyChanging("OutLinkId");
                _OutLinkId = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("OutLinkId");
            }
        }
        /// <summary>
        /// Nullable double with no range check, so negative or NaN values are stored as assigned.
        /// </summary>
        private Nullable<double> _FuelWayKmGrp;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<double> FuelWayKmGrp
        {
            get
            {
                return _FuelWayKmGrp;
            }
            set
            {
                ReportPropertyChanging("FuelWayKmGrp");
                _FuelWayKmGrp = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FuelWayKmGrp");
            }
        }
        /// <summary>
        /// Same handling as FuelWayKmGrp: null is allowed and no bounds are enforced.
        /// </summary>
        private Nullable<double> _FuelMotoHrGrp;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<double> FuelMotoHrGrp
        {
            get
            {
                return _FuelMotoHrGrp;
            }
            set
            {
                ReportPropertyChanging("FuelMotoHrGrp");
                _FuelMotoHrGrp = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FuelMotoHrGrp");
            }
        }
        /// <summary>
        /// Lists the vehicles whose team link points here, holding whichever of them are loaded or
        /// attached.
        /// </summary>
        [DataMember()]
        [EdmRelationshipNavigationProperty("MotorDepotModel", "FK_vehicle_team_id", "vehicle")]
        [XmlIgnore()]
        [SoapIgnore()]
        public EntityCollection<vehicle> vehicle
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<vehicle>("MotorDepotModel.FK_vehicle_team_id", "vehicle");
            }
            set
            {
                // A null assignment is ignored; a non-null collection is passed to
                // InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<vehicle>("MotorDepotModel.FK_vehicle_team_id", "vehicle", value);
                }
            }
        }
    }
}
