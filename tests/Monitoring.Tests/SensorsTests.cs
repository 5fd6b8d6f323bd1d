/*
 * UI tests of the monitoring sensors panel. Each test seeds tracker 6001 with sensors, their
 * algorithms and a packed online sensor value, then opens and starts the monitoring view, waits
 * for a track and opens the sensors panel, checking that no modal window appeared. The first test
 * reads the decoded value shown for each sensor; the second checks the vehicle's logic state set
 * by a one-bit ignition sensor. The finally blocks close the main window and clean the database
 * even when an assert fails.
 */
using System.Linq;
using System.Windows.Forms;
using LocalCache;
using TrackControl;
using TrackControl.General.Core;
using TrackControl.Online;
using TrackControl.Vehicles;
using Xunit;

namespace Monitoring.Tests
{
    [Collection("db")]
    public class SensorsTests
    {
        public SensorsTests() { Db.Use(); }

        /// <summary>A sensor of tracker 6001 with its algorithm; returns its id.</summary>
        private static object sensor(string name, int startBit, int length, int algorithm)
        {
            // Three statements run in one call. LAST_INSERT_ID in the second insert is the new
            // sensor's id; in the SELECT it is the relationalgorithms row's id, so the scalar
            // returned is that sensor id.
            return Db.Exec(@"INSERT INTO sensors (mobitel_id, Name, StartBit, Length, NameUnit, K, B, S) VALUES (6001, @p0, @p1, @p2, 'l', 1, 0, 0);
INSERT INTO relationalgorithms (AlgorithmID, SensorID) VALUES (@p3, LAST_INSERT_ID());
SELECT SensorID FROM relationalgorithms WHERE ID = LAST_INSERT_ID()", name, startBit, length, algorithm);
        }

        [Fact]
        public void SensorsOfTheSelectedVehicleShowCalibratedValueStateAndDriver()
        {
            Db.AddVehicle(6001);
            // fuel: bits 0-7 through the calibration table (from 0: x2); ignition: bit 8; driver card: bits 16-23
            object fuel = sensor("mon-fuel", 0, 8, 15);
            Db.Exec("INSERT INTO sensorcoefficient (Sensor_id, UserValue, SensorValue, K, b) VALUES (@p0, 0, 0, 2, 0)", fuel);
            object ignition = sensor("mon-ignition", 8, 1, 33);
            // Two states cover the ignition values 0 and 1, titled off and on.
            Db.Exec("INSERT INTO State (`MinValue`, `MaxValue`, Title, SensorId) VALUES (0, 0, 'off', @p0), (1, 1, 'on', @p0)", ignition);
            sensor("mon-card", 16, 8, 13);
            Db.Exec("INSERT INTO driver (Name, Family, Identifier) VALUES ('Petr', 'mon-Petrov', 7)");
            // The last value packs 25 into bits 0-7, 1 into bit 8 and 7 into bits 16-23: 25 × 2
            // gives the 50.00 l shown, 1 falls in the 'on' state, and 7 matches the driver's
            // Identifier.
            Db.AddOnline(6001, 1, 48.1, 31.1, 10, 25UL | 1UL << 8 | 7UL << 16);
            MonitoringTests.Login();
            MainForm main = null;
            try
            {
                OnlineView view = MonitoringTests.OpenMonitoring(out main);
                MonitoringTests.Check(view, 6001);
                view.StartButton.PerformClick();
                MonitoringTests.WaitFor(() => view.MapView.Map.Tracks.Count > 0);

                // Clicking the button must open no modal window; a box of any kind would appear in
                // the returned list and fail the test.
                Assert.Empty(Ui.ClosingModals(() => view.SensorsButton.PerformClick()));
                Assert.True(view.Sensors.Visible);
                var shown = view.Sensors.Items.Cast<ListViewItem>().ToDictionary(i => i.Text, i => i.SubItems[1].Text);
                Assert.Equal("50.00 l", shown["mon-fuel"]);
                Assert.Equal("on", shown["mon-ignition"]);
                Assert.Equal("mon-Petrov Petr(7)", shown["mon-card"]);
            }
            finally
            {
                // Runs even after a failed assert, so the next test starts without this window or
                // these rows.
                if (main != null) main.Close();
                Db.Clean();
            }
        }

        [Fact]
        public void AOneBitStateSensorFollowedByAnotherSensorSetsTheVehiclesLogicState()
        {
            Db.AddVehicle(6001);
            object ignition = sensor("mon-ignition", 0, 1, 33);
            Db.Exec("INSERT INTO State (`MinValue`, `MaxValue`, Title, SensorId) VALUES (0, 0, 'off', @p0), (1, 1, 'on', @p0)", ignition);
            sensor("mon-fuel", 8, 8, 15);
            // 1UL sets only bit 0, the ignition 'on' value, while the fuel bits 8-15 stay zero.
            Db.AddOnline(6001, 1, 48.1, 31.1, 10, 1UL);
            MonitoringTests.Login();
            MainForm main = null;
            try
            {
                OnlineView view = MonitoringTests.OpenMonitoring(out main);
                MonitoringTests.Check(view, 6001);
                view.StartButton.PerformClick();
                MonitoringTests.WaitFor(() => view.MapView.Map.Tracks.Count > 0);

                Assert.Empty(Ui.ClosingModals(() => view.SensorsButton.PerformClick()));
                IVehicle vehicle = Singleton<AppModel>.Instance.VehiclesModel.Vehicles.Single(v => v.MobitelId == 6001);
                // The one-bit ignition sensor reads 1 here, so the vehicle's logic state is
                // expected to be On even with the fuel sensor after it.
                Assert.Equal((int)LogicSensorStates.On, ((OnlineVehicle)vehicle.Tag).LogicSensorState);
            }
            finally
            {
                if (main != null) main.Close();
                Db.Clean();
            }
        }
    }
}
