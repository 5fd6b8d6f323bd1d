/*
 * Lets an administrator mark application modules that a user role may not see, following the
 * IUserAccessObject contract. The constructor loads the module list once and passes that list both
 * to a ModulesList control and to GetById, which resolves stored ids. Setting AccessRole loads the
 * role's stored hidden ids, maps them to modules and asks the control to uncheck them.
 * SaveUnvisibleRoleItems later writes back whatever the control reports as unchecked, so a role
 * must be assigned before saving has any effect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;

using TrackControl.Vehicles;
using TrackControl.General;
using TrackControl.General.Users;
using TrackControl.Reports;
using TrackControl.Zones;
using BaseReports.ReportListSetting;
using TrackControl.General.Core;

namespace TrackControl.AccessObjects
{
    public class UserAccessModules : IUserAccessObject
    {
        UserControl _dataViewer;
        UserRole _accessRole;

        /// <summary>
        /// Rebuilt from storage on every role change; holds the modules to show unchecked for the
        /// current role.
        /// </summary>
        List<TCModule> _unvisibleItems;
        BindingList<TCModule> _modules;

        public UserAccessModules()
        {
            _modules = ModulesController.GetModulesList();
            _dataViewer = new Setting.ModulesList(_modules) { Dock = DockStyle.Fill };
            _unvisibleItems = new List<TCModule>();
        }

        #region IUserAccessObject Members

        public UserControl DataViewer
        {
            get { return _dataViewer; }
        }

        public string ObjectName
        {
            get { return Properties.Resources.MainMenuModules; }
        }

        public int ObjectType
        {
            get { return (int)UserActionType.Modules; }
        }

        public Control ParentDataViewer
        {
            set { _dataViewer.Parent = value; }
        }

        public UserRole AccessRole
        {
            get { return _accessRole; }
            set
            {
                // Reassigning the same role does nothing, so unsaved check changes in the control
                // are not reset to the stored state.
                if (_accessRole != value)
                {
                    _accessRole = value;

                    GetUnvisibleRoleItems();
                    (_dataViewer as Setting.ModulesList).UncheckUnvisible(_unvisibleItems);
                }
            }
        }

        /// <summary>
        /// Загрузка недоступных объектов
        /// </summary>
        void GetUnvisibleRoleItems()
        {
            _unvisibleItems.Clear();
            List<int> ids = UserBaseProvider.GetUnvisibleRoleItems(this.ObjectType, _accessRole.Id);
            foreach (var id in ids)
            {
                TCModule item = GetById(id);
                // Ids with no matching module are dropped, and a repeated id adds its module only
                // once.
                if (item != null && !_unvisibleItems.Contains(item))
                    _unvisibleItems.Add(item);
            }
        }

        /// <summary>
        /// Запись недоступных объектов
        /// </summary>
        public void SaveUnvisibleRoleItems()
        {
            if (_accessRole == null)
                return;

            // The control's unchecked entries are what gets stored as hidden for this role and the
            // Modules object type.
            IList<IEntity> unchecked_items = (_dataViewer as Setting.ModulesList).UnChecked;
            UserBaseProvider.SaveUnvisibleRoleItems(this.ObjectType, _accessRole.Id, unchecked_items);
        }

        #endregion

        public TCModule GetById(int id)
        {
            // Linear search over a copy of the list; it yields null when no module has the id, and
            // the loader skips null.
            return _modules.ToList().Find(m => m.Id == id);  
        }
    }
}
