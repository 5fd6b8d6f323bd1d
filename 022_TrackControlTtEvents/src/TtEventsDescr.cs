/*
 * Named single-bit masks for tracker event flags, with the same values seeded as default event
 * types and tested against each data row's Events field when the event log is built.
 */
namespace TrackControl.TtEvents
{
    public static class TtEventsDescr
    {
        public const uint MAIN_POWER_ON = 0x00000080;
        public const uint RESERVE_POWER_ON = 0x00000100;
        public const uint PROGRAM_START = 0x00080000;
        public const uint PROGRAM_RESTART = 0x00100000;
        public const uint SENSOR_BOARD = 0x00040000;

        public const uint ACCELERATION_CHANGING = 0x00800000;

        public const uint LOG_MIN_SPEED = 0x00000001;
        public const uint LOG_COURSE = 0x00000008;

        public const uint TIMER_1 = 0x00000002;
        public const uint TIMER_2 = 0x00000004;

        /// <summary>
        /// Written with seven hex digits, these still equal 0x200 and 0x400.
        /// </summary>
        public const uint GSM_APPEARANCE = 0x0000200;
        public const uint GSM_FAILURE = 0x0000400;

        public const uint DISTANCE_1 = 0x00000010;
        public const uint DISTANCE_2 = 0x00000020;
    }
}
