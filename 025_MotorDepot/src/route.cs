/*
 * Maps the route entity, a decimal Distance and Time between two md_object ends with an optional
 * Remark. Scalar setters report each write to the change tracker. The two ends are separate
 * relationships that share both target type and role name, so only the relationship string tells
 * them apart.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace MotorDepot
{
    [Serializable()]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName="MotorDepotModel", Name="route")]
    public class route : EntityObject
    {
        /// <summary>
        /// The factory sets the key and both required decimals but neither end. The setters do no
        /// range checks, so zero or negative distance and time are stored as given.
        /// </summary>
        public static route Createroute(int id, decimal distance, decimal time)
        {
            route route = new route();
            route.Id = id;
            route.Distance = distance;
            route.Time = time;
            return route;
        }
        private int _Id;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public int Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // Only Id has the unchanged-value guard; Distance, Time and Remark report every
                // assignment.
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }
        private decimal _Distance;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public decimal Distance
        {
            get
            {
                return _Distance;
            }
            set
            {
                // SetValidValue returns a decimal unchanged, so this setter performs no validation
                // beyond the notifications.
                ReportPropertyChanging("Distance");
                _Distance = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Distance");
            }
        }
        private decimal _Time;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public decimal Time
        {
            get
            {
                return _Time;
            }
            set
            {
                ReportPropertyChanging("Time");
                _Time = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Time");
            }
        }
        private string _Remark;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string Remark
        {
            get
            {
                return _Remark;
            }
            set
            {
                ReportPropertyChanging("Remark");
                // Remark accepts null, matching IsNullable=true in its attribute.
                _Remark = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Remark");
            }
        }
        /// <summary>
        /// The starting end, resolved through FK_md_route_md_object_from. Assigning null detaches
        /// it.
        /// </summary>
        [DataMember()]
        [EdmRelationshipNavigationProperty("MotorDepotModel", "FK_md_route_md_object_from", "md_object")]
        [XmlIgnore()]
        [SoapIgnore()]
        public md_object md_object_from
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<md_object>("MotorDepotModel.FK_md_route_md_object_from", "md_object").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<md_object>("MotorDepotModel.FK_md_route_md_object_from", "md_object").Value = value;
            }
        }
        /// <summary>
        /// Exposes the from-end EntityReference for loading or reading its key. Browsable(false)
        /// keeps it out of designer property grids.
        /// </summary>
        [DataMember()]
        [Browsable(false)]
        public EntityReference<md_object> md_object_fromReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<md_object>("MotorDepotModel.FK_md_route_md_object_from", "md_object");
            }
            set
            {
                // A null assignment is ignored, so the from-end reference stays as it was.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<md_object>("MotorDepotModel.FK_md_route_md_object_from", "md_object", value);
                }
            }
        }
        /// <summary>
        /// The destination end, which differs from md_object_from only in the relationship string
        /// FK_md_route_md_object_to. Swapping the two strings would silently reverse a route.
        /// </summary>
        [DataMember()]
        [EdmRelationshipNavigationProperty("MotorDepotModel", "FK_md_route_md_object_to", "md_object")]
        [XmlIgnore()]
        [SoapIgnore()]
        public md_object md_object_to
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<md_object>("MotorDepotModel.FK_md_route_md_object_to", "md_object").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<md_object>("MotorDepotModel.FK_md_route_md_object_to", "md_object").Value = value;
            }
        }
        [DataMember()]
        [Browsable(false)]
        public EntityReference<md_object> md_object_toReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<md_object>("MotorDepotModel.FK_md_route_md_object_to", "md_object");
            }
            set
            {
                // A null assignment is skipped, leaving the destination reference untouched.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<md_object>("MotorDepotModel.FK_md_route_md_object_to", "md_object", value);
                }
            }
        }
    }
}
