using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;

namespace MotorDepot
{
    /// <summary>
    /// This is the typed context over the MotorDepotModel entities. Every constructor passes
    /// "MotorDepotEntities" as the default container name, which is what lets the short set names
    /// in CreateObjectSet and AddObject resolve. Renaming it here requires the model's container to
    /// be renamed to match. The parameterless constructor reads the connection string named
    /// MotorDepotEntities from the application configuration file and throws if that entry is
    /// absent. The context tracks every entity it loads or adds until it is disposed, so each
    /// instance is kept short-lived and disposed after use.
    /// </summary>
    public class MotorDepotEntities : ObjectContext
    {
        #region Конструкторы

        /// <summary>
        /// Initializes a new MotorDepotEntities object using the connection string found in the 'MotorDepotEntities' section of the application configuration file.
        /// </summary>
        public MotorDepotEntities()
            : base("name=MotorDepotEntities", "MotorDepotEntities")
        {
        }

        /// <summary>
        /// Initialize a new MotorDepotEntities object.
        /// </summary>
        public MotorDepotEntities(string connectionString)
            : base(connectionString, "MotorDepotEntities")
        {
        }

        /// <summary>
        /// Initialize a new MotorDepotEntities object.
        /// </summary>
        public MotorDepotEntities(EntityConnection connection)
            : base(connection, "MotorDepotEntities")
        {
        }

        #endregion Конструкторы

        #region Объекты ObjectSet

        /// <summary>
        /// Each field stays null until its property is first read. Code inside this class reads the
        /// property, not the field.
        /// </summary>
        private ObjectSet<driver> _driverSet;
        private ObjectSet<alarming_types> _alarming_typesSet;
        private ObjectSet<cargo> _cargoSet;
        private ObjectSet<enterprise> _enterpriseSet;
        private ObjectSet<loading_time> _loading_timeSet;
        private ObjectSet<object_group> _object_groupSet;
        private ObjectSet<order_category> _order_categorySet;
        /// <summary>
        /// This is the backing field for the order_job property. It keeps the entity set's spelling
        /// without the "Set" suffix that the other fields carry.
        /// </summary>
        private ObjectSet<order_job> _order_job;
        private ObjectSet<order_priority> _order_prioritySet;
        private ObjectSet<route> _routeSet;
        private ObjectSet<transportation_types> _transportation_typesSet;
        private ObjectSet<md_object> _md_objectSet;
        private ObjectSet<working_shift> _working_shiftSet;
        /// <summary>
        /// orderSet and ordertSet hold different entity types. A query against one does not return
        /// entities of the other.
        /// </summary>
        private ObjectSet<order> _orderSet;
        private ObjectSet<vehicle_state> _vehicle_stateSet;
        private ObjectSet<waybill> _waybillSet;
        private ObjectSet<zones> _zonesSet;
        private ObjectSet<team> _teamSet;
        private ObjectSet<mobitels> _mobitelsSet;
        private ObjectSet<vehicle> _vehicleSet;
        private ObjectSet<ordert> _ordertSet;
        private ObjectSet<log> _logSet;
        private ObjectSet<order_state> _order_stateSet;
        /// <summary>
        /// These four sets hold access control. An acs_users row links to one acs_roles, one
        /// enterprise and one users_list row. An acs_roles_objects row belongs to one role and
        /// carries that role's IsEdit and IsVisible flags. An acs_roles row exposes both its
        /// acs_roles_objects and its acs_users as collections.
        /// </summary>
        private ObjectSet<acs_objects> _acs_objectsSet;
        private ObjectSet<acs_roles> _acs_rolesSet;
        private ObjectSet<acs_roles_objects> _acs_roles_objectsSet;
        private ObjectSet<acs_users> _acs_usersSet;
        private ObjectSet<vehicle_category> _vehicle_categorySet;
        private ObjectSet<tariff> _tariffSet;
        private ObjectSet<waybill_delays> _waybill_delaysSet;
        /// <summary>
        /// users_list rows are referenced from acs_users through FK_md_acs_users_users_list_Id.
        /// </summary>
        private ObjectSet<users_list> _users_listSet;

        /// <summary>
        /// There are no comments for driverSet in the schema.
        /// </summary>
        public ObjectSet<driver> driverSet
        {
            // The field stays null until the first read. That read calls CreateObjectSet once and
            // caches the result, so every later read returns the same ObjectSet instance. The
            // string literal must match an entity set name in the container given to the
            // constructors. The cache takes no lock, so a context and its sets are used from one
            // thread at a time, as ObjectContext itself requires.
            get { return _driverSet  ?? (_driverSet = CreateObjectSet<driver>("driverSet")); }
        }

        /// <summary>
        /// There are no comments for alarming_typesSet in the schema.
        /// </summary>
        public ObjectSet<alarming_types> alarming_typesSet
        {
            get { return _alarming_typesSet  ?? (_alarming_typesSet = CreateObjectSet<alarming_types>("alarming_typesSet")); }
        }

        /// <summary>
        /// There are no comments for cargoSet in the schema.
        /// </summary>
        public ObjectSet<cargo> cargoSet
        {
            get { return _cargoSet  ?? (_cargoSet = CreateObjectSet<cargo>("cargoSet")); }
        }

        /// <summary>
        /// There are no comments for enterpriseSet in the schema.
        /// </summary>
        public ObjectSet<enterprise> enterpriseSet
        {
            // enterprise rows are referenced from acs_users through
            // FK_md_acs_users_md_enterprise_Id.
            get { return _enterpriseSet  ?? (_enterpriseSet = CreateObjectSet<enterprise>("enterpriseSet")); }
        }

        /// <summary>
        /// There are no comments for loading_timeSet in the schema.
        /// </summary>
        public ObjectSet<loading_time> loading_timeSet
        {
            get { return _loading_timeSet  ?? (_loading_timeSet = CreateObjectSet<loading_time>("loading_timeSet")); }
        }

        /// <summary>
        /// There are no comments for object_groupSet in the schema.
        /// </summary>
        public ObjectSet<object_group> object_groupSet
        {
            get { return _object_groupSet  ?? (_object_groupSet = CreateObjectSet<object_group>("object_groupSet")); }
        }

        /// <summary>
        /// There are no comments for order_categorySet in the schema.
        /// </summary>
        public ObjectSet<order_category> order_categorySet
        {
            get { return _order_categorySet  ?? (_order_categorySet = CreateObjectSet<order_category>("order_categorySet")); }
        }

        /// <summary>
        /// There are no comments for order_job in the schema.
        /// </summary>
        public ObjectSet<order_job> order_job
        {
            // This is the only set whose name lacks the "Set" suffix. The string passed to
            // CreateObjectSet is "order_job" and must equal the entity set name in the
            // MotorDepotEntities container. If the property is renamed, the string must stay
            // unchanged, or the first read throws.
            get { return _order_job  ?? (_order_job = CreateObjectSet<order_job>("order_job")); }
        }

        /// <summary>
        /// There are no comments for order_prioritySet in the schema.
        /// </summary>
        public ObjectSet<order_priority> order_prioritySet
        {
            get { return _order_prioritySet  ?? (_order_prioritySet = CreateObjectSet<order_priority>("order_prioritySet")); }
        }

        /// <summary>
        /// There are no comments for routeSet in the schema.
        /// </summary>
        public ObjectSet<route> routeSet
        {
            get { return _routeSet  ?? (_routeSet = CreateObjectSet<route>("routeSet")); }
        }

        /// <summary>
        /// There are no comments for transportation_typesSet in the schema.
        /// </summary>
        public ObjectSet<transportation_types> transportation_typesSet
        {
            get { return _transportation_typesSet  ?? (_transportation_typesSet = CreateObjectSet<transportation_types>("transportation_typesSet")); }
        }

        /// <summary>
        /// There are no comments for md_objectSet in the schema.
        /// </summary>
        public ObjectSet<md_object> md_objectSet
        {
            get { return _md_objectSet  ?? (_md_objectSet = CreateObjectSet<md_object>("md_objectSet")); }
        }

        /// <summary>
        /// There are no comments for working_shiftSet in the schema.
        /// </summary>
        public ObjectSet<working_shift> working_shiftSet
        {
            get { return _working_shiftSet  ?? (_working_shiftSet = CreateObjectSet<working_shift>("working_shiftSet")); }
        }

        /// <summary>
        /// There are no comments for orderSet in the schema.
        /// </summary>
        public ObjectSet<order> orderSet
        {
            get { return _orderSet  ?? (_orderSet = CreateObjectSet<order>("orderSet")); }
        }

        /// <summary>
        /// There are no comments for vehicle_stateSet in the schema.
        /// </summary>
        public ObjectSet<vehicle_state> vehicle_stateSet
        {
            get { return _vehicle_stateSet  ?? (_vehicle_stateSet = CreateObjectSet<vehicle_state>("vehicle_stateSet")); }
        }

        /// <summary>
        /// There are no comments for waybillSet in the schema.
        /// </summary>
        public ObjectSet<waybill> waybillSet
        {
            get { return _waybillSet  ?? (_waybillSet = CreateObjectSet<waybill>("waybillSet")); }
        }

        /// <summary>
        /// There are no comments for zonesSet in the schema.
        /// </summary>
        public ObjectSet<zones> zonesSet
        {
            get { return _zonesSet  ?? (_zonesSet = CreateObjectSet<zones>("zonesSet")); }
        }

        /// <summary>
        /// There are no comments for teamSet in the schema.
        /// </summary>
        public ObjectSet<team> teamSet
        {
            get { return _teamSet  ?? (_teamSet = CreateObjectSet<team>("teamSet")); }
        }

        /// <summary>
        /// There are no comments for mobitelsSet in the schema.
        /// </summary>
        public ObjectSet<mobitels> mobitelsSet
        {
            get { return _mobitelsSet  ?? (_mobitelsSet = CreateObjectSet<mobitels>("mobitelsSet")); }
        }

        /// <summary>
        /// There are no comments for vehicleSet in the schema.
        /// </summary>
        public ObjectSet<vehicle> vehicleSet
        {
            get { return _vehicleSet  ?? (_vehicleSet = CreateObjectSet<vehicle>("vehicleSet")); }
        }

        /// <summary>
        /// There are no comments for ordertSet in the schema.
        /// </summary>
        public ObjectSet<ordert> ordertSet
        {
            get { return _ordertSet  ?? (_ordertSet = CreateObjectSet<ordert>("ordertSet")); }
        }

        /// <summary>
        /// There are no comments for logSet in the schema.
        /// </summary>
        public ObjectSet<log> logSet
        {
            get { return _logSet  ?? (_logSet = CreateObjectSet<log>("logSet")); }
        }

        /// <summary>
        /// There are no comments for order_stateSet in the schema.
        /// </summary>
        public ObjectSet<order_state> order_stateSet
        {
            get { return _order_stateSet  ?? (_order_stateSet = CreateObjectSet<order_state>("order_stateSet")); }
        }

        /// <summary>
        /// There are no comments for acs_objectsSet in the schema.
        /// </summary>
        public ObjectSet<acs_objects> acs_objectsSet
        {
            get { return _acs_objectsSet  ?? (_acs_objectsSet = CreateObjectSet<acs_objects>("acs_objectsSet")); }
        }

        /// <summary>
        /// There are no comments for acs_rolesSet in the schema.
        /// </summary>
        public ObjectSet<acs_roles> acs_rolesSet
        {
            // The md_acs_users and md_acs_roles_objects collections on a role are empty until they
            // are loaded. An empty collection therefore does not mean the role has no users or
            // object rights.
            get { return _acs_rolesSet  ?? (_acs_rolesSet = CreateObjectSet<acs_roles>("acs_rolesSet")); }
        }

        /// <summary>
        /// There are no comments for acs_roles_objectsSet in the schema.
        /// </summary>
        public ObjectSet<acs_roles_objects> acs_roles_objectsSet
        {
            // As with acs_users, md_acs_roles is not filled by a plain query. It must be included
            // or loaded through md_acs_rolesReference before the IsEdit and IsVisible flags can be
            // tied to a role name.
            get { return _acs_roles_objectsSet  ?? (_acs_roles_objectsSet = CreateObjectSet<acs_roles_objects>("acs_roles_objectsSet")); }
        }

        /// <summary>
        /// There are no comments for acs_usersSet in the schema.
        /// </summary>
        public ObjectSet<acs_users> acs_usersSet
        {
            // Querying this set does not fill md_acs_roles, md_enterprise or users_list. Those
            // references stay null until they are included in the query or loaded through the
            // matching Reference property, unless lazy loading is enabled on the context.
            get { return _acs_usersSet  ?? (_acs_usersSet = CreateObjectSet<acs_users>("acs_usersSet")); }
        }

        /// <summary>
        /// There are no comments for vehicle_categorySet in the schema.
        /// </summary>
        public ObjectSet<vehicle_category> vehicle_categorySet
        {
            get { return _vehicle_categorySet  ?? (_vehicle_categorySet = CreateObjectSet<vehicle_category>("vehicle_categorySet")); }
        }

        /// <summary>
        /// There are no comments for tariffSet in the schema.
        /// </summary>
        public ObjectSet<tariff> tariffSet
        {
            get { return _tariffSet  ?? (_tariffSet = CreateObjectSet<tariff>("tariffSet")); }
        }

        /// <summary>
        /// There are no comments for waybill_delaysSet in the schema.
        /// </summary>
        public ObjectSet<waybill_delays> waybill_delaysSet
        {
            get { return _waybill_delaysSet  ?? (_waybill_delaysSet = CreateObjectSet<waybill_delays>("waybill_delaysSet")); }
        }

        /// <summary>
        /// There are no comments for users_listSet in the schema.
        /// </summary>
        public ObjectSet<users_list> users_listSet
        {
            get { return _users_listSet  ?? (_users_listSet = CreateObjectSet<users_list>("users_listSet")); }
        }

        #endregion Объекты ObjectSet

        #region Добавление объектов в ObjectSet

        /// <summary>
        /// Deprecated Method for adding a new object to the driverSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTodriverSet(driver driver)
        {
            // This puts the entity into the Added state under the named set, and nothing reaches
            // the database until SaveChanges. A null argument throws, and so does an entity
            // already attached to a different context. The set name must match the property of the
            // same name, and every AddTo method below follows the same rule.
            base.AddObject("driverSet", driver);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the alarming_typesSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToalarming_typesSet(alarming_types alarming_types)
        {
            base.AddObject("alarming_typesSet", alarming_types);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the cargoSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTocargoSet(cargo cargo)
        {
            base.AddObject("cargoSet", cargo);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the enterpriseSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToenterpriseSet(enterprise enterprise)
        {
            // An enterprise added here is inserted on SaveChanges. An acs_users row pointing to it
            // gets the enterprise key once both are saved in the same call.
            base.AddObject("enterpriseSet", enterprise);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the loading_timeSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToloading_timeSet(loading_time loading_time)
        {
            base.AddObject("loading_timeSet", loading_time);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the object_groupSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToobject_groupSet(object_group object_group)
        {
            base.AddObject("object_groupSet", object_group);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the order_categorySet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToorder_categorySet(order_category order_category)
        {
            base.AddObject("order_categorySet", order_category);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the order_job EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToorder_job(order_job order_job)
        {
            // The set name must be "order_job", not "order_jobSet", matching the order_job
            // property. A name the container does not hold makes AddObject throw.
            base.AddObject("order_job", order_job);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the order_prioritySet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToorder_prioritySet(order_priority order_priority)
        {
            base.AddObject("order_prioritySet", order_priority);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the routeSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTorouteSet(route route)
        {
            base.AddObject("routeSet", route);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the transportation_typesSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotransportation_typesSet(transportation_types transportation_types)
        {
            base.AddObject("transportation_typesSet", transportation_types);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the md_objectSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTomd_objectSet(md_object md_object)
        {
            base.AddObject("md_objectSet", md_object);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the working_shiftSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToworking_shiftSet(working_shift working_shift)
        {
            base.AddObject("working_shiftSet", working_shift);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the orderSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToorderSet(order order)
        {
            base.AddObject("orderSet", order);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the vehicle_stateSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTovehicle_stateSet(vehicle_state vehicle_state)
        {
            base.AddObject("vehicle_stateSet", vehicle_state);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the waybillSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTowaybillSet(waybill waybill)
        {
            base.AddObject("waybillSet", waybill);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the zonesSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTozonesSet(zones zones)
        {
            base.AddObject("zonesSet", zones);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the teamSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToteamSet(team team)
        {
            base.AddObject("teamSet", team);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the mobitelsSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTomobitelsSet(mobitels mobitels)
        {
            base.AddObject("mobitelsSet", mobitels);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the vehicleSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTovehicleSet(vehicle vehicle)
        {
            base.AddObject("vehicleSet", vehicle);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the ordertSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToordertSet(ordert ordert)
        {
            base.AddObject("ordertSet", ordert);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the logSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTologSet(log log)
        {
            base.AddObject("logSet", log);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the order_stateSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToorder_stateSet(order_state order_state)
        {
            base.AddObject("order_stateSet", order_state);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the acs_objectsSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToacs_objectsSet(acs_objects acs_objects)
        {
            base.AddObject("acs_objectsSet", acs_objects);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the acs_rolesSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToacs_rolesSet(acs_roles acs_roles)
        {
            // A role added here may carry new acs_users or acs_roles_objects in its collections,
            // and those are added with it as part of the same graph.
            base.AddObject("acs_rolesSet", acs_roles);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the acs_roles_objectsSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToacs_roles_objectsSet(acs_roles_objects acs_roles_objects)
        {
            base.AddObject("acs_roles_objectsSet", acs_roles_objects);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the acs_usersSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToacs_usersSet(acs_users acs_users)
        {
            // AddObject adds the whole graph. If md_acs_roles, md_enterprise or users_list points
            // to a detached entity, that entity is also put into the Added state and inserted on
            // SaveChanges. An existing row is attached or loaded first, so it is not inserted
            // twice.
            base.AddObject("acs_usersSet", acs_users);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the vehicle_categorySet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTovehicle_categorySet(vehicle_category vehicle_category)
        {
            base.AddObject("vehicle_categorySet", vehicle_category);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the tariffSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTotariffSet(tariff tariff)
        {
            base.AddObject("tariffSet", tariff);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the waybill_delaysSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTowaybill_delaysSet(waybill_delays waybill_delays)
        {
            base.AddObject("waybill_delaysSet", waybill_delays);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the users_listSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTousers_listSet(users_list users_list)
        {
            // An added users_list row is not linked to any acs_users row until an acs_users
            // entity's users_list reference is set to it.
            base.AddObject("users_listSet", users_list);
        }

        #endregion Добавление объектов в ObjectSet
    }
}
