namespace TrackControl.Zones.Tuning
{
    /// <summary>
    /// Шаг мастера импорта зон
    /// </summary>
    public interface IState
    {
        void Activate();
    }

    /// <summary>
    /// Окно выбора MIF-файла
    /// </summary>
    public interface IMifFinder
    {
        void PathSelected(string path);
        void OnHide();
    }

    /// <summary>
    /// Причина, по которой файл не читается
    /// </summary>
    public enum FileTrouble
    {
        NotFound,
        AccessDenied,
        Empty,
        WrongFormat,
        Unknown
    }
}
