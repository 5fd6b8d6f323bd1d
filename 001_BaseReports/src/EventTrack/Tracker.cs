/*
 * Turns a time-ordered stream of track points into sensor events. Each point's sensor bits are
 * calibrated into a value, and that value is matched to a state range. A change of state is
 * accepted only once the new state has lasted minTimeSwitch seconds. An accepted change whose
 * transition is enabled and shown in the report opens an event at the point where the new state
 * first appeared. Motion time, stop time and distance then accumulate point by point until the
 * next accepted change or the last point closes the event and raises Checked.
 */
using System;
using BaseReports.Procedure.Calibration;
using LocalCache;
using TrackControl.General;
using TrackControl.Vehicles;

namespace BaseReports.EventTrack
{
    /// <summary>
    /// Для чего отслеживаются события датчика
    /// </summary>
    public enum Target
    {
        Report
    }

    /// <summary>
    /// Событие датчика: пребывание в состоянии, в которое датчик перешел по переходу,
    /// показываемому в отчете (Transition.ViewInReport)
    /// </summary>
    public class TrackerEventArgs : EventArgs
    {
        public PointLatLng LatLng { get; set; }
        public string SensorName { get; set; }
        public DateTime Time { get; set; }
        public TimeSpan Duration { get; set; }
        public TimeSpan _durationMotion { get; set; }
        public TimeSpan _durationStop { get; set; }
        public string Description { get; set; }
        public double Speed { get; set; }
        public double Distance { get; set; }
        public double SpeedAvg { get; set; }
    }

    /// <summary>
    /// Следит за состояниями (State) датчика по точкам трека; смена состояния принимается,
    /// когда новое держится не меньше minTimeSwitch секунд
    /// </summary>
    public class Tracker
    {
        private readonly cymerioDataSet.sensorsRow _sensor;
        private readonly Target _target;
        private readonly Calibrate _calibrate = new Calibrate();

        /// <summary>
        /// Accepted state. It is re-taken from every point, with TimeTrans moved each time, until a
        /// point whose value falls inside some state range.
        /// </summary>
        private cymerioDataSet.StateRow _state;
        /// <summary>
        /// Candidate state and the point where it first appeared; the candidate's duration is
        /// measured from that point.
        /// </summary>
        private cymerioDataSet.StateRow _pending;
        private GpsData _pendingPoint;
        /// <summary>
        /// Event being built, or null when none is open.
        /// </summary>
        private TrackerEventArgs _open;
        /// <summary>
        /// Previous point, giving the interval that Accumulate adds to the open event.
        /// </summary>
        private GpsData _previous;

        public Tracker(cymerioDataSet.sensorsRow sensor, Target target)
        {
            _sensor = sensor;
            _target = target;
            // Collection is a SortedList, so two coefficient rows with the same SensorValue make
            // Add throw.
            foreach (cymerioDataSet.sensorcoefficientRow row in sensor.GetsensorcoefficientRows())
            {
                Coefficient c;
                c.User = row.UserValue;
                c.K = row.K;
                c.b = row.b;
                _calibrate.Collection.Add(row.SensorValue, c);
            }
        }

        public event EventHandler<TrackerEventArgs> Checked;

        public cymerioDataSet.sensorsRow Sensor
        {
            get { return _sensor; }
        }

        public string NameSensor { get; set; }

        /// <summary>
        /// Время последней смены состояния
        /// </summary>
        public DateTime TimeTrans { get; set; }

        /// <summary>
        /// Наименьшая длительность нового состояния, с
        /// </summary>
        public int minTimeSwitch;

        public void CheckEvent(GpsData gps, bool last)
        {
            double value = _calibrate.GetUserValue(gps.Sensors, _sensor.Length, _sensor.StartBit, _sensor.K, _sensor.B, _sensor.S);
            cymerioDataSet.StateRow state = FindState(value);

            // Runs before the state logic, so the interval from the previous point to this one
            // still counts toward the event that was open before this point.
            if (_open != null && _previous != null)
                Accumulate(_previous, gps);

            if (_state == null)
            {
                _state = state;
                TimeTrans = gps.Time;
            }
            else if (state != _state)
            {
                // A different candidate restarts the clock at this point. Example: minTimeSwitch
                // 30, B first at 10:00:00, still B at 10:00:35 gives 35 ≥ 30, so B is accepted
                // with TimeTrans 10:00:00. A flip to C at 10:00:20 would have restarted the clock
                // there.
                if (state != _pending)
                {
                    _pending = state;
                    _pendingPoint = gps;
                }
                if ((gps.Time - _pendingPoint.Time).TotalSeconds >= minTimeSwitch)
                {
                    // Must run before Open, which overwrites _open; the old event ends where the
                    // new state began.
                    Close(_pendingPoint);
                    // Uses the old _state as the transition's start, so it must precede the
                    // assignment below.
                    Open(_state, _pending, _pendingPoint);
                    _state = _pending;
                    TimeTrans = _pendingPoint.Time;
                    _pending = null;
                }
            }
            else
                _pending = null;

            // The final point closes any still-open event at its own time.
            if (last)
                Close(gps);
            _previous = gps;
        }

        private cymerioDataSet.StateRow FindState(double value)
        {
            // The first row whose inclusive range holds the value wins, so overlapping ranges
            // resolve by row order; no match gives null.
            foreach (cymerioDataSet.StateRow row in _sensor.GetStateRows())
                if (value >= row.MinValue && value <= row.MaxValue)
                    return row;
            return null;
        }

        private void Open(cymerioDataSet.StateRow from, cymerioDataSet.StateRow to, GpsData gps)
        {
            // A change to or from an unmatched value closes the current event without opening
            // another.
            if (from == null || to == null)
                return;
            foreach (cymerioDataSet.TransitionRow transition in _sensor.GetTransitionRows())
            {
                // Only the first transition matching both states and both flags is used.
                if (transition.InitialStateId == from.Id && transition.FinalStateId == to.Id
                    && transition.Enabled && transition.ViewInReport)
                {
                    _open = new TrackerEventArgs
                    {
                        LatLng = gps.LatLng,
                        SensorName = NameSensor,
                        Time = gps.Time,
                        Description = transition.Title,
                        Speed = gps.Speed
                    };
                    return;
                }
            }
        }

        private void Accumulate(GpsData from, GpsData to)
        {
            TimeSpan interval = to.Time - from.Time;
            // An interval counts as motion when the speed at its starting point is positive.
            if (from.Speed > 0)
                _open._durationMotion += interval;
            else
                _open._durationStop += interval;
            // Adds the later point's distance.
            _open.Distance += to.Dist;
        }

        private void Close(GpsData gps)
        {
            if (_open == null)
                return;
            _open.Duration = gps.Time - _open.Time;
            // Skipped for zero or negative duration. Example: 12 distance units over 0.5 h gives
            // 24 per hour.
            if (_open.Duration.TotalHours > 0)
                _open.SpeedAvg = _open.Distance / _open.Duration.TotalHours;
            TrackerEventArgs args = _open;
            // Cleared before raising, so a second Close does nothing and handlers see no open
            // event.
            _open = null;
            if (Checked != null)
                Checked(this, args);
        }
    }
}
