/*
 * Polls online GPS data on a WinForms timer and runs every loaded notice against it. Start loads
 * the notices, refuses when already active or when none exist (showing a message), runs one pass
 * at once and then one every TimePeriod seconds. Each pass fetches points after _lastGPSId, feeds
 * each point to each notice whose control start precedes it, then calls CheckState on every
 * notice; any true result raises the static LogChanged event. Stop disposes the timer and clears
 * the list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TrackControl.Notification
{
    public class NoticeMonitoring
    {
        private Timer _timer;
        private List<NoticeItem> _nis = new List<NoticeItem>();
        private int _periodInSeconds;
        private bool _isActive;
        private MySqlDal.OnlineDataProvider _onlineDP;
        private int _lastGPSId;

        public static event MethodInvoker LogChanged;

        public bool IsActive
        {
            get { return _isActive; }
        }

        public NoticeMonitoring()
        {
            NoticeSetItem nsi = new NoticeSetItem();
            _periodInSeconds = nsi.TimePeriod;
        }

        /// <summary>
        /// Загружает из БД настройки оповещений
        /// </summary>
        private void LoadNotices()
        {
            _nis = NoticeProvider.GetNoticeEntityListForAnaliz();
        }

        public bool Start()
        {
            if (_isActive) 
                return false;

            LoadNotices();

            if (_nis.Count == 0) 
            {
                MessageBox.Show(TrackControl.Notification.Properties.Resources.NotificationsAbsent);
                return false;
            }

            _onlineDP = new MySqlDal.OnlineDataProvider();
            _timer = new Timer();
            Monitoring(null,null);

            _timer.Tick += new EventHandler(Monitoring);
            // TimePeriod must be at least 1, since Timer.Interval rejects values below 1 ms; e.g.
            // 30 s gives 30000 ms.
            _timer.Interval = 1000 * _periodInSeconds;
            _timer.Start();

            _isActive = true;
            return true;
        }

        public void Stop()
        {
            if (_timer != null) _timer.Dispose();
            _isActive = false;
            _nis.Clear();
        }

        private void Monitoring(object sender, EventArgs e)
        {
            IList<Vehicles.GpsData> gpses = _onlineDP.GetLastData(_lastGPSId);
            foreach (Vehicles.GpsData gps in gpses)
            {
                _nis.ForEach(ni =>
                {
                    if (gps.Time.Subtract(ni.TimeStartControl).TotalSeconds > 0)
                        if (ni.CheckEvent(gps) && LogChanged != null)
                            LogChanged();
                });
                // The cursor advances per point, so the next poll asks only for newer points; it
                // starts at 0 and Stop does not reset it.
                _lastGPSId = (int)gps.Id;
            }

            _nis.ForEach(ni =>
            {
                if (ni.CheckState() && LogChanged != null)
                    LogChanged();
            });
        }

    }
}
