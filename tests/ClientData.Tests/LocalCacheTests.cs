/*
 * Tests of the local cache against the database shared by the "db" collection. Each test seeds
 * trackers and points, then loads them through LocalCacheItem, DataSetManager, the providers or
 * the generated table adapters, and checks that the different loaders agree on the same rows.
 * Calls that report errors in a message box run through WithTimeout, so a box left open fails the
 * test after 30 seconds instead of hanging the run. Tests that change shared rows, such as setting
 * 1, put them back in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using LocalCache;
using LocalCache.cymerioDataSetTableAdapters;
using TrackControl.MySqlDal;
using TrackControl.Vehicles;
using Xunit;

namespace ClientData.Tests
{
    /// <summary>
    /// Classes in the same xUnit collection never run in parallel with each other, which keeps
    /// these seeded tracker ids from mixing with other database tests.
    /// </summary>
    [Collection("db")]
    public class LocalCacheTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this constructor and Dispose wrap every
        /// single test.
        /// </summary>
        public LocalCacheTests() { Db.Use(); }

        public void Dispose() { Db.Clean(); }

        /// <summary>Runs a call that reports errors in a message box; a box left open fails the test.</summary>
        internal static T WithTimeout<T>(Func<T> call)
        {
            // The lambda writes the result from the other thread; it is read below only after Join
            // has returned true.
            T result = default(T);
            // A background thread does not keep the process alive, so a call stuck behind an open
            // box cannot block the end of the run.
            var thread = new Thread(() => result = call()) { IsBackground = true };
            // Message boxes and other WinForms windows need a single-threaded apartment, and the
            // apartment must be set before Start.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Join gives up after 30000 ms and returns false, failing the test while the thread is
            // left running.
            Assert.True(thread.Join(30000), "the call did not return (message box?)");
            return result;
        }

        [Fact]
        public void LoadsTheDecodedPointsOfAVehicleForAPeriod()
        {
            Db.AddTracker(8001);
            // Of these four rows, the one with valid: 0 is the one every loader below drops: the
            // counts are 3 and the log ids skip 3.
            Db.AddPoint("datagps", 8001, 1, 0, 30.0, 50.0, 10, 0x100);
            Db.AddPoint("datagps", 8001, 2, 1, 30.001, 50.0, 10, 0);
            Db.AddPoint("datagps", 8001, 3, 2, 31.0, 50.0, 10, 0, valid: 0);
            Db.AddPoint("datagps", 8001, 4, 3, 30.002, 50.0, 0, 0);

            var ds = new cymerioDataSet();
            var item = new LocalCacheItem(Db.Day.AddHours(9), Db.Day.AddHours(11), 8001);
            // CreateDsCymerio returns how many points it loaded into the ref dataset and into
            // item.GpsDatas; 3 means only the invalid row was left out.
            Assert.Equal(3, WithTimeout(() => item.CreateDsCymerio(ref ds)));

            GpsData first = item.GpsDatas[0];
            Assert.Equal(30.0, first.LatLng.Lat, 5);
            Assert.Equal(50.0, first.LatLng.Lng, 5);
            // 18.52 equals 10 × 1.852, the factor from knots to km/h, matching the 10 passed for
            // this row.
            Assert.Equal(18.52f, first.Speed, 2);
            Assert.Equal(Db.Day.AddHours(10), first.Time);
            Assert.Equal(new byte[] { 2, 0, 0, 0, 0, 0, 0, 1 }, first.Sensors);
            Assert.Equal(0x100u, first.Events);
            Assert.Equal(new[] { 1, 2, 4 }, item.GpsDatas.Select(g => g.LogId));
            // two steps of 0.001 degree of latitude, about 111 m each
            Assert.Equal(0.222, ds.mobitels.FindByMobitel_ID(8001).path, 2);

            // GpsDataProvider reads the same period on its own path and must give the same ids,
            // sensor bytes and latitude as the item.
            IList<GpsData> viaProcedure = new GpsDataProvider().GetValidDataForPeriod(8001, Db.Day.AddHours(9), Db.Day.AddHours(11));
            Assert.Equal(new[] { 1, 2, 4 }, viaProcedure.Select(g => g.LogId));
            Assert.Equal(first.Sensors, viaProcedure[0].Sensors);
            Assert.Equal(first.LatLng.Lat, viaProcedure[0].LatLng.Lat, 5);

            // Given the dataset the item filled, the window of 10:00 to 10:01 keeps log ids 1 and
            // 2 of the three.
            List<GpsData> viaManager = DataSetManager.GetGpsDataFromDb(ds, 8001, Db.Day.AddHours(10), Db.Day.AddHours(10).AddMinutes(1));
            Assert.Equal(new[] { 1, 2 }, viaManager.Select(g => g.LogId));

            // The report variant fills a new dataset, which must hold one vehicle row for 8001 and
            // the same three points for the full period.
            var forReports = new cymerioDataSet();
            item.CreateDSCymerioForReports(ref forReports);
            Assert.Single(forReports.vehicle.Select("Mobitel_id = 8001"));
            Assert.Equal(3, DataSetManager.GetGpsDataFromDb(forReports, 8001, Db.Day.AddHours(9), Db.Day.AddHours(11)).Count);
        }

        [Fact]
        public void LoadsThePointsOfTheSameItemASecondTime()
        {
            Db.AddTracker(8006);
            Db.AddPoint("datagps", 8006, 1, 0, 30.0, 50.0, 10, 0);
            Db.AddPoint("datagps", 8006, 2, 1, 30.001, 50.0, 10, 0);

            var ds = new cymerioDataSet();
            var item = new LocalCacheItem(Db.Day.AddHours(9), Db.Day.AddHours(11), 8006);
            // The same item and dataset are loaded twice, and both calls run under the timeout.
            Assert.Equal(2, WithTimeout(() => item.CreateDsCymerio(ref ds)));
            // the first load has taken its points out of the dataview; the second loads them again
            Assert.Equal(2, WithTimeout(() => item.CreateDsCymerio(ref ds)));
            // After the second load, GpsDatas holds each point once, not four entries.
            Assert.Equal(new[] { 1, 2 }, item.GpsDatas.Select(g => g.LogId));
        }

        [Fact]
        public void FillsTheReferenceTablesAndSavesStatesTransitionsAndSettings()
        {
            Db.AddTracker(8002);
            Db.AddTracker(8004);
            // Removing the vehicle row leaves 8004 as a tracker with no vehicle, the case checked
            // further down.
            Db.Exec("DELETE FROM vehicle WHERE Mobitel_id = 8004");
            var ds = new cymerioDataSet();
            // Fill loads every table the asserts below read: mobitels, sensors, ReferenceVehical,
            // driver, setting, State and Transition.
            DataSetManager.Fill(ds);

            cymerioDataSet.mobitelsRow mobitel = ds.mobitels.FindByMobitel_ID(8002);
            Assert.Equal("8002", mobitel.NumTT);
            Assert.Equal("+8002", mobitel.SIM);
            Assert.Equal(255, mobitel.colorTrack);
            var sensor = (cymerioDataSet.sensorsRow)ds.sensors.Select("mobitel_id = 8002")[0];
            Assert.Equal(0.5, sensor.K);
            Assert.Equal(2.0, sensor.B);
            Assert.True(sensor.S);
            var reference = (cymerioDataSet.ReferenceVehicalRow)ds.ReferenceVehical.Select("Mobitel_id = 8002")[0];
            Assert.Equal("AA8002", reference.NumberPlate);
            Assert.Equal("cd-team-8002", reference.Team);
            Assert.Single(ds.driver.Select("Family = 'cd-driver-8002'"));
            // a tracker without a vehicle: its own name, description and id, the "no driver" driver
            var alone = (cymerioDataSet.ReferenceVehicalRow)ds.ReferenceVehical.Select("Mobitel_id = 8004")[0];
            Assert.Equal("8004", alone.NumberPlate);
            Assert.Equal("cd-8004", alone.Model);
            Assert.Equal(1, alone.Driver_id);

            var stateAdapter = new StateTableAdapter();
            // The adapter is pointed at the test connection string before Update, so the insert
            // goes to the same database that Fill reads.
            stateAdapter.Connection.ConnectionString = Db.ConnectionString;
            cymerioDataSet.StateRow state = ds.State.NewStateRow();
            state.MinValue = 0;
            state.MaxValue = 1;
            state.Title = "on";
            state.SensorId = sensor.id;
            ds.State.AddStateRow(state);
            stateAdapter.Update(ds.State);
            // A positive Id shows the insert's new key was written back into the row, which the
            // transition below needs.
            Assert.True(state.Id > 0);

            var transitionAdapter = new TransitionTableAdapter();
            transitionAdapter.Connection.ConnectionString = Db.ConnectionString;
            cymerioDataSet.TransitionRow transition = ds.Transition.NewTransitionRow();
            // Both ends point to the one new state; the test needs a valid state id, not a real
            // change between states.
            transition.InitialStateId = state.Id;
            transition.FinalStateId = state.Id;
            transition.Title = "switched on";
            transition.SensorId = sensor.id;
            transition.IconName = "";
            transition.SoundName = "";
            transition.Enabled = true;
            transition.ViewInReport = true;
            ds.Transition.AddTransitionRow(transition);
            transitionAdapter.Update(ds.Transition);

            var settingAdapter = new SettingTableAdapter();
            settingAdapter.Connection.ConnectionString = Db.ConnectionString;
            // Setting 1 is shared with other tests, so its name is kept here and put back in the
            // finally block even if an assert fails.
            cymerioDataSet.settingRow setting = ds.setting.FindByid(1);
            string name = setting.Name;
            setting.Name = "cd-setting";
            settingAdapter.Update(ds.setting);
            try
            {
                // A fresh dataset makes the asserts read what the adapters stored on the server,
                // not the rows still held in ds.
                var again = new cymerioDataSet();
                DataSetManager.Fill(again);
                Assert.Equal("cd-setting", again.setting.FindByid(1).Name);
                Assert.Equal("on", again.State.FindById(state.Id).Title);
                Assert.Single(again.Transition.Select("SensorId = " + sensor.id + " AND Title = 'switched on'"));
            }
            finally
            {
                setting.Name = name;
                settingAdapter.Update(ds.setting);
            }
        }

        [Fact]
        public void ReadsTheDailyAndTheOnlineHistory()
        {
            Db.AddTracker(8003);
            Db.AddPoint("datagps", 8003, 1, 0, 30.0, 50.0, 10, 0);
            Db.AddPoint("online", 8003, 1, 0, 30.0, 50.0, 10, 0);
            Db.AddPoint("online", 8003, 2, 1, 30.001, 50.0, 12, 0);

            var ds = new cymerioDataSet();
            // GetDailyHistory is handed a dataset whose mobitels table has been filled from the
            // test database.
            new MobitelsProvider(Db.ConnectionString).FillMobitelsTable(ds.mobitels);
            var history = new CDailyHystory();
            var worker = new System.ComponentModel.BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            new DataviewTableAdapter(Db.ConnectionString).GetDailyHistory(ds, history, 3, worker);
            // 8003 shows up for Db.Day and not for the day after.
            Assert.Equal(new[] { Db.Day }, history.GetData(8003));
            Assert.Contains(8003, history.GetMobitel(Db.Day));
            Assert.DoesNotContain(8003, history.GetMobitel(Db.Day.AddDays(1)));

            var online = new OnlineTableAdapter { CS = Db.ConnectionString };
            cymerioDataSet.onlineDataTable rows = online.GetLastData();
            var mine = (cymerioDataSet.onlineRow[])rows.Select("MobitelId = 8003", "Log_ID");
            Assert.Equal(2, mine.Length);
            Assert.Equal(30.001, mine[1].Lat, 5);
            // 22.224 equals 12 × 1.852, the knots-to-km/h factor applied to the 12 given for log
            // id 2.
            Assert.Equal(22.224m, mine[1].speed);
            // A second GetLastData returns no rows for 8003: rows already handed out are not given
            // again.
            Assert.Equal(0, online.GetLastData().Select("MobitelId = 8003").Length);
        }

        [Fact]
        public void UpdatesATransitionThroughTheOverloadWithExplicitValues()
        {
            Db.AddTracker(8005);
            var ds = new cymerioDataSet();
            DataSetManager.Fill(ds);
            int sensorId = ((cymerioDataSet.sensorsRow)ds.sensors.Select("mobitel_id = 8005")[0]).id;
            var adapter = new TransitionTableAdapter();
            adapter.Connection.ConnectionString = Db.ConnectionString;
            adapter.Insert(null, null, "cd-off", sensorId, "", "", 1, 1);
            // Insert does not touch ds, so the table is filled afterwards to find the new row's
            // id.
            adapter.Fill(ds.Transition);
            int id = ((cymerioDataSet.TransitionRow)ds.Transition.Select("SensorId = " + sensorId)[0]).Id;

            // The values before id are the new ones; those after it repeat the row exactly as
            // inserted above, and the call must report one changed row.
            Assert.Equal(1, adapter.Update(null, null, "cd-on", sensorId, "", "", 0,
                id, null, null, "cd-off", sensorId, "", "", 1, 1));

            adapter.Fill(ds.Transition);
            cymerioDataSet.TransitionRow row = ds.Transition.FindById(id);
            Assert.Equal("cd-on", row.Title);
            Assert.False(row.Enabled);
            // this overload has no new ViewInReport value: the stored one stays
            Assert.True(row.ViewInReport);
        }
    }
}
