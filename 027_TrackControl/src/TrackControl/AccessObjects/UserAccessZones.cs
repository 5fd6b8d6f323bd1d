/*
 * Lets an administrator pick the check zones that a user role may not see, following the
 * IUserAccessObject contract. A ZonesTreeView over the application's shared zones manager shows
 * the zones, and the same manager resolves stored ids back to zone objects. This lets the tree
 * uncheck exactly the items it displays. Assigning a different AccessRole reloads the role's
 * hidden ids and unchecks them. SaveUnvisibleRoleItems stores the tree's unchecked entries under
 * the role and the Zones object type, and does nothing while no role is set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using TrackControl.Zones;
using TrackControl.General;
using TrackControl.General.Users;
using TrackControl.Reports;
using TrackControl.General.Core;

namespace TrackControl.AccessObjects
{
    public class UserAccessZones : IUserAccessObject
    {
        UserControl _dataViewer;
        UserRole _accessRole;
        List<IZone> _unvisibleItems;
        IZonesManager _zonesManager;

        public UserAccessZones()
        {
            _dataViewer = new ZonesTreeView(Singleton<AppModel>.Instance.ZonesManager) { Dock = DockStyle.Fill };
            _unvisibleItems = new List<IZone>();
            _zonesManager = Singleton<AppModel>.Instance.ZonesManager;
        }

        #region IUserAccessObject Members

        public UserControl DataViewer
        {
            get { return _dataViewer; }
        }

        public string ObjectName
        {
            get { return Properties.Resources.CheckZones; }
        }

        public int ObjectType
        {
            get { return (int)UserActionType.Zones; }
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
                // Only a different role triggers a reload; setting the current role again leaves
                // the tree's checks as they are.
                if (_accessRole != value)
                {
                    _accessRole = value;

                    GetUnvisibleRoleItems();
                    (_dataViewer as ZonesTreeView).UncheckUnvisible(_unvisibleItems);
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
                // Ids the manager cannot resolve return null and are skipped; a repeated id adds
                // its zone once.
                IZone item = _zonesManager.GetById(id);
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

            IList<IEntity> unchecked_items = (_dataViewer as ZonesTreeView).UnChecked;
            UserBaseProvider.SaveUnvisibleRoleItems(this.ObjectType, _accessRole.Id, unchecked_items);            
        }

        #endregion
    }
}
