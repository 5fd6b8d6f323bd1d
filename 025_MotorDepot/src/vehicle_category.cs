/*
 * Maps the vehicle_category entity of MotorDepotModel onto an Entity Framework EntityObject. It
 * has five required scalar columns keyed by Id, plus collection ends that reach the vehicle and
 * tariff rows referring to a category. Every scalar setter uses one order of calls: partial
 * Changing hook, ReportPropertyChanging, SetValidValue, store, ReportPropertyChanged, partial
 * Changed hook. This lets the change tracker see the old value before the field is overwritten.
 * The navigation properties keep no field of their own; they go through the RelationshipManager by
 * relationship name and end role, so both ends of a link share one state.
 */
namespace MotorDepot
{
    #region Base class

    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="MotorDepotModel", Name="vehicle_category")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class vehicle_category : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new vehicle_category object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="tonnage">Initial value of the Tonnage property.</param>
        /// <param name="fuelNormMoving">Initial value of the FuelNormMoving property.</param>
        /// <param name="fuelNormParking">Initial value of the FuelNormParking property.</param>
        public static vehicle_category Createvehicle_category(int id, string name, decimal tonnage, double fuelNormMoving, double fuelNormParking)
        {
            // Fills every non-nullable column through the public setters, so a new object passes
            // the same checks as a later edit. A null name throws inside the Name setter here, not
            // when changes are saved.
            vehicle_category vehicle_category = new vehicle_category();
            vehicle_category.Id = id;
            vehicle_category.Name = name;
            vehicle_category.Tonnage = tonnage;
            vehicle_category.FuelNormMoving = fuelNormMoving;
            vehicle_category.FuelNormParking = fuelNormParking;
            return vehicle_category;
        }
    
        #region Primitive Properties
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // Reassigning the current key does nothing: setting Id = 7 on an entity already at
                // 7 raises no hooks and no notifications. A real change is reported as a key
                // change, which the tracker refuses on an attached entity, so a new key has to be
                // set before attaching.
                if (_Id != value)
                {
                    // Runs before the tracker is told anything, so an implementation elsewhere in
                    // the partial class can throw to veto the new value while nothing has been
                    // recorded yet.
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    _Id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        private int _Id;
        /// <summary>
        /// The language drops calls to a partial method that has no body anywhere in the class, so
        /// these hooks cost nothing until another part of vehicle_category implements them.
        /// </summary>
        partial void OnIdChanging(int value);
        partial void OnIdChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                // There is no equality check here, so assigning the same name still runs both
                // hooks and both tracker notifications.
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                // The false argument marks the column as non-nullable, so a null name is rejected
                // with an exception before _Name is overwritten.
                _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private string _Name;
        partial void OnNameChanging(string value);
        partial void OnNameChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Tonnage
        {
            get
            {
                return _Tonnage;
            }
            set
            {
                // Tonnage gets no range check, so zero or negative values are stored as given
                // unless this hook rejects them.
                OnTonnageChanging(value);
                ReportPropertyChanging("Tonnage");
                _Tonnage = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Tonnage");
                OnTonnageChanged();
            }
        }
        private decimal _Tonnage;
        partial void OnTonnageChanging(decimal value);
        partial void OnTonnageChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double FuelNormMoving
        {
            get
            {
                return _FuelNormMoving;
            }
            set
            {
                OnFuelNormMovingChanging(value);
                ReportPropertyChanging("FuelNormMoving");
                // The double is stored unchanged, NaN and infinity included, because nothing here
                // inspects it.
                _FuelNormMoving = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FuelNormMoving");
                OnFuelNormMovingChanged();
            }
        }
        private double _FuelNormMoving;
        partial void OnFuelNormMovingChanging(double value);
        partial void OnFuelNormMovingChanged();
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double FuelNormParking
        {
            get
            {
                return _FuelNormParking;
            }
            set
            {
                OnFuelNormParkingChanging(value);
                ReportPropertyChanging("FuelNormParking");
                _FuelNormParking = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FuelNormParking");
                OnFuelNormParkingChanged();
            }
        }
        private double _FuelNormParking;
        partial void OnFuelNormParkingChanging(double value);
        partial void OnFuelNormParkingChanged();
    
        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// XmlIgnore and SoapIgnore keep the XML and SOAP serializers out of related rows, while
        /// DataMember keeps them for DataContract serialization. There, IsReference=true on the
        /// class lets a vehicle that points back at this category be written once instead of
        /// recursing.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_vehicle_vehicle_category_Id", "vehicle")]
        public global::System.Data.Objects.DataClasses.EntityCollection<vehicle> vehicles
        {
            get
            {
                // The manager creates the collection for this relationship and role on first
                // access, so it is never null. It holds only the rows that have already been added
                // or loaded.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<vehicle>("MotorDepotModel.FK_vehicle_vehicle_category_Id", "vehicle");
            }
            set
            {
                // A null assignment is ignored instead of clearing the link. A non-null collection
                // is installed as this end, which lets DataContract deserialization restore the
                // related rows.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<vehicle>("MotorDepotModel.FK_vehicle_vehicle_category_Id", "vehicle", value);
                }
            }
        }

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_tariff_vehicle_category_Id", "md_tariff")]
        public global::System.Data.Objects.DataClasses.EntityCollection<tariff> md_tariff
        {
            get
            {
                // Uses the same lookup as vehicles, but with the md_tariff role and tariff
                // elements. The relationship and role strings must match the model, or the lookup
                // fails.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tariff>("MotorDepotModel.FK_md_tariff_vehicle_category_Id", "md_tariff");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tariff>("MotorDepotModel.FK_md_tariff_vehicle_category_Id", "md_tariff", value);
                }
            }
        }

        #endregion
    }

    #endregion
    
}
