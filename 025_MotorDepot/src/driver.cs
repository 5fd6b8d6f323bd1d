/*
 * Defines driver, an Entity Framework entity mapped to the MotorDepotModel type "driver", whose
 * properties hold one row's values and report each change to the object context's change tracker.
 * A caller builds one with Createdriver, which sets only the key id and leaves every other scalar
 * null. Every scalar setter except id's runs a fixed sequence: the partial Changing hook,
 * ReportPropertyChanging, the validated store into the backing field, ReportPropertyChanged, then
 * the partial Changed hook. The md_waybill collection has no backing field and is fetched through
 * the RelationshipManager by relationship and role name. FullName derives a display string
 * straight from two backing fields.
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
    [EdmEntityTypeAttribute(NamespaceName="MotorDepotModel", Name="driver")]
    public partial class driver : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new driver object.
        /// </summary>
        /// <param name="id">Initial value of the id property.</param>
        public static driver Createdriver(global::System.Int32 id)
        {
            // The object initializer runs the id setter. A new instance has _id of 0, so
            // Createdriver(0) leaves the field as it is and reports nothing, while Createdriver(7)
            // reports a change from 0 to 7.
            return new driver()
            {
                id = id
            };
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 id
        {
            get
            {
                return _id;
            }
            set
            {
                // The key is reported as changed only when the value really differs, so assigning
                // the current id again raises no notifications. The key setter also has no partial
                // hooks, unlike the other scalars.
                if (_id != value)
                {
                    ReportPropertyChanging("id");
                    // For an int, SetValidValue has no null case to check and yields the value
                    // passed in.
                    _id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id");
                }
            }
        }
        /// <summary>
        /// Backing field for the entity key; it stays 0 until a different id is assigned.
        /// </summary>
        private global::System.Int32 _id;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Family
        {
            get
            {
                return _Family;
            }
            set
            {
                // This hook runs before any notification, so an implementation of OnFamilyChanging
                // still sees the old _Family beside the incoming value. If no part of the class
                // implements it, the call is removed at compile time.
                OnFamilyChanging(value);
                ReportPropertyChanging("Family");
                // The second argument tells SetValidValue that null is acceptable for Family, so a
                // null assignment is stored as is.
                _Family = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Family");
                // This hook runs after the field holds the new value and after observers were
                // notified. Unlike id, this setter reports a change even when the new string
                // equals the old one.
                OnFamilyChanged();
            }
        }
        /// <summary>
        /// FullName reads this field directly, bypassing the Family getter.
        /// </summary>
        private global::System.String _Family;
        /// <summary>
        /// These partial declarations have no bodies here; another part of driver can implement
        /// them to check or react to Family edits.
        /// </summary>
        partial void OnFamilyChanging(global::System.String value);
        partial void OnFamilyChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ByrdDay
        {
            get
            {
                return _ByrdDay;
            }
            set
            {
                OnByrdDayChanging(value);
                ReportPropertyChanging("ByrdDay");
                // A DateTime? goes through the one-argument SetValidValue overload; null is
                // allowed because the type itself is nullable.
                _ByrdDay = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ByrdDay");
                OnByrdDayChanged();
            }
        }
        /// <summary>
        /// Null means ByrdDay has no value, which is the state after Createdriver.
        /// </summary>
        private Nullable<global::System.DateTime> _ByrdDay;
        partial void OnByrdDayChanging(Nullable<global::System.DateTime> value);
        partial void OnByrdDayChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Category
        {
            get
            {
                return _Category;
            }
            set
            {
                OnCategoryChanging(value);
                ReportPropertyChanging("Category");
                _Category = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Category");
                OnCategoryChanged();
            }
        }
        private global::System.String _Category;
        partial void OnCategoryChanging(global::System.String value);
        partial void OnCategoryChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Permis
        {
            get
            {
                return _Permis;
            }
            set
            {
                OnPermisChanging(value);
                ReportPropertyChanging("Permis");
                _Permis = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Permis");
                OnPermisChanged();
            }
        }
        private global::System.String _Permis;
        partial void OnPermisChanging(global::System.String value);
        partial void OnPermisChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Byte[] foto
        {
            // Unlike the other getters in driver, foto passes the stored array through
            // StructuralObject.GetValidValue before returning it.
            get
            {
                return StructuralObject.GetValidValue(_foto);
            }
            set
            {
                OnfotoChanging(value);
                ReportPropertyChanging("foto");
                // Null is accepted here, as with the string properties, and the hooks and
                // notifications surround the store in the same order.
                _foto = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("foto");
                OnfotoChanged();
            }
        }
        private global::System.Byte[] _foto;
        partial void OnfotoChanging(global::System.Byte[] value);
        partial void OnfotoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> Identifier
        {
            get
            {
                return _Identifier;
            }
            set
            {
                OnIdentifierChanging(value);
                ReportPropertyChanging("Identifier");
                // Identifier is a nullable int kept apart from the key id, so either can change
                // without touching the other.
                _Identifier = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Identifier");
                OnIdentifierChanged();
            }
        }
        private Nullable<global::System.Int32> _Identifier;
        partial void OnIdentifierChanging(Nullable<global::System.Int32> value);
        partial void OnIdentifierChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String OutLinkId
        {
            get
            {
                return _OutLinkId;
            }
            set
            {
                OnOutLinkIdChanging(value);
                ReportPropertyChanging("OutLinkId");
                _OutLinkId = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("OutLinkId");
                OnOutLinkIdChanged();
            }
        }
        private global::System.String _OutLinkId;
        partial void OnOutLinkIdChanging(global::System.String value);
        partial void OnOutLinkIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> idType
        {
            // idType is a nullable int that no navigation property in driver uses, so null is a
            // valid state for it.
            get
            {
                return _idType;
            }
            set
            {
                OnidTypeChanging(value);
                ReportPropertyChanging("idType");
                _idType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("idType");
                OnidTypeChanged();
            }
        }
        private Nullable<global::System.Int32> _idType;
        partial void OnidTypeChanging(Nullable<global::System.Int32> value);
        partial void OnidTypeChanged();

        #endregion

        #region Navigation Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_waybill_driver_id", "md_waybill")]
        public EntityCollection<waybill> md_waybill
        {
            get
            {
                // The collection is looked up on every read by the namespace-qualified
                // relationship name and the target role md_waybill. These strings must match the
                // EdmRelationshipNavigationProperty attribute above, or the relationship cannot be
                // resolved.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<waybill>("MotorDepotModel.FK_md_waybill_driver_id", "md_waybill");
            }
            set
            {
                // A null assignment is ignored and the current collection stays in place. A
                // non-null collection is attached to this entity's relationship manager.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<waybill>("MotorDepotModel.FK_md_waybill_driver_id", "md_waybill", value);
                }
            }
        }

        #endregion

        /// <summary>
        /// This property has no Edm or DataMember attribute, so it is computed in memory and is
        /// neither mapped to the model nor included in data contract serialization.
        /// </summary>
        public string FullName
        {
            // Family and Name are joined with nothing between them: Family "X" and Name "Y" give
            // "XY". A null field formats as an empty string, so Family null with Name "Y" gives
            // "Y", and both null give "".
            get { return String.Format("{0}{1}", _Family, _Name); }
        }
    }
}
