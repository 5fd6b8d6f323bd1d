/*
 * Raises a notice when a logic sensor reaches Event_value, once per transition. _isActive starts
 * true, so a sensor already at the target value when checking begins does not fire; the value must
 * first differ, which clears _isActive, and the next match stores the point in Gps_event and
 * returns true. Without a sensor id above zero, CheckEvent always returns false.
 */
using TrackControl.Vehicles;


namespace TrackControl.Notification
{
    public class NoticeLogicSensor : NoticeSubItem
    {
        private LogicSensor _sensor = null;
        private bool _event_value;

        public LogicSensor Sensor
        {
            get { return _sensor; }
            set { _sensor = value; }
        }

        public bool Event_value
        {
            get { return _event_value; }
            set { _event_value = value; }
        }

        public NoticeLogicSensor(NoticeItem ni, int id_sensor, bool event_value)
            : base(ni)
        {
            _event_value = event_value;

            if (id_sensor > 0)
            {
                _sensor = new LogicSensor(id_sensor);
            }
            TypeEvent = NoticeSubItemTypes.SensorLogicControl;

            _isActive = true;
        }

        public override bool CheckEvent(GpsData gps)
        {
            // Invalid points neither fire nor reset the edge state, so a run of bad fixes does not
            // re-arm the notice.
            if (!gps.Valid || _sensor == null)
                return false;

            bool tr = (_event_value == _sensor.GetValue(gps.Sensors));
            if (tr)
            {
                if (_isActive)
                    return false;

                _isActive = true;
                Gps_event = gps;
                return true;
            }
            _isActive = false;
            return false;
        }
    }
}
