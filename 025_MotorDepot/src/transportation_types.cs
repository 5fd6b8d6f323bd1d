/*
 * Maps the transportation_types lookup entity: an Id key, optional Name and Remark, and the orders
 * that use the type. Writes are reported to the change tracker, and the orders collection comes
 * from the RelationshipManager.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace MotorDepot
{
    [Serializable()]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName="MotorDepotModel", Name="transportation_types")]
    public class transportation_types : EntityObject
    {
        /// <summary>
        /// Only the key is required here, so Name and Remark start null, unlike order_priority
        /// whose factory also takes a name.
        /// </summary>
        public static transportation_types Createtransportation_types(int id)
        {
            transportation_types transportation_types = new transportation_types();
            transportation_types.Id = id;
            return transportation_types;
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
                // The key setter is a no-op when the value is unchanged.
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
                // The true flag lets Name be null.
                _Name = StructuralObject.SetValidValue(value, true);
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
                _Remark = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Remark");
            }
        }
        /// <summary>
        /// Lists the orders linked through FK_md_order_md_transportation_types_Id under the
        /// md_order role.
        /// </summary>
        [DataMember()]
        [EdmRelationshipNavigationProperty("MotorDepotModel", "FK_md_order_md_transportation_types_Id", "md_order")]
        [XmlIgnore()]
        [SoapIgnore()]
        public EntityCollection<order> md_order
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<order>("MotorDepotModel.FK_md_order_md_transportation_types_Id", "md_order");
            }
            set
            {
                // A null assignment is ignored and the existing collection stays in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<order>("MotorDepotModel.FK_md_order_md_transportation_types_Id", "md_order", value);
                }
            }
        }
    }
}
