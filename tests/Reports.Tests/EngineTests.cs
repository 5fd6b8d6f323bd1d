/*
 * Runs the report algorithms directly on tracks written to the database and checks the report rows
 * they produce. The cases are mileage split into movement and parking, fueling from level sensors
 * and a fueler counter, engine time in rotation bands, speeding, and mileage by days. Each test
 * seeds its own tracker in the 8200–8299 range. load fills a dataset and stores it, with the
 * period, in static Algorithm fields, and run selects the tracker and runs one algorithm. Because
 * that state is static, load must come first, and later algorithms in a test work on the rows
 * earlier ones wrote.
 */
using System;
using System.Linq;
using BaseReports.Procedure;
using LocalCache;
using LocalCache.cymerioDataSetTableAdapters;
using TrackControl.General.DatabaseDriver;
using TrackControl.Reports;
using Xunit;

namespace Reports.Tests
{
    /// <summary>The algorithms the reports of part 2 run: mileage, rotation, fuel level.</summary>
    [Collection("db")]
    public class EngineTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test starts and ends with the tracker
        /// range cleared.
        /// </summary>
        public EngineTests()
        {
            Db.Use();
        }

        public void Dispose()
        {
            Db.Clean();
        }

        /// <summary>The reference tables and the day's points of the tracker, as the Reports mode loads them.</summary>
        private static cymerioDataSet.mobitelsRow load(int mobitel)
        {
            // The default window of 09:00 to 12:00 covers the trips that start at 10:00.
            return load(mobitel, Db.Day.AddHours(9), Db.Day.AddHours(12));
        }

        private static cymerioDataSet.mobitelsRow load(int mobitel, DateTime from, DateTime to)
        {
            cymerioDataSet ds = new cymerioDataSet();
            // The reference tables come first, then only the chosen tracker is marked Check before
            // its points are loaded.
            DataSetManager.Fill(ds);
            foreach (cymerioDataSet.mobitelsRow row in ds.mobitels)
                row.Check = row.Mobitel_ID == mobitel;
            string name = "";
            new DataviewTableAdapter(DriverDb.ConnectionString).Fill(ds, from, to,
                new System.ComponentModel.BackgroundWorker { WorkerReportsProgress = true }, ref name, DataSetManager.GpsDatas64);
            // The algorithms read these static fields, so they must be set before run.
            Algorithm.CymerioDataSet = ds;
            Algorithm.Period = new ReportPeriod(from, to);
            return ds.mobitels.FindByMobitel_ID(mobitel);
        }

        private static void run(IAlgorithm algorithm, cymerioDataSet.mobitelsRow m_row)
        {
            // SelectItem must precede Run.
            algorithm.SelectItem(m_row);
            algorithm.Run();
        }

        /// <summary>10 min moving, 20 min stopped, 10 min moving, a point a minute; level in Sensor8.</summary>
        private static void addTrip(int mobitel, Func<int, int> level)
        {
            Db.AddTracker(mobitel);
            // Minutes 0 to 10 and 30 to 40 move at 20 knots and 11 to 29 are stopped, 41 points in
            // all; level gives each minute's Sensor8.
            Db.AddTrack(mobitel, Enumerable.Range(0, 41)
                .Select(m => new[] { m * 60, m <= 10 || m >= 30 ? 20 : 0, level(m) }).ToArray());
        }

        [Fact]
        public void MileageSplitsTheTripIntoMovementAndParking()
        {
            addTrip(8250, m => 100);
            cymerioDataSet.mobitelsRow m_row = load(8250);

            run(new Kilometrage(), m_row);

            cymerioDataSet.KilometrageReportRow[] rows = m_row.GetKilometrageReportRows();
            Assert.Equal(new[] { "Движение", "Стоянка", "Движение" }, rows.Select(r => r.State));
            // the stop runs from its first stopped point (10:11) to the next moving one (10:30)
            Assert.Equal(TimeSpan.FromMinutes(19), rows[1].Interval);
            Assert.Equal(0, rows[1].Distance);
            // At 20 knots each minute covers about 0.617 km, so ten moving minutes give about 6.17
            // km.
            Assert.True(rows[0].Distance > 5.5 && rows[0].Distance < 6.5, rows[0].Distance.ToString());
        }

        [Fact]
        public void FuelLevelRisingInAStopIsAFueling()
        {
            // The sensor spans the low 8 bits, and the level rises from 100 to 150 at minute 15,
            // inside the stop.
            Db.AddSensor(8251, "level", 0, 8, 15);
            addTrip(8251, m => m < 15 ? 100 : 150);
            cymerioDataSet.mobitelsRow m_row = load(8251);

            // Kilometrage runs first and builds the movement and parking rows of the same tracker
            // before Fuel runs.
            run(new Kilometrage(), m_row);
            run(new Fuel(), m_row);

            cymerioDataSet.FuelReportRow fueling = m_row.GetFuelReportRows().Single();
            // 150 - 100 = 50, checked to whole units.
            Assert.Equal(50, fueling.dValue, 0);
        }

        [Fact]
        public void FuelingOnTheFirstOfTwoTanksIsReportedForThatTankOnly()
        {
            int first = Db.AddSensor(8253, "tank 1", 0, 8, 15);
            // The second sensor spans bits 8 to 15, next to the first one's 0 to 7.
            Db.AddSensor(8253, "tank 2", 8, 8, 15);
            addTrip(8253, m => m < 15 ? 100 : 150);
            // Sensor7 is set to 80 on every point of this tracker, so it stays the same through
            // the trip.
            Db.Exec("UPDATE datagps SET Sensor7 = 80 WHERE Mobitel_ID = 8253");
            cymerioDataSet.mobitelsRow m_row = load(8253);

            run(new Kilometrage(), m_row);
            FuelOne fuel = new Fuel();
            run(fuel, m_row);

            cymerioDataSet.FuelReportRow fueling = m_row.GetFuelReportRows().Single();
            Assert.Equal(first, fueling.sensor_id);
            // There is one summary entry per tank: 50 of fueling for the first, none for the
            // second.
            Assert.Equal(new[] { 50.0, 0.0 }, fuel.summary.Select(s => Math.Round(s.Fueling)));
        }

        [Fact]
        public void WholePeriodFuelModeLeavesTheMileageRowsAsTheyWere()
        {
            // The test gets a setting row of its own with a 1-minute break. Clean does not touch
            // the setting table, so finally deletes it.
            int setting = Convert.ToInt32(Db.Exec(@"INSERT INTO setting (Name, TimeBreak, FuelingEdge, FuelingDischarge, FuelingMinMaxAlgorithm)
VALUES ('rp-8254', '00:01:00', 10, 10, 5); SELECT LAST_INSERT_ID();"));
            try
            {
                Db.AddSensor(8254, "level", 0, 8, 15);
                addTrip(8254, m => m < 15 ? 100 : 150);
                Db.Exec("UPDATE vehicle SET setting_id = @p0 WHERE Mobitel_id = 8254", setting);
                cymerioDataSet.mobitelsRow m_row = load(8254);

                run(new Kilometrage(), m_row);
                // The parking row's times are taken before Fuel runs and must match afterwards, as
                // must its 19-minute length.
                cymerioDataSet.KilometrageReportRow stop = m_row.GetKilometrageReportRows()[1];
                DateTime begin = stop.InitialTime, end = stop.FinalTime;
                run(new Fuel(), m_row);

                Assert.Equal(50, m_row.GetFuelReportRows().Single().dValue, 0);
                Assert.Equal(begin, stop.InitialTime);
                Assert.Equal(end, stop.FinalTime);
                Assert.Equal(TimeSpan.FromMinutes(19), stop.Interval);
            }
            finally
            {
                Db.Exec("DELETE FROM setting WHERE id = @p0", setting);
            }
        }

        [Fact]
        public void RefuellingThatLastsToTheEndOfThePeriodIsReported()
        {
            Db.AddTracker(8255);
            Db.AddSensor(8255, "fueler", 0, 8, 18);
            // 10 min moving, then parked; the counter gives out 2 a minute over the last 5 minutes
            Db.AddTrack(8255, Enumerable.Range(0, 41)
                .Select(m => new[] { m * 60, m <= 10 ? 20 : 0, m < 35 ? 10 : 10 + 2 * (m - 35) }).ToArray());
            cymerioDataSet.mobitelsRow m_row = load(8255);

            run(new Fueler(), m_row);

            cymerioDataSet.FuelerReportRow fueling = m_row.GetFuelerReportRows().Single();
            // The counter ends at 10 + 2 × (40 − 35) = 20, so the fueling is 20 − 10 = 10, still
            // open at the last point of the period.
            Assert.Equal(10, fueling.changeValue, 0);
        }

        [Fact]
        public void RotationCountsEngineTimeInTheBands()
        {
            Db.AddTracker(8252);
            Db.AddSensor(8252, "rpm", 0, 8, 7);
            // With bounds of 100 and 200, the rpm of 150 lies between them for ten minutes, then
            // 250 lies above both.
            Db.Exec("INSERT INTO mobitels_rotate_bands (Mobitel_ID, Bound) VALUES (8252, 100), (8252, 200)");
            // 21 points a minute apart, all moving, span 20 minutes, which is the expected
            // engine-on time.
            Db.AddTrack(8252, Enumerable.Range(0, 21).Select(m => new[] { m * 60, 20, m < 10 ? 150 : 250 }).ToArray());
            cymerioDataSet.mobitelsRow m_row = load(8252);

            RotationEventArgs summary = null;
            // Action is static, so the handler is removed in finally to keep it from firing in
            // later tests.
            EventHandler handler = (s, e) => { if (e is RotationEventArgs) summary = (RotationEventArgs)e; };
            Algorithm.Action += handler;
            try
            {
                run(new Rotation(), m_row);
            }
            finally
            {
                Algorithm.Action -= handler;
            }

            Assert.NotEmpty(Algorithm.CymerioDataSet.RotateReport);
            Assert.Equal(TimeSpan.FromMinutes(20), summary.Summary.EngineOnTime);
        }

        [Fact]
        public void MileageMergesAShortFirstMovementIntoTheParkingAfterIt()
        {
            // 11 min stopped, 2 min moving, 8 min stopped, 15 min moving, 4 min stopped
            Db.AddTracker(8253);
            Db.AddTrack(8253, Enumerable.Range(0, 41)
                .Select(m => new[] { m * 60, (m >= 11 && m <= 12) || (m >= 21 && m <= 35) ? 20 : 0 }).ToArray());
            // The setting change comes after load, which builds a new dataset. The change is made
            // to the loaded row of setting 1, the one the tracker's vehicle uses.
            cymerioDataSet.mobitelsRow m_row = load(8253);
            // movements under 5 min count as parking
            Algorithm.CymerioDataSet.setting.FindByid(1).TimeMinimMovingSize = TimeSpan.FromMinutes(5);

            Assert.Empty(Ui.ClosingModals(() => run(new Kilometrage(), m_row)));

            cymerioDataSet.KilometrageReportRow[] rows = m_row.GetKilometrageReportRows();
            Assert.Equal(new[] { "Стоянка", "Движение", "Стоянка" }, rows.Select(r => r.State));
            // The merged parking starts at the first point, 10:00, so the short movement has no
            // row of its own.
            Assert.Equal(Db.Day.AddHours(10), rows[0].InitialTime);
        }

        [Fact]
        public void ParamsOfMovingClosesASpeedingStillOpenAtTheLastPoint()
        {
            Db.AddTracker(8254);
            // Points are 10 s apart: 30 knots, then 60 knots from the second point to the last.
            Db.AddTrack(8254, new[] { 0, 30 }, new[] { 10, 60 }, new[] { 20, 60 }, new[] { 30, 60 });
            cymerioDataSet.mobitelsRow m_row = load(8254);

            run(new ParamOfMovingAlgorithm(), m_row);

            cymerioDataSet.TrafficDetailReportRow speeding = Algorithm.CymerioDataSet.TrafficDetailReport.Cast<cymerioDataSet.TrafficDetailReportRow>()
                .Single(r => r.Mobitel_id == 8254 && r.DescribeEvent.StartsWith("Превышение скорости"));
            // From 10 s to 30 s is 20 s.
            Assert.Equal(TimeSpan.FromSeconds(20), speeding.Duration);
            // 60 knots × 1.852 = 111.12 km/h.
            Assert.Equal(111.12, speeding.MiddleValue, 2);
            // The speeding is still on at the last point, so it ends there.
            Assert.Equal(DataSetManager.GetDataGpsArray(m_row).Last().Id, speeding.FinalPointId);
        }

        /// <summary>Points a minute apart from the given second after Day 10:00: moving ones, then stopped ones.</summary>
        private static int[][] trip(int from, int moving, int stopped)
        {
            // Each point comes 60 s after the one before; the first moving ones are at 20 knots,
            // the rest at 0.
            return Enumerable.Range(0, moving + stopped).Select(m => new[] { from + m * 60, m < moving ? 20 : 0 }).ToArray();
        }

        [Fact]
        public void MileageByDaysFillsTheStoppedDayBetweenTwoTripDays()
        {
            // day 1 from 10:00, day 2 stopped at 12:00, day 3 from 09:00
            Db.AddTracker(8255);
            // Counted from 10:00 on Day, 86400 + 7200 is 12:00 the next day, and 2 × 86400 − 3600
            // is 09:00 the day after that.
            Db.AddTrack(8255, trip(0, 11, 10).Concat(trip(86400 + 7200, 0, 2)).Concat(trip(2 * 86400 - 3600, 11, 10)).ToArray());
            cymerioDataSet.mobitelsRow m_row = load(8255, Db.Day, Db.Day.AddDays(3));

            run(new KilometrageDays(), m_row);

            cymerioDataSet.KilometrageReportDayRow[] days = Algorithm.CymerioDataSet.KilometrageReportDay
                .Select("MobitelId = 8255", "InitialTime").Cast<cymerioDataSet.KilometrageReportDayRow>().ToArray();
            Assert.Equal(new[] { Db.Day, Db.Day.AddDays(1), Db.Day.AddDays(2) }, days.Select(d => d.InitialTime.Date));
            // The stopped day's row starts at its midnight, not at its first point at 12:00.
            Assert.Equal(Db.Day.AddDays(1), days[1].InitialTime);
        }

        [Fact]
        public void MileageByDaysGivesATripOverMidnightOnlyItsOwnMovementAndLeavesTheMileageRows()
        {
            // day 1 from 10:00, day 2 from 23:50 moving over midnight for 21 min
            Db.AddTracker(8256);
            // Counted from 10:00 on Day, 86400 + 13 h 50 min is 23:50 the next day; 21 moving
            // minutes then run past midnight.
            Db.AddTrack(8256, trip(0, 11, 10).Concat(trip(86400 + 13 * 3600 + 50 * 60, 21, 10)).ToArray());
            cymerioDataSet.mobitelsRow m_row = load(8256, Db.Day, Db.Day.AddDays(3));
            run(new Kilometrage(), m_row);
            // The point ids of the mileage rows are saved before the days run and must come back
            // unchanged.
            long[][] ids = m_row.GetKilometrageReportRows().Select(r => new[] { r.InitialPointId, r.FinalPointId }).ToArray();

            run(new KilometrageDays(), m_row);

            cymerioDataSet.KilometrageReportDayRow[] days = Algorithm.CymerioDataSet.KilometrageReportDay
                .Select("MobitelId = 8256", "InitialTime").Cast<cymerioDataSet.KilometrageReportDayRow>().ToArray();
            // The day-2 row starts at the trip's first point, 23:50.
            Assert.Equal(Db.Day.AddDays(1).AddHours(23).AddMinutes(50), days[1].InitialTime);
            // 23:50 to 23:59:59
            Assert.Equal("00:09", days[1].IntervalMove);
            Assert.Equal(ids, m_row.GetKilometrageReportRows().Select(r => new[] { r.InitialPointId, r.FinalPointId }).ToArray());
        }
    }
}
