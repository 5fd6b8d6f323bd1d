/*
 * Drives the Agro module's dictionaries through their windows against the test database. Each test
 * seeds 'agr-' rows with Db, then opens the module as the administrator with OpenAgro and picks a
 * dictionary in the list. It then clicks buttons or types into grid cells and checks both the
 * grid's DataTable and the stored rows. Every test closes the windows it opened and runs Db.Clean
 * in finally, so the next OpenAgro finds exactly one AgroForm.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Agro.Dictionaries;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using TrackControl;
using TrackControl.General;
using TrackControl.General.Core;
using TrackControl.General.DatabaseDriver;
using Xunit;

namespace Agro.Tests
{
    /// <summary>
    /// xUnit runs the tests of one collection one after another, which these need because they
    /// share one database and the application's static state.
    /// </summary>
    [Collection("db")]
    public class DictionariesTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so Db.Use runs before each one.
        /// </summary>
        public DictionariesTests() { Db.Use(); }

        /// <summary>What Program does after login (administrator, database driver), then Модули → Агро in a new main window.</summary>
        internal static AgroForm OpenAgro(out MainForm main)
        {
            UserBase ub = new UserBase();
            Assert.True(ub.Validate(UserBaseProvider.GetUserID("admin"), "123"));
            Singleton<UserBaseCurrent>.Instance.SetUserBase(ub);
            Singleton<AppModel>.Instance.DbCommon = new DriverDb(Db.ConnectionString, true);
            main = new MainForm();
            main.Show();
            // Single throws unless exactly one top-level menu item is titled "Модули"; its first
            // drop-down item is the one clicked to open the module.
            ToolStripMenuItem modules = main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(m => m.Text == "Модули");
            modules.DropDownItems[0].PerformClick();
            // Single also fails if an AgroForm from an earlier test is still open, which is why
            // each test closes them in finally.
            return Application.OpenForms.OfType<AgroForm>().Single();
        }

        private static void Select(AgroForm agro, string dictionary)
        {
            ListBox list = Ui.Find<ListBox>(agro, "_lbDictionaries");
            // A name that is not in the list gives FindIndex -1. Setting SelectedIndex to -1
            // clears the selection instead of failing, so a misspelt dictionary name shows up only
            // in later asserts.
            list.SelectedIndex = list.Items.Cast<object>().ToList().FindIndex(i => i.ToString() == dictionary);
        }

        private static DataTable Shown(AgroForm agro)
        {
            // The grid must be bound to a DataTable; the cast throws otherwise.
            return (DataTable)agro.DictionaryView.Grid.DataSource;
        }

        [Fact]
        public void FieldGroupMadeFromZonesGroupGetsOneFieldPerZoneWithItsArea()
        {
            int zg = Db.Id("INSERT INTO zonesgroup (Title) VALUES ('agr-zones')");
            // Both zones are put into the new group through the one parameter @p0, used twice.
            Db.Exec("INSERT INTO zones (Name, Square, ZonesGroupId) VALUES ('agr-north', 0.5, @p0), ('agr-south', 0.1234, @p0)", zg);
            MainForm main = null;
            try
            {
                AgroForm agro = OpenAgro(out main);
                Select(agro, "Группы полей");
                ComboBox groups = Ui.Find<ComboBox>(agro, "_cbZonesGroups");
                groups.SelectedIndex = groups.Items.Cast<DataRowView>().ToList().FindIndex(r => (string)r["Title"] == "agr-zones");
                Ui.Find<Button>(agro, "_btFromZones").PerformClick();
                Assert.Contains(Shown(agro).Rows.Cast<DataRow>(), r => (string)r["Name"] == "agr-zones");

                Select(agro, "Поля");
                // The rows are sorted by name, so agr-north comes first and fields[1] is
                // agr-south.
                var fields = Shown(agro).Rows.Cast<DataRow>().Where(r => ((string)r["Name"]).StartsWith("agr-")).OrderBy(r => r["Name"]).ToList();
                Assert.Equal(new[] { "agr-north", "agr-south" }, fields.Select(r => (string)r["Name"]));
                // The zone squares 0.5 and 0.1234 are expected as 50 and 12.34, that is,
                // multiplied by 100.
                Assert.Equal(new[] { 50.0, 12.34 }, fields.Select(r => Convert.ToDouble(r["SquareGa"])));
                DictionaryAgroField south = new DictionaryAgroField(Convert.ToInt32(fields[1]["Id"]));
                Assert.Equal(12.34, south.AreaGa);
                Assert.Equal("agr-zones", south.Group.Name);
                // Looking up a field by its own zone must give back the same field id.
                Assert.Equal(south.Id, south.GetIdFromZoneId(south.Id_zone));
            }
            finally
            {
                if (main != null) main.Close();
                foreach (AgroForm f in Application.OpenForms.OfType<AgroForm>().ToList()) f.Close();
                Db.Clean();
            }
        }

        [Fact]
        public void UnitInAPriceLineIsNotDeletedAndADuplicateNameIsRefused()
        {
            int used = Db.Id("INSERT INTO agro_unit (Name) VALUES ('agr-ha')");
            int free = Db.Id("INSERT INTO agro_unit (Name) VALUES ('agr-t')");
            Db.Exec("INSERT INTO agro_pricet (Id_unit, Price, Comment) VALUES (@p0, 10, 'agr-line')", used);
            try
            {
                // This starts as true, so the assert fails if the call never sets it.
                bool deleted = true;
                var seen = Ui.Modals(() => deleted = new DictionaryAgroUnit(used).DeleteItem(false));
                // The unit is referenced by the agro_pricet line inserted above. Its deletion must
                // therefore be refused, with exactly one entry in seen and the row kept. The
                // unreferenced unit below is deleted.
                Assert.False(deleted);
                Assert.Single(seen);
                Assert.Equal(1L, Convert.ToInt64(Db.Exec("SELECT COUNT(*) FROM agro_unit WHERE Id = @p0", used)));

                Assert.True(new DictionaryAgroUnit(free).DeleteItem(false));
                Assert.Equal(0L, Convert.ToInt64(Db.Exec("SELECT COUNT(*) FROM agro_unit WHERE Id = @p0", free)));

                DictionaryAgroUnit twin = new DictionaryAgroUnit();
                // Setting a name that is already stored is refused. One entry comes back and the
                // name stays "". AddItem then returns 0, and 'agr-ha' is still counted once.
                seen = Ui.Modals(() => twin.Name = "agr-ha");
                Assert.Single(seen);
                Assert.Equal("", twin.Name);
                Assert.Equal(0, twin.AddItem());
                Assert.Equal(1L, Convert.ToInt64(Db.Exec("SELECT COUNT(*) FROM agro_unit WHERE Name = 'agr-ha'")));
            }
            finally { Db.Clean(); }
        }

        /// <summary>Picks the value in a drop-down cell, or types it in a text cell, of the last row; the next cell is then clicked.</summary>
        private static void Enter(DataGridView grid, string column, object value)
        {
            // This is always the last row, which after _btAdd is the new one; BeginEdit(true)
            // selects the contents of the cell.
            grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells[column];
            grid.BeginEdit(true);
            ComboBox combo = grid.EditingControl as ComboBox;
            // Drop-down cells get the value as SelectedValue, so for them it must be a key of the
            // lookup, such as a row id. Other cells get value.ToString().
            if (combo != null) combo.SelectedValue = value; else grid.EditingControl.Text = value.ToString();
        }

        [Fact]
        public void FieldAndPriceLineEnteredInTheGridCellsAreSavedWithTheirLookups()
        {
            int group = Db.Id("INSERT INTO agro_fieldgroupe (Name) VALUES ('agr-group')");
            int zone = Db.Id("INSERT INTO zones (Name, Square) VALUES ('agr-zone', 0.5)");
            int list = Db.Id("INSERT INTO agro_price (Name) VALUES ('agr-list')");
            int work = Db.Id("INSERT INTO agro_work (Name) VALUES ('agr-plough')");
            int unit = Db.Id("INSERT INTO agro_unit (Name) VALUES ('agr-ha')");
            Db.Exec("INSERT INTO mobitels (Mobitel_ID, Name) VALUES (8000, 'agr-8000')");
            MainForm main = null;
            try
            {
                AgroForm agro = OpenAgro(out main);
                DataGridView grid = agro.DictionaryView.Grid;
                Select(agro, "Поля");
                Ui.Find<Button>(agro, "_btAdd").PerformClick();
                Enter(grid, "Id_main", group);
                Enter(grid, "Id_zone", zone);
                Enter(grid, "Name", "agr-field");
                Ui.Find<Button>(agro, "_btSave").PerformClick();
                // The stored row is joined into one string; for example, group 3 and zone 7 give
                // "3 7".
                Assert.Equal(group + " " + zone, string.Join(" ", Db.Rows("SELECT Id_main, Id_zone FROM agro_field WHERE Name = 'agr-field'").Single()));
                // a drop-down only visited keeps its value
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => "agr-field".Equals(r.Cells["Name"].Value)).Cells["Id_zone"];
                // The zone cell is put in edit mode but nothing is picked, and saving must leave
                // the stored ids as they were.
                grid.BeginEdit(true);
                Ui.Find<Button>(agro, "_btSave").PerformClick();
                Assert.Equal(group + " " + zone, string.Join(" ", Db.Rows("SELECT Id_main, Id_zone FROM agro_field WHERE Name = 'agr-field'").Single()));

                Select(agro, "Позиции прайсов");
                Ui.Find<Button>(agro, "_btAdd").PerformClick();
                Enter(grid, "Id_main", list);
                Enter(grid, "Id_work", work);
                Enter(grid, "Id_mobitel", 8000);
                // The aggregate cell is only visited and left empty, and its column is not in the
                // SELECT checked below.
                grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells["Id_agregat"];
                grid.BeginEdit(true);
                Enter(grid, "Id_unit", unit);
                Enter(grid, "Price", "12.5");
                Enter(grid, "Comment", "agr-line");
                Ui.Find<Button>(agro, "_btSave").PerformClick();
                // The expected string is built the same way as in the field check, with 8000 the
                // tracker inserted above and 12.5 typed into Price as text.
                Assert.Equal(list + " " + work + " 8000 " + unit + " 12.5",
                    string.Join(" ", Db.Rows("SELECT Id_main, Id_work, Id_mobitel, Id_unit, Price FROM agro_pricet WHERE Comment = 'agr-line'").Single()));
            }
            finally
            {
                if (main != null) main.Close();
                foreach (AgroForm f in Application.OpenForms.OfType<AgroForm>().ToList()) f.Close();
                Db.Clean();
            }
        }
    }
}
