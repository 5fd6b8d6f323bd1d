/*
 * Maps the order_state lookup entity: an Id key, a required Name, and the collection of orders in
 * that state. Scalar writes are reported to the change tracker, and the collection comes from the
 * RelationshipManager.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace MotorDepot
{
    [Serializable()]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName="MotorDepotModel", Name="order_state")]
    public class order_state : EntityObject
    {
        /// <summary>
        /// Both parameters are required columns, so the factory sets every scalar the entity has.
        /// </summary>
        public static order_state Createorder_state(global::System.Int32 id, global::System.String name)
        {
            order_state order_state = new order_state();
            order_state.Id = id;
            order_state.Name = name;
            return order_state;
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
                // Assigning the current Id raises no change notifications.
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }
        private string _Name;
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                // A null name throws inside SetValidValue, after Changing has been reported but
                // before the field changes.
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }
        /// <summary>
        /// The role string here is "order", whereas the priority and transportation-type
        /// collections use "md_order". The attribute and both RelationshipManager calls must name
        /// the same role.
        /// </summary>
        [DataMember()]
        [EdmRelationshipNavigationProperty("MotorDepotModel", "FK_md_order_md_order_state_Id", "order")]
        [XmlIgnore()]
        [SoapIgnore()]
        public EntityCollection<order> md_order
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<order>("MotorDepotModel.FK_md_order_md_order_state_Id", "order");
            }
            set
            {
                // A null assignment leaves the current collection in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<order>("MotorDepotModel.FK_md_order_md_order_state_Id", "order", value);
                }
            }
        }
    }
}
