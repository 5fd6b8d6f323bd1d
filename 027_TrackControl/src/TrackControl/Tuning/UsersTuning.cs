/*
 * Settings page for application users and for the items each role may not see. The upper grid
 * edits the user list through a binding source, and the navigator's add and delete buttons are
 * rewired to custom handlers. Save writes the users first and then the role visibility lists. The
 * lower panel holds a role combo and one tab per access object. These tabs are built only once the
 * view has a parent and the vehicle and zone models exist.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using TrackControl.AccessObjects;
using TrackControl.General;
using TrackControl.General.Core;
using TrackControl.General.Users;
using TrackControl.Properties;

namespace TrackControl.Tuning
{
    /// <summary>
    /// Страница настроек "Пользователи": список users_list (имя, пароль, администратор) и объекты,
    /// скрытые от выбранной роли (транспорт, зоны, отчеты, модули)
    /// </summary>
    public class UsersTuning : ITuning
    {
        private readonly UserControl _view;
        private readonly DataGridView _grid;
        private readonly BindingSource _usersSource;
        private readonly BindingNavigator _navigator;
        private BindingList<UserBase> _users;
        private readonly ComboBox _roles;
        private readonly TabControl _accessTabs;
        /// <summary>
        /// Starts empty, so picking a role or saving touches no access lists before the tabs are
        /// built.
        /// </summary>
        private List<IUserAccessObject> _access = new List<IUserAccessObject>();

        public UsersTuning()
        {
            _grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                Name = "_grid",
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false
            };
            _grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Name", HeaderText = Resources.UsersColumn });
            _grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "PasswordGrid", HeaderText = Resources.Password });
            _grid.Columns.Add(new DataGridViewCheckBoxColumn { DataPropertyName = "Admin", HeaderText = Resources.Admin });
            _usersSource = new BindingSource();
            _grid.DataSource = _usersSource;

            // Строки добавляются и удаляются кнопками навигатора, как в SettingSensorUser
            _navigator = new BindingNavigator(true) { BindingSource = _usersSource, Dock = DockStyle.Top, Name = "_navigator" };
            ToolStripItem addNewItem = _navigator.AddNewItem;
            addNewItem.Name = "bindingNavigatorAddNewItem";
            // Setting the navigator's property to null unhooks its built-in handler while the
            // button stays on the strip. Only the handler attached below then runs.
            _navigator.AddNewItem = null;
            addNewItem.Click += bindingNavigatorAddNewItem_Click;
            // Удаление сначала убирает пользователя из users_list, потом строку из списка
            ToolStripItem deleteItem = _navigator.DeleteItem;
            deleteItem.Name = "bindingNavigatorDeleteItem";
            _navigator.DeleteItem = null;
            // The navigator no longer manages this button, so it is enabled by hand to stay
            // clickable.
            deleteItem.Enabled = true;
            deleteItem.Click += bindingNavigatorDeleteItem_Click;

            Button saveBtn = new Button { Text = Resources.Save, Image = Shared.Save, Dock = DockStyle.Bottom, Height = 30, Name = "_saveBtn" };
            saveBtn.Click += saveBtn_Click;

            _view = new UserControl();
            _view.Controls.Add(_grid);
            _view.Controls.Add(saveBtn);
            _view.Controls.Add(_navigator);

            _roles = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList, Name = "_roles" };
            _roles.SelectedIndexChanged += roles_SelectedIndexChanged;
            _accessTabs = new TabControl { Dock = DockStyle.Fill, Name = "_accessTabs" };
            Panel access = new Panel { Dock = DockStyle.Bottom, Height = 300, Name = "_access" };
            access.Controls.Add(_accessTabs);
            access.Controls.Add(_roles);
            _view.Controls.Add(access);
            // между таблицей и кнопкой Сохранить
            _view.Controls.SetChildIndex(access, 1);
            // the role access tabs show the vehicles and zones of the application: built when the page is shown
            _view.ParentChanged += delegate { adviseAccess(); };

            // Loads the users at once. The access tabs usually wait for ParentChanged, because the
            // view has no parent yet.
            Advise();
        }

        public string Caption
        {
            get { return Resources.Users; }
        }

        public Image Icon
        {
            get { return Shared.NoUser; }
        }

        public Control View
        {
            get { return _view; }
        }

        public void Advise()
        {
            _users = UserBaseProvider.GetList();
            _usersSource.DataSource = _users;
            adviseAccess();
        }

        private void adviseAccess()
        {
            // shown once the page is on screen after login, when the vehicles and zones are loaded
            AppModel model = Singleton<AppModel>.Instance;
            if (_view.Parent == null || model.VehiclesModel == null || model.ZonesManager == null) return;
            // Each call that passes the check rebuilds the tabs and access objects from scratch,
            // dropping unsaved visibility changes.
            _accessTabs.TabPages.Clear();
            _access = new List<IUserAccessObject>
            {
                new UserAccessVehicles(), new UserAccessZones(), new UserAccessReports(), new UserAccessModules()
            };
            foreach (IUserAccessObject accessObject in _access)
            {
                TabPage page = new TabPage(accessObject.ObjectName) { Name = "_access" + accessObject.ObjectType };
                _accessTabs.TabPages.Add(page);
                accessObject.ParentDataViewer = page;
            }
            _roles.DataSource = UserBaseProvider.GetRolesList();
            // Called explicitly because assigning DataSource need not change the selected index,
            // and the new access objects still need a role.
            roles_SelectedIndexChanged(_roles, EventArgs.Empty);
        }

        private void roles_SelectedIndexChanged(object sender, EventArgs e)
        {
            UserRole role = _roles.SelectedItem as UserRole;
            if (role == null) return;
            foreach (IUserAccessObject accessObject in _access)
                accessObject.AccessRole = role;
        }

        public void Release()
        {
            _usersSource.DataSource = null;
        }

        private void saveBtn_Click(object sender, EventArgs e)
        {
            _grid.EndEdit();
            _usersSource.EndEdit();

            foreach (UserBase ub in _users)
            {
                // A new user without a name, or any failed Save, stops the loop with a warning.
                // With three users where the second fails, the first is already saved, the third
                // is not tried, and role visibility is not saved.
                if ((ub.IsNew && String.IsNullOrEmpty(ub.Name)) || !ub.Save())
                {
                    XtraMessageBox.Show(Resources.PasswordNeeded, Resources.Users, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            foreach (IUserAccessObject accessObject in _access)
                accessObject.SaveUnvisibleRoleItems();
        }

        private void bindingNavigatorAddNewItem_Click(object sender, EventArgs e)
        {
            // BindingSource.AddNew в Mono не делает новую строку текущей
            _usersSource.Position = _usersSource.IndexOf(_usersSource.AddNew());
        }

        private void bindingNavigatorDeleteItem_Click(object sender, EventArgs e)
        {
            UserBase ub = _usersSource.Current as UserBase;
            if (ub == null) return;
            // A user never saved is simply removed from the list. An existing user is removed only
            // when the database delete succeeds.
            if (!ub.IsNew && !ub.Delete()) return;
            _usersSource.RemoveCurrent();
        }
    }
}
