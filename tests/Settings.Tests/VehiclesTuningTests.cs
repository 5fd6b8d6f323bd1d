using System.Data;
using System.Linq;
using System.Windows.Forms;
using TrackControl;
using TrackControl.General.Core;
using TrackControl.Setting;
using Xunit;

namespace Settings.Tests
{
    [Collection("db")]
    public class VehiclesTuningTests
    {
        public VehiclesTuningTests() { Db.Use(); }

        private static void set(DataGridView grid, int row, string column, object value)
        {
            grid.CurrentCell = grid.Rows[row].Cells[column];
            grid.Rows[row].Cells[column].Value = value;
        }

        [Fact]
        public void SensorWithAlgorithmStatesTransitionAndCalibrationIsAddedAndDeleted()
        {
            Db.AddVehicle(5000);
            Db.Exec("INSERT INTO sensoralgorithms (Name, Description, AlgorithmID) VALUES ('set-alg', '', 9901)");
            Singleton<AppModel>.Instance.DataSet = null;
            MainForm main = Ui.Main();
            try
            {
                Ui.Services(main, 1).PerformClick();
                DataGridView vehicles = Ui.Find<DataGridView>(main, "_vehiclesGrid");
                DataGridViewRow vehicle = vehicles.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "SET5000");
                vehicles.CurrentCell = vehicle.Cells[0];

                Ui.Tool(main, "_sensorTools", "_addSensorBtn").PerformClick();
                DataGridView sensors = Ui.Find<DataGridView>(main, "_sensorsGrid");
                Assert.Equal(1, sensors.Rows.Count);
                int sensorId = (int)Db.Exec("SELECT id FROM sensors WHERE mobitel_id = 5000");
                ((ToolStripComboBox)Ui.Tool(main, "_sensorTools", "_algorithm")).SelectedItem = "set-alg";
                Assert.Equal(9901, (int)Db.Exec("SELECT AlgorithmID FROM relationalgorithms WHERE SensorID = @p0", sensorId));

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
                Assert.Equal(2, Db.Count("SELECT COUNT(*) FROM State WHERE SensorId = @p0", sensorId));
                Assert.Equal(255.0, (double)Db.Exec("SELECT `MaxValue` FROM State WHERE SensorId = @p0 AND Title = 'On'", sensorId));

                Ui.Modal<SensorTransitionFormDvx>(() => Ui.Tool(main, "_sensorTools", "_transitionsBtn").PerformClick(), form =>
                {
                    Ui.Tool(form, "_tools", "_addBtn").PerformClick();
                    set(Ui.Find<DataGridView>(form, "_grid"), 0, "Title", "Switched on");
                    Ui.Find<Button>(form, "_okBtn").PerformClick();
                });
                Assert.Equal(1, Db.Count(@"SELECT COUNT(*) FROM Transition t JOIN State i ON i.Id = t.InitialStateId
JOIN State f ON f.Id = t.FinalStateId WHERE t.SensorId = @p0 AND t.Title = 'Switched on' AND i.SensorId = @p0 AND f.SensorId = @p0", sensorId));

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
                Assert.Equal(0.5, (double)Db.Exec("SELECT K FROM sensorcoefficient WHERE Sensor_id = @p0 AND SensorValue = 0", sensorId));

                Ui.Tool(main, "_sensorTools", "_deleteSensorBtn").PerformClick();
                Assert.Equal(0, sensors.Rows.Count);
                Assert.Equal(0, Db.Count(@"SELECT (SELECT COUNT(*) FROM sensors WHERE id = @p0) + (SELECT COUNT(*) FROM State WHERE SensorId = @p0)
 + (SELECT COUNT(*) FROM Transition WHERE SensorId = @p0) + (SELECT COUNT(*) FROM sensorcoefficient WHERE Sensor_id = @p0)
 + (SELECT COUNT(*) FROM relationalgorithms WHERE SensorID = @p0)", sensorId));
            }
            finally
            {
                main.Close();
                Db.Clean();
            }
        }
    }
}
