/*
 * Drives the module's Онлайн tab against online tracker rows written into the database, and checks
 * map markers, order entry and exit times, distances, and log messages. OrderInWork builds a
 * vehicle with a square zone object and an order in work. Online adds tracker points, and
 * OnOnlineTab opens the tab while counting polls through the controller's DrawVehicles event.
 * Because polling runs on timers, the tests pump messages with WaitFor. They then wait for one
 * more complete poll so that each result is written before it is asserted.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using TrackControl;
using TrackControl.General;
using Xunit;

namespace MotorDepot.Tests
{
    [Collection("db")]
    public class OnlineTests
    {
        public OnlineTests() { Db.Use(); }

        private static void Online(int mobitel, int logId, int minutesAgo, double lat, double lng, int speed)
        {
            // Coordinates are stored as integers, scaled by 600000. For example, 48.01 becomes
            // 28806000. The time is set a given number of minutes before the database's current
            // time.
            Db.Exec(@"INSERT INTO online (Mobitel_ID, LogID, UnixTime, Latitude, Longitude, Speed, Valid)
                VALUES (@p0, @p1, UNIX_TIMESTAMP() - @p2 * 60, @p3, @p4, @p5, 1)",
                mobitel, logId, minutesAgo, (int)Math.Round(lat * 600000), (int)Math.Round(lng * 600000), speed);
        }

        private static void WaitFor(Func<bool> condition)
        {
            // Pumping the message loop lets the module's timers and UI callbacks run on this
            // thread. After 20 seconds the method returns without failing, so the next assertion
            // reports the timeout.
            var watch = Stopwatch.StartNew();
            while (!condition() && watch.Elapsed.TotalSeconds < 20)
                Application.DoEvents();
        }

        /// <summary>The vehicle of the tracker in an order in work with one line: an object whose zone is 48.00-48.02, 31.00-31.02.</summary>
        private static int OrderInWork(int mobitel)
        {
            int vehicle = Db.AddVehicle(mobitel);
            // The order's vehicle gets State_id 1, while the free vehicle in the first test gets
            // 2, and the two show different markers.
            Db.Exec("UPDATE vehicle SET State_id = 1 WHERE id = @p0", vehicle);
            int zone = Convert.ToInt32(Db.Exec("INSERT INTO zones (Name) VALUES ('md-zone'); SELECT LAST_INSERT_ID();"));
            // These are the four corners of the square zone, listed in order around its edge.
            foreach (var p in new[] { new[] { 48.00, 31.00 }, new[] { 48.00, 31.02 }, new[] { 48.02, 31.02 }, new[] { 48.02, 31.00 } })
                Db.Exec("INSERT INTO points (Latitude, Longitude, Zone_ID) VALUES (@p0, @p1, @p2)", (int)Math.Round(p[0] * 600000), (int)Math.Round(p[1] * 600000), zone);
            int obj = Convert.ToInt32(Db.Exec("INSERT INTO md_object (Name, IdZone) VALUES ('md-obj', @p0); SELECT LAST_INSERT_ID();", zone));
            int wb = Convert.ToInt32(Db.Exec("INSERT INTO md_waybill (Date, IdVehicle, Remark) VALUES (CURDATE(), @p0, 'md-wb'); SELECT LAST_INSERT_ID();", vehicle));
            // The order was created and started an hour ago and is still open. Points older than
            // that hour come before the order's start.
            int order = Convert.ToInt32(Db.Exec(@"INSERT INTO md_order (Number, DateCreate, DateStartWork, IsClose, BlockUserId, IdState, IdWayBill, Remark)
                VALUES ('md3', NOW() - INTERVAL 1 HOUR, NOW() - INTERVAL 1 HOUR, 0, 0, 4, @p0, 'md-online'); SELECT LAST_INSERT_ID();", wb));
            Db.Exec("INSERT INTO md_ordert (IdOrder, IdObject) VALUES (@p0, @p1)", order, obj);
            return order;
        }

        /// <summary>
        /// The counter is static and shared by all tests, so tests compare it against a value read
        /// just before, never against zero.
        /// </summary>
        private static int polls;

        private static void CountPoll() { polls++; }

        /// <summary>
        /// The module's Онлайн tab, opened as admin from the main menu, with the online polls counted in polls;
        /// the online points and the zones' points are removed after.
        /// </summary>
        private static void OnOnlineTab(Action<MainMD> test)
        {
            var online = TrackControl.General.Core.Singleton<MotorDepot.MonitoringGps.OnlineController>.Instance;
            Db.Login("admin", "123");
            MainForm main = null;
            // The handler is attached before the module opens so that the first poll is counted.
            // The finally block detaches it so that later tests don't count polls.
            online.DrawVehicles += CountPoll;
            try
            {
                MainMD md = ModuleTests.OpenFromMainMenu(out main);
                Ui.Tab(md, "Онлайн");
                test(md);
            }
            finally
            {
                online.DrawVehicles -= CountPoll;
                // Online rows of trackers 5000 to 5099 and the points of zones named md-... are
                // deleted. These are the ranges the tests here insert into.
                Db.Exec("DELETE FROM online WHERE Mobitel_ID BETWEEN 5000 AND 5099; DELETE FROM points WHERE Zone_ID IN (SELECT Zone_ID FROM zones WHERE Name LIKE 'md-%')");
                Ui.CloseAll<MainMD>();
                if (main != null) main.Close();
            }
        }

        [Fact]
        public void OpenOrderIsTrackedOnTheMapAndFreeVehicleMovingIsLogged()
        {
            int order = OrderInWork(5006);
            int free = Db.AddVehicle(5007);
            Db.Exec("UPDATE vehicle SET State_id = 2 WHERE id = @p0", free);
            Db.Exec("INSERT INTO md_waybill (Date, IdVehicle, Remark) VALUES (CURDATE(), @p0, 'md-wb2')", free);
            // the vehicle in the order is inside the object's zone; the free one has been moving for 10 minutes
            Online(5006, 1, 1, 48.01, 31.01, 0);
            Online(5007, 1, 11, 47.50, 30.50, 20);
            Online(5007, 2, 1, 47.51, 30.51, 20);
            OnOnlineTab(md =>
            {
                Assert.False(md.btOnlineStop.Enabled);
                md.btOnlineStart.PerformClick();
                Assert.True(md.btOnlineStop.Enabled);
                var map = Singleton.Map;
                // An unset time reads back as DBNull, so the 'is DateTime' check holds only once
                // the entry has been written.
                WaitFor(() => map.Markers.Count == 2 && Db.Exec("SELECT TimeEnter FROM md_ordert WHERE IdOrder = @p0", order) is DateTime);

                Assert.Equal(MarkerType.Red3, map.Markers.Single(m => m.Title == "MD5006").MarkerType);
                Assert.Equal(MarkerType.Green1, map.Markers.Single(m => m.Title == "MD5007").MarkerType);
                // The order's log row is the entry into the object.
                Assert.Equal("Въезд в объект", Db.Exec("SELECT ParamMessage FROM md_log WHERE IdOrder = @p0", order));
                // The waybill of the free vehicle is expected to get exactly one "Движение без
                // заказа" event, so the check first waits for it and then asserts the count.
                WaitFor(() => Db.Exec("SELECT COUNT(*) FROM md_log WHERE ParamMessage = 'Движение без заказа' AND IdWayBill IN (SELECT Id FROM md_waybill WHERE Remark = 'md-wb2')").ToString() == "1");
                Assert.Equal(1L, Db.Exec("SELECT COUNT(*) FROM md_log WHERE ParamMessage = 'Движение без заказа' AND IdWayBill IN (SELECT Id FROM md_waybill WHERE Remark = 'md-wb2')"));
                md.btOnlineStop.PerformClick();
            });
        }

        [Fact]
        public void OnlinePointsOfTheOrdersVehicleGiveThePathsDistances()
        {
            int order = OrderInWork(5008);
            // Points 0 and 1 lie south of the zone, points 2 and 3 lie inside it, and point 4 lies
            // north of it.
            var path = new[] { new PointLatLng(47.99, 31.01), new PointLatLng(47.995, 31.015), new PointLatLng(48.005, 31.01),
                new PointLatLng(48.015, 31.015), new PointLatLng(48.03, 31.01) };
            // The first three points are 5, 4 and 3 minutes old, so the third one triggers the
            // entry.
            for (int i = 0; i < 3; i++) Online(5008, i + 1, 5 - i, path[i].Lat, path[i].Lng, 20);
            OnOnlineTab(md =>
            {
                md.btOnlineStart.PerformClick();
                WaitFor(() => Db.Exec("SELECT TimeEnter FROM md_ordert WHERE IdOrder = @p0", order) is DateTime);
                int seen = polls;
                // A complete poll must pass before the next points are added, so that they arrive
                // as new points.
                WaitFor(() => polls > seen);
                for (int i = 3; i < 5; i++) Online(5008, i + 1, 5 - i, path[i].Lat, path[i].Lng, 20);
                WaitFor(() => Db.Exec("SELECT TimeExit FROM md_ordert WHERE IdOrder = @p0", order) is DateTime);
                seen = polls;
                WaitFor(() => polls > seen); // the poll that wrote the exit is over

                // km(from, to) sums the legs between path[from] and path[to] and rounds the sum to
                // 2 decimals. km(0, 2) is the approach up to the first point inside the zone, and
                // km(2, 4) is the run inside the zone up to the first point outside it.
                Func<int, int, decimal> km = (from, to) => Math.Round((decimal)Enumerable.Range(from, to - from).Sum(i => СGeoDistance.GetDistance(path[i], path[i + 1])), 2);
                Assert.Equal(km(0, 2), Db.Exec("SELECT DistanceToObjectFact FROM md_ordert WHERE IdOrder = @p0", order));
                Assert.Equal(km(2, 4), Db.Exec("SELECT DistanceInObject FROM md_ordert WHERE IdOrder = @p0", order));
                md.btOnlineStop.PerformClick();
            });
        }

        [Fact]
        public void TrackingStartedAgainDuringTheOrderCountsOnlyPointsAfterTheEntry()
        {
            int order = OrderInWork(5009);
            var path = new[] { new PointLatLng(47.99, 31.01), new PointLatLng(48.005, 31.01), new PointLatLng(48.015, 31.015), new PointLatLng(48.03, 31.01) };
            // This point is 70 minutes old, older than the order's one-hour start, so it should
            // not count toward any distance.
            Online(5009, 1, 70, path[0].Lat, path[0].Lng, 20); // before the order's start, outside the object
            Online(5009, 2, 4, path[1].Lat, path[1].Lng, 20);
            OnOnlineTab(md =>
            {
                md.btOnlineStart.PerformClick();
                WaitFor(() => Db.Exec("SELECT TimeEnter FROM md_ordert WHERE IdOrder = @p0", order) is DateTime);
                // Стоп, Старт: the points are fed again to new checkers
                md.btOnlineStop.PerformClick();
                int seen = polls;
                md.btOnlineStart.PerformClick();
                WaitFor(() => polls > seen);
                // Feeding the old points again after the restart writes no exit.
                Assert.Equal(DBNull.Value, Db.Exec("SELECT TimeExit FROM md_ordert WHERE IdOrder = @p0", order));
                // Point 2 is inside the zone and 3 minutes old; point 3 is outside and 2 minutes
                // old.
                for (int i = 2; i < 4; i++) Online(5009, i + 1, 5 - i, path[i].Lat, path[i].Lng, 20);
                WaitFor(() => Db.Exec("SELECT TimeExit FROM md_ordert WHERE IdOrder = @p0", order) is DateTime);
                seen = polls;
                WaitFor(() => polls > seen); // the poll that wrote the exit is over

                // The distance in the object starts at the entry point path[1], even though the
                // restarted checkers saw the points again.
                Assert.Equal(Math.Round((decimal)(СGeoDistance.GetDistance(path[1], path[2]) + СGeoDistance.GetDistance(path[2], path[3])), 2),
                    Db.Exec("SELECT DistanceInObject FROM md_ordert WHERE IdOrder = @p0", order));
                // The log holds exactly one entry and one exit, so the restart did not log a
                // second entry.
                Assert.Equal("Въезд в объект,Выезд из объекта", Db.Exec("SELECT GROUP_CONCAT(ParamMessage ORDER BY Id) FROM md_log WHERE IdOrder = @p0", order));
                md.btOnlineStop.PerformClick();
            });
        }
    }

    internal static class Singleton
    {
        public static TrackControl.GMap.GoogleMapControl Map
        {
            // The map is the one owned by the module's controller, where the markers are drawn.
            get { return TrackControl.General.Core.Singleton<MDController>.Instance.MdGoogleMap; }
        }
    }
}
