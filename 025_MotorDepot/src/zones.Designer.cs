using System;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Data.Metadata.Edm;
using System.Xml.Serialization;
using System.Runtime.Serialization;

[assembly: EdmSchemaAttribute()]

#region EDM Relationship Metadata

[assembly: EdmRelationshipAttribute("MotorDepotModel", "FK_md_object_zones_Zone_ID", "zones", RelationshipMultiplicity.One, typeof(MotorDepot.zones), "md_object", RelationshipMultiplicity.Many, typeof(MotorDepot.md_object))]
[assembly: EdmRelationshipAttribute("MotorDepotModel", "FK_md_acs_roles_objects_md_acs_roles_Id", "md_acs_roles", RelationshipMultiplicity.ZeroOrOne, typeof(MotorDepot.acs_roles), "md_acs_roles_objects", RelationshipMultiplicity.Many, typeof(MotorDepot.acs_roles_objects))]
[assembly: EdmRelationshipAttribute("MotorDepotModel", "FK_md_acs_users_md_acs_roles_Id", "acs_roles", RelationshipMultiplicity.ZeroOrOne, typeof(MotorDepot.acs_roles), "md_acs_users", RelationshipMultiplicity.Many, typeof(MotorDepot.acs_users))]
[assembly: EdmRelationshipAttribute("MotorDepotModel", "FK_md_acs_users_md_enterprise_Id", "enterprise", RelationshipMultiplicity.ZeroOrOne, typeof(MotorDepot.enterprise), "md_acs_users", RelationshipMultiplicity.Many, typeof(MotorDepot.acs_users))]
[assembly: EdmRelationshipAttribute("MotorDepotModel", "FK_md_acs_users_users_list_Id", "users_list", RelationshipMultiplicity.ZeroOrOne, typeof(MotorDepot.users_list), "acs_users", RelationshipMultiplicity.Many, typeof(MotorDepot.acs_users))]
[assembly: EdmRelationshipAttribute("MotorDepotModel", "FK_md_loading_time_md_cargo_Id", "md_cargo", RelationshipMultiplicity.ZeroOrOne, typeof(MotorDepot.cargo), "md_loading_time", RelationshipMultiplicity.Many, typeof(MotorDepot.loading_time))]
[assembly: EdmRelationshipAttribute("MotorDepotModel", "FK_md_loading_time_md_object_Id", "md_object", RelationshipMultiplicity.ZeroOrOne, typeof(MotorDepot.md_object), "loading_time", RelationshipMultiplicity.Many, typeof(MotorDepot.loading_time))]
[assembly: EdmRelationshipAttribute("MotorDepotModel", "FK_md_log_md_object_Id", "md_object", RelationshipMultiplicity.ZeroOrOne, typeof(MotorDepot.md_object), "md_log", RelationshipMultiplicity.Many, typeof(MotorDepot.log))]
[assembly: EdmRelationshipAttribute("MotorDepotModel", "FK_md_log_md_order_Id", "order", RelationshipMultiplicity.ZeroOrOne, typeof(MotorDepot.order), "md_log", RelationshipMultiplicity.Many, typeof(MotorDepot.log))]
[assembly: EdmRelationshipAttribute("MotorDepotModel", "FK_md_log_md_waybill_Id", "waybill", RelationshipMultiplicity.ZeroOrOne, typeof(MotorDepot.waybill), "md_log", RelationshipMultiplicity.Many, typeof(MotorDepot.log))]
[assembly: EdmRelationshipAttribute("MotorDepotModel", "FK_md_object_md_object_group_Id", "object_group", RelationshipMultiplicity.ZeroOrOne, typeof(MotorDepot.object_group), "md_object", RelationshipMultiplicity.Many, typeof(MotorDepot.md_object))]
[assembly: EdmRelationshipAttribute("MotorDepotModel", "FK_md_order_job_md_object_Id", "md_object", RelationshipMultiplicity.ZeroOrOne, typeof(MotorDepot.md_object), "order_job", RelationshipMultiplicity.Many, typeof(MotorDepot.order_job))]
[assembly: EdmRelationshipAttribute("MotorDepotModel", "FK_md_order_job_md_order_Id", "md_order", RelationshipMultiplicity.ZeroOrOne, typeof(MotorDepot.order), "order_job", RelationshipMultiplicity.Many, typeof(MotorDepot.order_job))]
[assembly: EdmRelationshipAttribute("MotorDepotModel", "FK_md_order_job_md_waybill_Id", "md_waybill", RelationshipMultiplicity.ZeroOrOne, typeof(MotorDepot.waybill), "order_job", RelationshipMultiplicity.Many, typeof(MotorDepot.order_job))]
[assembly: EdmRelationshipAttribute("MotorDepotModel", "FK_md_order_md_enterprise_Id", "enterprise", RelationshipMultiplicity.ZeroOrOne, typeof(MotorDepot.enterprise), "order", RelationshipMultiplicity.Many, typeof(MotorDepot.order))]
[assembly: EdmRelationshipAttribute("MotorDepotModel", "FK_md_order_md_objectStart_Id", "md_object", RelationshipMultiplicity.ZeroOrOne, typeof(MotorDepot.md_object), "md_order", RelationshipMultiplicity.Many, typeof(MotorDepot.order))]
[assembly: EdmRelationshipAttribute("MotorDepotModel", "FK_md_order_md_object_Id", "md_object", RelationshipMultiplicity.ZeroOrOne, typeof(MotorDepot.md_object), "md_order", RelationshipMultiplicity.Many, typeof(MotorDepot.order))]
[assembly: EdmRelationshipAttribute("MotorDepotModel", "FK_md_order_md_order_category_Id", "order_category", RelationshipMultiplicity.ZeroOrOne, typeof(MotorDepot.order_category), "md_order", RelationshipMultiplicity.Many, typeof(MotorDepot.order))]
[assembly: EdmRelationshipAttribute("MotorDepotModel", "FK_md_order_md_order_priority_Id", "order_priority", RelationshipMultiplicity.ZeroOrOne, typeof(MotorDepot.order_priority), "md_order", RelationshipMultiplicity.Many, typeof(MotorDepot.order))]
[assembly: EdmRelationshipAttribute("MotorDepotModel", "FK_md_order_md_order_state_Id", "md_order_state", RelationshipMultiplicity.ZeroOrOne, typeof(MotorDepot.order_state), "order", RelationshipMultiplicity.Many, typeof(MotorDepot.order))]
[assembly: EdmRelationshipAttribute("MotorDepotModel", "FK_md_order_md_transportation_types_Id", "transportation_types", RelationshipMultiplicity.ZeroOrOne, typeof(MotorDepot.transportation_types), "md_order", RelationshipMultiplicity.Many, typeof(MotorDepot.order))]
[assembly: EdmRelationshipAttribute("MotorDepotModel", "FK_md_order_md_waybill_Id", "md_waybill", RelationshipMultiplicity.ZeroOrOne, typeof(MotorDepot.waybill), "order", RelationshipMultiplicity.Many, typeof(MotorDepot.order))]
[assembly: EdmRelationshipAttribute("MotorDepotModel", "FK_md_ordert_md_alarming_types_Id", "alarming_types", RelationshipMultiplicity.ZeroOrOne, typeof(MotorDepot.alarming_types), "md_ordert", RelationshipMultiplicity.Many, typeof(MotorDepot.ordert))]
[assembly: EdmRelationshipAttribute("MotorDepotModel", "FK_md_ordert_md_cargoUnload_Id", "cargo", RelationshipMultiplicity.ZeroOrOne, typeof(MotorDepot.cargo), "md_ordert", RelationshipMultiplicity.Many, typeof(MotorDepot.ordert))]
[assembly: EdmRelationshipAttribute("MotorDepotModel", "FK_md_ordert_md_cargo_Id", "cargo", RelationshipMultiplicity.ZeroOrOne, typeof(MotorDepot.cargo), "md_ordert", RelationshipMultiplicity.Many, typeof(MotorDepot.ordert))]
[assembly: EdmRelationshipAttribute("MotorDepotModel", "FK_md_ordert_md_object_Id", "md_object", RelationshipMultiplicity.ZeroOrOne, typeof(MotorDepot.md_object), "md_ordert", RelationshipMultiplicity.Many, typeof(MotorDepot.ordert))]
[assembly: EdmRelationshipAttribute("MotorDepotModel", "FK_md_ordert_md_order_Id", "order", RelationshipMultiplicity.ZeroOrOne, typeof(MotorDepot.order), "md_ordert", RelationshipMultiplicity.Many, typeof(MotorDepot.ordert))]
[assembly: EdmRelationshipAttribute("MotorDepotModel", "FK_md_route_md_object_from", "md_object", RelationshipMultiplicity.ZeroOrOne, typeof(MotorDepot.md_object), "route", RelationshipMultiplicity.Many, typeof(MotorDepot.route))]
[assembly: EdmRelationshipAttribute("MotorDepotModel", "FK_md_route_md_object_to", "md_object", RelationshipMultiplicity.ZeroOrOne, typeof(MotorDepot.md_object), "route", RelationshipMultiplicity.Many, typeof(MotorDepot.route))]
[assembly: EdmRelationshipAttribute("MotorDepotModel", "FK_md_tariff_vehicle_category_Id", "vehicle_category", RelationshipMultiplicity.ZeroOrOne, typeof(MotorDepot.vehicle_category), "md_tariff", RelationshipMultiplicity.Many, typeof(MotorDepot.tariff))]
[assembly: EdmRelationshipAttribute("MotorDepotModel", "FK_md_waybill_delays_md_waybill_Id", "waybill", RelationshipMultiplicity.ZeroOrOne, typeof(MotorDepot.waybill), "md_waybill_delays", RelationshipMultiplicity.Many, typeof(MotorDepot.waybill_delays))]
[assembly: EdmRelationshipAttribute("MotorDepotModel", "FK_md_waybill_delays_vehicle_state_Id", "vehicle_state", RelationshipMultiplicity.ZeroOrOne, typeof(MotorDepot.vehicle_state), "md_waybill_delays", RelationshipMultiplicity.Many, typeof(MotorDepot.waybill_delays))]
[assembly: EdmRelationshipAttribute("MotorDepotModel", "FK_md_waybill_driver_id", "driver", RelationshipMultiplicity.ZeroOrOne, typeof(MotorDepot.driver), "md_waybill", RelationshipMultiplicity.Many, typeof(MotorDepot.waybill))]
[assembly: EdmRelationshipAttribute("MotorDepotModel", "FK_md_waybill_md_enterprise_Id", "enterprise", RelationshipMultiplicity.ZeroOrOne, typeof(MotorDepot.enterprise), "md_waybill", RelationshipMultiplicity.Many, typeof(MotorDepot.waybill))]
[assembly: EdmRelationshipAttribute("MotorDepotModel", "FK_md_waybill_md_tariff_Id", "tariff", RelationshipMultiplicity.ZeroOrOne, typeof(MotorDepot.tariff), "md_waybill", RelationshipMultiplicity.Many, typeof(MotorDepot.waybill))]
[assembly: EdmRelationshipAttribute("MotorDepotModel", "FK_md_waybill_md_working_shift_Id", "working_shift", RelationshipMultiplicity.ZeroOrOne, typeof(MotorDepot.working_shift), "md_waybill", RelationshipMultiplicity.Many, typeof(MotorDepot.waybill))]
[assembly: EdmRelationshipAttribute("MotorDepotModel", "FK_md_waybill_vehicle_id", "vehicle", RelationshipMultiplicity.ZeroOrOne, typeof(MotorDepot.vehicle), "waybill", RelationshipMultiplicity.Many, typeof(MotorDepot.waybill))]
[assembly: EdmRelationshipAttribute("MotorDepotModel", "FK_vehicle_mobitels_Mobitel_ID", "mobitels", RelationshipMultiplicity.ZeroOrOne, typeof(MotorDepot.mobitels), "vehicle", RelationshipMultiplicity.Many, typeof(MotorDepot.vehicle))]
[assembly: EdmRelationshipAttribute("MotorDepotModel", "FK_vehicle_team_id", "team", RelationshipMultiplicity.ZeroOrOne, typeof(MotorDepot.team), "vehicle", RelationshipMultiplicity.Many, typeof(MotorDepot.vehicle))]
[assembly: EdmRelationshipAttribute("MotorDepotModel", "FK_vehicle_vehicle_category_Id", "vehicle_category", RelationshipMultiplicity.ZeroOrOne, typeof(MotorDepot.vehicle_category), "vehicle", RelationshipMultiplicity.Many, typeof(MotorDepot.vehicle))]
[assembly: EdmRelationshipAttribute("MotorDepotModel", "FK_vehicle_vehicle_state_Id", "vehicle_state", RelationshipMultiplicity.ZeroOrOne, typeof(MotorDepot.vehicle_state), "vehicle", RelationshipMultiplicity.Many, typeof(MotorDepot.vehicle))]

#endregion

namespace MotorDepot
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="MotorDepotModel", Name="zones")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class zones : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new zones object.
        /// </summary>
        /// <param name="zone_ID">Initial value of the Zone_ID property.</param>
        /// <param name="styleId">Initial value of the StyleId property.</param>
        /// <param name="zonesGroupId">Initial value of the ZonesGroupId property.</param>
        public static zones Createzones(global::System.Int32 zone_ID, global::System.Int64 styleId, global::System.Int64 zonesGroupId)
        {
            zones zones = new zones();
            zones.Zone_ID = zone_ID;
            zones.StyleId = styleId;
            zones.ZonesGroupId = zonesGroupId;
            return zones;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Zone_ID
        {
            get
            {
                return _Zone_ID;
            }
            set
            {
                if (_Zone_ID != value)
                {
                    OnZone_IDChanging(value);
                    ReportPropertyChanging("Zone_ID");
                    _Zone_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Zone_ID");
                    OnZone_IDChanged();
                }
            }
        }
        private global::System.Int32 _Zone_ID;
        partial void OnZone_IDChanging(global::System.Int32 value);
        partial void OnZone_IDChanged();

    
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
        public global::System.String Descr
        {
            get
            {
                return _Descr;
            }
            set
            {
                OnDescrChanging(value);
                ReportPropertyChanging("Descr");
                _Descr = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Descr");
                OnDescrChanged();
            }
        }
        private global::System.String _Descr;
        partial void OnDescrChanging(global::System.String value);
        partial void OnDescrChanged();

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Int32? ID
        {
            get
            {
                return _ID;
            }
            set
            {
                OnIDChanging(value);
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ID");
                OnIDChanged();
            }
        }
        private global::System.Int32? _ID;
        partial void OnIDChanging(global::System.Int32? value);
        partial void OnIDChanged();

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Double? Square
        {
            get
            {
                return _Square;
            }
            set
            {
                OnSquareChanging(value);
                ReportPropertyChanging("Square");
                _Square = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Square");
                OnSquareChanged();
            }
        }
        private global::System.Double? _Square;
        partial void OnSquareChanging(global::System.Double? value);
        partial void OnSquareChanged();

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Int32? ZoneColor
        {
            get
            {
                return _ZoneColor;
            }
            set
            {
                OnZoneColorChanging(value);
                ReportPropertyChanging("ZoneColor");
                _ZoneColor = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ZoneColor");
                OnZoneColorChanged();
            }
        }
        private global::System.Int32? _ZoneColor;
        partial void OnZoneColorChanging(global::System.Int32? value);
        partial void OnZoneColorChanged();

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Int32? TextColor
        {
            get
            {
                return _TextColor;
            }
            set
            {
                OnTextColorChanging(value);
                ReportPropertyChanging("TextColor");
                _TextColor = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TextColor");
                OnTextColorChanged();
            }
        }
        private global::System.Int32? _TextColor;
        partial void OnTextColorChanging(global::System.Int32? value);
        partial void OnTextColorChanged();

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String TextFontName
        {
            get
            {
                return _TextFontName;
            }
            set
            {
                OnTextFontNameChanging(value);
                ReportPropertyChanging("TextFontName");
                _TextFontName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TextFontName");
                OnTextFontNameChanged();
            }
        }
        private global::System.String _TextFontName;
        partial void OnTextFontNameChanging(global::System.String value);
        partial void OnTextFontNameChanged();

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Double? TextFontSize
        {
            get
            {
                return _TextFontSize;
            }
            set
            {
                OnTextFontSizeChanging(value);
                ReportPropertyChanging("TextFontSize");
                _TextFontSize = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TextFontSize");
                OnTextFontSizeChanged();
            }
        }
        private global::System.Double? _TextFontSize;
        partial void OnTextFontSizeChanging(global::System.Double? value);
        partial void OnTextFontSizeChanged();

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String TextFontParams
        {
            get
            {
                return _TextFontParams;
            }
            set
            {
                OnTextFontParamsChanging(value);
                ReportPropertyChanging("TextFontParams");
                _TextFontParams = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TextFontParams");
                OnTextFontParamsChanged();
            }
        }
        private global::System.String _TextFontParams;
        partial void OnTextFontParamsChanging(global::System.String value);
        partial void OnTextFontParamsChanged();

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Byte[] Icon
        {
            get
            {
                return StructuralObject.GetValidValue(_Icon);
            }
            set
            {
                OnIconChanging(value);
                ReportPropertyChanging("Icon");
                _Icon = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Icon");
                OnIconChanged();
            }
        }
        private global::System.Byte[] _Icon;
        partial void OnIconChanging(global::System.Byte[] value);
        partial void OnIconChanged();

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Int32? HatchStyle
        {
            get
            {
                return _HatchStyle;
            }
            set
            {
                OnHatchStyleChanging(value);
                ReportPropertyChanging("HatchStyle");
                _HatchStyle = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HatchStyle");
                OnHatchStyleChanged();
            }
        }
        private global::System.Int32? _HatchStyle;
        partial void OnHatchStyleChanging(global::System.Int32? value);
        partial void OnHatchStyleChanged();

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.DateTime? DateCreate
        {
            get
            {
                return _DateCreate;
            }
            set
            {
                OnDateCreateChanging(value);
                ReportPropertyChanging("DateCreate");
                _DateCreate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DateCreate");
                OnDateCreateChanged();
            }
        }
        private global::System.DateTime? _DateCreate;
        partial void OnDateCreateChanging(global::System.DateTime? value);
        partial void OnDateCreateChanged();

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Int32? Id_main
        {
            get
            {
                return _Id_main;
            }
            set
            {
                OnId_mainChanging(value);
                ReportPropertyChanging("Id_main");
                _Id_main = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Id_main");
                OnId_mainChanged();
            }
        }
        private global::System.Int32? _Id_main;
        partial void OnId_mainChanging(global::System.Int32? value);
        partial void OnId_mainChanged();

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 StyleId
        {
            get
            {
                return _StyleId;
            }
            set
            {
                OnStyleIdChanging(value);
                ReportPropertyChanging("StyleId");
                _StyleId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StyleId");
                OnStyleIdChanged();
            }
        }
        private global::System.Int64 _StyleId;
        partial void OnStyleIdChanging(global::System.Int64 value);
        partial void OnStyleIdChanged();

    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 ZonesGroupId
        {
            get
            {
                return _ZonesGroupId;
            }
            set
            {
                OnZonesGroupIdChanging(value);
                ReportPropertyChanging("ZonesGroupId");
                _ZonesGroupId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ZonesGroupId");
                OnZonesGroupIdChanged();
            }
        }
        private global::System.Int64 _ZonesGroupId;
        partial void OnZonesGroupIdChanging(global::System.Int64 value);
        partial void OnZonesGroupIdChanged();

    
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

    #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("MotorDepotModel", "FK_md_object_zones_Zone_ID", "md_object")]
        public EntityCollection<md_object> md_object
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<md_object>("MotorDepotModel.FK_md_object_zones_Zone_ID", "md_object");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<md_object>("MotorDepotModel.FK_md_object_zones_Zone_ID", "md_object", value);
                }
            }
        }
        #endregion
    }

    #endregion

    
}
