/*
 * Flags any valid, moving point whose speed lies outside Speed_min..Speed_max.
 */
using TrackControl.Vehicles;

namespace TrackControl.Notification
{
    public class NoticeSpeed : NoticeSubItem
    {
        private double _speed_min;
        private double _speed_max;

        public double Speed_min
        {
            get { return _speed_min; }
            set { _speed_min = value; }
        }

        public double Speed_max
        {
            get { return _speed_max; }
            set { _speed_max = value; }
        }

        public NoticeSpeed(NoticeItem ni, double speed_min, double speed_max)
            : base(ni)
        {
            _speed_min = speed_min;
            _speed_max = speed_max;

            TypeEvent = NoticeSubItemTypes.SpeedControl;
        }
        /// <summary>
        /// Проверка выхода скорости за допустимый диапазон
        /// </summary>
        public override bool CheckEvent(GpsData gps)
        {
            // Zero speed is ignored, so a standing vehicle never trips the minimum; there is no
            // edge state, so every out-of-range point returns true and overwrites Gps_event.
            if (!gps.Valid || gps.Speed == 0) return false;

            // Bounds are inclusive; e.g. min 5, max 90: speeds 3 and 95 fire, 5 and 90 do not.
            if (gps.Speed < _speed_min | gps.Speed > _speed_max)
            {
                Gps_event = gps;
                return true;
            }
            return false;
        }
    }
}
