/*
 * Contract for a check that reports whether one GPS point triggers an event.
 */
using TrackControl.Vehicles;

namespace TrackControl.Notification
{
    interface INoticeSubItem
    {
        bool CheckEvent(GpsData gps);
    }
}
