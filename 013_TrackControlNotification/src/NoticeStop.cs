/*
 * Watches stops against Stop_time: a valid zero-speed point starts accumulation the first time and
 * is tested against _stop_time after that, while any moving point calls StopAccumulate.
 */
using TrackControl.Vehicles;

namespace TrackControl.Notification
{
    public class NoticeStop : NoticeSubItem
    {
        private double _stop_time;

        public double Stop_time
        {
            get { return _stop_time; }
            set { _stop_time = value; }
        }

        public NoticeStop(NoticeItem ni, double stop_time)
            : base(ni)
        {
            _stop_time = stop_time;

            TypeEvent = NoticeSubItemTypes.StopControl;
        }

        public override bool CheckEvent(GpsData gps)
        {
            // Invalid points are skipped without calling StopAccumulate, so accumulation carries
            // on across them.
            if (!gps.Valid) return false;

            if (gps.Speed == 0)
            {
                if (!_isActive)
                {
                    StartAccumulate(gps);
                    return false;
                }
                return TestAccumulate(gps, _stop_time);
            }
            StopAccumulate();
            return false;
        }
    }
}
