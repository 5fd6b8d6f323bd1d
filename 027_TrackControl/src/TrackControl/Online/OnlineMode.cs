/*
 * Runs the monitoring mode. Advise builds a fresh OnlineVehiclesModel and OnlineView for each
 * visit and places the view in the main window; Unadvise stops polling and disposes them. Start
 * creates one OnlineController per visit. It polls every INTERVAL ms through a data provider over
 * the common connection string and raises Handled on a pool thread, and the handler marshals
 * updateMap onto the view's thread. updateMap redraws the tracks and markers of checked vehicles,
 * replacing only what this mode drew the previous time, then refreshes the state list and, when it
 * is switched on, the sensor list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TrackControl.General;
using TrackControl.General.Core;
using TrackControl.GMap;
using TrackControl.MySqlDal;
using TrackControl.Vehicles;

namespace TrackControl.Online
{
    /// <summary>
    /// Режим мониторинга: отмеченные в дереве машины опрашиваются (таблица online) и рисуются на карте.
    /// </summary>
    public class OnlineMode : IMode
    {
        /// <summary>Интервал опроса, мс</summary>
        private const int INTERVAL = 5000;

        private IMainView _main;
        private OnlineView _view;
        private OnlineVehiclesModel _model;
        /// <summary>
        /// Null until the first Start after Advise; kept across Stop and Start within one visit, so
        /// its subscription is made only once.
        /// </summary>
        private OnlineController _controller;
        /// <summary>Маркеры и треки, нарисованные режимом при последней перерисовке</summary>
        private List<Marker> _markers = new List<Marker>();
        private List<Track> _tracks = new List<Track>();

        public void Advise(IMainView main)
        {
            _main = main;
            VehiclesModel vehicles = Singleton<AppModel>.Instance.VehiclesModel;
            // A new model wraps the shared VehiclesModel on each visit and is activated before the
            // view is built.
            _model = new OnlineVehiclesModel(vehicles);
            _model.Activate();

            _view = new OnlineView(vehicles) { Name = "OnlineView", Dock = DockStyle.Fill };
            _view.Tree.VehicleChecked += vehicleChecked;
            _view.StartButton.Click += start_Click;
            _view.StopButton.Click += stop_Click;
            _view.TailBox.SelectedIndexChanged += tail_Changed;
            _view.CaptureButton.Click += capture_Click;
            _view.SensorsButton.Click += sensors_Click;
            _main.SetView(_view);
        }

        public void Unadvise()
        {
            // Polling is stopped before the view is disposed; controller_Handled still checks for
            // a null or disposed view in case a result arrives afterwards.
            stop();
            if (_controller != null)
            {
                // the next visit polls its own model
                _controller.Handled -= controller_Handled;
                _controller = null;
            }
            // Detaching from the main panel before Dispose frees the content area for the next
            // mode.
            _view.Parent = null;
            _view.Dispose();
            _view = null;
            _model = null;
        }

        public void RestoreLayout()
        {
        }

        public void SaveLayout()
        {
        }

        private void vehicleChecked(IVehicle vehicle, bool isChecked)
        {
            ((OnlineVehicle)vehicle.Tag).IsSelected = isChecked;
            // The map is redrawn at once, so checking or unchecking a vehicle shows or removes it
            // without waiting for the next poll.
            updateMap();
        }

        private void start_Click(object sender, EventArgs e)
        {
            if (_controller == null)
            {
                // The controller gets its own DbCommon over the connection string of the driver
                // checked at startup.
                string cs = Singleton<AppModel>.Instance.DbCommon.CS;
                _controller = new OnlineController(_model, _view.Tail, INTERVAL, new OnlineDataProvider(new DbCommon(cs)));
                _controller.Handled += controller_Handled;
            }
            // Start can be clicked again after Stop; the existing controller is reused.
            _controller.Start();
            _view.StartButton.Enabled = false;
            _view.StopButton.Enabled = true;
        }

        private void stop_Click(object sender, EventArgs e)
        {
            stop();
        }

        private void stop()
        {
            if (_controller != null)
                _controller.Stop();
            _view.StartButton.Enabled = true;
            _view.StopButton.Enabled = false;
        }

        private void tail_Changed(object sender, EventArgs e)
        {
            // Before the first Start there is no controller, and the tail is read from the view
            // when the controller is created.
            if (_controller != null)
                _controller.Tail = _view.Tail;
        }

        private void capture_Click(object sender, EventArgs e)
        {
            OnlineVehicle ov = _model.Current;
            // Without a current vehicle or a track, the button does nothing.
            if (ov != null && ov.Track != null)
                _view.MapView.Map.PanTo(ov.Track.LastPoint.LatLng);
        }

        private void sensors_Click(object sender, EventArgs e)
        {
            showSensors();
        }

        /// <summary>
        /// Датчики выбранной машины по её последней точке
        /// </summary>
        private void showSensors()
        {
            OnlineVehicle ov = _model.Current;
            // With no selection or no last point, an empty list is shown instead of stale
            // readings.
            if (ov == null || ov.LastPoint == null)
            {
                _view.ShowSensors(new Sensor[0]);
                return;
            }
            // The readings are shown from ov.Sensors after SetSensorValues; the VehicleSensors
            // object itself is not kept.
            VehicleSensors sensors = new VehicleSensors(ov);
            sensors.AssignVehicleModel(Singleton<AppModel>.Instance.VehiclesModel);
            sensors.SetSensorValues();
            _view.ShowSensors(ov.Sensors);
        }

        /// <summary>
        /// Данные получены (поток пула): карта перерисовывается в потоке окна
        /// </summary>
        private void controller_Handled()
        {
            // A local copy is checked, because Unadvise on the window thread can set _view to null
            // while this runs on a pool thread.
            OnlineView view = _view;
            if (view == null || view.IsDisposed || !view.IsHandleCreated)
                return;
            try
            {
                // BeginInvoke queues the redraw without blocking the polling thread.
                view.BeginInvoke((MethodInvoker)updateMap);
            }
            catch (InvalidOperationException)
            {
                // окно режима закрыто между проверкой и вызовом
            }
        }

        private void updateMap()
        {
            // A queued redraw can still run after Unadvise has set _view to null.
            if (_view == null)
                return;

            List<Marker> markers = new List<Marker>();
            List<Track> tracks = new List<Track>();
            IList<OnlineVehicle> vehicles = _model.Checked;
            foreach (OnlineVehicle ov in vehicles)
            {
                Track track = ov.Track;
                // A checked vehicle with no track yet gets neither a track nor a marker, but still
                // gets a row in the state list.
                if (track == null)
                    continue;
                tracks.Add(track);
                // Any motion state other than Moving draws a parking marker.
                MarkerType type = ov.MotionState == MotionState.Moving ? MarkerType.Moving : MarkerType.Parking;
                markers.Add(new Marker(type, ov.Mobitel.Id, track.LastPoint.LatLng, ov.RegNumber, ov.StateInfo));
            }

            // заменяются только свои маркеры и треки: маркеры окна маршрута остаются
            GoogleMapControl map = _view.MapView.Map;
            // Except compares against the lists from the previous redraw; on the first redraw both
            // lists are empty, so everything already on the map is kept.
            List<Track> otherTracks = map.Tracks.Except(_tracks).ToList();
            List<Marker> otherMarkers = map.Markers.Except(_markers).ToList();
            map.ClearTracks();
            map.ClearMarkers();
            map.AddTracks(otherTracks.Concat(tracks));
            map.AddMarkers(otherMarkers.Concat(markers));
            // Remembered so that the next redraw's Except can tell this mode's items apart.
            _tracks = tracks;
            _markers = markers;
            map.Repaint();
            // With auto zoom on, the map is zoomed and centred again after every redraw, including
            // each poll.
            if (_view.AutoZoomButton.Checked)
                map.ZoomAndCenterAll();

            _view.ShowStates(vehicles);
            // Sensor readings are refreshed on each redraw only while the sensor list is shown.
            if (_view.SensorsButton.Checked)
                showSensors();
        }
    }
}
