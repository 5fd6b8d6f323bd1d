/*
 * Maps the MotorDepotModel entity alarming_types onto an Entity Framework EntityObject. It has an
 * integer key, a required Name, an optional Remark, and the ordert rows that point at it through
 * FK_md_ordert_md_alarming_types_Id. Each scalar setter brackets its write with
 * ReportPropertyChanging and ReportPropertyChanged so the ObjectContext change tracker sees the
 * edit. The related collection lives in the entity's RelationshipManager, not in a field.
 */
namespace MotorDepot {
    using System;
    using System.Data.Objects.DataClasses;
    using System.Data.EntityClient;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;

    
    /// <summary>
    /// The EDM attribute binds the class to the conceptual model by namespace and name.
    /// IsReference=true keeps object identity in data-contract graphs, so an ordert linking back
    /// here does not loop.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="MotorDepotModel", Name="alarming_types")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class alarming_types : EntityObject {
        
        /// <summary>
        /// Sets only the non-nullable scalars, so a new instance satisfies Name's null check.
        /// Remark and md_ordert are left to the caller.
        /// </summary>
        public static alarming_types Createalarming_types(int id, string name) {
            alarming_types alarming_types = new alarming_types();
            alarming_types.Id = id;
            alarming_types.Name = name;
            return alarming_types;
        }

        
        private int _Id;

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int Id {
            get {
                return _Id;
            }
            set {
                // Assigning the current Id again does nothing and raises no change notifications.
                if ((_Id != value)) {
                    this.ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Id");
                }
            }
        }

        private string _Name;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public string Name {
            get {
                return _Name;
            }
            set {
                this.ReportPropertyChanging("Name");
                // The false flag marks Name as required: SetValidValue throws a
                // ConstraintException on null.
                _Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }

        private string _Remark;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string Remark {
            get {
                return _Remark;
            }
            set {
                this.ReportPropertyChanging("Remark");
                _Remark = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Remark");
            }
        }


        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_ordert_md_alarming_types_Id", "md_ordert")]
        public EntityCollection<ordert> md_ordert {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<ordert>("MotorDepotModel.FK_md_ordert_md_alarming_types_Id", "md_ordert");
            }
            set {
                // A null assignment is ignored and leaves the existing related collection in
                // place.
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<ordert>("MotorDepotModel.FK_md_ordert_md_alarming_types_Id", "md_ordert", value);
                }
            }
        }

    }
}
