/*
 * Maps the MotorDepotModel entity loading_time: an integer key, two required decimal times
 * (TimeLoading and TimeUnLoading), an optional Remark, and two many-to-one links, one to cargo and
 * one to md_object. Each link is exposed twice, as the related entity and as its EntityReference.
 * Both read the same RelationshipManager entry, so setting md_cargo shows up in
 * md_cargoReference.Value. Scalar setters report each change to the ObjectContext. Navigations are
 * skipped by XML and SOAP serializers but kept for data contracts.
 */
namespace MotorDepot {
    using System;
    using System.Data.Objects.DataClasses;
    using System.Data.EntityClient;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;

    
    [EdmEntityTypeAttribute(NamespaceName="MotorDepotModel", Name="loading_time")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class loading_time : EntityObject {
        
        /// <summary>
        /// Sets the key and both required times. The cargo and md_object links are not set and stay
        /// empty until assigned.
        /// </summary>
        public static loading_time Createloading_time(int id, decimal timeLoading, decimal timeUnLoading) {
            loading_time loading_time = new loading_time();
            loading_time.Id = id;
            loading_time.TimeLoading = timeLoading;
            loading_time.TimeUnLoading = timeUnLoading;
            return loading_time;
        }

        
        private int _Id;

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int Id {
            get {
                return _Id;
            }
            set {
                // Reassigning the same Id raises no notifications.
                if ((_Id != value)) {
                    this.ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Id");
                }
            }
        }

        private decimal _TimeLoading;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal TimeLoading {
            get {
                return _TimeLoading;
            }
            set {
                // No range check is applied here, so any decimal, including zero or a negative
                // value, is stored.
                this.ReportPropertyChanging("TimeLoading");
                _TimeLoading = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TimeLoading");
            }
        }

        private decimal _TimeUnLoading;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal TimeUnLoading {
            get {
                return _TimeUnLoading;
            }
            set {
                // Same pattern as TimeLoading. The two times are independent, and nothing ties one
                // to the other.
                this.ReportPropertyChanging("TimeUnLoading");
                _TimeUnLoading = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TimeUnLoading");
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
                // Nullable, so null clears the remark.
                _Remark = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Remark");
            }
        }


        [EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_loading_time_md_cargo_Id", "md_cargo")]
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        public cargo md_cargo {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<cargo>("MotorDepotModel.FK_md_loading_time_md_cargo_Id", "md_cargo").Value;
            }
            // Unlike the collection setters, null is passed through and clears the link to cargo.
            set {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<cargo>("MotorDepotModel.FK_md_loading_time_md_cargo_Id", "md_cargo").Value = value;
            }
        }

        /// <summary>
        /// Browsable(false) hides the raw reference from designer property grids. DataMember keeps
        /// it in data-contract serialization, alongside md_cargo.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<cargo> md_cargoReference {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<cargo>("MotorDepotModel.FK_md_loading_time_md_cargo_Id", "md_cargo");
            }
            set {
                // A null assignment is ignored, so the link cannot be removed through this setter.
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<cargo>("MotorDepotModel.FK_md_loading_time_md_cargo_Id", "md_cargo", value);
                }
            }
        }

        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_loading_time_md_object_Id", "md_object")]
        public md_object md_object {
            get {
                // Reads the md_object link through FK_md_loading_time_md_object_Id. The property
                // shares its name with the type it returns.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<md_object>("MotorDepotModel.FK_md_loading_time_md_object_Id", "md_object").Value;
            }
            // Assigning null here clears the md_object link.
            set {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<md_object>("MotorDepotModel.FK_md_loading_time_md_object_Id", "md_object").Value = value;
            }
        }

        [DataMemberAttribute()]
        [BrowsableAttribute(false)]
        public EntityReference<md_object> md_objectReference {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<md_object>("MotorDepotModel.FK_md_loading_time_md_object_Id", "md_object");
            }
            set {
                // Null is ignored, as with md_cargoReference.
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<md_object>("MotorDepotModel.FK_md_loading_time_md_object_Id", "md_object", value);
                }
            }
        }
    }
}
