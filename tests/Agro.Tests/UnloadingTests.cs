/*
 * Runs the combine unloading report end to end. It seeds one tracker with a vehicle, an unload
 * sensor, a square field zone in a field group, an order row and six GPS points. It then wires the
 * application model as login does, runs the report through the agro window's controls and checks
 * the single row. The finally block closes the windows and clears the database whether or not the
 * asserts pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Agro.Reports.OrderReports;
using TrackControl;
using TrackControl.General;
using TrackControl.General.Core;
using TrackControl.MySqlDal;
using TrackControl.Vehicles;
using TrackControl.Zones;
using Xunit;

namespace Agro.Tests
{
    [Collection("db")]
    public class UnloadingTests
    {
        public UnloadingTests() { Db.Use(); }

        private static readonly DateTime Day = new DateTime(2026, 5, 14);

        /// <summary>A point of tracker 8001 at Day + minutes, in the field (48.05, 31.05), the unload bit (sensor bit 0) on or off.</summary>
        private static void Point(int minutes, bool unload)
        {
            // LogID reuses the minute offset. Sensor8 carries the unload flag in bit 0, which is
            // where the sensor created in the test reads it (StartBit 0, Length 1).
            Db.Exec(@"INSERT INTO datagps (Mobitel_ID, LogID, UnixTime, Latitude, Longitude, Valid, Sensor8)
VALUES (8001, @p0, UNIX_TIMESTAMP(@p1), 28830000, 18630000, 1, @p2)", minutes, Day.AddMinutes(minutes), unload ? 1 : 0);
        }

        [Fact]
        public void UnloadSensorActiveInsideAFieldGivesOneRowWithFieldGroupAreaAndDuration()
        {
            Db.Exec("INSERT INTO mobitels (Mobitel_ID, Name) VALUES (8001, 'agr-8001')");
            Db.Exec("INSERT INTO vehicle (MakeCar, CarModel, NumberPlate, Mobitel_id) VALUES ('Claas', 'Lexion', 'AGR8001', 8001)");
            int sensor = Db.Id("INSERT INTO sensors (mobitel_id, Name, StartBit, Length, K) VALUES (8001, 'agr-unload', 0, 1, 1)");
            // Linking the sensor to the unload algorithm is what lets the LogicSensor built later
            // find it for tracker 8001.
            Db.Exec("INSERT INTO relationalgorithms (AlgorithmID, SensorID) VALUES (@p0, @p1)", (int)TrackControl.Reports.AlgorithmType.SensorUnload, sensor);
            int zone = Db.Id("INSERT INTO zones (Name, Square) VALUES ('agr-west', 0.8)");
            // These are the corners of the zone. The track points at (28830000, 18630000) fall
            // between them on both axes, so every point lies in the field.
            Db.Exec(@"INSERT INTO points (Latitude, Longitude, Zone_ID) VALUES
(28800000, 18600000, @p0), (28860000, 18600000, @p0), (28860000, 18660000, @p0), (28800000, 18660000, @p0)", zone);
            int group = Db.Id("INSERT INTO agro_fieldgroupe (Name) VALUES ('agr-grp')");
            int field = Db.Id("INSERT INTO agro_field (Id_main, Id_zone, Name) VALUES (@p0, @p1, 'agr-west')", group, zone);
            int order = Db.Id("INSERT INTO agro_order (Date, Id_mobitel, Comment) VALUES (@p0, 8001, 'agr-order')", Day);
            Db.Exec(@"INSERT INTO agro_ordert (Id_main, Id_field, Id_zone, TimeStart, TimeEnd, FactSquare, Comment)
VALUES (@p0, @p1, @p2, @p3, @p4, 12.5, 'agr-row')", order, field, zone, Day.AddHours(8), Day.AddHours(9));
            // The bit is on at minutes 601 to 603 and off again at 604. The event is therefore
            // expected to start at 601 and last 604 - 601 = 3 minutes.
            Point(600, false);
            Point(601, true);
            Point(602, true);
            Point(603, true);
            Point(604, false);
            Point(605, false);

            // what Program does after login: vehicles and zones of the session, zones locator, unloading sensors
            DbCommon db = new DbCommon(Db.ConnectionString);
            Singleton<AppModel>.Instance.VehiclesModel = new VehiclesModel(new VehicleProvider(db), new DriverProvider(db));
            Singleton<AppModel>.Instance.ZonesManager = new ZonesManager(new ZonesProvider(db), new ZoneGroupsProvider(db));
            // ZonesLocator is a static on the algorithm base, so it must point at this session's
            // ZonesManager before the report runs.
            BaseReports.Procedure.Algorithm.ZonesLocator = (ZonesManager)Singleton<AppModel>.Instance.ZonesManager;
            foreach (Vehicle vehicle in Singleton<AppModel>.Instance.VehiclesModel.Vehicles)
            {
                LogicSensor unload = new LogicSensor((int)TrackControl.Reports.AlgorithmType.SensorUnload, vehicle.MobitelId);
                // Only vehicles whose sensor lookup returns a positive Id get the unload sensor.
                if (unload.Id > 0) vehicle.LogicSensorUpload = unload;
            }

            MainForm main = null;
            try
            {
                AgroForm agro = DictionariesTests.OpenAgro(out main);
                TabControl tabs = Ui.Find<TabControl>(agro, "_tabs");
                tabs.SelectedTab = Ui.Find<TabPage>(agro, "_tpReports");
                ListBox list = Ui.Find<ListBox>(agro, "_lbReports");
                // The report is picked by its display name. If that name is missing, IndexOf gives
                // -1 and nothing is selected.
                list.SelectedIndex = list.Items.Cast<string>().ToList().IndexOf("Выгрузка комбайнов");
                agro.Begin = Day;
                // End is one second before the next midnight, so the period covers all of Day.
                agro.End = Day.AddDays(1).AddSeconds(-1);
                Ui.Find<Button>(agro, "_btRun").PerformClick();

                // The first control on the report panel is expected to be the RepView, and its
                // grid's data source holds the rows.
                var rows = (IList<RepVehicleUnloadingFields>)((RepView)Ui.Find<Panel>(agro, "_reportPanel").Controls[0]).gcReport.DataSource;
                RepVehicleUnloadingFields row = Assert.Single(rows, r => r.VehicleInfo.Contains("AGR8001"));
                Assert.Equal("agr-west", row.FieldName);
                Assert.Equal("agr-grp", row.FieldsGroupName);
                // The zone's Square of 0.8 is expected back as 80.0, and the order row's
                // FactSquare of 12.5 as the processed area.
                Assert.Equal(80.0, row.FieldsAreaGa);
                Assert.Equal(12.5, row.FieldsProcAreaGa);
                Assert.Equal(Day.AddMinutes(601), row.DateEvent);
                Assert.Equal(TimeSpan.FromMinutes(3), row.TimeDuration);
                Assert.Equal("Нет RFID", row.DriversRfid);
                Assert.True(Ui.Find<Button>(agro, "_btExport").Enabled);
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
