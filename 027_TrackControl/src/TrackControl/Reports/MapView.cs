/*
 * Hosts a GoogleMapControl that fills the control, with a toolbar of two buttons above it. Each
 * button passes the same map and the owning form to a controller: one for the speed mode, one for
 * building a route. Map exposes the map to outside code.
 */
using System;
using System.Windows.Forms;
using TrackControl.GMap;
using TrackControl.Properties;
using TrackControl.Reports.SpeedAnalyzer;

namespace TrackControl.Reports
{
    /// <summary>
    /// Карта с её инструментами: скоростной режим трека и построение маршрута.
    /// </summary>
    public class MapView : UserControl
    {
        private readonly GoogleMapControl _map;
        private readonly ToolStrip _tools;
        /// <summary>
        /// Created on the first speed-mode click and then kept, so later clicks show the same
        /// analyzer again.
        /// </summary>
        private SpeedAnalyzerController _speedAnalyzer;

        public MapView()
        {
            _map = new GoogleMapControl { Name = "_map", Dock = DockStyle.Fill };
            _tools = new ToolStrip { Name = "_tools" };
            _tools.Items.Add(new ToolStripButton(Resources.SpeedMode, null, speedMode_Click) { Name = "SpeedMode" });
            _tools.Items.Add(new ToolStripButton(Resources.bbiCreateRoute, null, createRoute_Click) { Name = "bbiCreateRoute" });
            Controls.Add(_map);
            // The toolbar is added after the map, so it takes the top edge and the map fills the
            // rest.
            Controls.Add(_tools);
        }

        public GoogleMapControl Map
        {
            get { return _map; }
        }

        private void speedMode_Click(object sender, EventArgs e)
        {
            if (_speedAnalyzer == null)
                _speedAnalyzer = new SpeedAnalyzerController(_map);
            _speedAnalyzer.ShowView(FindForm());
        }

        private void createRoute_Click(object sender, EventArgs e)
        {
            // A new route controller is made on every click, unlike the speed analyzer.
            new RouterCreatorController(_map, FindForm()).Start();
        }
    }
}
