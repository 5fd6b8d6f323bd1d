using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using TrackControl;
using TrackControl.GMap;
using TrackControl.Online;
using TrackControl.Reports.SpeedAnalyzer;
using Xunit;

namespace Monitoring.Tests
{
    [Collection("db")]
    public class MapToolsTests
    {
        public MapToolsTests() { Db.Use(); }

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
                OnlineView view = MonitoringTests.OpenMonitoring(out main);
                GoogleMapControl map = view.MapView.Map;
                ToolStrip tools = find<ToolStrip>(view.MapView, "_tools");
                tools.Items["SpeedMode"].PerformClick();
                SpeedAnalyzerView speed = Application.OpenForms.OfType<SpeedAnalyzerView>().Single();

                find<SimpleButton>(speed, "_startBtn").PerformClick();
                Assert.Equal(DrawTrackModes.Speed, map.DrawTrackMode);
                Assert.Equal(new Dictionary<float, Color> { { 40, Color.Blue }, { 80, Color.Green }, { 250, Color.Red } }, map.ValueCodes);

                find<SpinEdit>(speed, "_limitFirstEdit").Value = 50;
                Assert.True(find<SimpleButton>(speed, "_applyBtn").Visible);
                find<SimpleButton>(speed, "_applyBtn").PerformClick();
                Assert.Equal(new float[] { 50, 80, 250 }, map.ValueCodes.Keys.OrderBy(k => k));
                Assert.Equal(Color.Blue, map.ValueCodes[50]);

                find<SimpleButton>(speed, "_startBtn").PerformClick();
                Assert.Equal(DrawTrackModes.None, map.DrawTrackMode);
                speed.Close();
            }
            finally
            {
                if (main != null) main.Close();
            }
        }
    }
}
