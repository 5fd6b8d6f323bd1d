/*
 * Drives the main window's vehicle and sensor settings screens as a user would, and checks the
 * database with SQL afterwards. Each test seeds its rows through Db, opens a fresh MainForm
 * through Ui and selects the vehicle SET5000 with vehiclesPage. It then clicks toolbar buttons and
 * edits grid cells. Modal sensor dialogs are handled inside a Ui.Modal callback, which runs while
 * the dialog is open and ends by pressing its OK button. Every test closes the window and calls
 * Db.Clean in its finally block, even when an assertion fails.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TrackControl;
using TrackControl.General.Core;
using TrackControl.Setting;
using Xunit;

namespace Settings.Tests
{
    /// <summary>
    /// xUnit runs tests that share a named collection one after another, never in parallel, so
    /// tests touching the same database cannot interleave.
    /// </summary>
    [Collection("db")]
    public class VehiclesTuningTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so Db.Use runs before every test method and
        /// before each InlineData case of the theory.
        /// </summary>
        public VehiclesTuningTests() { Db.Use(); }

        /// <summary>
        /// Writes a cell value the way a user's edit reaches it: the grid first moves to the cell,
        /// then the value is set.
        /// </summary>
        private static void set(DataGridView grid, int row, string column, object value)
        {
            // Making the cell current first moves the grid, and its bound position, to that row
            // before the write.
            grid.CurrentCell = grid.Rows[row].Cells[column];
            grid.Rows[row].Cells[column].Value = value;
        }

        /// <summary>Сервис → Транспорт и датчики with the vehicle SET5000 chosen; the number cell of its row.</summary>
        private static DataGridViewCell vehiclesPage(MainForm main)
        {
            // Index 1 is the second item of the Сервис menu, which the summary names as the
            // vehicles and sensors page.
            Ui.Services(main, 1).PerformClick();
            DataGridView vehicles = Ui.Find<DataGridView>(main, "_vehiclesGrid");
            // Single throws unless exactly one row's first cell reads SET5000, so a missing or
            // duplicated test vehicle fails here.
            vehicles.CurrentCell = vehicles.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "SET5000").Cells[0];
            return vehicles.CurrentCell;
        }

        [Fact]
        public void SensorWithAlgorithmStatesTransitionAndCalibrationIsAddedAndDeleted()
        {
            // The algorithm row with id 9901 gives the _algorithm combo box an item named set-alg
            // to select.
            Db.AddVehicle(5000);
            Db.Exec("INSERT INTO sensoralgorithms (Name, Description, AlgorithmID) VALUES ('set-alg', '', 9901)");
            Singleton<AppModel>.Instance.DataSet = null;
            MainForm main = Ui.Main();
            try
            {
                vehiclesPage(main);

                Ui.Tool(main, "_sensorTools", "_addSensorBtn").PerformClick();
                DataGridView sensors = Ui.Find<DataGridView>(main, "_sensorsGrid");
                // The seeded vehicle starts with no sensors, so one click gives one row; the
                // sensor is already in the database, since its id is read back on the next line.
                Assert.Equal(1, sensors.Rows.Count);
                int sensorId = (int)Db.Exec("SELECT id FROM sensors WHERE mobitel_id = 5000");
                ((ToolStripComboBox)Ui.Tool(main, "_sensorTools", "_algorithm")).SelectedItem = "set-alg";
                // Choosing the algorithm in the combo box writes the link row at once, before any
                // save button is pressed.
                Assert.Equal(9901, (int)Db.Exec("SELECT AlgorithmID FROM relationalgorithms WHERE SensorID = @p0", sensorId));

                // Two states are added: Off keeps the new row's default range, and On covers 1 to
                // 255.
                Ui.Modal<SensorStateFormDvx>(() => Ui.Tool(main, "_sensorTools", "_statesBtn").PerformClick(), form =>
                {
                    DataGridView grid = Ui.Find<DataGridView>(form, "_grid");
                    Ui.Tool(form, "_tools", "_addBtn").PerformClick();
                    Ui.Tool(form, "_tools", "_addBtn").PerformClick();
                    set(grid, 0, "Title", "Off");
                    set(grid, 1, "Title", "On");
                    set(grid, 1, "MinValue", 1.0);
                    set(grid, 1, "MaxValue", 255.0);
                    Ui.Find<Button>(form, "_okBtn").PerformClick();
                });
                // After OK, both states are stored against this sensor, and the On row keeps its
                // MaxValue of 255.
                Assert.Equal(2, Db.Count("SELECT COUNT(*) FROM State WHERE SensorId = @p0", sensorId));
                Assert.Equal(255.0, (double)Db.Exec("SELECT `MaxValue` FROM State WHERE SensorId = @p0 AND Title = 'On'", sensorId));

                Ui.Modal<SensorTransitionFormDvx>(() => Ui.Tool(main, "_sensorTools", "_transitionsBtn").PerformClick(), form =>
                {
                    Ui.Tool(form, "_tools", "_addBtn").PerformClick();
                    set(Ui.Find<DataGridView>(form, "_grid"), 0, "Title", "Switched on");
                    // The grid shows the state's title, not its id, so a new transition starts
                    // from the first state, Off.
                    Assert.Equal("Off", Ui.Find<DataGridView>(form, "_grid").Rows[0].Cells["InitialStateId"].FormattedValue);
                    Ui.Find<Button>(form, "_okBtn").PerformClick();
                });
                // The joins require the transition and both of its states to belong to the same
                // sensor.
                Assert.Equal(1, Db.Count(@"SELECT COUNT(*) FROM Transition t JOIN State i ON i.Id = t.InitialStateId
JOIN State f ON f.Id = t.FinalStateId WHERE t.SensorId = @p0 AND t.Title = 'Switched on' AND i.SensorId = @p0 AND f.SensorId = @p0", sensorId));

                // Two calibration points are added: the first keeps its defaults, and the second
                // maps sensor value 100 to user value 50.
                Ui.Modal<ExcelFormDvx>(() => Ui.Tool(main, "_sensorTools", "_calibrationBtn").PerformClick(), form =>
                {
                    DataGridView grid = Ui.Find<DataGridView>(form, "_grid");
                    Ui.Tool(form, "_tools", "_addBtn").PerformClick();
                    Ui.Tool(form, "_tools", "_addBtn").PerformClick();
                    set(grid, 1, "SensorValue", 100.0);
                    set(grid, 1, "UserValue", 50.0);
                    Ui.Find<Button>(form, "_okBtn").PerformClick();
                });
                Assert.Equal(2, Db.Count("SELECT COUNT(*) FROM sensorcoefficient WHERE Sensor_id = @p0", sensorId));
                // The first point, at sensor value 0, is stored with K 0.5, which is 50 / 100, the
                // slope up to the next point.
                Assert.Equal(0.5, (double)Db.Exec("SELECT K FROM sensorcoefficient WHERE Sensor_id = @p0 AND SensorValue = 0", sensorId));

                // Deleting the sensor must also remove its states, transitions, calibration points
                // and algorithm link, so the five counts must add up to 0.
                Ui.Tool(main, "_sensorTools", "_deleteSensorBtn").PerformClick();
                Assert.Equal(0, sensors.Rows.Count);
                Assert.Equal(0, Db.Count(@"SELECT (SELECT COUNT(*) FROM sensors WHERE id = @p0) + (SELECT COUNT(*) FROM State WHERE SensorId = @p0)
 + (SELECT COUNT(*) FROM Transition WHERE SensorId = @p0) + (SELECT COUNT(*) FROM sensorcoefficient WHERE Sensor_id = @p0)
 + (SELECT COUNT(*) FROM relationalgorithms WHERE SensorID = @p0)", sensorId));
            }
            finally
            {
                // The window is closed before Db.Clean, whether the test passed or failed.
                main.Close();
                Db.Clean();
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ASensorAddedWhileAnEditFailsToSaveIsWrittenWithTheCorrectedEditOnSave(bool placeholder)
        {
            Db.AddVehicle(5000);
            // Length 8 gives the seeded sensor a complete row, so only the over-long name later
            // makes it fail to save.
            Db.Exec("INSERT INTO sensors (mobitel_id, Name, Length) VALUES (5000, 'set-door', 8)");
            Singleton<AppModel>.Instance.DataSet = null;
            MainForm main = Ui.Main();
            try
            {
                vehiclesPage(main);
                DataGridView sensors = Ui.Find<DataGridView>(main, "_sensorsGrid");
                // This keeps the DataRow itself, so the name can be corrected later without going
                // through the grid.
                DataRow door = ((DataRowView)sensors.Rows[0].DataBoundItem).Row;
                // a name longer than the column's 100 characters: the database refuses the row
                set(sensors, 0, "Name", new string('x', 101));
                // what Добавить does before it selects the new row (whose id is empty while unsaved)
                SettingSensorUser user = Ui.Find<SettingSensorUser>(main, "SettingSensorUser");
                // The drive callback is empty, so any modal window the add opens is simply closed.
                // If no modal window opens, open just returns.
                Ui.Modal<Form>(() =>
                {
                    // The placeholder case adds through the navigator's add handler; the other
                    // case calls AddNewSetting with explicit values.
                    if (placeholder) user.bindingNavigatorAddNewItem(5000);
                    else user.AddNewSetting(5000, "set-new", 1, 0, false, 0, 8, "", -1);
                }, form => { });
                // The name is corrected on the data row directly, after the failed save and the
                // add.
                door["Name"] = "set-renamed";
                Ui.Tool(main, "_sensorTools", "_saveSensorsBtn").PerformClick();
                // Both sensors must be written: the added one and the seeded one under its
                // corrected name.
                Assert.Equal(2, Db.Count("SELECT COUNT(*) FROM sensors WHERE mobitel_id = 5000"));
                Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM sensors WHERE mobitel_id = 5000 AND Name = 'set-renamed'"));
            }
            finally
            {
                main.Close();
                Db.Clean();
            }
        }

        /// <summary>Picks the state in a from/to cell of the row as a user does; the row's title cell is then chosen.</summary>
        private static void pick(DataGridView grid, int row, string column, int state)
        {
            // Sets a from/to cell the way a user does. The cell is made current, and BeginEdit
            // opens its ComboBox editor. The state id is set as SelectedValue, and moving to Title
            // commits the edit.
            grid.CurrentCell = grid.Rows[row].Cells[column];
            grid.BeginEdit(true);
            ((ComboBox)grid.EditingControl).SelectedValue = state;
            grid.CurrentCell = grid.Rows[row].Cells["Title"];
        }

        [Fact]
        public void StatesPickedInTheTransitionCellsOfANewAndAnExistingTransitionAreSaved()
        {
            // Seeds one sensor with two states and a transition from closed to open;
            // LAST_INSERT_ID returns each new id.
            Db.AddVehicle(5000);
            int sensor = Convert.ToInt32(Db.Exec("INSERT INTO sensors (mobitel_id, Name, Length) VALUES (5000, 'set-door', 8); SELECT LAST_INSERT_ID()"));
            int closed = Convert.ToInt32(Db.Exec("INSERT INTO State (Title, MinValue, `MaxValue`, SensorId) VALUES ('closed', 0, 0, @p0); SELECT LAST_INSERT_ID()", sensor));
            int open = Convert.ToInt32(Db.Exec("INSERT INTO State (Title, MinValue, `MaxValue`, SensorId) VALUES ('open', 1, 1, @p0); SELECT LAST_INSERT_ID()", sensor));
            Db.Exec("INSERT INTO Transition (InitialStateId, FinalStateId, Title, SensorId) VALUES (@p1, @p2, 'set-opened', @p0)", sensor, closed, open);
            Singleton<AppModel>.Instance.DataSet = null;
            MainForm main = Ui.Main();
            try
            {
                vehiclesPage(main);
                DataGridView sensors = Ui.Find<DataGridView>(main, "_sensorsGrid");
                sensors.CurrentCell = sensors.Rows[0].Cells[0];
                Ui.Modal<SensorTransitionFormDvx>(() => Ui.Tool(main, "_sensorTools", "_transitionsBtn").PerformClick(), form =>
                {
                    DataGridView grid = Ui.Find<DataGridView>(form, "_grid");
                    // The existing transition is row 0 and the added one is row 1; both are set to
                    // run from open to closed.
                    Ui.Tool(form, "_tools", "_addBtn").PerformClick();
                    pick(grid, 0, "InitialStateId", open);
                    pick(grid, 0, "FinalStateId", closed);
                    pick(grid, 1, "InitialStateId", open);
                    pick(grid, 1, "FinalStateId", closed);
                    Ui.Find<Button>(form, "_okBtn").PerformClick();
                });
                // With open 12 and closed 11, for example, the expected value is "12>11 12>11", in
                // Id order.
                Assert.Equal(open + ">" + closed + " " + open + ">" + closed, Db.Exec(
                    "SELECT GROUP_CONCAT(CONCAT(InitialStateId, '>', FinalStateId) ORDER BY Id SEPARATOR ' ') FROM Transition WHERE SensorId = @p0", sensor));
            }
            finally
            {
                main.Close();
                Db.Clean();
            }
        }

        [Fact]
        public void SaveKeepsNoGroupTeamDriverAndSettingsAndTheStartLoadsThem()
        {
            Db.AddVehicle(5000);
            Db.AddVehicle(5001);
            Db.AddVehicle(5002);
            // Vehicle 5001 gets a team, a driver and a setting; 5002 gets Team_id -1; 5000 keeps
            // its seeded values.
            Db.Exec(@"INSERT INTO team (Name, Descr) VALUES ('set-team', NULL);
INSERT INTO driver (Family) VALUES ('set-drv');
INSERT INTO setting (Name) VALUES ('set-setting');
UPDATE vehicle SET Team_id = (SELECT id FROM team WHERE Name = 'set-team'), driver_id = (SELECT id FROM driver WHERE Family = 'set-drv'),
 setting_id = (SELECT id FROM setting WHERE Name = 'set-setting') WHERE Mobitel_id = 5001;
UPDATE vehicle SET Team_id = -1 WHERE Mobitel_id = 5002");
            MainForm main = Ui.Main();
            try
            {
                DataGridViewCell number = vehiclesPage(main);
                number.Value = "SET5000a";
                Ui.Tool(main, "_vehicleTools", "_saveVehiclesBtn").PerformClick();
                // After one save, 5000 and 5002 both have a NULL Team_id, shown as '-', and join
                // to the driver Unknown and the setting Default. 5001 keeps its team, driver and
                // setting.
                Assert.Equal("SET5000a,-,Unknown,Default SET5001,set-team,set-drv,set-setting SET5002,-,Unknown,Default", Db.Exec(
@"SELECT GROUP_CONCAT(CONCAT_WS(',', v.NumberPlate, IF(v.Team_id IS NULL, '-', t.Name), d.Family, s.Name) ORDER BY v.Mobitel_id SEPARATOR ' ')
FROM vehicle v LEFT JOIN team t ON t.id = v.Team_id LEFT JOIN driver d ON d.id = v.driver_id LEFT JOIN setting s ON s.id = v.setting_id
WHERE v.Mobitel_id BETWEEN 5000 AND 5002"));
                // The models are reloaded from the database, where vehicle 5002 must now load into
                // the root group.
                Db.Models();
                Assert.True(Singleton<AppModel>.Instance.VehiclesModel.Vehicles.Single(v => v.MobitelId == 5002).Group.IsRoot);
            }
            finally
            {
                main.Close();
                Db.Clean();
            }
        }

        [Fact]
        public void SensorWhoseNameIsEditedAndThenTheSensorOfAClickedRowHeaderAreDeleted()
        {
            Db.AddVehicle(5000);
            Singleton<AppModel>.Instance.DataSet = null;
            MainForm main = Ui.Main();
            try
            {
                vehiclesPage(main);
                for (int i = 0; i < 3; i++) Ui.Tool(main, "_sensorTools", "_addSensorBtn").PerformClick();
                DataGridView sensors = Ui.Find<DataGridView>(main, "_sensorsGrid");
                // Reads a row's sensor id from the DataRowView bound behind the grid row.
                Func<int, int> id = row => (int)((DataRowView)sensors.Rows[row].DataBoundItem)["id"];
                int edited = id(0);
                // The name edit is left open in the editing control and never committed, then the
                // sensor is deleted.
                sensors.CurrentCell = sensors.Rows[0].Cells["Name"];
                sensors.BeginEdit(true);
                sensors.EditingControl.Text = "set-edited";
                Ui.Tool(main, "_sensorTools", "_deleteSensorBtn").PerformClick();
                Assert.Equal(0, Db.Count("SELECT COUNT(*) FROM sensors WHERE id = @p0", edited));

                // After the first delete, row 0 holds the sensor that must survive.
                int kept = id(0);
                sensors.CurrentCell = sensors.Rows[0].Cells["Name"];
                // Column index -1 is the row header, so this is the header cell of row 1; the
                // click lands 5 pixels inside its corner.
                Rectangle header = sensors.GetCellDisplayRectangle(-1, 1, false);
                // The current cell is still on row 0, so only the header click chooses row 1 for
                // the delete.
                Ui.Click(sensors, header.X + 5, header.Y + 5);
                Ui.Tool(main, "_sensorTools", "_deleteSensorBtn").PerformClick();
                Assert.Equal(kept.ToString(), Db.Exec("SELECT GROUP_CONCAT(id) FROM sensors WHERE mobitel_id = 5000"));
                // The window must still be shown after both deletes.
                Assert.True(main.Visible);
            }
            finally
            {
                main.Close();
                Db.Clean();
            }
        }
    }
}
