/*
 * Builds the sensor event report for one vehicle. SelectItem loads the vehicle's sensors and
 * creates one Tracker per sensor, subscribed to its Checked event. Run feeds every GPS point to
 * every tracker. Each Checked event writes a SensorEvents row and counts triggers per sensor id.
 * AfterReportFilling writes one total row for each sensor that fired, then raises
 * SensorEventsEventArgs. SelectItem must precede Run, because it fills S_rows and the tracker list
 * that Run uses.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using TrackControl.General;
using TrackControl.Vehicles;
using TrackControl.Reports;

using LocalCache;
using System.Windows.Forms;
using BaseReports.EventTrack;

namespace BaseReports.Procedure
{
    // класс для отчета по датчикам
    public class SensorEvents : Algorithm, IAlgorithm
    {
        // список датчиков для поиска событий
        private List<Tracker> _trackers = new List<Tracker>();

        /// <summary>
        /// Maps a sensor id to the number of events it raised. Only sensors that fired at least
        /// once get an entry.
        /// </summary>
        private Dictionary<int, int> _triggeringCount = new Dictionary<int, int>();

        public override void Run()
        {
            // The loop starts at the first point, so every point is passed to the
            // trackers.
            if (GpsDatas.Length == 0 || S_rows.Length == 0) return;

            BeforeReportFilling(Properties.Resources.SensorEvents, GpsDatas.Length);

             bool last = false;
            
            for (int i = 0; i < GpsDatas.Length; i++)
            {

                // The flag tells each tracker when it receives the final point of the track.
                last = (i == GpsDatas.Length - 1);

                foreach (EventTrack.Tracker tracker in _trackers)
                {
                    tracker.CheckEvent(GpsDatas[i], last);
                }

                // Progress is reported at every 64th point, starting with the first.
                if ((i % 64) == 0)
                    ReportProgressChanged(i);
            }
           
            AfterReportFilling();
        }
         
        public override void SelectItem(cymerioDataSet.mobitelsRow m_row)
        {
            // подготовка основных данных
            base.SelectItem(m_row);

            S_rows = (cymerioDataSet.sensorsRow[])CymerioDataSet.sensors.Select(
                string.Format("mobitel_id= {0}", m_row.Mobitel_ID));

            // The vehicle's minimum switch time is kept so each tracker can be reset to it after
            // every event.
            if (set_row != null) _minimTimeSwitch = set_row.MinTimeSwitch;

            // Trackers from the previously selected vehicle are dropped, so Run checks only this
            // vehicle's sensors.
            _trackers.Clear();
               
            // инициализация всех датчиков
            foreach (cymerioDataSet.sensorsRow s_row in S_rows)
            {
                Tracker tracker = new Tracker(s_row, EventTrack.Target.Report);

                if (set_row != null) tracker.minTimeSwitch = set_row.MinTimeSwitch;

                // название датчика
                tracker.NameSensor = s_row.Name;

                // обнуление
                tracker.TimeTrans = new DateTime();

                tracker.Checked += new EventHandler<TrackerEventArgs>(tracker_Checked);
                _trackers.Add(tracker);
            }

            // Counts are reset per vehicle, so totals don't carry over between selections.
            _triggeringCount.Clear();
        }

        protected override void AfterReportFilling()
        {
            base.AfterReportFilling();

            foreach (var id in _triggeringCount.Keys)
            {
                var r = CymerioDataSet.SensorEventsTotal.NewSensorEventsTotalRow();
                // The sensor's name is looked up by the id used as the counting key.
                r.Name = CymerioDataSet.sensors.FindByid(id).Name;
                r.Count = _triggeringCount[id];
                r.MobitelId = bz.Mobitel_ID;

                CymerioDataSet.SensorEventsTotal.AddSensorEventsTotalRow(r);
            }

            OnAction(this, new SensorEventsEventArgs(bz.Mobitel_ID));
            Application.DoEvents();
        }

        private void tracker_Checked(object sender, TrackerEventArgs e)
        {
            cymerioDataSet.SensorEventsRow sensorEventsRow =
                CymerioDataSet.SensorEvents.NewSensorEventsRow();
            sensorEventsRow.Latitude = e.LatLng.Lat;
            sensorEventsRow.Longitude = e.LatLng.Lng;
            sensorEventsRow.SensorName = e.SensorName;
            sensorEventsRow.EventTime = e.Time;
            sensorEventsRow.Duration = e.Duration;
            sensorEventsRow._durationMotion = e._durationMotion; // нет в отчете
            sensorEventsRow._durationStop = e._durationStop; // нет в отчете
            sensorEventsRow.Description = e.Description; // отличие от sensorEventsRow.State
            bool boolean = false;
            // The location text and the check-zone flag both come from the event's coordinates.
            sensorEventsRow.Location = FindLocationWithCheckZoneIndication(
                new PointLatLng(sensorEventsRow.Latitude, sensorEventsRow.Longitude), out boolean);
            sensorEventsRow.IsCheckZone = boolean;
            sensorEventsRow.Speed = Math.Round(e.Speed, 5);
            sensorEventsRow.Distance = e.Distance; // нет в отчете
            sensorEventsRow.MobitelId = bz.Mobitel_ID;
            sensorEventsRow.SpeedAvg = e.SpeedAvg; // нет в отчете

            CymerioDataSet.SensorEvents.AddSensorEventsRow(sensorEventsRow);

            Tracker tracker = (Tracker)sender;
            // After each event, the tracker's switch time is set from _minimTimeSwitch.
            tracker.minTimeSwitch = _minimTimeSwitch;

            // The first event of a sensor adds an entry with a count of 1, and later events
            // increment it.
            if (_triggeringCount.ContainsKey(tracker.Sensor.id))
            {
                _triggeringCount[tracker.Sensor.id]++;
            }
            else
            {
                _triggeringCount.Add(tracker.Sensor.id, 1);
            }
        }
    }// SensorEvents - end

    public class SensorEventsEventArgs : EventArgs
    {
        private int _id;

        public SensorEventsEventArgs(int id)
        {
            _id = id;
        }

        public int Id 
        {
            get { return _id; }
        }
    }
}
