/*
 * Defines log, an Entity Framework entity for the MotorDepotModel type "log". Each instance holds
 * one row: a required DateEvent time and IdOrderT, two nullable text values, a nullable 64-bit
 * IdDataGps and a nullable IsRead flag. Createlog fills the three non-nullable scalars, Id,
 * DateEvent and IdOrderT, and leaves the rest null. Scalar setters report changes to the object
 * context, with partial hooks around every scalar except the key. Three single-valued navigation
 * properties reach md_object, order and waybill through the RelationshipManager. Five read-only
 * properties at the end walk those references to flatten related values into display fields,
 * returning 0 or "" when a link is missing.
 */
namespace MotorDepot
{
    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="MotorDepotModel", Name="log")]
    public partial class log : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new log object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="dateEvent">Initial value of the DateEvent property.</param>
        /// <param name="idOrderT">Initial value of the IdOrderT property.</param>
        public static log Createlog(global::System.Int32 id, global::System.DateTime dateEvent, global::System.Int32 idOrderT)
        {
            // All three setters run through the initializer, so the DateEvent and IdOrderT hooks
            // and change reports fire even on a brand-new object. Id reports only when it is
            // nonzero, because _Id starts at 0.
            return new log()
            {
                Id = id,
                DateEvent = dateEvent,
                IdOrderT = idOrderT
            };
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // As with any key here, reassigning the current Id does nothing and raises no
                // notifications.
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }
        /// <summary>
        /// Entity key; it stays 0 until another value is assigned.
        /// </summary>
        private global::System.Int32 _Id;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime DateEvent
        {
            get
            {
                return _DateEvent;
            }
            set
            {
                // DateEvent is non-nullable, so a log built with new instead of Createlog holds
                // DateTime.MinValue here until it is set.
                OnDateEventChanging(value);
                ReportPropertyChanging("DateEvent");
                _DateEvent = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DateEvent");
                OnDateEventChanged();
            }
        }
        private global::System.DateTime _DateEvent;
        partial void OnDateEventChanging(global::System.DateTime value);
        partial void OnDateEventChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ParamValue
        {
            get
            {
                return _ParamValue;
            }
            set
            {
                OnParamValueChanging(value);
                ReportPropertyChanging("ParamValue");
                // The second argument tells SetValidValue that ParamValue may be null, so a null
                // assignment is stored rather than rejected.
                _ParamValue = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ParamValue");
                OnParamValueChanged();
            }
        }
        private global::System.String _ParamValue;
        partial void OnParamValueChanging(global::System.String value);
        partial void OnParamValueChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ParamMessage
        {
            get
            {
                return _ParamMessage;
            }
            set
            {
                OnParamMessageChanging(value);
                ReportPropertyChanging("ParamMessage");
                // ParamMessage uses the same nullable string handling as ParamValue; the two are
                // independent and either may be null.
                _ParamMessage = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ParamMessage");
                OnParamMessageChanged();
            }
        }
        private global::System.String _ParamMessage;
        partial void OnParamMessageChanging(global::System.String value);
        partial void OnParamMessageChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> IdDataGps
        {
            get
            {
                return _IdDataGps;
            }
            set
            {
                OnIdDataGpsChanging(value);
                ReportPropertyChanging("IdDataGps");
                // IdDataGps is a nullable 64-bit value, wider than the int ids in this class, so a
                // value such as 3000000000, past Int32.MaxValue, fits.
                _IdDataGps = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdDataGps");
                OnIdDataGpsChanged();
            }
        }
        private Nullable<global::System.Int64> _IdDataGps;
        partial void OnIdDataGpsChanging(Nullable<global::System.Int64> value);
        partial void OnIdDataGpsChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 IdOrderT
        {
            get
            {
                return _IdOrderT;
            }
            set
            {
                // IdOrderT is a plain, non-nullable int. No code in this class links it to the
                // md_order reference: its setter touches only _IdOrderT.
                OnIdOrderTChanging(value);
                ReportPropertyChanging("IdOrderT");
                _IdOrderT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IdOrderT");
                OnIdOrderTChanged();
            }
        }
        private global::System.Int32 _IdOrderT;
        partial void OnIdOrderTChanging(global::System.Int32 value);
        partial void OnIdOrderTChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> IsRead
        {
            get
            {
                return _IsRead;
            }
            set
            {
                // IsRead has three states, true, false and null. Createlog never sets it, so a new
                // log holds null, not false.
                OnIsReadChanging(value);
                ReportPropertyChanging("IsRead");
                _IsRead = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsRead");
                OnIsReadChanged();
            }
        }
        private Nullable<global::System.Boolean> _IsRead;
        partial void OnIsReadChanging(Nullable<global::System.Boolean> value);
        partial void OnIsReadChanged();
        #endregion
    
        #region Navigation Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_log_md_object_Id", "md_object")]
        public md_object md_object
        {
            get
            {
                // This reads the related md_object through the reference's Value, which is null
                // when no related entity is available; ObjectName relies on that null.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<md_object>("MotorDepotModel.FK_md_log_md_object_Id", "md_object").Value;
            }
            // Assigning Value re-points the relationship, and assigning null removes it.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<md_object>("MotorDepotModel.FK_md_log_md_object_Id", "md_object").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<md_object> md_objectReference
        {
            get
            {
                // This exposes the EntityReference itself, so callers can load it or read its key.
                // Browsable(false) hides it from designers and property grids.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<md_object>("MotorDepotModel.FK_md_log_md_object_Id", "md_object");
            }
            set
            {
                // A null assignment is ignored; a non-null reference is attached through
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<md_object>("MotorDepotModel.FK_md_log_md_object_Id", "md_object", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_log_md_order_Id", "order")]
        public order md_order
        {
            get
            {
                // The role string here is "order" while the property is md_order; the lookup must
                // use the role named in the attribute, not the property name.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<order>("MotorDepotModel.FK_md_log_md_order_Id", "order").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<order>("MotorDepotModel.FK_md_log_md_order_Id", "order").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<order> md_orderReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<order>("MotorDepotModel.FK_md_log_md_order_Id", "order");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<order>("MotorDepotModel.FK_md_log_md_order_Id", "order", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_log_md_waybill_Id", "waybill")]
        public waybill md_waybill
        {
            get
            {
                // This works the same way as md_object: Value is null when no waybill is related,
                // which VehicleName checks for.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<waybill>("MotorDepotModel.FK_md_log_md_waybill_Id", "waybill").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<waybill>("MotorDepotModel.FK_md_log_md_waybill_Id", "waybill").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<waybill> md_waybillReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<waybill>("MotorDepotModel.FK_md_log_md_waybill_Id", "waybill");
            }
            set
            {
                // As with the other references, null is ignored and only a non-null reference is
                // attached.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<waybill>("MotorDepotModel.FK_md_log_md_waybill_Id", "waybill", value);
                }
            }
        }
        #endregion

        /// <summary>
        /// These derived properties have no Edm or DataMember attributes, so they are neither
        /// stored nor serialized and are recomputed on each read.
        /// </summary>
        public int OrderStateId
        {
            get
            {
                // Both hops are checked, because either the order or its md_order_state may be
                // absent. md_order is fetched through the relationship manager on each mention, up
                // to three times per read. A state whose Id is 0 reads the same as no state.
                if (md_order == null || md_order.md_order_state == null)
                    return 0;

                return md_order.md_order_state.Id;
            }
        }

        public string OrderUserName
        {
            get
            {
                // A missing order and a null UserCreator both map to "", so the result is never
                // null.
                if (md_order == null || md_order.UserCreator == null)
                    return "";

                return md_order.UserCreator;
            }
        }

        public string OrderNumber
        {
            get
            {
                // This has the same shape as OrderUserName: "" whenever the order or its Number is
                // missing, otherwise the Number as stored.
                if (md_order == null || md_order.Number == null)
                    return "";

                return md_order.Number;
            }
        }

        public string VehicleName
        {
            get
            {
                // This goes two hops, from log to waybill to vehicle, and returns NumberPlate as
                // stored; it returns "" only when the waybill or the vehicle is missing.
                if (md_waybill == null || md_waybill.vehicle == null)
                    return "";

                return md_waybill.vehicle.NumberPlate;
            }
        }

        public string ObjectName
        {
            get
            {
                // A missing md_object and a null Name both give "", so a log with no related
                // object still yields a string.
                if (md_object == null || md_object.Name == null)
                    return "";

                return md_object.Name;
            }
        }
    }
}
