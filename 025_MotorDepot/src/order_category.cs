/*
 * Defines the order_category entity for the Entity Framework object context, holding a key Id, a
 * required Name and an optional Remark. Its md_order collection lists the order entities linked to
 * a category through FK_md_order_md_order_category_Id, read on demand from the
 * RelationshipManager. Scalar setters report each change to the context before and after writing
 * the backing field. Only Id skips the report when the value is unchanged.
 */
namespace MotorDepot
{
    #region Entities

    /// <summary>
    /// Нет документации к метаданным.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="MotorDepotModel", Name="order_category")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class order_category : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new order_category object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        public static order_category Createorder_category(global::System.Int32 id, global::System.String name)
        {
            // Fills only Id and Name, the two non-nullable columns, so Remark stays null. A null
            // name throws from the Name setter, because SetValidValue is called with false there.
            order_category order_category = new order_category();
            order_category.Id = id;
            order_category.Name = name;
            return order_category;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// Нет документации к метаданным.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // An equal value leaves the key untouched and unreported. Createorder_category(0,
                // ...) therefore never calls the Id hooks, since a new object's _Id already holds
                // 0.
                if (_Id != value)
                {
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    _Id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        private global::System.Int32 _Id;
        partial void OnIdChanging(global::System.Int32 value);
        partial void OnIdChanged();
    
        /// <summary>
        /// Нет документации к метаданным.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                // With false, SetValidValue throws a ConstraintException for null. This happens
                // after ReportPropertyChanging has run but before _Name changes, so the old name
                // stays in place.
                _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
    
        /// <summary>
        /// Нет документации к метаданным.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Remark
        {
            get
            {
                return _Remark;
            }
            set
            {
                OnRemarkChanging(value);
                ReportPropertyChanging("Remark");
                // True lets null through, so Remark can be cleared by assigning null.
                _Remark = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Remark");
                OnRemarkChanged();
            }
        }
        private global::System.String _Remark;
        partial void OnRemarkChanging(global::System.String value);
        partial void OnRemarkChanged();

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// Нет документации к метаданным.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_order_md_order_category_Id", "md_order")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<order> md_order
        {
            get
            {
                // Reads the orders of this category through the relationship manager. Orders
                // appear here only after the context loads them or they are added to the
                // collection.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<order>("MotorDepotModel.FK_md_order_md_order_category_Id", "md_order");
            }
            set
            {
                // Null is ignored rather than clearing the relationship, so removing orders has to
                // go through the collection itself. A non-null collection is attached with
                // InitializeRelatedCollection, as done after deserialization.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<order>("MotorDepotModel.FK_md_order_md_order_category_Id", "md_order", value);
                }
            }
        }

        #endregion
    }

    #endregion
}
