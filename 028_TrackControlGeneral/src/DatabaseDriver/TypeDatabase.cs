namespace TrackControl.General.DatabaseDriver
{
    /// <summary>
    /// Database types as DriverDb.TypeDataBaseUsing holds them.
    /// </summary>
    public static class TypeDatabase
    {
        public const int MySql = DriverDb.MySqlUse;
        public const int MsSql = DriverDb.MssqlUse;
    }
}
