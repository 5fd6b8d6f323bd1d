/*
 * Lets an administrator mark vehicles that a user role may not see, following the
 * IUserAccessObject contract. A VehicleTreeView over the application's shared VehiclesModel
 * displays the vehicles. Assigning AccessRole loads the role's stored hidden ids, matches them
 * against that same model's vehicles and unchecks the matches in the tree. SaveUnvisibleRoleItems
 * writes the tree's unchecked entries back under the role and the Vehicles object type, and
 * returns without writing while no role is set. Matching scans every vehicle rather than looking
 * ids up, because a vehicle with a negative id is matched through its mobitel's id.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using TrackControl.Vehicles;
using TrackControl.General.Core;
using TrackControl.Reports;
using TrackControl.General;
using TrackControl.General.Users;

namespace TrackControl.AccessObjects
{
    public class UserAccessVehicles : IUserAccessObject
    {
        UserControl _dataViewer;
        UserRole _accessRole;

        /// <summary>
        /// Недоступные Т/С текущей роли
        /// </summary>
        List<IVehicle> _unvisibleItems;
        /// <summary>
        /// The same shared model the tree view was built on, so matched vehicles are the objects
        /// the tree displays.
        /// </summary>
        VehiclesModel _vModel;

        public UserAccessVehicles()
        {
            _dataViewer = new VehicleTreeView(Singleton<AppModel>.Instance.VehiclesModel) { Dock = DockStyle.Fill };
            _vModel = Singleton<AppModel>.Instance.VehiclesModel;

            _unvisibleItems = new List<IVehicle>();
        }

        #region IUserAccessObject Members

        public UserControl DataViewer
        {
            get { return _dataViewer; }
        }

        public string ObjectName
        {
            get { return Properties.Resources.Vehicles; }
        }

        public int ObjectType
        {
            get { return (int)UserActionType.Vehicles; }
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
                if (_accessRole != value)
                {
                    _accessRole = value;

                    GetUnvisibleRoleItems();
                    (_dataViewer as VehicleTreeView).UncheckUnvisible(_unvisibleItems);
                }
            }
        }

        /// <summary>
        /// Загрузка недоступных объектов
        /// </summary>
        public void GetUnvisibleRoleItems()
        {
            _unvisibleItems.Clear();

            // The role's Id keys the lookup, so AccessRole must be set first; this method is
            // public, so outside callers need a role assigned before calling it.
            List<int> ids = UserBaseProvider.GetUnvisibleRoleItems(this.ObjectType, _accessRole.Id);
            foreach (var vehicle in _vModel.Vehicles)
            {
                // A vehicle with a negative Id matches the stored id equal to minus its mobitel's
                // Id, so Id -1 with Mobitel.Id 7 matches a stored -7. When that test fails, the
                // vehicle can still match a stored id equal to its own Id, as 12 matches 12.
                // Contains keeps each vehicle in the list once.
                foreach (var i in ids)
                    if ((vehicle.Id < 0) && (-vehicle.Mobitel.Id == i))
                    {
                        if (!_unvisibleItems.Contains(vehicle))
                            _unvisibleItems.Add(vehicle);
                    }
                    else if (vehicle.Id == i && !_unvisibleItems.Contains(vehicle))
                        _unvisibleItems.Add(vehicle);
            }
        }

        /// <summary>
        /// Запись недоступных объектов
        /// </summary>
        public void SaveUnvisibleRoleItems()
        {
            if (_accessRole == null)
                return;

            IList<IEntity> unchecked_items = (_dataViewer as VehicleTreeView).UnChecked;
            UserBaseProvider.SaveUnvisibleRoleItems(this.ObjectType, _accessRole.Id, unchecked_items);            
        }

        #endregion
    }
}
