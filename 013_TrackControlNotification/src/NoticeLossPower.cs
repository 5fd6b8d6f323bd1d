/*
 * Raises a loss-of-power notice when GPS packets keep reporting the access-off flag for long
 * enough. CheckEvent starts accumulating on the first access-off packet, adds time on later
 * packets until an access-on packet stops it, and returns true once the total reaches the
 * threshold.
 */
using System;
using TrackControl.Vehicles;

namespace TrackControl.Notification
{
    /// <summary>
    /// Событие - потеря питания
    /// </summary>
    class NoticeLossPower : NoticeSubItem
    {
        /// <summary>
        /// Threshold in minutes, compared with the accumulated TotalMinutes; with 5, the event
        /// fires once 5 or more minutes have accumulated.
        /// </summary>
        private double _loss_time;
        public double Loss_time
        {
            get { return _loss_time; }
            set { _loss_time = value; }
        }

        public NoticeLossPower(NoticeItem ni, double loss_time)
            : base(ni)
        {
            _loss_time = loss_time;
            this.TypeEvent = NoticeSubItemTypes.LossPower;
        }

        /// <summary>
        /// Проверка состояния
        /// </summary>
        /// <param name="gps">GPS данные</param>
        /// <returns>True, если событие произошло</returns>
        public override bool CheckEvent(GpsData gps)
        {
            // Access-off is tested first, so a packet carrying both flags counts as power off.
            if ((gps.Events & (uint)OnGps.AccessOff) > 0)
            {
                if (!this._isActive)
                {
                    StartAccumulate(gps);
                    return false;
                }
                else
                {
                    return TestAccumulate(gps);
                }
            }
            else if ((gps.Events & (uint)OnGps.AccessOn) > 0)
            {
                StopAccumulate();
                return false;
            }
            else if (this._isActive)
            {
                // Packets with neither flag still add time while accumulating.
                return TestAccumulate(gps);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Проверка таймера на превышение
        /// </summary>
        /// <param name="gps">GPS данные</param>
        /// <returns></returns>
        private bool TestAccumulate(GpsData gps)
        {
            AddAcumulate(gps);
            if (this._time_accumulate.TotalMinutes >= this._loss_time)
            {
                // Resetting the span means the next notice needs another full period, while
                // accumulation stays active.
                _time_accumulate = new TimeSpan(0);
                this.Gps_event = gps;
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
