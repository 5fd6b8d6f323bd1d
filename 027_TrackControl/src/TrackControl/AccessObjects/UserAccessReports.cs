/*
 * Lets an administrator choose which reports a user role may not see, following the
 * IUserAccessObject contract. A ReportsList control shows the reports. Assigning AccessRole reads
 * the hidden report ids stored for that role, resolves each one to a report setting and unchecks
 * them in the control. SaveUnvisibleRoleItems stores the control's unchecked entries under the
 * role's id and the Reports object type, and does nothing while no role is set.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;

using TrackControl.Reports;
using TrackControl.General;
using TrackControl.General.Users;
using BaseReports.ReportListSetting;

namespace TrackControl.AccessObjects
{
    public class UserAccessReports : IUserAccessObject
    {
        UserControl _dataViewer;
        UserRole _accessRole;
        List<ReportSetting> _unvisibleItems;

        public UserAccessReports()
        {
            _dataViewer = new Setting.ReportsList() { Dock = DockStyle.Fill };
            _unvisibleItems = new List<ReportSetting>();
        }

        #region IUserAccessObject Members

        public UserControl DataViewer
        {
            get { return _dataViewer; }
        }

        public string ObjectName
        {
            get { return Properties.Resources.Reports; }
        }

        public int ObjectType
        {
            get { return (int)UserActionType.Reports; }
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
                // Only a different role triggers a reload, so reassigning the current role keeps
                // the user's unsaved check changes.
                if (_accessRole != value)
                {
                    _accessRole = value;

                    GetUnvisibleRoleItems();
                    (_dataViewer as Setting.ReportsList).UncheckUnvisible(_unvisibleItems);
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

            // A new ReportListCtrl is built on each role change and used only to look report
            // settings up by id.
            ReportListCtrl reportsCtrl = new ReportListCtrl();
            foreach (var id in ids)
            {
                ReportSetting rs = reportsCtrl.GetById(id);
                // Ids that resolve to null are skipped, and duplicate ids add only one entry.
                if (rs != null && !_unvisibleItems.Contains(rs))
                    _unvisibleItems.Add(rs);
            }
        }

        /// <summary>
        /// Запись недоступных объектов
        /// </summary>
        public void SaveUnvisibleRoleItems()
        {
            if (_accessRole == null)
                return;

            IList<IEntity> unchecked_items = (_dataViewer as Setting.ReportsList).UnChecked;
            UserBaseProvider.SaveUnvisibleRoleItems(this.ObjectType, _accessRole.Id, unchecked_items);
        }

        #endregion
    }
}
