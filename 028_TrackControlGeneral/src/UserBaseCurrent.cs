/*
 * Process-wide record of the logged-in user, reached through the Singleton base. It caches the
 * role's hidden zone, vehicle, report and module ids and answers visibility questions from those
 * lists. Loading a user or changing Role triggers SetRoleLimits, which reads the lists from
 * UserBaseProvider for the role held by Instance, so the lists follow the shared instance. Until a
 * role is loaded the lists stay null, and every zone, vehicle and report counts as visible. Module
 * checks differ: only modules in the catalogue loaded at construction can be visible, and the
 * admin flag skips the role list.
 */
using System.Collections.Generic;
using TrackControl.General.Core;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using TrackControl.General.Services;

namespace TrackControl.General
{
    /// <summary>
    /// Represents current user of the system.
    /// </summary>
    public class UserBaseCurrent : Singleton<UserBaseCurrent>
    {
        private string _name;
        private bool _admin;
        private int _id;
        private string _server;
        private string _database;
        private UserRole _role;
        private List<int> _unvisibleZonesId;
        private List<int> _unvisibleVehiclesId;
        private List<int> _unvisibleReportsId;

        private BindingList<TCModule> _modules;
        /// <summary>
        /// Filled together with the other lists in SetRoleLimits.
        /// </summary>
        private List<int> UnvisibleModulesId { get; set; }

        #region Accessors

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        ///<summary>
        ///Пользователь с максимальными правами
        ///</summary>
        public bool Admin
        {
            get { return _admin; }
            set { _admin = value; }
        }

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Server
        {
            get { return _server; }
            set { _server = value; }
        }

        public string Database
        {
            get { return _database; }
            set { _database = value; }
        }

        public UserRole Role
        {
            get
            {
                return _role;
            }
            set
            {
                // Assigning the same role reference again skips reloading the limits.
                if (_role == value) return;
                _role = value;
                SetRoleLimits();
            }
        }

        public List<int> UnvisibleZonesId
        {
            get { return _unvisibleZonesId; }
            set { _unvisibleZonesId = value; }
        }
        
        public List<int> UnvisibleVehiclesId
        {
            get { return _unvisibleVehiclesId; }
            set { _unvisibleVehiclesId = value; }
        }

        public List<int> UnvisibleReportsId
        {
            get { return _unvisibleReportsId; }
            set { _unvisibleReportsId = value; }
        }
        #endregion

        #region Ctor

        /// <summary>
        /// The module catalogue is taken once at construction and is what IsModuleVisible searches.
        /// </summary>
        public UserBaseCurrent() { _modules = ModulesController.GetModulesList(); }
        #endregion

        #region Methods

        public void SetUserBase(UserBase ub)
        {
            this._name = ub.Name;
            this.Id = ub.Id;
            this._admin = ub.Admin;
            // The role is assigned to the field directly, bypassing the Role setter and its
            // same-reference check, so the limits are reloaded below whenever a role exists.
            this._role = ub.Role; //-могут быть проблемы если у роли не настроены значениия
            //после применения роли, всё перечитать
            if (_role == null) return; //для случая когда у пользователя пустая ссылка на роль                        
            SetRoleLimits();
        }

        /// <summary>
        /// Устанавливает администратора с предельными доступными ролями на всю систему
        /// </summary>
        /// <param name="password"></param>
        /// <returns></returns>
        public bool SetDefault(string password)
        {
            // A failed check returns false before any field changes.
            if (!PassService.CheckPassword(password)) return false;
            _name = "admin";
            this.Id = -2;
            _admin = true;
            // Only on an empty installation, with no roles and no users, are a default role and
            // admin user created and loaded, which replaces the name and id set above. Otherwise
            // the role keeps its earlier value.
            if (UserRole.GetRolesCounter() == 0 && UserBase.GetUsersCounter() == 0)
            {
                _role = UserRole.CreateDefaultRole();
                SetUserBase(UserBase.CreateDefaultUser(_role));
            }
            
            return true;
        }

        private void SetRoleLimits()
        {
            // Leaves the lists as they were when the shared instance has no role.
            if (Instance.Role == null) return; //use with DefaultAdmin 
            // Four provider queries, one per element type, all for the same role id.
            _unvisibleZonesId = UserBaseProvider.GetUnvisibleRoleItems((int)ROLE_ELEMENTS_TYPE.RE_TYPE_ZONE, Instance.Role.Id);
            _unvisibleVehiclesId = UserBaseProvider.GetUnvisibleRoleItems((int)ROLE_ELEMENTS_TYPE.RE_TYPE_VEHICLE, Instance.Role.Id);
            _unvisibleReportsId = UserBaseProvider.GetUnvisibleRoleItems((int) ROLE_ELEMENTS_TYPE.RER_TYPE_REPORT, Instance.Role.Id);
            UnvisibleModulesId = UserBaseProvider.GetUnvisibleRoleItems((int)ROLE_ELEMENTS_TYPE.RER_TYPE_MODULE, Instance.Role.Id);
        }

        private bool IsZonesLimited()
        {
            // Null and empty both mean no restriction.
            return (_unvisibleZonesId != null && _unvisibleZonesId.Count != 0);
        }

        private bool IsVehiclesLimited()
        {
            return (_unvisibleVehiclesId != null && _unvisibleVehiclesId.Count != 0);
        }

        private bool IsReportsLimited()
        {
            return (_unvisibleReportsId != null && _unvisibleReportsId.Count != 0);
        }

        private bool IsModulesLimited()
        {
            return (UnvisibleModulesId != null && UnvisibleModulesId.Count != 0);
        }

        #endregion

        #region Visibility

        public bool IsZoneVisibleForRole(int idZone)
        {
            if (!IsZonesLimited()) return true;
            // Linear scan: ids on the list are hidden and all others are visible.
            foreach (int iv in _unvisibleZonesId)
            {
                if (iv == idZone) return false;
            }
            return true;
        }

        public bool IsVehicleVisibleForRole(int idVehicle)
        {

            if (!IsVehiclesLimited()) return true;
            foreach (int iv in _unvisibleVehiclesId)
            {
                if (iv == idVehicle) return false;
            }
            return true;
        }

        public bool IsReportVisibleForRole(int idReport)
        {
            if (!IsReportsLimited()) return true;
            foreach (int iv in _unvisibleReportsId)
            {
                if (iv == idReport) return false;
            }
            return true;
        }

        public bool IsModuleVisible(int idModule)
        {           
            foreach (TCModule module in _modules)
            {
                if (idModule == module.Id)
                {
                    // Admins, and roles with no hidden modules, see every catalogued module.
                    if (_admin || !IsModulesLimited()) return true;

                    foreach (int id in UnvisibleModulesId)
                    {
                        if (id == idModule) return false;
                    }
                    return true;
                }
            }
            // Ids missing from the module catalogue are never visible, even for admins.
            return false;
        }


        #endregion
    }


}
