using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using TrackControl.General;
using TrackControl.Properties;

namespace TrackControl.Tuning
{
    /// <summary>
    /// Страница настроек "Пользователи": список users_list (имя, пароль, администратор)
    /// </summary>
    public class UsersTuning : ITuning
    {
        private readonly UserControl _view;
        private readonly DataGridView _grid;
        private readonly BindingSource _usersSource;
        private readonly BindingNavigator _navigator;
        private BindingList<UserBase> _users;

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
            _navigator.AddNewItem = null;
            addNewItem.Click += bindingNavigatorAddNewItem_Click;
            // Удаление сначала убирает пользователя из users_list, потом строку из списка
            ToolStripItem deleteItem = _navigator.DeleteItem;
            deleteItem.Name = "bindingNavigatorDeleteItem";
            _navigator.DeleteItem = null;
            deleteItem.Enabled = true;
            deleteItem.Click += bindingNavigatorDeleteItem_Click;

            Button saveBtn = new Button { Text = Resources.Save, Image = Shared.Save, Dock = DockStyle.Bottom, Height = 30, Name = "_saveBtn" };
            saveBtn.Click += saveBtn_Click;

            _view = new UserControl();
            _view.Controls.Add(_grid);
            _view.Controls.Add(saveBtn);
            _view.Controls.Add(_navigator);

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
                if ((ub.IsNew && String.IsNullOrEmpty(ub.Name)) || !ub.Save())
                {
                    XtraMessageBox.Show(Resources.PasswordNeeded, Resources.Users, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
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
            if (!ub.IsNew && !ub.Delete()) return;
            _usersSource.RemoveCurrent();
        }
    }
}
