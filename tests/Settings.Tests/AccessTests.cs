/*
 * Drives the role access editor in the main window and checks what it saves. The test adds a
 * vehicle, a zone with three points and a role, and reloads the models so they appear in the
 * access trees. It unticks the vehicle, the zone and the first module for the role and saves. It
 * then reads back through UserBaseProvider that exactly those ids are hidden per kind while
 * reports stay untouched, and clears its rows afterwards.
 */
using System.Linq;
using System.Windows.Forms;
using TrackControl;
using TrackControl.General;
using TrackControl.General.Users;
using Xunit;

namespace Settings.Tests
{
    [Collection("db")]
    public class AccessTests
    {
        public AccessTests() { Db.Use(); }

        private static void untick(Control page, string text)
        {
            // Only top-level nodes and their direct children are searched; Single needs exactly
            // one whose text starts with text.
            TreeView tree = Ui.Find<TreeView>(page, "_tree");
            tree.Nodes.Cast<TreeNode>().SelectMany(g => new[] { g }.Concat(g.Nodes.Cast<TreeNode>()))
                .Single(n => n.Text.StartsWith(text)).Checked = false;
        }

        [Fact]
        public void UntickedVehiclesZonesAndModulesAreHiddenFromTheRole()
        {
            Db.AddVehicle(5001);
            int vehicleId = (int)Db.Exec("SELECT id FROM vehicle WHERE Mobitel_id = 5001");
            // Group, zone and points are chained through LAST_INSERT_ID, so the points take the
            // new zone's id; the last SELECT returns that id.
            int zoneId = System.Convert.ToInt32(Db.Exec(@"INSERT INTO zonesgroup (Title, Description) VALUES ('set-zgroup', '');
INSERT INTO zones (Name, ZonesGroupId) VALUES ('set-zone', LAST_INSERT_ID());
INSERT INTO points (Latitude, Longitude, Zone_ID) SELECT p.Lat, p.Lng, LAST_INSERT_ID()
  FROM (SELECT 30000000 AS Lat, 18000000 AS Lng UNION SELECT 30000600, 18000000 UNION SELECT 30000600, 18000600) p;
SELECT Zone_ID FROM zones WHERE Name = 'set-zone'"));
            int roleId = System.Convert.ToInt32(Db.Exec("INSERT INTO users_acs_roles (Name) VALUES ('set-role'); SELECT LAST_INSERT_ID()"));
            // Reloads vehicles and zones, which Db.Use loaded before these rows existed.
            Db.Models();
            MainForm main = Ui.Main();
            try
            {
                Ui.Services(main, 0).PerformClick();
                ComboBox roles = Ui.Find<ComboBox>(main, "_roles");
                roles.SelectedItem = roles.Items.Cast<UserRole>().Single(r => r.Name == "set-role");

                untick(Ui.Find<TabPage>(main, "_access" + (int)UserActionType.Vehicles), "SET5001");
                untick(Ui.Find<TabPage>(main, "_access" + (int)UserActionType.Zones), "set-zone");
                CheckedListBox modules = Ui.Find<CheckedListBox>(Ui.Find<TabPage>(main, "_access" + (int)UserActionType.Modules), "_list");
                // The module id expected below is read from item 0 of this same list.
                modules.SetItemChecked(0, false);
                Ui.Find<Button>(main, "_saveBtn").PerformClick();

                Assert.Equal(new[] { vehicleId }, UserBaseProvider.GetUnvisibleRoleItems((int)UserActionType.Vehicles, roleId));
                Assert.Equal(new[] { zoneId }, UserBaseProvider.GetUnvisibleRoleItems((int)UserActionType.Zones, roleId));
                Assert.Equal(new[] { ((IEntity)modules.Items[0]).Id }, UserBaseProvider.GetUnvisibleRoleItems((int)UserActionType.Modules, roleId));
                // Reports were not touched, so nothing of that kind may be hidden.
                Assert.Empty(UserBaseProvider.GetUnvisibleRoleItems((int)UserActionType.Reports, roleId));
            }
            finally
            {
                main.Close();
                Db.Clean();
            }
        }
    }
}
