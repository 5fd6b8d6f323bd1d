/*
 * A grid of module users, with combos to pick a program user, a role and an enterprise, and
 * buttons to assign or remove. Both buttons hand the choice to UsersController and then reload the
 * grid through it. SetLists fills the three combos.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace MotorDepot
{
    /// <summary>
    /// Пользователи модуля: пользователь программы, его роль и предприятие (md_acs_users).
    /// </summary>
    public class MdUsersList : UserControl
    {
        internal readonly GridControl gcUsers = new GridControl { Dock = DockStyle.Fill };
        internal readonly GridView gvUsers = new GridView();
        /// <summary>
        /// All three combos show each item's Name property from the lists bound by SetLists.
        /// </summary>
        internal readonly ComboBox cbUser = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 180, DisplayMember = "Name" };
        internal readonly ComboBox cbRole = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 180, DisplayMember = "Name" };
        internal readonly ComboBox cbEnterprise = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 180, DisplayMember = "Name" };
        internal readonly Button btSave = new Button { Text = "Назначить", AutoSize = true };
        internal readonly Button btDelete = new Button { Text = "Удалить", AutoSize = true };

        public MdUsersList()
        {
            MainMD.Columns(gvUsers, "Name:Пользователь", "Role:Роль", "Enterprise:Предприятие");
            gcUsers.MainView = gvUsers;
            var bar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            bar.Controls.AddRange(new Control[] { cbUser, cbRole, cbEnterprise, btSave, btDelete });
            Controls.Add(gcUsers);
            Controls.Add(bar);
            btSave.Click += delegate
            {
                // Selections are passed as they are: a combo with nothing picked, or holding an
                // item of another type, passes null.
                UsersController.SaveUser(cbUser.SelectedItem as users_list, cbRole.SelectedItem as acs_roles, cbEnterprise.SelectedItem as enterprise);
                // The grid is reread through UsersController after each assignment.
                UsersController.SetViewDataSource(this);
            };
            btDelete.Click += delegate
            {
                // Only an MdUserRow under focus is deleted, but the grid is reread even when
                // nothing was.
                var row = gvUsers.GetRow(gvUsers.FocusedRowHandle) as MdUserRow;
                if (row != null) UsersController.DeleteUser(row.User);
                UsersController.SetViewDataSource(this);
            };
        }

        /// <summary>
        /// Binds the three combos to the given lists.
        /// </summary>
        internal void SetLists(List<users_list> users, List<acs_roles> roles, List<enterprise> enterprises)
        {
            cbUser.DataSource = users;
            cbRole.DataSource = roles;
            cbEnterprise.DataSource = enterprises;
        }
    }
}
