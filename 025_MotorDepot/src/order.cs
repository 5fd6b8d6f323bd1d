/*
 * Defines the order entity of the MotorDepotModel Entity Framework model. It is an EntityObject
 * whose scalar properties hold a number, a remark, a creator, several nullable timestamps, a
 * delay, a closed flag and lock data. Its navigation properties reach related objects, category,
 * priority, transport type, waybill, state and enterprise, plus collections of jobs, ordert rows
 * and log rows. Every scalar setter brackets its write with ReportPropertyChanging and
 * ReportPropertyChanged so the change tracker sees it, while navigation properties keep no fields
 * and go through the RelationshipManager by relationship name. StateId and IsDocBlocked are
 * computed on top of these, and IsDocBlocked may write the lock fields back and call
 * OrderProvider.
 */
namespace MotorDepot
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="MotorDepotModel", Name="order")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class order : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Создать новый объект order.
        /// </summary>
        /// <param name="id">Исходное значение свойства Id.</param>
        /// <param name="dateCreate">Исходное значение свойства DateCreate.</param>
        /// <param name="isClose">Исходное значение свойства IsClose.</param>
        /// <param name="blockUserId">Исходное значение свойства BlockUserId.</param>
        public static order Createorder(int id, global::System.DateTime dateCreate, bool isClose, int blockUserId)
        {
            // Builds an order with only the four non-nullable scalars filled. Every other scalar
            // keeps its default, so Number, Remark, UserCreator, TimeDelay and the nullable dates
            // start as null. No related entity is attached, so state, category, priority and the
            // rest must be set on the returned object by the caller.
            order order = new order();
            // Each assignment goes through the property setter, so change notifications are raised
            // here too. For Id the setter compares first: the field already holds 0, so
            // Createorder(0, ...) leaves Id untouched without any notification, while
            // Createorder(7, ...) reports Changing, stores 7 and reports Changed.
            order.Id = id;
            order.DateCreate = dateCreate;
            // IsClose and DateCreate have no equality check in their setters, so these assignments
            // always report a change, even when false or the given date matches the current field.
            order.IsClose = isClose;
            // BlockUserId is required by the model (IsNullable=false), and IsDocBlocked later
            // reads it together with BlockDate, which this factory leaves null.
            order.BlockUserId = blockUserId;
            // The returned object belongs to no context until the caller adds or attaches it.
            return order;
        }

        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Id
        {
            // Id is the entity key (EntityKeyProperty=true) and cannot be null, so an order that
            // was never given an Id carries 0.
            get
            {
                return _Id;
            }
            set
            {
                // Unlike every other scalar setter in this class, Id reports a change only when
                // the value differs. Setting 5 over 5 raises nothing and leaves the field as it
                // is, while setting 7 over 5 raises Changing, stores 7 and raises Changed. A
                // same-key write to a tracked order therefore never reaches the change tracker.
                if (_Id != value)
                {
                    // Changing is reported before the field is overwritten, so the tracker can
                    // still read the old value. Moving it after the assignment would hand the
                    // tracker the new value in place of the old one.
                    this.ReportPropertyChanging("Id");
                    // For a value type such as int, SetValidValue returns the value it is given.
                    _Id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Id");
                }
            }
        }
        /// <summary>
        /// Backing field for Id; it holds 0 until Createorder, a setter call or materialization
        /// from the store fills it.
        /// </summary>
        private int _Id;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Number
        {
            // Number is optional (IsNullable=true) and is not set by Createorder.
            get
            {
                return _Number;
            }
            // This setter, like every scalar setter below it, reports Changing and Changed on
            // every assignment, including one that writes the value already held, because it has
            // no equality check.
            set
            {
                this.ReportPropertyChanging("Number");
                // The second argument true marks the string as nullable, so SetValidValue accepts
                // null and stores it. This matches IsNullable=true on the attribute, and passing
                // false would make a null assignment fail validation.
                _Number = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Number");
            }
        }
        /// <summary>
        /// Null until assigned; nothing in this class writes it except the setter.
        /// </summary>
        private string _Number;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> DateInit
        {
            // Nullable date; null means no value has been assigned, and the getter returns the
            // field as stored.
            get
            {
                return _DateInit;
            }
            set
            {
                this.ReportPropertyChanging("DateInit");
                // SetValidValue passes a nullable DateTime through, so null is stored as null and
                // no default date is filled in.
                _DateInit = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DateInit");
            }
        }
        private global::System.Nullable<global::System.DateTime> _DateInit;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime DateCreate
        {
            // DateCreate is non-nullable and set by Createorder. An order built with new order()
            // instead keeps DateTime.MinValue here until something assigns it.
            get
            {
                return _DateCreate;
            }
            set
            {
                this.ReportPropertyChanging("DateCreate");
                // No range check is made on the date. Any DateTime the caller passes, including
                // DateTime.MinValue, is stored and reported as a change.
                _DateCreate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DateCreate");
            }
        }
        /// <summary>
        /// Backing field; starts at default(DateTime) when the object is built without Createorder.
        /// </summary>
        private global::System.DateTime _DateCreate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> DateRefuse
        {
            // Nullable date, left null by Createorder; code in this class only reads or writes it
            // through this property.
            get
            {
                return _DateRefuse;
            }
            set
            {
                this.ReportPropertyChanging("DateRefuse");
                _DateRefuse = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DateRefuse");
            }
        }
        /// <summary>
        /// Backing field; null until set.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _DateRefuse;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> DateEdit
        {
            // Nullable date; this class never fills it on its own, so it changes only when a
            // caller or the store assigns it.
            get
            {
                return _DateEdit;
            }
            set
            {
                this.ReportPropertyChanging("DateEdit");
                _DateEdit = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DateEdit");
            }
        }
        /// <summary>
        /// Backing field; null until set.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _DateEdit;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> DateDelete
        {
            // Nullable date with the same behaviour as the other optional dates: null by default,
            // notification on every write.
            get
            {
                return _DateDelete;
            }
            set
            {
                this.ReportPropertyChanging("DateDelete");
                _DateDelete = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DateDelete");
            }
        }
        /// <summary>
        /// Backing field; null until set.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _DateDelete;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> DateExecute
        {
            // Nullable date; Createorder leaves it null and no computed member here reads it.
            get
            {
                return _DateExecute;
            }
            set
            {
                this.ReportPropertyChanging("DateExecute");
                _DateExecute = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DateExecute");
            }
        }
        /// <summary>
        /// Backing field; null until set.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _DateExecute;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> DateStartWork
        {
            // Nullable date; like the others it is reported as changed on every assignment, even
            // when the same value is written again.
            get
            {
                return _DateStartWork;
            }
            set
            {
                this.ReportPropertyChanging("DateStartWork");
                _DateStartWork = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DateStartWork");
            }
        }
        /// <summary>
        /// Backing field; null until set.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _DateStartWork;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Remark
        {
            // Remark is optional text; Createorder leaves it null.
            get
            {
                return _Remark;
            }
            set
            {
                this.ReportPropertyChanging("Remark");
                // As with Number, true lets null through SetValidValue, so clearing Remark by
                // assigning null is allowed.
                _Remark = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Remark");
            }
        }
        /// <summary>
        /// Backing field; null until set.
        /// </summary>
        private string _Remark;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.TimeSpan> TimeDelay
        {
            // Nullable TimeSpan; null until set, and no other member in this class reads it.
            get
            {
                return _TimeDelay;
            }
            set
            {
                this.ReportPropertyChanging("TimeDelay");
                // SetValidValue passes the nullable TimeSpan through, so null and negative spans
                // are stored as given.
                _TimeDelay = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TimeDelay");
            }
        }
        /// <summary>
        /// Backing field; null until set.
        /// </summary>
        private global::System.Nullable<global::System.TimeSpan> _TimeDelay;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsClose
        {
            // Non-nullable flag set by Createorder; an order built with new order() starts with
            // false.
            get
            {
                return _IsClose;
            }
            set
            {
                this.ReportPropertyChanging("IsClose");
                _IsClose = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsClose");
            }
        }
        /// <summary>
        /// Backing field; defaults to false.
        /// </summary>
        private bool _IsClose;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string UserCreator
        {
            // UserCreator is optional text; Createorder leaves it null.
            get
            {
                return _UserCreator;
            }
            set
            {
                this.ReportPropertyChanging("UserCreator");
                // The true argument allows null, so an order with no recorded creator is valid for
                // this property.
                _UserCreator = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UserCreator");
            }
        }
        /// <summary>
        /// Backing field; null until set.
        /// </summary>
        private string _UserCreator;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int BlockUserId
        {
            // Non-nullable; IsDocBlocked reads it, hands a copy to DocsBlocker.IsDocBlocked and
            // compares the copy afterwards to decide whether to write back.
            get
            {
                return _BlockUserId;
            }
            set
            {
                // Writes coming from IsDocBlocked pass through here, so they are reported to the
                // tracker like any other edit before OrderProvider.UpdateBlockState runs.
                this.ReportPropertyChanging("BlockUserId");
                _BlockUserId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("BlockUserId");
            }
        }
        /// <summary>
        /// Backing field; set by Createorder or IsDocBlocked.
        /// </summary>
        private int _BlockUserId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> BlockDate
        {
            // Paired with BlockUserId. IsDocBlocked copies the date returned by DocsBlocker into
            // this property only when the user id also changed.
            get
            {
                return _BlockDate;
            }
            set
            {
                this.ReportPropertyChanging("BlockDate");
                // Assigning null is accepted, since the property is declared nullable.
                _BlockDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("BlockDate");
            }
        }
        /// <summary>
        /// Backing field; null until set.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _BlockDate;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_order_md_objectStart_Id", "md_object")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public MotorDepot.md_object md_objectStart
        {
            // Reads the Value of the EntityReference for relationship
            // FK_md_order_md_objectStart_Id with target role md_object. The result is null when no
            // md_object is related to this order or when it has not been loaded into the context.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MotorDepot.md_object>("MotorDepotModel.FK_md_order_md_objectStart_Id", "md_object").Value;
            }
            // Assigning Value relates the given md_object to this order, and assigning null
            // removes the relationship. The change is tracked on this order's side of the
            // association.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MotorDepot.md_object>("MotorDepotModel.FK_md_order_md_objectStart_Id", "md_object").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<MotorDepot.md_object> md_objectStartReference
        {
            // Returns the EntityReference itself rather than its Value, giving access to Load,
            // IsLoaded and EntityKey for the start object. Browsable(false) keeps it out of
            // designers and property grids.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MotorDepot.md_object>("MotorDepotModel.FK_md_order_md_objectStart_Id", "md_object");
            }
            // DataMember makes the data contract serializer call this setter when it rebuilds an
            // order.
            set
            {
                // Only a non-null reference is passed to InitializeRelatedReference, so assigning
                // null does nothing and the existing reference stays in place.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MotorDepot.md_object>("MotorDepotModel.FK_md_order_md_objectStart_Id", "md_object", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_order_md_object_Id", "md_object")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public MotorDepot.md_object md_objectCustomer
        {
            // A second link to the same md_object type, through FK_md_order_md_object_Id. The
            // relationship names are what keep the start and customer objects apart, so swapping
            // them would cross the two.
            get
            {
                // Returns null when no customer md_object is related or loaded.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MotorDepot.md_object>("MotorDepotModel.FK_md_order_md_object_Id", "md_object").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MotorDepot.md_object>("MotorDepotModel.FK_md_order_md_object_Id", "md_object").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<MotorDepot.md_object> md_objectCustomerReference
        {
            // EntityReference for the customer object, for callers that need Load or the EntityKey
            // rather than the entity.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MotorDepot.md_object>("MotorDepotModel.FK_md_order_md_object_Id", "md_object");
            }
            // Same null guard as the other reference setters: a null value leaves the relationship
            // untouched.
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MotorDepot.md_object>("MotorDepotModel.FK_md_order_md_object_Id", "md_object", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_order_job_md_order_Id", "order_job")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<MotorDepot.order_job> md_order_job
        {
            // Returns the EntityCollection of order_job rows related through
            // FK_md_order_job_md_order_Id. The collection itself is returned rather than null when
            // no rows are loaded, and adding a job to it relates that job to this order.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<MotorDepot.order_job>("MotorDepotModel.FK_md_order_job_md_order_Id", "order_job");
            }
            // Used when the collection is restored from serialized data.
            set
            {
                // Only a non-null collection is passed to InitializeRelatedCollection, so
                // assigning null keeps the current collection.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<MotorDepot.order_job>("MotorDepotModel.FK_md_order_job_md_order_Id", "order_job", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_order_md_order_category_Id", "order_category")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public MotorDepot.order_category md_order_category
        {
            // Reads the related order_category, or null when there is none or it is not loaded.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MotorDepot.order_category>("MotorDepotModel.FK_md_order_md_order_category_Id", "order_category").Value;
            }
            // Assigning a category relates it to this order, and null removes the link.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MotorDepot.order_category>("MotorDepotModel.FK_md_order_md_order_category_Id", "order_category").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<MotorDepot.order_category> md_order_categoryReference
        {
            // EntityReference for the category, hidden from designers by Browsable(false).
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MotorDepot.order_category>("MotorDepotModel.FK_md_order_md_order_category_Id", "order_category");
            }
            set
            {
                // A null value is ignored; only a real reference is initialized.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MotorDepot.order_category>("MotorDepotModel.FK_md_order_md_order_category_Id", "order_category", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_order_md_order_priority_Id", "order_priority")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public MotorDepot.order_priority md_order_priority
        {
            // Reads the related order_priority through FK_md_order_md_order_priority_Id, or null
            // when absent or not loaded.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MotorDepot.order_priority>("MotorDepotModel.FK_md_order_md_order_priority_Id", "order_priority").Value;
            }
            // Assigning relates the priority to this order, and null clears it.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MotorDepot.order_priority>("MotorDepotModel.FK_md_order_md_order_priority_Id", "order_priority").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<MotorDepot.order_priority> md_order_priorityReference
        {
            // EntityReference for the priority, exposing Load and EntityKey.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MotorDepot.order_priority>("MotorDepotModel.FK_md_order_md_order_priority_Id", "order_priority");
            }
            set
            {
                // A null value is ignored, so the priority reference is not cleared this way.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MotorDepot.order_priority>("MotorDepotModel.FK_md_order_md_order_priority_Id", "order_priority", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_order_md_transportation_types_Id", "transportation_types")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public MotorDepot.transportation_types md_transportation_types
        {
            // Reads the related transportation_types row through
            // FK_md_order_md_transportation_types_Id, or null when absent or not loaded.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MotorDepot.transportation_types>("MotorDepotModel.FK_md_order_md_transportation_types_Id", "transportation_types").Value;
            }
            // Assigning relates the transport type, and null removes the link.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MotorDepot.transportation_types>("MotorDepotModel.FK_md_order_md_transportation_types_Id", "transportation_types").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<MotorDepot.transportation_types> md_transportation_typesReference
        {
            // EntityReference for the transport type.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MotorDepot.transportation_types>("MotorDepotModel.FK_md_order_md_transportation_types_Id", "transportation_types");
            }
            set
            {
                // Only a non-null reference is passed on for initialization.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MotorDepot.transportation_types>("MotorDepotModel.FK_md_order_md_transportation_types_Id", "transportation_types", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_order_md_waybill_Id", "md_waybill")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public MotorDepot.waybill md_waybill
        {
            // Reads the related waybill; its role in the relationship is named md_waybill, not
            // waybill, and the string must match the model.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MotorDepot.waybill>("MotorDepotModel.FK_md_order_md_waybill_Id", "md_waybill").Value;
            }
            // Assigning relates the waybill to this order, and null removes it.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MotorDepot.waybill>("MotorDepotModel.FK_md_order_md_waybill_Id", "md_waybill").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<MotorDepot.waybill> md_waybillReference
        {
            // EntityReference for the waybill, exposing Load, IsLoaded and EntityKey.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MotorDepot.waybill>("MotorDepotModel.FK_md_order_md_waybill_Id", "md_waybill");
            }
            set
            {
                // Null values are ignored by this setter.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MotorDepot.waybill>("MotorDepotModel.FK_md_order_md_waybill_Id", "md_waybill", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_ordert_md_order_Id", "md_ordert")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<MotorDepot.ordert> md_ordert
        {
            // Returns the EntityCollection of ordert rows related through
            // FK_md_ordert_md_order_Id. It is a collection rather than null even when no rows are
            // loaded.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<MotorDepot.ordert>("MotorDepotModel.FK_md_ordert_md_order_Id", "md_ordert");
            }
            set
            {
                // Only a non-null collection is initialized, so assigning null leaves the existing
                // collection as it is.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<MotorDepot.ordert>("MotorDepotModel.FK_md_ordert_md_order_Id", "md_ordert", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_log_md_order_Id", "md_log")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<MotorDepot.log> md_log
        {
            // Returns the EntityCollection of log rows related through FK_md_log_md_order_Id.
            // Adding a log to it relates that log to this order.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<MotorDepot.log>("MotorDepotModel.FK_md_log_md_order_Id", "md_log");
            }
            set
            {
                // Null is ignored; only a non-null collection is passed to
                // InitializeRelatedCollection.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<MotorDepot.log>("MotorDepotModel.FK_md_log_md_order_Id", "md_log", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_order_md_order_state_Id", "md_order_state")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public MotorDepot.order_state md_order_state
        {
            // Reads the related order_state, or null when absent or not loaded. StateId is
            // computed from this property.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MotorDepot.order_state>("MotorDepotModel.FK_md_order_md_order_state_Id", "md_order_state").Value;
            }
            // Assigning relates the state to this order, and null removes the relationship, after
            // which StateId returns 0.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MotorDepot.order_state>("MotorDepotModel.FK_md_order_md_order_state_Id", "md_order_state").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<MotorDepot.order_state> md_order_stateReference
        {
            // EntityReference for the state. Calling Load on it brings in the state so that
            // StateId can see it.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MotorDepot.order_state>("MotorDepotModel.FK_md_order_md_order_state_Id", "md_order_state");
            }
            set
            {
                // A null value leaves the state reference unchanged.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MotorDepot.order_state>("MotorDepotModel.FK_md_order_md_order_state_Id", "md_order_state", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_order_md_enterprise_Id", "enterprise")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public MotorDepot.enterprise md_enterprise
        {
            // Reads the related enterprise through FK_md_order_md_enterprise_Id, or null when
            // absent or not loaded.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MotorDepot.enterprise>("MotorDepotModel.FK_md_order_md_enterprise_Id", "enterprise").Value;
            }
            // Assigning relates the enterprise, and null removes the link.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MotorDepot.enterprise>("MotorDepotModel.FK_md_order_md_enterprise_Id", "enterprise").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<MotorDepot.enterprise> md_enterpriseReference
        {
            // EntityReference for the enterprise, hidden from designers by Browsable(false).
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MotorDepot.enterprise>("MotorDepotModel.FK_md_order_md_enterprise_Id", "enterprise");
            }
            set
            {
                // Null values are ignored by this setter.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MotorDepot.enterprise>("MotorDepotModel.FK_md_order_md_enterprise_Id", "enterprise", value);
                }
            }
        }

        #endregion
        
        /// <summary>
        /// Read-only id of the related state. It carries no Edm or DataMember attribute, so it is
        /// neither mapped to a column nor included in data contract serialization.
        /// </summary>
        public int StateId
        {
            get
            {
                // md_order_state is read twice here, and each read goes through the
                // RelationshipManager lookup in that property's getter.
                if (this != null && md_order_state != null)
                {
                    return md_order_state.Id;
                }
                // 0 stands for no state. With a related state whose Id is 3 the result is 3, and
                // with no state related or loaded it is 0, so callers cannot tell a missing state
                // from a state whose Id is 0.
                return 0;
            }
        }

        /// <summary>
        /// Reading this property can change BlockUserId and BlockDate and call
        /// OrderProvider.UpdateBlockState. A data binding or debugger that evaluates it therefore
        /// runs those writes too.
        /// </summary>
        public bool IsDocBlocked
        {
            get
            {
                // Both values are copied into locals because properties cannot be passed by ref.
                // DocsBlocker.IsDocBlocked receives the copies and may replace either one.
                int blockUserId = BlockUserId;
                global::System.DateTime? blockDate = BlockDate;
                // The flag returned by DocsBlocker.IsDocBlocked is the result of this property,
                // whatever happens to the locals afterwards.
                bool isDocBlocked = DocsBlocker.IsDocBlocked(ref blockUserId, ref blockDate);
                // Only a changed user id triggers a write-back. If BlockUserId 12 comes back as 0,
                // the property is set to 0 and BlockDate to the returned date. If 12 comes back as
                // 12 with a different date, nothing is written and the returned date is not
                // copied.
                if (blockUserId != BlockUserId)
                {
                    // Both assignments go through the setters, so the order is reported as changed
                    // before the provider call.
                    BlockUserId = blockUserId;
                    BlockDate = blockDate;
                    // Called after both properties are set, so OrderProvider.UpdateBlockState
                    // receives the order already holding the new user id and date.
                    OrderProvider.UpdateBlockState(this);
                }
                // Returned whether or not a write-back happened.
                return isDocBlocked;
            }
        }
    }

    #endregion
    
}
