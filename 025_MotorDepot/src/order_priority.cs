/*
 * Maps the order_priority lookup entity: an Id key, a required Name, an optional Remark, and the
 * collection of orders that point at it. Every setter reports its write to the change tracker. The
 * orders collection is not stored in a field; it is fetched from the RelationshipManager on each
 * get.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace MotorDepot
{
    [Serializable()]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName="MotorDepotModel", Name="order_priority")]
    public class order_priority : EntityObject
    {
        /// <summary>
        /// The factory takes exactly the two non-nullable columns, Id and Name. Remark is left
        /// null.
        /// </summary>
        public static order_priority Createorder_priority(int id, global::System.String name)
        {
            order_priority order_priority = new order_priority();
            order_priority.Id = id;
            order_priority.Name = name;
            return order_priority;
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
                // Only the key setter skips the notifications when the value is unchanged.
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
                // Unlike Id, Name reports a change even when it is assigned the same string.
                ReportPropertyChanging("Name");
                // The false flag makes SetValidValue throw on null. Changing has already been
                // reported by then, but the field keeps its old value.
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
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
                // The true flag lets Remark accept null, matching IsNullable=true in the
                // attribute.
                _Remark = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Remark");
            }
        }
        /// <summary>
        /// Lists the orders linked through FK_md_order_md_order_priority_Id, holding whichever of
        /// them are loaded or attached.
        /// </summary>
        [DataMember()]
        [EdmRelationshipNavigationProperty("MotorDepotModel", "FK_md_order_md_order_priority_Id", "md_order")]
        [XmlIgnore()]
        [SoapIgnore()]
        public EntityCollection<order> md_order
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<order>("MotorDepotModel.FK_md_order_md_order_priority_Id", "md_order");
            }
            set
            {
                // A null assignment is ignored. A non-null collection is handed to
                // InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<order>("MotorDepotModel.FK_md_order_md_order_priority_Id", "md_order", value);
                }
            }
        }
    }
}
