/*
 * Maps the MotorDepotModel entity cargo: an integer key, optional Name, Unit and Remark, and three
 * related collections held by the entity's RelationshipManager. Scalar setters bracket each write
 * with ReportPropertyChanging and ReportPropertyChanged so the ObjectContext records the change.
 * cargo is the one side of loading_time rows. It is also the one side of ordert rows through two
 * separate foreign keys, so an ordert can reach a cargo through either key. Related rows are read
 * on demand by relationship and role name, not cached here.
 */
namespace MotorDepot {
    using System;
    using System.Data.Objects.DataClasses;
    using System.Data.EntityClient;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;

    
    [EdmEntityTypeAttribute(NamespaceName="MotorDepotModel", Name="cargo")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class cargo : EntityObject {
        
        /// <summary>
        /// Only the key is required because every other scalar is nullable. The factory leaves
        /// Name, Unit and Remark null.
        /// </summary>
        public static cargo Createcargo(int id) {
            cargo cargo = new cargo();
            cargo.Id = id;
            return cargo;
        }

        
        private int _Id;

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int Id {
            get {
                return _Id;
            }
            set {
                // Reassigning the same Id raises no notifications. A different value is reported
                // to change tracking like any other property.
                if ((_Id != value)) {
                    this.ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Id");
                }
            }
        }

        private string _Name;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string Name {
            get {
                return _Name;
            }
            set {
                this.ReportPropertyChanging("Name");
                // The true flag permits null, matching IsNullable=true in the attribute above.
                _Name = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Name");
            }
        }

        private string _Unit;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Unit {
            get {
                return _Unit;
            }
            set {
                this.ReportPropertyChanging("Unit");
                _Unit = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Unit");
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


        /// <summary>
        /// XmlIgnore and SoapIgnore drop the navigation from XML and SOAP output, while DataMember
        /// keeps it for data-contract serialization.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_loading_time_md_cargo_Id", "md_loading_time")]
        public EntityCollection<loading_time> md_loading_time {
            get {
                // This is the same association that loading_time reaches through its md_cargo
                // property, so both sides see one link.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<loading_time>("MotorDepotModel.FK_md_loading_time_md_cargo_Id", "md_loading_time");
            }
            set {
                // A null assignment is ignored rather than clearing the relationship.
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<loading_time>("MotorDepotModel.FK_md_loading_time_md_cargo_Id", "md_loading_time", value);
                }
            }
        }

        /// <summary>
        /// md_ordert and md_ordert1 share the role name md_ordert and differ only in relationship.
        /// This one follows FK_md_ordert_md_cargoUnload_Id, the other FK_md_ordert_md_cargo_Id.
        /// Exchanging the relationship strings would exchange which orders each property returns.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_ordert_md_cargoUnload_Id", "md_ordert")]
        public EntityCollection<ordert> md_ordert {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<ordert>("MotorDepotModel.FK_md_ordert_md_cargoUnload_Id", "md_ordert");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<ordert>("MotorDepotModel.FK_md_ordert_md_cargoUnload_Id", "md_ordert", value);
                }
            }
        }

        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_ordert_md_cargo_Id", "md_ordert")]
        public EntityCollection<ordert> md_ordert1 {
            get {
                // The attribute, getter and setter all name FK_md_ordert_md_cargo_Id. They must
                // stay in step for navigation to match the model.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<ordert>("MotorDepotModel.FK_md_ordert_md_cargo_Id", "md_ordert");
            }
            set {
                // As with the other collections, null is ignored.
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<ordert>("MotorDepotModel.FK_md_ordert_md_cargo_Id", "md_ordert", value);
                }
            }
        }

    }
}
