/*
 * Tests online monitoring in the main window against vehicles and online points written by Db. The
 * internal helpers are shared with MapToolsTests. Login reproduces the state the program sets up
 * after login, and it must run before OpenMonitoring creates the main form. Check ticks a vehicle
 * in the view's tree, and WaitFor pumps window messages while the view polls in the background.
 * Each test removes its rows in a finally block.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using TrackControl;
using TrackControl.General;
using TrackControl.General.Core;
using TrackControl.General.DatabaseDriver;
using TrackControl.GMap;
using TrackControl.MySqlDal;
using TrackControl.Online;
using TrackControl.Vehicles;
using Xunit;

namespace Monitoring.Tests
{
    [Collection("db")]
    public class MonitoringTests
    {
        public MonitoringTests() { Db.Use(); }

        /// <summary>What Program does after login: the administrator, the database driver and the vehicles.</summary>
        internal static void Login()
        {
            UserBase ub = new UserBase();
            Assert.True(ub.Validate(UserBaseProvider.GetUserID("admin"), "123"));
            Singleton<UserBaseCurrent>.Instance.SetUserBase(ub);
            // The shared models are filled from the test database that Db.Use has set up; the data
            // set comes from the local cache.
            Singleton<AppModel>.Instance.DbCommon = new DriverDb(Db.ConnectionString, true);
            DbCommon db = new DbCommon(Db.ConnectionString);
            Singleton<AppModel>.Instance.VehiclesModel = new VehiclesModel(new VehicleProvider(db), new DriverProvider(db));
            LocalCache.cymerioDataSet ds = new LocalCache.cymerioDataSet();
            LocalCache.DataSetManager.Fill(ds);
            Singleton<AppModel>.Instance.DataSet = ds;
        }

        /// <summary>Opens Режим → Мониторинг in a new main window.</summary>
        internal static OnlineView OpenMonitoring(out MainForm main)
        {
            main = new MainForm();
            main.Show();
            ((ToolStripMenuItem)main.MainMenuStrip.Items[0]).DropDownItems[0].PerformClick();
            return main.Controls.Find("OnlineView", true).OfType<OnlineView>().Single();
        }

        internal static void Check(OnlineView view, int mobitel, bool check = true)
        {
            // The tree has group nodes at the top and vehicle nodes below, each tagged with its
            // IVehicle. Single throws if the tracker is missing or listed twice.
            TreeView tree = (TreeView)view.Controls.Find("_tree", true)[0];
            tree.Nodes.Cast<TreeNode>().SelectMany(g => g.Nodes.Cast<TreeNode>())
                .Single(n => ((IVehicle)n.Tag).MobitelId == mobitel).Checked = check;
        }

        internal static void WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Pumps window messages until the condition holds or 15 seconds pass; a timeout does
            // not fail here, and the asserts that follow decide.
            while (!condition() && watch.Elapsed.TotalSeconds < 15)
                Application.DoEvents();
        }

        [Fact]
        public void CheckedVehicleIsPolledAndDrawnWithItsTrail()
        {
            Db.AddVehicle(6000);
            // Three points a minute apart, so the track has three points and the marker sits at
            // the last one, latitude 48.12.
            Db.AddOnline(6000, 1, 48.10, 31.10, 10);
            Db.AddOnline(6000, 2, 48.11, 31.11, 20);
            Db.AddOnline(6000, 3, 48.12, 31.12, 30);
            Login();
            MainForm main = null;
            try
            {
                OnlineView view = OpenMonitoring(out main);
                GoogleMapControl map = view.MapView.Map;
                Check(view, 6000);
                view.StartButton.PerformClick();
                WaitFor(() => map.Tracks.Count > 0);

                Assert.Single(map.Tracks);
                Assert.Equal(3, map.Tracks[0].GeoPoints.Count);
                Marker marker = Assert.Single(map.Markers);
                Assert.Equal("AA6000", marker.Title);
                // Compared to 5 decimal places.
                Assert.Equal(48.12, marker.Point.Lat, 5);
                Assert.Equal("AA6000", view.States.Items[0].Text);
            }
            finally
            {
                if (main != null) main.Close();
                Db.Clean();
            }
        }

        [Fact]
        public void MonitoringOpenedAgainPollsItsOwnVehicles()
        {
            Db.AddVehicle(6002);
            Db.AddOnline(6002, 1, 48.10, 31.10, 10);
            Login();
            MainForm main = null;
            try
            {
                OnlineView first = OpenMonitoring(out main);
                first.StartButton.PerformClick();
                // Сервис → Настройки, then Выход returns to the monitoring mode with a new view
                ((ToolStripMenuItem)main.MainMenuStrip.Items[1]).DropDownItems[0].PerformClick();
                Control tuning = main.Controls.Find("TuningForm", true)[0];
                AllControls(tuning).OfType<Button>().First(b => b.Text == "Выход").PerformClick();
                OnlineView view = main.Controls.Find("OnlineView", true).OfType<OnlineView>().Single();
                Assert.NotSame(first, view);

                Check(view, 6002);
                view.StartButton.PerformClick();
                // The new view must poll the vehicle checked in it and show exactly one marker.
                WaitFor(() => view.MapView.Map.Tracks.Count > 0);
                Assert.Single(view.MapView.Map.Markers);
            }
            finally
            {
                if (main != null) main.Close();
                Db.Clean();
            }
        }

        /// <summary>
        /// Yields every descendant lazily, depth first with each parent before its children, so the
        /// exit button can be found by its text.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in AllControls(c))
                    yield return child;
            }
        }
    }
}
