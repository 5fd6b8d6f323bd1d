namespace MotorDepot.Properties
{
    /// <summary>
    /// Ресурсы модуля "Автопредприятие": изображения берутся из TrackControl.General.Shared, строк модуль не читает.
    /// </summary>
    internal static class Resources
    {
    }
}
