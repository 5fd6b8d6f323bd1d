/*
 * Colours the map track by speed using three thresholds, each paired with a colour, and lets a
 * settings window edit and toggle them. The controller owns the thresholds; the window gets copies
 * through resetView and hands new ones back on apply, which sends them to the map as value codes
 * and repaints it. Start switches the map to speed drawing, Stop switches it back to none, and the
 * window's mode toggle calls whichever of the two is opposite to the current state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TrackControl.GMap;


namespace TrackControl.Reports.SpeedAnalyzer
{
    /// <summary>
    /// Контроллер события Анализатор скорости
    /// </summary>
    public class SpeedAnalyzerController
    {
        KeyValuePair<float, Color> _limitFirst;
        KeyValuePair<float, Color> _limitSecond;
        KeyValuePair<float, Color> _limitThird;

        SpeedAnalyzerView _view;

        GoogleMapControl _map;

        bool _isOn;

        /// <param name="map">Карта</param>
        public SpeedAnalyzerController(GoogleMapControl map)
        {
            _map = map;
            _limitFirst = new KeyValuePair<float, Color>(40, Color.Blue);
            _limitSecond = new KeyValuePair<float, Color>(80, Color.Green);
            _limitThird = new KeyValuePair<float, Color>(250, Color.Red);
        }

        /// <param name="owner">Владелец окна</param>
        public void ShowView(Form owner)
        {
            // Only one window exists at a time: an open one is left as it is, and a disposed one
            // is replaced.
            if (_view != null && !_view.IsDisposed)
                return;

            _view = new SpeedAnalyzerView();
            _view.Owner = owner;
            _view.NewSettingsApplied += new MethodInvoker(view_NewSettingsApplied);
            _view.NewSettingsCanceled += new MethodInvoker(view_NewSettingsCanceled);
            _view.SpeedModeChanged += new MethodInvoker(view_SpeedModeChanged);
            _view.Disposed += new EventHandler(view_Disposed);
            _view.IsStarted = _isOn;

            // Fills the new window from the controller's current limits, so it shows the settings
            // last applied.
            resetView();

            _view.Show();
        }

        public void Start()
        {
            _isOn = true;
            Dictionary<float, Color> codes = getCodes();
            _map.SetValueCodes(codes);
            _map.DrawTrackMode = DrawTrackModes.Speed;
            _map.Repaint();
        }

        public void Stop()
        {
            _isOn = false;
            _map.DrawTrackMode = DrawTrackModes.None; 
            _map.Repaint();
        }

        #region -- View events --

        void view_NewSettingsApplied()
        {
            _limitFirst = _view.LimitFirst;
            _limitSecond = _view.LimitSecond;
            _limitThird = _view.LimitThird;

            Dictionary<float, Color> codes = getCodes();
            // The codes are sent and the map repainted whether or not speed drawing is on.
            _map.SetValueCodes(codes);
            _map.Repaint();
        }

        void view_NewSettingsCanceled()
        {
            // Discards edits in the window by copying the controller's unchanged limits back into
            // it.
            resetView();
        }

        void view_SpeedModeChanged()
        {
            if (_isOn)
                Stop();
            else
                Start();

            // Keeps the window's shown state in step with _isOn after the toggle.
            _view.IsStarted = _isOn;
        }

        void view_Disposed(object sender, EventArgs e)
        {
            _view.NewSettingsApplied -= new MethodInvoker(view_NewSettingsApplied);
            _view.NewSettingsCanceled -= new MethodInvoker(view_NewSettingsCanceled);
            _view.SpeedModeChanged -= new MethodInvoker(view_SpeedModeChanged);
            _view.Disposed -= new EventHandler(view_Disposed);
        }

        #endregion --View events --

        void resetView()
        {
            _view.LimitFirst = _limitFirst;
            _view.LimitSecond = _limitSecond;
            _view.LimitThird = _limitThird;
        }

        Dictionary<float, Color> getCodes()
        {
            // The indexer overwrites on equal keys, so if two limits share a speed the later
            // colour wins and fewer than three codes reach the map; for example, 80 green and 80
            // red leave only 80 red.
            Dictionary<float, Color> codes = new Dictionary<float, Color>(3);
            codes[_limitFirst.Key] = _limitFirst.Value;
            codes[_limitSecond.Key] = _limitSecond.Value;
            codes[_limitThird.Key] = _limitThird.Value;

            return codes;
        }
    }
}
