/*
 * Maps the MotorDepotModel entity enterprise. It holds an integer key, a required Name, two
 * required flags (Dispartchable and Current), an optional Remark, and three related collections:
 * waybill, acs_users and order rows. Scalar setters notify the ObjectContext change tracker before
 * and after each write. Collections are fetched from the entity's RelationshipManager by
 * relationship and role name each time they are read.
 */
namespace MotorDepot {
    using System;
    using System.Data.Objects.DataClasses;
    using System.Data.EntityClient;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;

    
    [EdmEntityTypeAttribute(NamespaceName="MotorDepotModel", Name="enterprise")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class enterprise : EntityObject {
        
        /// <summary>
        /// Takes every non-nullable scalar. For example, Createenterprise(1, null, true, false)
        /// fails at the Name assignment because SetValidValue rejects null when the nullable flag
        /// is false.
        /// </summary>
        public static enterprise Createenterprise(int id, string name, bool dispartchable, bool current) {
            enterprise enterprise = new enterprise();
            enterprise.Id = id;
            enterprise.Name = name;
            enterprise.Dispartchable = dispartchable;
            enterprise.Current = current;
            return enterprise;
        }

        
        private int _Id;

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int Id {
            get {
                return _Id;
            }
            set {
                // The equality guard applies to the key only. For Id = 5 set to 5 again, nothing
                // is reported.
                if ((_Id != value)) {
                    this.ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Id");
                }
            }
        }

        private string _Name;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Name {
            get {
                return _Name;
            }
            set {
                this.ReportPropertyChanging("Name");
                // Required, as IsNullable=false in the attribute states, so null throws a
                // ConstraintException.
                _Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }

        private bool _Dispartchable;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public bool Dispartchable {
            get {
                return _Dispartchable;
            }
            set {
                // Unlike Id, the flag setters report a change on every assignment, even when the
                // new value equals the old one.
                this.ReportPropertyChanging("Dispartchable");
                _Dispartchable = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Dispartchable");
            }
        }

        private string _Remark;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Remark {
            get {
                return _Remark;
            }
            set {
                this.ReportPropertyChanging("Remark");
                // Passing true lets Remark be cleared to null.
                _Remark = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Remark");
            }
        }

        private bool _Current;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool Current {
            get {
                return _Current;
            }
            set {
                this.ReportPropertyChanging("Current");
                _Current = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Current");
            }
        }


        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_waybill_md_enterprise_Id", "md_waybill")]
        public EntityCollection<waybill> md_waybill {
            get {
                // The waybill rows whose FK_md_waybill_md_enterprise_Id points at this enterprise.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<waybill>("MotorDepotModel.FK_md_waybill_md_enterprise_Id", "md_waybill");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<waybill>("MotorDepotModel.FK_md_waybill_md_enterprise_Id", "md_waybill", value);
                }
            }
        }

        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_acs_users_md_enterprise_Id", "md_acs_users")]
        public EntityCollection<acs_users> md_acs_users {
            get {
                // The acs_users rows linked through FK_md_acs_users_md_enterprise_Id.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<acs_users>("MotorDepotModel.FK_md_acs_users_md_enterprise_Id", "md_acs_users");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<acs_users>("MotorDepotModel.FK_md_acs_users_md_enterprise_Id", "md_acs_users", value);
                }
            }
        }

        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_order_md_enterprise_Id", "order")]
        public EntityCollection<order> md_order {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<order>("MotorDepotModel.FK_md_order_md_enterprise_Id", "order");
            }
            set {
                // Assigning null leaves the current collection untouched.
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<order>("MotorDepotModel.FK_md_order_md_enterprise_Id", "order", value);
                }
            }
        }
    }
}
