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
        private BindingList<UserBase> _users;

        public UsersTuning()
        {
            _grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                Name = "_grid"
            };
            _grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Name", HeaderText = Resources.UsersColumn });
            _grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "PasswordGrid", HeaderText = Resources.Password });
            _grid.Columns.Add(new DataGridViewCheckBoxColumn { DataPropertyName = "Admin", HeaderText = Resources.Admin });
            _grid.UserDeletingRow += grid_UserDeletingRow;

            Button saveBtn = new Button { Text = Resources.Save, Image = Shared.Save, Dock = DockStyle.Bottom, Height = 30, Name = "_saveBtn" };
            saveBtn.Click += saveBtn_Click;

            _view = new UserControl();
            _view.Controls.Add(_grid);
            _view.Controls.Add(saveBtn);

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
            _grid.DataSource = _users;
        }

        public void Release()
        {
            _grid.DataSource = null;
        }

        private void saveBtn_Click(object sender, EventArgs e)
        {
            _grid.EndEdit();

            foreach (UserBase ub in _users)
            {
                if (!ub.Save())
                {
                    XtraMessageBox.Show(Resources.PasswordNeeded, Resources.Users, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
        }

        private void grid_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            UserBase ub = e.Row.DataBoundItem as UserBase;
            if (ub != null && !ub.IsNew) e.Cancel = !ub.Delete();
        }
    }
}
