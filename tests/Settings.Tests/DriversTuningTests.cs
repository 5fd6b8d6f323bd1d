/*
 * Adds a driver through the drivers grid of the main window, renames it and deletes it, checking
 * the driver table after each save. Each step uses the tool strip's add, save and delete buttons.
 * The grid's row count must return to its starting value.
 */
using System.Linq;
using System.Windows.Forms;
using TrackControl;
using Xunit;

namespace Settings.Tests
{
    [Collection("db")]
    public class DriversTuningTests
    {
        public DriversTuningTests() { Db.Use(); }

        [Fact]
        public void DriverIsAddedRenamedAndDeleted()
        {
            MainForm main = Ui.Main();
            try
            {
                Ui.Services(main, 2).PerformClick();
                DataGridView grid = Ui.Find<DataGridView>(main, "_grid");
                int before = grid.Rows.Count;
                Ui.Tool(main, "_tools", "_addBtn").PerformClick();
                // The new row is appended at index before, the count taken just before adding.
                DataGridViewRow row = grid.Rows[before];
                row.Cells[0].Value = "set-Petrov";
                row.Cells[1].Value = "Ivan";
                Ui.Tool(main, "_tools", "_saveBtn").PerformClick();
                Assert.Equal("Ivan", Db.Exec("SELECT Name FROM driver WHERE Family = 'set-Petrov'"));

                row.Cells[1].Value = "Petr";
                Ui.Tool(main, "_tools", "_saveBtn").PerformClick();
                Assert.Equal("Petr", Db.Exec("SELECT Name FROM driver WHERE Family = 'set-Petrov'"));

                // Delete acts on the current row, so the new row's cell is made current first.
                grid.CurrentCell = row.Cells[0];
                Ui.Tool(main, "_tools", "_deleteBtn").PerformClick();
                // The grid row is gone and the database row too, so no count of 0 can come from an
                // unsaved grid.
                Assert.Equal(before, grid.Rows.Count);
                Assert.Equal(0L, Db.Count("SELECT COUNT(*) FROM driver WHERE Family = 'set-Petrov'"));
            }
            finally
            {
                main.Close();
                Db.Clean();
            }
        }
    }
}
