/*
 * Checks that the order form's recalculation button derives an order line's entry time, exit time
 * and stop time from the vehicle's GPS track and its object's zone. It seeds a square zone, an
 * order in work with one line, and four track points, opens the order, clicks the button and reads
 * md_ordert back.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using TrackControl;
using Xunit;

namespace MotorDepot.Tests
{
    [Collection("db")]
    public class FactTests
    {
        public FactTests() { Db.Use(); }

        /// <summary>
        /// Stores coordinates as whole units of 1/600000 degree, so 48.01 is stored as 28806000,
        /// all for tracker 5005.
        /// </summary>
        private static void Point(int logId, string time, double lat, double lng)
        {
            Db.Exec("INSERT INTO datagps (Mobitel_ID, LogID, UnixTime, Latitude, Longitude, Speed, Valid) VALUES (5005, @p0, UNIX_TIMESTAMP(@p1), @p2, @p3, 30, 1)",
                logId, time, (int)Math.Round(lat * 600000), (int)Math.Round(lng * 600000));
        }

        [Fact]
        public void OrderFactsAreRecalculatedFromTheTrack()
        {
            int vehicle = Db.AddVehicle(5005);
            int zone = Convert.ToInt32(Db.Exec("INSERT INTO zones (Name) VALUES ('md-zone'); SELECT LAST_INSERT_ID();"));
            // The zone is the square from 48.00 to 48.02 latitude and 31.00 to 31.02 longitude.
            foreach (var p in new[] { new[] { 48.00, 31.00 }, new[] { 48.00, 31.02 }, new[] { 48.02, 31.02 }, new[] { 48.02, 31.00 } })
                Db.Exec("INSERT INTO points (Latitude, Longitude, Zone_ID) VALUES (@p0, @p1, @p2)", (int)Math.Round(p[0] * 600000), (int)Math.Round(p[1] * 600000), zone);
            int obj = Convert.ToInt32(Db.Exec("INSERT INTO md_object (Name, IdZone) VALUES ('md-obj', @p0); SELECT LAST_INSERT_ID();", zone));
            int wb = Convert.ToInt32(Db.Exec("INSERT INTO md_waybill (Date, IdVehicle, Remark) VALUES ('2030-02-01', @p0, 'md-wb'); SELECT LAST_INSERT_ID();", vehicle));
            int order = Convert.ToInt32(Db.Exec(@"INSERT INTO md_order (Number, DateCreate, DateStartWork, IsClose, BlockUserId, IdState, IdWayBill, Remark)
                VALUES ('md2', '2030-02-01 07:00', '2030-02-01 08:00', 0, 0, 4, @p0, 'md-fact'); SELECT LAST_INSERT_ID();", wb));
            Db.Exec("INSERT INTO md_ordert (IdOrder, IdObject) VALUES (@p0, @p1)", order, obj);
            // Point 1 lies outside, points 2 and 3 inside, and point 4 outside again, all after
            // the 08:00 work start.
            Point(1, "2030-02-01 08:10:00", 47.99, 30.99);
            Point(2, "2030-02-01 08:30:00", 48.01, 31.01);
            Point(3, "2030-02-01 08:40:00", 48.01, 31.015);
            Point(4, "2030-02-01 09:00:00", 48.03, 31.03);
            Db.Login("admin", "123");
            MainForm main = null;
            try
            {
                MainMD md = ModuleTests.OpenFromMainMenu(out main);
                md.gvOrders.FocusedRowHandle = ((System.Collections.IList)md.gcOrders.DataSource).Cast<OrderRow>().ToList().FindIndex(o => o.Id == order);
                md.btOrderOpen.PerformClick();
                OrderForm form = Ui.Open<OrderForm>();
                Button recalc = form.Controls.OfType<FlowLayoutPanel>().SelectMany(p => p.Controls.OfType<Button>()).Single(b => b.Text == "Пересчет факта");
                // The button must lie inside its panel's client area at the form's default size.
                Assert.True(recalc.Parent.ClientRectangle.Contains(recalc.Bounds)); // in view at the form's default size
                Assert.Empty(Ui.ClosingModals(() => recalc.PerformClick()));

                // The expected entry is the first point inside, at 08:30. The exit is the first
                // point outside afterwards, at 09:00. The stop time is 0.50, the 30 minutes
                // between them expressed in hours.
                Assert.Equal(new DateTime(2030, 2, 1, 8, 30, 0), Db.Exec("SELECT TimeEnter FROM md_ordert WHERE IdOrder = @p0", order));
                Assert.Equal(new DateTime(2030, 2, 1, 9, 0, 0), Db.Exec("SELECT TimeExit FROM md_ordert WHERE IdOrder = @p0", order));
                Assert.Equal(0.50m, Db.Exec("SELECT ROUND(TimeStopFactInObject, 2) FROM md_ordert WHERE IdOrder = @p0", order));
            }
            finally
            {
                // Db.Clean does not clear GPS data or zone points, so they are removed here; this
                // runs before the zones themselves are deleted by the next Clean.
                Db.Exec("DELETE FROM datagps WHERE Mobitel_ID = 5005; DELETE FROM points WHERE Zone_ID IN (SELECT Zone_ID FROM zones WHERE Name LIKE 'md-%')");
                Ui.CloseAll<OrderForm>();
                Ui.CloseAll<MainMD>();
                if (main != null) main.Close();
            }
        }
    }
}
