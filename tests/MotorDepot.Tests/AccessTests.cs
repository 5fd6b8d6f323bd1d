/*
 * Checks the motor depot module's access rules through its real windows: a role's visible
 * dictionaries, reports and enterprise orders; a user without a module role; and an administrator
 * assigning a role and enterprise. Each test seeds rows through Db.Exec, logs in, opens the module
 * from the main menu and reads control state. Windows are closed in finally so a failed assertion
 * leaves none open for the next test.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using TrackControl;
using Xunit;

namespace MotorDepot.Tests
{
    [Collection("db")]
    public class AccessTests
    {
        public AccessTests() { Db.Use(); }

        [Fact]
        public void RoleSeesWhatItMayReadAndItsEnterpriseOnly()
        {
            // LAST_INSERT_ID in the same batch makes Exec return the new enterprise id, and the
            // same holds for the role on the next line.
            int ent = Convert.ToInt32(Db.Exec("INSERT INTO md_enterprise (Name, Dispartchable, `Current`) VALUES ('md-ent', 1, 0); SELECT LAST_INSERT_ID();"));
            int role = Convert.ToInt32(Db.Exec("INSERT INTO md_acs_roles (Name) VALUES ('md-role'); SELECT LAST_INSERT_ID();"));
            // Grants cargo visible but not editable, route invisible, and the dispatcher report
            // visible, all for the new role; the assertions below expect exactly this.
            Db.Exec("INSERT INTO md_acs_roles_objects (Id_type, ObjectDateType, IsEdit, IsVisible, IdRole) VALUES (4, 'cargo', 0, 1, @p0), (4, 'route', 0, 0, @p0), (3, 'MotorDepot.Reports.Dispatcher', 0, 1, @p0)", role);
            int user = Db.AddUser("md-user");
            Db.Exec("INSERT INTO md_acs_users (IdRole, IdEnterprise, IdUser) VALUES (@p0, @p1, @p2)", role, ent, user);
            // Order '1' belongs to enterprise 1 and order '2' to the new enterprise, so only
            // md-own may reach this user's order list.
            Db.Exec("INSERT INTO md_order (Number, DateCreate, IsClose, BlockUserId, IdEnterprise, Remark) VALUES ('1', NOW(), 0, 0, 1, 'md-other'), ('2', NOW(), 0, 0, @p0, 'md-own')", ent);
            Db.Login("md-user", "123");
            MainForm main = null;
            try
            {
                MainMD md = ModuleTests.OpenFromMainMenu(out main);
                // A role-limited user must not get the users tab.
                Assert.DoesNotContain("Пользователи", md.tabMain.TabPages.Cast<TabPage>().Select(p => p.Text));
                MdDictionariesList dict = Controls<MdDictionariesList>(md);
                // route is left out because its IsVisible is 0.
                Assert.Equal(new[] { "cargo" }, dict.lbDictionaries.Items.Cast<acs_objects>().Select(o => o.TypeEF));
                dict.lbDictionaries.SelectedIndex = 0;
                // Add stays disabled because the cargo grant has IsEdit 0.
                Assert.False(dict.btAdd.Enabled);

                ControlReports reports = Controls<ControlReports>(md);
                Assert.Equal(new[] { "Отчет о работе диспетчеров" }, reports.nbReports.Items.Select(i => i.Caption));
                Assert.Equal("Отчет о работе диспетчеров", reports.lbCaption.Text);

                // Only md- rows are compared, so orders already in the database do not affect the
                // result.
                var orders = ((System.Collections.IEnumerable)md.gcOrders.DataSource).Cast<OrderRow>().Where(o => o.Remark.StartsWith("md-"));
                Assert.Equal(new[] { "md-own" }, orders.Select(o => o.Remark));
            }
            finally
            {
                Ui.CloseAll<MainMD>();
                if (main != null) main.Close();
            }
        }

        [Fact]
        public void UserWithoutModuleRoleGetsNoWindow()
        {
            Db.AddUser("md-none");
            Db.Login("md-none", "123");
            MainForm main = null;
            try
            {
                // A user with no md_acs_users row gets null instead of a module window.
                Assert.Null(ModuleTests.OpenFromMainMenu(out main));
            }
            finally
            {
                Ui.CloseAll<MainMD>();
                if (main != null) main.Close();
            }
        }

        [Fact]
        public void AdministratorGivesAUserARoleAndEnterprise()
        {
            int user = Db.AddUser("md-new");
            Db.Exec("INSERT INTO md_enterprise (Name, Dispartchable, `Current`) VALUES ('md-ent', 1, 0)");
            Db.Login("admin", "123");
            MainForm main = null;
            try
            {
                MainMD md = ModuleTests.OpenFromMainMenu(out main);
                Ui.Tab(md, "Пользователи");
                MdUsersList users = Controls<MdUsersList>(md);
                users.cbUser.SelectedItem = users.cbUser.Items.Cast<users_list>().Single(u => u.Name == "md-new");
                // Role Id 1 must already exist in the database; the query below also checks IdRole
                // = 1.
                users.cbRole.SelectedItem = users.cbRole.Items.Cast<acs_roles>().Single(r => r.Id == 1);
                users.cbEnterprise.SelectedItem = users.cbEnterprise.Items.Cast<enterprise>().Single(e => e.Name == "md-ent");
                // Assert.Empty means saving raised no modal message.
                Assert.Empty(Ui.ClosingModals(() => users.btSave.PerformClick()));
                Assert.Equal("md-ent", Db.Exec("SELECT e.Name FROM md_acs_users u JOIN md_enterprise e ON e.Id = u.IdEnterprise WHERE u.IdUser = @p0 AND u.IdRole = 1", user));
                // The users grid must show the new assignment without reopening the module.
                Assert.Contains(((System.Collections.IList)users.gcUsers.DataSource).Cast<MdUserRow>(), r => r.Name == "md-new" && r.Enterprise == "md-ent");
            }
            finally
            {
                Ui.CloseAll<MainMD>();
                if (main != null) main.Close();
            }
        }

        /// <summary>
        /// Searches depth first: each child is tested and then searched before its next sibling, so
        /// the first T in that order is returned, or null when there is none.
        /// </summary>
        internal static T Controls<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T) return (T)c;
                T found = Controls<T>(c);
                if (found != null) return found;
            }
            return null;
        }
    }
}
