namespace TrackControl.Notification
{
    /// <summary>
    /// События контрольной зоны (ntf_events.ParInt1): въезд, выезд, нахождение в зоне и вне её. Shared by the
    /// notifications (013) and the motor depot (025: Inside / Outside of an order's zone).
    /// </summary>
    public enum ZoneEventTypes
    {
        EntryToZone = 0,
        ExitFromZone = 1,
        LocateInZone = 2,
        LocateOutZone = 3,
        Inside = LocateInZone,
        Outside = LocateOutZone
    }
}
