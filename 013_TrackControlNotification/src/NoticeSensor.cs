/*
 * Raises a notice when a calibrated sensor value enters, or leaves, the inclusive range
 * ValueBottom..ValueTop, as InRange selects. Each valid point is decoded by the Calibrate object,
 * using the sensor's bit length, start bit and K, into _sensor.Value; the edge logic then fires
 * once per change: _isActive starts true, so a condition already met at start does not fire until
 * it first clears.
 */
using TrackControl.Vehicles;

namespace TrackControl.Notification
{
    public class NoticeSensor : NoticeSubItem
    {
        private BaseReports.Procedure.Calibration.Calibrate _calibrate;
        private Sensor _sensor;
        private double _valueBottom;
        private double _valueTop;
        private bool _inRange;

        /// <summary>
        /// The constructor assigns _sensor directly and loads calibration itself; this setter
        /// loads it only for a positive id.
        /// </summary>
        public Sensor Sensor
        {
            get { return _sensor; }
            set 
            { 
                _sensor = value;
                if (_sensor != null && _sensor.Id > 0)
                {
                    NoticeProvider.SetCalibration(_sensor.Id, ref _calibrate);
                }
            
            }
        }

        public double ValueBottom
        {
            get { return _valueBottom; }
            set { _valueBottom = value; }
        }

        public double ValueTop
        {
            get { return _valueTop; }
            set { _valueTop = value; }
        }

        public bool InRange
        {
            get { return _inRange; }
            set { _inRange = value; }
        }

        public NoticeSensor(NoticeItem ni, int id_sensor, double valueBottom, double valueTop, bool inRange) : base(ni)
        {
            _valueBottom = valueBottom;
            _valueTop = valueTop;
            _inRange = inRange;

            if (id_sensor > 0)
            {
                _sensor = new Sensor(id_sensor);
                
            }
            TypeEvent = NoticeSubItemTypes.SensorControl;
            _isActive = true;

            // The Calibrate object exists before SetCalibration fills it; it is passed by ref, so
            // the provider may also replace it.
            _calibrate = new BaseReports.Procedure.Calibration.Calibrate(); 
            if (_sensor != null)
            {
                NoticeProvider.SetCalibration(_sensor.Id, ref _calibrate);
            }
        }

        public override bool CheckEvent(GpsData gps)
        {
            if (!gps.Valid || _sensor == null) 
                return false;
            
            _sensor.Value = _calibrate.GetUserValue(gps.Sensors, _sensor.BitLength, _sensor.StartBit, _sensor.K);
            bool tr = (_sensor.Value >= _valueBottom && _sensor.Value <= ValueTop);

            // sw is true when the range test equals InRange; e.g. bottom 10, top 20, InRange
            // false: value 25 gives tr false and sw true (fires on leaving), value 15 gives sw
            // false and re-arms.
            bool sw = !(tr ^ _inRange);

            if (sw)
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
