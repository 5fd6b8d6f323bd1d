/*
 * Holds one ordert entity of MotorDepotModel for the Entity Framework ObjectContext: decimal
 * quantities, times and distances, a close flag, an optional remark, and optional enter and exit
 * times. It also holds references to one alarming type, two cargo entries, one md_object and one
 * order. Every scalar setter places its field write between ReportPropertyChanging and
 * ReportPropertyChanged, so an attached context sees the old value before the overwrite and the
 * new value after it. Navigation properties have no fields of their own and read and write through
 * the RelationshipManager, keyed by relationship and role names that must match the model.
 * Createordert builds a detached instance with every required scalar set, leaving the nullable
 * scalars and all relationships empty.
 */
namespace MotorDepot
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmEntityTypeAttribute(NamespaceName="MotorDepotModel", Name="ordert")]
        [Serializable()]
        [DataContractAttribute(IsReference=true)]
        public class ordert : EntityObject
        {
            #region primitive attribute factory
            
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            public static ordert Createordert(global::System.Int32 id, global::System.Decimal qtyLoading, global::System.Decimal timeLoading, global::System.Decimal qtyUnLoading, global::System.Decimal timeUnLoading, global::System.Decimal timeDelay, global::System.Decimal timeToObject, global::System.Decimal distanceToObject, global::System.Boolean isClose, global::System.Decimal distanceToObjectFact, global::System.Decimal timeToObjectFact, global::System.Decimal timeStopFact, global::System.Decimal timeStopFactInObject, global::System.Decimal timeDelayInPath, global::System.Decimal distanceInObject)
            {
                // Createordert takes each IsNullable=false scalar as a parameter, so the new
                // object never carries an unset required column. Remark, TimeEnter and TimeExit
                // stay null, and all five relationships stay empty until a caller sets them. The
                // instance is attached to no context, so nothing reaches the store until a caller
                // adds it to one.
                ordert ordert = new ordert();
                // The assignments go through the property setters rather than the fields, so each
                // one raises the changing and changed notifications. On a freshly built instance
                // nothing is subscribed or tracking yet, so those calls only cost time.
                ordert.Id = id;
                ordert.QtyLoading = qtyLoading;
                ordert.TimeLoading = timeLoading;
                ordert.QtyUnLoading = qtyUnLoading;
                ordert.TimeUnLoading = timeUnLoading;
                ordert.TimeDelay = timeDelay;
                ordert.TimeToObject = timeToObject;
                ordert.DistanceToObject = distanceToObject;
                // IsClose has no default here. A caller must pass it explicitly, false included,
                // and the value is stored exactly as given.
                ordert.IsClose = isClose;
                ordert.DistanceToObjectFact = distanceToObjectFact;
                ordert.TimeToObjectFact = timeToObjectFact;
                ordert.TimeStopFact = timeStopFact;
                ordert.TimeStopFactInObject = timeStopFactInObject;
                ordert.TimeDelayInPath = timeDelayInPath;
                // DistanceInObject is the last required scalar. Any new non-nullable property
                // added to the model needs a matching parameter and assignment here, or it
                // silently keeps its type default such as 0.
                ordert.DistanceInObject = distanceInObject;
                // Each call returns a new instance. Two calls with the same id give two distinct
                // objects, and because Id is the entity key, attaching both to one context would
                // conflict.
                return ordert;
            }

            #endregion
            #region primitive properties;

            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Int32 Id
            {
                get
                {
                    // Returns the backing field directly, with no store access.
                    return _Id;
                }
                set
                {
                    // This equality guard is only on the key property. Writing 5 over 5 raises no
                    // notifications and leaves the key unmodified, while writing 6 over 5 goes
                    // through the changing and changed pair.
                    if (_Id != value)
                    {
                        // The changing call must run before the field is overwritten, so the
                        // tracker can still read the original key value.
                        this.ReportPropertyChanging("Id");
                        // For an Int32, SetValidValue returns the value unchanged, so no range or
                        // sign check applies to the key.
                        _Id = StructuralObject.SetValidValue(value);
                        this.ReportPropertyChanged("Id");
                    }
                }
            }
            /// <summary>
            /// Backing field for the entity key. It is 0 when the object is built with new instead
            /// of the factory.
            /// </summary>
            private global::System.Int32 _Id;
    
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Decimal QtyLoading
            {
                get
                {
                    return _QtyLoading;
                }
                set
                {
                    // Unlike Id, this setter has no equality check. Writing 10.5 over 10.5 still
                    // raises both notifications and can mark QtyLoading as modified on an attached
                    // entity, which includes it in the next update.
                    this.ReportPropertyChanging("QtyLoading");
                    // SetValidValue passes a decimal through untouched, so negative quantities are
                    // not rejected here.
                    _QtyLoading = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("QtyLoading");
                }
            }
            /// <summary>
            /// Backing field; it defaults to 0 until the factory or the setter assigns it.
            /// </summary>
            private global::System.Decimal _QtyLoading;
    
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Decimal TimeLoading
            {
                get
                {
                    return _TimeLoading;
                }
                set
                {
                    // The old value is reported before assignment so the tracker can keep it as
                    // the original; reversing the order would record the new TimeLoading as both
                    // original and current.
                    this.ReportPropertyChanging("TimeLoading");
                    _TimeLoading = StructuralObject.SetValidValue(value);
                    // Notifies the tracker and any PropertyChanged listeners that the value now in
                    // the field is current.
                    this.ReportPropertyChanged("TimeLoading");
                }
            }
            private global::System.Decimal _TimeLoading;
    
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Decimal QtyUnLoading
            {
                get
                {
                    return _QtyUnLoading;
                }
                set
                {
                    // The string passed to both report calls must equal the model property name
                    // exactly. A misspelled name would not map to QtyUnLoading when the entity is
                    // tracked.
                    this.ReportPropertyChanging("QtyUnLoading");
                    _QtyUnLoading = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("QtyUnLoading");
                }
            }
            private global::System.Decimal _QtyUnLoading;
    
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Decimal TimeUnLoading
            {
                get
                {
                    return _TimeUnLoading;
                }
                set
                {
                    // Same changing, write, changed sequence as the other decimal scalars, with no
                    // equality check and no validation of the amount.
                    this.ReportPropertyChanging("TimeUnLoading");
                    _TimeUnLoading = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("TimeUnLoading");
                }
            }
            /// <summary>
            /// Backing field, 0 by default.
            /// </summary>
            private global::System.Decimal _TimeUnLoading;
    
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Decimal TimeDelay
            {
                get
                {
                    return _TimeDelay;
                }
                set
                {
                    // Writing TimeDelay always reports a change, even when the value is equal, so
                    // bulk copies from another ordert mark every copied property as modified.
                    this.ReportPropertyChanging("TimeDelay");
                    _TimeDelay = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("TimeDelay");
                }
            }
            private global::System.Decimal _TimeDelay;
    
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Decimal TimeToObject
            {
                get
                {
                    return _TimeToObject;
                }
                set
                {
                    // No cross-check with TimeToObjectFact or DistanceToObject is made here; each
                    // property is written independently.
                    this.ReportPropertyChanging("TimeToObject");
                    _TimeToObject = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("TimeToObject");
                }
            }
            private global::System.Decimal _TimeToObject;
    
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Decimal DistanceToObject
            {
                get
                {
                    return _DistanceToObject;
                }
                set
                {
                    // DistanceToObject accepts any decimal, including 0 and negatives, because
                    // SetValidValue performs no range check on value types.
                    this.ReportPropertyChanging("DistanceToObject");
                    _DistanceToObject = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("DistanceToObject");
                }
            }
            /// <summary>
            /// Backing field, 0 by default.
            /// </summary>
            private global::System.Decimal _DistanceToObject;
    
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            [DataMemberAttribute()]
            public global::System.String Remark
            {
                get
                {
                    // Returns null when no remark was ever set, since neither the factory nor the
                    // constructor assigns it.
                    return _Remark;
                }
                set
                {
                    this.ReportPropertyChanging("Remark");
                    // Passing true to SetValidValue accepts null because Remark is nullable in the
                    // model; with false, a null string would raise a ConstraintException. An empty
                    // string is stored as given.
                    _Remark = StructuralObject.SetValidValue(value, true);
                    this.ReportPropertyChanged("Remark");
                }
            }
            /// <summary>
            /// Backing field that starts as null.
            /// </summary>
            private global::System.String _Remark;
    
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Boolean IsClose
            {
                get
                {
                    return _IsClose;
                }
                set
                {
                    this.ReportPropertyChanging("IsClose");
                    // A Boolean passes through SetValidValue unchanged. Setting IsClose to its
                    // current value still reports a change.
                    _IsClose = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("IsClose");
                }
            }
            /// <summary>
            /// Backing field, false by default.
            /// </summary>
            private global::System.Boolean _IsClose;
    
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Decimal DistanceToObjectFact
            {
                get
                {
                    return _DistanceToObjectFact;
                }
                set
                {
                    this.ReportPropertyChanging("DistanceToObjectFact");
                    // DistanceToObjectFact is stored separately from DistanceToObject, and this
                    // setter neither reads nor adjusts the other property.
                    _DistanceToObjectFact = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("DistanceToObjectFact");
                }
            }
            private global::System.Decimal _DistanceToObjectFact;
    
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Decimal TimeToObjectFact
            {
                get
                {
                    return _TimeToObjectFact;
                }
                set
                {
                    // Changing, write and changed happen in this order for every scalar, so a
                    // listener on PropertyChanged always sees the new value already in the field.
                    this.ReportPropertyChanging("TimeToObjectFact");
                    _TimeToObjectFact = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("TimeToObjectFact");
                }
            }
            private global::System.Decimal _TimeToObjectFact;
    
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Decimal TimeStopFact
            {
                get
                {
                    return _TimeStopFact;
                }
                set
                {
                    // TimeStopFact and TimeStopFactInObject are set independently; nothing here
                    // makes one depend on the other.
                    this.ReportPropertyChanging("TimeStopFact");
                    _TimeStopFact = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("TimeStopFact");
                }
            }
            private global::System.Decimal _TimeStopFact;
    
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            [DataMemberAttribute()]
            public Nullable<global::System.DateTime> TimeEnter
            {
                get
                {
                    return _TimeEnter;
                }
                set
                {
                    this.ReportPropertyChanging("TimeEnter");
                    // The nullable DateTime passes through, null included, so clearing TimeEnter
                    // is allowed. No check ensures it precedes TimeExit.
                    _TimeEnter = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("TimeEnter");
                }
            }
            /// <summary>
            /// Backing field, null until set.
            /// </summary>
            private Nullable<global::System.DateTime> _TimeEnter;
    
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            [DataMemberAttribute()]
            public Nullable<global::System.DateTime> TimeExit
            {
                get
                {
                    return _TimeExit;
                }
                set
                {
                    this.ReportPropertyChanging("TimeExit");
                    // Storing null here records a cleared exit time and is reported as a change
                    // like any other value.
                    _TimeExit = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("TimeExit");
                }
            }
            /// <summary>
            /// Backing field, null until set.
            /// </summary>
            private Nullable<global::System.DateTime> _TimeExit;
    
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Decimal TimeStopFactInObject
            {
                get
                {
                    return _TimeStopFactInObject;
                }
                set
                {
                    this.ReportPropertyChanging("TimeStopFactInObject");
                    // No equality guard exists, so reassigning the same amount still reports
                    // TimeStopFactInObject as changed.
                    _TimeStopFactInObject = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("TimeStopFactInObject");
                }
            }
            private global::System.Decimal _TimeStopFactInObject;
    
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Decimal TimeDelayInPath
            {
                get
                {
                    return _TimeDelayInPath;
                }
                set
                {
                    this.ReportPropertyChanging("TimeDelayInPath");
                    // The name string must stay in step with the property name if either is
                    // renamed.
                    _TimeDelayInPath = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("TimeDelayInPath");
                }
            }
            private global::System.Decimal _TimeDelayInPath;
    
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Decimal DistanceInObject
            {
                get
                {
                    return _DistanceInObject;
                }
                set
                {
                    this.ReportPropertyChanging("DistanceInObject");
                    // DistanceInObject follows the same unchecked write path as the other
                    // decimals.
                    _DistanceInObject = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("DistanceInObject");
                }
            }
            /// <summary>
            /// Backing field, 0 by default.
            /// </summary>
            private global::System.Decimal _DistanceInObject;

            #endregion

    
            #region Navigation Properties
    
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [XmlIgnore]
            [SoapIgnore]
            [DataMemberAttribute()]
            [EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_ordert_md_alarming_types_Id", "alarming_types")]
            public alarming_types md_alarming_types
            {
                get
                {
                    // Reading Value returns the related alarming_types already tracked for this
                    // relationship, or null when none is loaded. If lazy loading is enabled on the
                    // context, the read may query the store first; otherwise call Load on
                    // md_alarming_typesReference.
                    return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<alarming_types>("MotorDepotModel.FK_md_ordert_md_alarming_types_Id", "alarming_types").Value;
                }
                // Assigning Value replaces the single related alarming_types on this end of the
                // relationship, and assigning null removes the relationship.
                set
                {
                    ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<alarming_types>("MotorDepotModel.FK_md_ordert_md_alarming_types_Id", "alarming_types").Value = value;
                }
            }
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [BrowsableAttribute(false)]
            [DataMemberAttribute()]
            public EntityReference<alarming_types> md_alarming_typesReference
            {
                get
                {
                    // Returns the EntityReference itself, which gives access to Load, IsLoaded and
                    // EntityKey without reading Value.
                    return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<alarming_types>("MotorDepotModel.FK_md_ordert_md_alarming_types_Id", "alarming_types");
                }
                set
                {
                    // A null assignment is ignored rather than clearing the reference. A non-null
                    // value is handed to InitializeRelatedReference, which attaches a reference
                    // object built elsewhere, such as one produced by deserialization.
                    if ((value != null))
                    {
                        ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<alarming_types>("MotorDepotModel.FK_md_ordert_md_alarming_types_Id", "alarming_types", value);
                    }
                }
            }
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [XmlIgnore]
            [SoapIgnore]
            [DataMemberAttribute()]
            [EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_ordert_md_cargoUnload_Id", "cargo")]
            public cargo md_cargoUnLoad
            {
                get
                {
                    // Both cargo relationships use the role name "cargo". Only the relationship
                    // name, FK_md_ordert_md_cargoUnload_Id here, separates the unload cargo from
                    // the load cargo.
                    return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cargo>("MotorDepotModel.FK_md_ordert_md_cargoUnload_Id", "cargo").Value;
                }
                // Setting this replaces only the unload relationship; md_cargoLoad is stored under
                // a different relationship and is unaffected.
                set
                {
                    ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cargo>("MotorDepotModel.FK_md_ordert_md_cargoUnload_Id", "cargo").Value = value;
                }
            }
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [BrowsableAttribute(false)]
            [DataMemberAttribute()]
            public EntityReference<cargo> md_cargoUnLoadReference
            {
                get
                {
                    // Gives the unload relationship's reference object; its Load fills
                    // md_cargoUnLoad without touching md_cargoLoad.
                    return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cargo>("MotorDepotModel.FK_md_ordert_md_cargoUnload_Id", "cargo");
                }
                set
                {
                    // Null is skipped, as with the other reference setters, so this property
                    // cannot clear the unload cargo.
                    if ((value != null))
                    {
                        ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cargo>("MotorDepotModel.FK_md_ordert_md_cargoUnload_Id", "cargo", value);
                    }
                }
            }
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [XmlIgnore]
            [SoapIgnore]
            [DataMemberAttribute()]
            [EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_ordert_md_cargo_Id", "cargo")]
            public cargo md_cargoLoad
            {
                get
                {
                    // md_cargoLoad reads FK_md_ordert_md_cargo_Id. Pasting the unload relationship
                    // name here would make both properties read and write the same cargo.
                    return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cargo>("MotorDepotModel.FK_md_ordert_md_cargo_Id", "cargo").Value;
                }
                // Assigning Value sets the load cargo only; it can be the same cargo entity as
                // md_cargoUnLoad or a different one.
                set
                {
                    ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cargo>("MotorDepotModel.FK_md_ordert_md_cargo_Id", "cargo").Value = value;
                }
            }
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [BrowsableAttribute(false)]
            [DataMemberAttribute()]
            public EntityReference<cargo> md_cargoLoadReference
            {
                get
                {
                    // The string must match md_cargoLoad's getter and setter exactly, so all three
                    // address one relationship.
                    return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cargo>("MotorDepotModel.FK_md_ordert_md_cargo_Id", "cargo");
                }
                set
                {
                    // Null is skipped, so the existing load reference is kept rather than cleared.
                    if ((value != null))
                    {
                        ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cargo>("MotorDepotModel.FK_md_ordert_md_cargo_Id", "cargo", value);
                    }
                }
            }
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [XmlIgnore]
            [SoapIgnore]
            [DataMemberAttribute()]
            [EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_ordert_md_object_Id", "md_object")]
            public md_object md_object
            {
                get
                {
                    // Returns the related md_object if loaded or lazily loadable, otherwise null.
                    return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<md_object>("MotorDepotModel.FK_md_ordert_md_object_Id", "md_object").Value;
                }
                // Assigning null clears the link to md_object, while a non-null value replaces it.
                set
                {
                    ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<md_object>("MotorDepotModel.FK_md_ordert_md_object_Id", "md_object").Value = value;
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
                    // Use this reference's EntityKey to read the linked md_object key without
                    // loading the md_object entity.
                    return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<md_object>("MotorDepotModel.FK_md_ordert_md_object_Id", "md_object");
                }
                set
                {
                    // Null is skipped; only a non-null reference object is attached.
                    if ((value != null))
                    {
                        ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<md_object>("MotorDepotModel.FK_md_ordert_md_object_Id", "md_object", value);
                    }
                }
            }
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [XmlIgnore]
            [SoapIgnore]
            [DataMemberAttribute()]
            [EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_ordert_md_order_Id", "order")]
            public order md_order
            {
                get
                {
                    // Returns the order this ordert belongs to, or null when the relationship is
                    // not loaded.
                    return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<order>("MotorDepotModel.FK_md_ordert_md_order_Id", "order").Value;
                }
                // Setting md_order moves this ordert to a different order within the relationship;
                // the context keeps both ends consistent when the entities are tracked.
                set
                {
                    ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<order>("MotorDepotModel.FK_md_ordert_md_order_Id", "order").Value = value;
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
                    // Returns the order reference; IsLoaded on it tells whether md_order reflects
                    // the store or is simply unloaded.
                    return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<order>("MotorDepotModel.FK_md_ordert_md_order_Id", "order");
                }
                set
                {
                    // Null is skipped, so this setter never detaches the order; clear the
                    // relationship through md_order instead.
                    if ((value != null))
                    {
                        ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<order>("MotorDepotModel.FK_md_ordert_md_order_Id", "order", value);
                    }
                }
            }

            #endregion

        }
    
}
