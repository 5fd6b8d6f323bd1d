/*
 * Drives the dictionaries tab as administrator: it adds, renames and deletes a cargo row, checks
 * the rename journal entry, and saves objects with a zone chosen in a grid combo cell. Every
 * change goes through grid edits and the tab's buttons. Each result is then read back from the
 * database with Db.Exec.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using TrackControl;
using Xunit;

namespace MotorDepot.Tests
{
    [Collection("db")]
    public class DictionaryTests
    {
        public DictionaryTests() { Db.Use(); }

        /// <summary>
        /// Single throws when no dictionary, or more than one, has this TypeEF.
        /// </summary>
        private static void Choose(MdDictionariesList dict, string typeEf)
        {
            dict.lbDictionaries.SelectedItem = dict.lbDictionaries.Items.Cast<acs_objects>().Single(o => o.TypeEF == typeEf);
        }

        [Fact]
        public void DictionaryRowIsAddedEditedWithItsJournalAndDeleted()
        {
            Db.Login("admin", "123");
            MainForm main = null;
            try
            {
                MainMD md = ModuleTests.OpenFromMainMenu(out main);
                Ui.Tab(md, "Справочники");
                MdDictionariesList dict = AccessTests.Controls<MdDictionariesList>(md);
                // The administrator sees all 13 dictionaries.
                Assert.Equal(13, dict.lbDictionaries.Items.Count);
                Choose(dict, "cargo");
                DataGridView grid = dict.gvCargo.Grid;
                dict.btAdd.PerformClick();
                // Add appends an empty row, so the last row index is the new one.
                Ui.Type(grid, grid.Rows.Count - 1, "Name", "md-cargo");
                Assert.Empty(Ui.ClosingModals(() => dict.btSave.PerformClick()));
                // Saving must have created the row, since its id is read from the database here.
                int id = Convert.ToInt32(Db.Exec("SELECT Id FROM md_cargo WHERE Name = 'md-cargo'"));

                // The row is found again by its name, because saving may change row positions.
                int row = grid.Rows.Cast<DataGridViewRow>().Single(r => "md-cargo".Equals(r.Cells["Name"].Value)).Index;
                dict.gvCargo.FocusedRowHandle = row;
                Ui.Type(grid, row, "Name", "md-cargo2");
                Assert.Empty(Ui.ClosingModals(() => dict.btSave.PerformClick()));
                Assert.Equal("md-cargo2", Db.Exec("SELECT Name FROM md_cargo WHERE Id = @p0", id));
                // The journal entry format is "Id {id}: Изменение Название old -> new"; for id 17
                // it reads "Id 17: Изменение Название md-cargo -> md-cargo2".
                Assert.Equal(string.Format("Id {0}: Изменение Название md-cargo -> md-cargo2", id),
                    Db.Exec("SELECT TextLog FROM users_actions_log WHERE TypeLog = 4 AND Id_document = 2 AND TextLog LIKE '%md-cargo2'"));

                row = grid.Rows.Cast<DataGridViewRow>().Single(r => "md-cargo2".Equals(r.Cells["Name"].Value)).Index;
                dict.gvCargo.FocusedRowHandle = row;
                Assert.Empty(Ui.ClosingModals(() => dict.btDelete.PerformClick()));
                // A null scalar means the row is gone from md_cargo.
                Assert.Null(Db.Exec("SELECT Id FROM md_cargo WHERE Id = @p0", id));

                // objects pick their group and control zone from lookups
                Choose(dict, "md_object");
                // Object rows must offer zone and group lookup columns.
                Assert.True(dict.gvObject.Grid.Columns.Contains("zones"));
                Assert.True(dict.gvObject.Grid.Columns.Contains("md_object_group"));
            }
            finally
            {
                Ui.CloseAll<MainMD>();
                if (main != null) main.Close();
            }
        }

        [Fact]
        public void TwoRowsAddedAndOneSavedAndAnObjectSavedWithItsZone()
        {
            // For a multi-row insert MySQL's LAST_INSERT_ID gives the first row's id, so adding 1
            // gives md-zone's id, assuming consecutive ids.
            int zone = Convert.ToInt32(Db.Exec("INSERT INTO zones (Name) VALUES ('md-first'), ('md-zone'); SELECT LAST_INSERT_ID() + 1;"));
            Db.Login("admin", "123");
            MainForm main = null;
            try
            {
                MainMD md = ModuleTests.OpenFromMainMenu(out main);
                Ui.Tab(md, "Справочники");
                MdDictionariesList dict = AccessTests.Controls<MdDictionariesList>(md);
                Choose(dict, "cargo");
                DataGridView grid = dict.gvCargo.Grid;
                dict.btAdd.PerformClick();
                // Two empty rows are added and only the last is filled; exactly one md-cargo row
                // must be saved.
                dict.btAdd.PerformClick();
                Ui.Type(grid, grid.Rows.Count - 1, "Name", "md-cargo");
                Assert.Empty(Ui.ClosingModals(() => dict.btSave.PerformClick()));
                Assert.Equal(1L, Db.Exec("SELECT COUNT(*) FROM md_cargo WHERE Name = 'md-cargo'"));

                Choose(dict, "md_object");
                grid = dict.gvObject.Grid;
                dict.btAdd.PerformClick();
                Ui.Type(grid, grid.Rows.Count - 1, "Name", "md-obj");
                // Opening the zones cell for editing yields its ComboBox, where md-zone is chosen
                // by its exact text.
                grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells["zones"];
                grid.BeginEdit(true);
                var combo = (ComboBox)grid.EditingControl;
                combo.SelectedIndex = combo.FindStringExact("md-zone");
                // EndEdit commits the choice to the row before Save is clicked.
                grid.EndEdit();
                Assert.Empty(Ui.ClosingModals(() => dict.btSave.PerformClick()));
                Assert.Equal(zone, Convert.ToInt32(Db.Exec("SELECT IdZone FROM md_object WHERE Name = 'md-obj'")));

                // its zone cell opened again and left without a choice keeps the zone
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => "md-obj".Equals(r.Cells["Name"].Value)).Cells["zones"];
                grid.BeginEdit(true);
                grid.EndEdit();
                Assert.Empty(Ui.ClosingModals(() => dict.btSave.PerformClick()));
                Assert.Equal(zone, Convert.ToInt32(Db.Exec("SELECT IdZone FROM md_object WHERE Name = 'md-obj'")));
            }
            finally
            {
                Ui.CloseAll<MainMD>();
                if (main != null) main.Close();
            }
        }
    }
}
