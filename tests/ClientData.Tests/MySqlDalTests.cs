/*
 * Exercises the client's MySQL data layer (vehicles, groups, drivers, zones and pass zones) and
 * the online polling model against the test database. xUnit builds a new instance for each test,
 * so every test starts from Db.Use, which cleans, and Dispose cleans again afterwards. Trackers
 * come from Db.AddTracker with ids 8010 to 8014, and online points come from Db.AddPoint. The
 * online tests start an OnlineController, wait for its Handled event or poll with sleeps, and then
 * read the state it left on the OnlineVehicle objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ReportsOnPassengerTraffic;
using TrackControl.General;
using TrackControl.MySqlDal;
using TrackControl.Online;
using TrackControl.Vehicles;
using TrackControl.Zones;
using Xunit;

namespace ClientData.Tests
{
    [Collection("db")]
    public class MySqlDalTests : IDisposable
    {
        private readonly DbCommon _db;

        public MySqlDalTests()
        {
            Db.Use();
            _db = new DbCommon(Db.ConnectionString);
        }

        public void Dispose() { Db.Clean(); }

        [Fact]
        public void ReadsVehiclesGroupsAndDrivers()
        {
            Db.AddTracker(8010);
            // AddTracker 8010 gives the plate 'AA8010', the group 'cd-team-8010' and a driver
            // whose family name and identifier carry the same number.
            Vehicle vehicle = new VehicleProvider(_db).GetAll().Single(v => v.Mobitel.Id == 8010);
            Assert.Equal("AA8010", vehicle.RegNumber);
            Assert.Equal("cd-team-8010", vehicle.Group.Name);
            Assert.Contains(new VehiclesGroupProvider(_db).GetAll(), g => g.Name == "cd-team-8010" && g.Id == vehicle.Group.Id);
            Driver driver = new DriverProvider(_db).GetAll().Single(d => d.LastName == "cd-driver-8010");
            Assert.Equal("Ivan", driver.FirstName);
            Assert.Equal((ushort)8010, driver.Identifier);
        }

        [Fact]
        public void SavesReadsAndDeletesZonesWithTheirPoints()
        {
            var groups = new ZoneGroupsProvider(_db);
            var group = new ZonesGroup("cd-group", "g");
            Assert.True(groups.Save(group));
            var zones = new ZonesProvider(_db);
            var zone = new Zone("cd-zone", "z", group, new ZonesStyle());
            // A square 0.01 degrees on each side; 30.005, 50.005 is its centre and 30.02 lies
            // outside it.
            zone.Points = new[] { new PointLatLng(30, 50), new PointLatLng(30, 50.01), new PointLatLng(30.01, 50.01), new PointLatLng(30.01, 50) };
            zones.Save(zone);
            Assert.False(zone.IsNew);

            IZone read = zones.GetForGroup(group).Single();
            Assert.Equal(4, read.Points.Length);
            Assert.True(read.Contains(new PointLatLng(30.005, 50.005)));
            Assert.False(read.Contains(new PointLatLng(30.02, 50.005)));

            zone.Name = "cd-zone-2";
            zone.Points = new[] { new PointLatLng(30, 50), new PointLatLng(30, 50.01), new PointLatLng(30.01, 50) };
            // Saving an existing zone replaces its point list, so the triangle reads back with 3
            // points rather than 4 or 7.
            zones.Save(zone);
            IZone again = zones.GetZone(zone.Id);
            Assert.Equal("cd-zone-2", again.Name);
            Assert.Equal(3, again.Points.Length);
            Assert.Equal("cd-group", again.Group.Name);

            var passZones = new ReportPassZonesProvider(_db);
            var passZone = new ReportPassZone(-1, zone.Id);
            Assert.True(passZones.Save(passZone));
            Assert.Contains(passZones.GetAll(), p => p.Id == passZone.Id && p.ZoneID == zone.Id);
            Assert.True(passZones.Delete(passZone));

            // The pass-zone row is deleted before the zone it refers to.
            zones.Delete(zone);
            Assert.Null(zones.GetZone(zone.Id));
            Assert.True(groups.Delete(group));
            Assert.DoesNotContain(groups.GetAll(), g => g.Id == group.Id);
        }

        [Fact]
        public void AZoneWhoseFirstSaveFailedIsStoredByTheNextSave()
        {
            var groups = new ZoneGroupsProvider(_db);
            var group = new ZonesGroup("cd-group", "g");
            Assert.True(groups.Save(group));
            var zones = new ZonesProvider(_db);
            var zone = new Zone("cd-zone", "z", group, new ZonesStyle());
            zone.Points = new PointLatLng[0];   // no points: the insert fails and is rolled back
            zones.Save(zone);
            // The failed insert leaves the zone new, so the next Save inserts it; Single below
            // also shows that the failed attempt left no zone row.
            Assert.True(zone.IsNew);

            zone.Points = new[] { new PointLatLng(30, 50), new PointLatLng(30, 50.01), new PointLatLng(30.01, 50) };
            zones.Save(zone);
            IZone read = zones.GetForGroup(group).Single();
            Assert.Equal("cd-zone", read.Name);
            Assert.Equal(3, read.Points.Length);
        }

        [Fact]
        public void FindsTheNewDatabaseObjects()
        {
            // The check runs under LocalCacheTests.WithTimeout, and the new database objects must
            // be found.
            Assert.True(LocalCacheTests.WithTimeout(() => _db.TestIsExistNewObjects()));
        }

        [Fact]
        public void PollsTheOnlineRecordsOfTheCheckedVehicles()
        {
            Db.AddTracker(8011);
            Db.AddTracker(8012);
            Db.AddPoint("online", 8011, 1, 0, 30.0, 50.0, 10, 0x80);
            Db.AddPoint("online", 8011, 2, 1, 30.001, 50.0, 10, 0);
            Db.AddPoint("online", 8011, 3, 2, 30.002, 50.0, 20, 0x100);
            Db.AddPoint("online", 8012, 1, 0, 31.0, 50.0, 10, 0);

            var model = new OnlineVehiclesModel(new VehiclesModel(new VehicleProvider(_db), new DriverProvider(_db)));
            OnlineVehicle checkedVehicle = model.GetAll().Single(v => v.Mobitel.Id == 8011);
            OnlineVehicle other = model.GetAll().Single(v => v.Mobitel.Id == 8012);
            // Only this vehicle is selected; 8012 also has a point but is expected to get none.
            checkedVehicle.IsSelected = true;

            var controller = new OnlineController(model, 2, 50, new OnlineDataProvider(_db));
            var handled = new ManualResetEvent(false);
            controller.Handled += () => handled.Set();
            controller.Start();
            // Waits up to 10 seconds for one handled pass.
            Assert.True(handled.WaitOne(10000));
            controller.Stop();

            Assert.Equal(3, checkedVehicle.LastPoint.LogId);
            Assert.Equal(3, checkedVehicle.LastLogId);
            // The last id is 3, and the online data holds points 2 and 3 but not point 1.
            Assert.Equal(new[] { 2, 3 }, checkedVehicle.OnlineData.Select(d => d.LogId));
            Assert.Equal(MotionState.Moving, checkedVehicle.MotionState);
            Assert.Equal(PowerSource.Detected, checkedVehicle.PowerSource);
            Assert.Equal(GpsSignal.Detected, checkedVehicle.GpsSignal);
            // 20 knots times 1.852 is 37.04 km/h, checked to two decimals.
            Assert.Equal(37.04f, checkedVehicle.Speed.Value, 2);
            Assert.Null(other.LastPoint);
        }

        [Fact]
        public void ParkingIsTimedFromTheStopNotFromTheSwitch()
        {
            Db.AddTracker(8014);
            var model = new OnlineVehiclesModel(new VehiclesModel(new VehicleProvider(_db), new DriverProvider(_db)));
            OnlineVehicle vehicle = model.GetAll().Single(v => v.Mobitel.Id == 8014);
            DateTime now = DateTime.Now;
            // moving 20 minutes ago, stopped 15 minutes ago, still standing 9 minutes ago
            foreach (var point in new[] { Tuple.Create(20, 10f), Tuple.Create(15, 0f), Tuple.Create(9, 0f) })
            {
                // Each step sets the time and speed and recomputes the state, as points arriving
                // 20, 15 and 9 minutes ago would.
                vehicle.LastTime = now.AddMinutes(-point.Item1);
                vehicle.Speed = point.Item2;
                vehicle.UpdateMotionState();
            }
            Assert.Equal(MotionState.Parking, vehicle.MotionState);
            // Parking is timed from the first zero-speed point 15 minutes ago, so the text shows
            // 00:15 rather than 00:09.
            Assert.Contains("00:15:", vehicle.StateInfo);
        }

        [Fact]
        public void OnlineControllerPollsAgainAfterItsInterval()
        {
            Db.AddTracker(8013);
            var model = new OnlineVehiclesModel(new VehiclesModel(new VehicleProvider(_db), new DriverProvider(_db)));
            OnlineVehicle vehicle = model.GetAll().Single(v => v.Mobitel.Id == 8013);
            vehicle.IsSelected = true;
            var controller = new OnlineController(model, 10, 100, new OnlineDataProvider(_db));
            int passes = 0;
            // Interlocked makes each increment atomic while the count may also be read here.
            controller.Handled += () => Interlocked.Increment(ref passes);
            controller.Start();
            Thread.Sleep(1000);
            controller.Stop();
            // 2000 ms between passes would give one pass in a second
            Assert.True(passes >= 3, "passes: " + passes);

            // A point with Valid 0 for the same vehicle, to be read by a second controller.
            Db.AddPoint("online", 8013, 1, 0, 30.0, 50.0, 0, 0, valid: 0);
            // no Handled subscriber: the pass must still end and re-arm
            var unobserved = new OnlineController(model, 10, 100, new OnlineDataProvider(_db));
            unobserved.Start();
            // Waits at most 100 times 50 ms, which is 5 seconds, for the point to arrive.
            for (int i = 0; i < 100 && vehicle.LastPoint == null; i++) Thread.Sleep(50);
            unobserved.Stop();
            Assert.Equal(GpsSignal.NotDetected, vehicle.GpsSignal);
            // An invalid point marks the GPS signal as not detected and leaves LastTime null.
            Assert.Null(vehicle.LastTime);
        }
    }
}
