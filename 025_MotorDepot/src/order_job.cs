/*
 * Maps the order_job entity of the MotorDepotModel conceptual model onto an Entity Framework
 * EntityObject, keyed by Id and linking one md_object, one order and one waybill. The Id setter
 * brackets its write with ReportPropertyChanging and ReportPropertyChanged so the ObjectContext
 * change tracker sees the edit. Each link is reached through the entity's RelationshipManager,
 * using the same relationship and role strings that its EdmRelationshipNavigationProperty
 * attribute declares. The class has no foreign-key scalar properties, so the links can be set only
 * through the navigation or Reference properties.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace MotorDepot
{
    /// <summary>
    /// IsReference = true makes the data contract serializer keep object identity. Entities that
    /// point at each other are then written once and referenced, not recursed into endlessly.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName="MotorDepotModel", Name="order_job")]
    public class order_job : EntityObject
    {
        /// <summary>
        /// The factory fills only the key and leaves all three references unset. Callers must
        /// attach md_object, md_order and md_waybill themselves.
        /// </summary>
        public static order_job Createorder_job(int id)
        {
            order_job order_job = new order_job();
            order_job.Id = id;
            return order_job;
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
                // The equality guard makes assigning the current key a no-op with no
                // notifications. For example, Createorder_job(0) on a fresh object compares 0 with
                // the default 0 and reports nothing.
                if (_Id != value)
                {
                    // Changing must come before the field write and Changed after it, because the
                    // tracker reads the old value on the first call and the new one on the second.
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }
        /// <summary>
        /// Value is null when no md_object is related or the reference has not been loaded.
        /// Assigning an entity replaces the link, and assigning null removes it.
        /// </summary>
        [DataMember()]
        [EdmRelationshipNavigationProperty("MotorDepotModel", "FK_md_order_job_md_object_Id", "md_object")]
        [XmlIgnore()]
        [SoapIgnore()]
        public md_object md_object
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<md_object>("MotorDepotModel.FK_md_order_job_md_object_Id", "md_object").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<md_object>("MotorDepotModel.FK_md_order_job_md_object_Id", "md_object").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference object itself, so callers can load the related md_object or
        /// read its EntityKey. Browsable(false) hides it from designer property grids.
        /// </summary>
        [DataMember()]
        [Browsable(false)]
        public EntityReference<md_object> md_objectReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<md_object>("MotorDepotModel.FK_md_order_job_md_object_Id", "md_object");
            }
            set
            {
                // A null assignment is ignored and keeps the current reference. A non-null one is
                // passed to InitializeRelatedReference, which is how a deserialized reference is
                // attached.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<md_object>("MotorDepotModel.FK_md_order_job_md_object_Id", "md_object", value);
                }
            }
        }
        /// <summary>
        /// The property is named md_order but its type is order. The relationship string must stay
        /// in step with the attribute above.
        /// </summary>
        [DataMember()]
        [EdmRelationshipNavigationProperty("MotorDepotModel", "FK_md_order_job_md_order_Id", "md_order")]
        [XmlIgnore()]
        [SoapIgnore()]
        public order md_order
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<order>("MotorDepotModel.FK_md_order_job_md_order_Id", "md_order").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<order>("MotorDepotModel.FK_md_order_job_md_order_Id", "md_order").Value = value;
            }
        }
        [DataMember()]
        [Browsable(false)]
        public EntityReference<order> md_orderReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<order>("MotorDepotModel.FK_md_order_job_md_order_Id", "md_order");
            }
            set
            {
                // Null is ignored here as well, so this setter cannot be used to clear the order
                // link; assign null to md_order for that.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<order>("MotorDepotModel.FK_md_order_job_md_order_Id", "md_order", value);
                }
            }
        }
        /// <summary>
        /// The waybill link follows the same pattern as the other two references, through
        /// FK_md_order_job_md_waybill_Id.
        /// </summary>
        [DataMember()]
        [EdmRelationshipNavigationProperty("MotorDepotModel", "FK_md_order_job_md_waybill_Id", "md_waybill")]
        [XmlIgnore()]
        [SoapIgnore()]
        public waybill md_waybill
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<waybill>("MotorDepotModel.FK_md_order_job_md_waybill_Id", "md_waybill").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<waybill>("MotorDepotModel.FK_md_order_job_md_waybill_Id", "md_waybill").Value = value;
            }
        }
        [DataMember()]
        [Browsable(false)]
        public EntityReference<waybill> md_waybillReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<waybill>("MotorDepotModel.FK_md_order_job_md_waybill_Id", "md_waybill");
            }
            set
            {
                // A null assignment is skipped, leaving any existing waybill reference untouched.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<waybill>("MotorDepotModel.FK_md_order_job_md_waybill_Id", "md_waybill", value);
                }
            }
        }
    }
}
