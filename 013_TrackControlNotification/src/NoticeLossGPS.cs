/*
 * Watches runs of invalid GPS points against Loss_time: the first invalid point goes to
 * StartAccumulate, later ones to TestAccumulate with _loss_time, and any valid point calls
 * StopAccumulate.
 */
using TrackControl.Vehicles;

namespace TrackControl.Notification
{
    internal class NoticeLossGPS : NoticeSubItem
    {
        private double _loss_time;

        public double Loss_time
        {
            get { return _loss_time; }
            set { _loss_time = value; }
        }

        public NoticeLossGPS(NoticeItem ni, double loss_time)
            : base(ni)
        {
            _loss_time = loss_time;

            TypeEvent = NoticeSubItemTypes.LossGPS;
        }

        public override bool CheckEvent(GpsData gps)
        {
            if (!gps.Valid)
            {
                // This class never sets _isActive itself, so the choice between starting and
                // testing depends on how the base helpers change it.
                if (!_isActive)
                {
                    StartAccumulate(gps);
                    return false;
                }
                return TestAccumulate(gps, _loss_time);
            }
            StopAccumulate();
            return false;
        }
    }
}
