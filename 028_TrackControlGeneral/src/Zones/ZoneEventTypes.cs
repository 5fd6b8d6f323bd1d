namespace TrackControl.Notification
{
    /// <summary>
    /// Events of a vehicle at a check zone: entry, exit, being inside, being outside. Shared by the
    /// notifications (013) and the motor depot (025, Inside / Outside of an order's zone).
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
