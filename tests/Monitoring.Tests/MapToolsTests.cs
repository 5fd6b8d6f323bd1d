/*
 * Tests the map tools of the monitoring view: colouring by speed limits, building a route from map
 * clicks, and keeping route markers while a vehicle is polled. They reuse Login, OpenMonitoring,
 * Check and WaitFor from MonitoringTests. The tool windows are found among the application's open
 * forms, and their controls by name.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using TrackControl;
using TrackControl.GMap;
using TrackControl.Online;
using TrackControl.Reports;
using TrackControl.Reports.SpeedAnalyzer;
using Xunit;

namespace Monitoring.Tests
{
    [Collection("db")]
    public class MapToolsTests
    {
        public MapToolsTests() { Db.Use(); }

        /// <summary>
        /// Returns the first control with that name among all descendants; it throws if there is
        /// none or the cast fails.
        /// </summary>
        private static T find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        [Fact]
        public void SpeedModeColoursTheTrackByTheLimitsAndAppliesNewOnes()
        {
            MonitoringTests.Login();
            MainForm main = null;
            try
            {
                // Because main is an out parameter, it is already set if OpenMonitoring fails
                // after creating the form, so the finally block can still close it.
                OnlineView view = MonitoringTests.OpenMonitoring(out main);
                GoogleMapControl map = view.MapView.Map;
                ToolStrip tools = find<ToolStrip>(view.MapView, "_tools");
                tools.Items["SpeedMode"].PerformClick();
                // The speed tool opens its own window, and exactly one must be open.
                SpeedAnalyzerView speed = Application.OpenForms.OfType<SpeedAnalyzerView>().Single();

                // The first start switches the map to speed mode with limits 40, 80 and 250
                // coloured blue, green and red.
                find<SimpleButton>(speed, "_startBtn").PerformClick();
                Assert.Equal(DrawTrackModes.Speed, map.DrawTrackMode);
                Assert.Equal(new Dictionary<float, Color> { { 40, Color.Blue }, { 80, Color.Green }, { 250, Color.Red } }, map.ValueCodes);

                // Changing the first limit to 50 shows the apply button; applying replaces key 40
                // by 50, and 50 keeps the blue colour.
                find<SpinEdit>(speed, "_limitFirstEdit").Value = 50;
                Assert.True(find<SimpleButton>(speed, "_applyBtn").Visible);
                find<SimpleButton>(speed, "_applyBtn").PerformClick();
                Assert.Equal(new float[] { 50, 80, 250 }, map.ValueCodes.Keys.OrderBy(k => k));
                Assert.Equal(Color.Blue, map.ValueCodes[50]);

                // A second start click switches the drawing mode back to none.
                find<SimpleButton>(speed, "_startBtn").PerformClick();
                Assert.Equal(DrawTrackModes.None, map.DrawTrackMode);
                speed.Close();
            }
            finally
            {
                if (main != null) main.Close();
            }
        }

        /// <summary>A left click on the map at a point of its window.</summary>
        private static void click(GoogleMapControl map, int x, int y)
        {
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(map, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        [Fact]
        public void RouteCollectsClickedPointsAndDrawsNoTrackWithoutRoads()
        {
            MonitoringTests.Login();
            MainForm main = null;
            try
            {
                OnlineView view = MonitoringTests.OpenMonitoring(out main);
                GoogleMapControl map = view.MapView.Map;
                find<ToolStrip>(view.MapView, "_tools").Items["bbiCreateRoute"].PerformClick();
                RouteCreater route = Application.OpenForms.OfType<RouteCreater>().Single();
                Assert.Equal(DrawTrackModes.CreateRoute, map.DrawTrackMode);

                // Two clicks give two list entries and two markers; the first click is higher in
                // the window (y 10 against 40), so its marker has the greater latitude.
                click(map, 10, 10);
                click(map, 60, 40);
                ListView points = find<ListView>(route, "_points");
                Assert.Equal(2, points.Items.Count);
                Assert.Equal(2, map.Markers.Count);
                Assert.True(map.Markers[0].Point.Lat > map.Markers[1].Point.Lat);

                // Creating a route with no roads draws no track and keeps both markers.
                find<SimpleButton>(route, "_createBtn").PerformClick();
                Assert.Empty(map.Tracks);
                Assert.Equal(2, map.Markers.Count);

                find<SimpleButton>(route, "_clearBtn").PerformClick();
                Assert.Empty(points.Items);
                Assert.Empty(map.Markers);

                // After stop, the drawing mode is none and a further click adds no marker.
                find<SimpleButton>(route, "_stopBtn").PerformClick();
                Assert.Equal(DrawTrackModes.None, map.DrawTrackMode);
                click(map, 20, 20);
                Assert.Empty(map.Markers);
            }
            finally
            {
                if (main != null) main.Close();
            }
        }

        [Fact]
        public void PollingKeepsTheRouteMarkersAndReplacesOnlyItsOwn()
        {
            Db.AddVehicle(6003);
            Db.AddOnline(6003, 1, 48.10, 31.10, 10);
            MonitoringTests.Login();
            MainForm main = null;
            try
            {
                OnlineView view = MonitoringTests.OpenMonitoring(out main);
                GoogleMapControl map = view.MapView.Map;
                find<ToolStrip>(view.MapView, "_tools").Items["bbiCreateRoute"].PerformClick();
                click(map, 10, 10);
                click(map, 60, 40);
                MonitoringTests.Check(view, 6003);
                view.StartButton.PerformClick();
                MonitoringTests.WaitFor(() => map.Tracks.Count > 0);
                // Three markers: the route's two and the polled vehicle's one.
                Assert.Equal(3, map.Markers.Count);

                // Unchecking the vehicle removes its track and its marker only, leaving the two
                // route markers.
                MonitoringTests.Check(view, 6003, false);
                Assert.Empty(map.Tracks);
                Assert.Equal(2, map.Markers.Count);
            }
            finally
            {
                if (main != null) main.Close();
                Db.Clean();
            }
        }
    }
}
