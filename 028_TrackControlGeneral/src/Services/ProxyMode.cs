namespace TrackControl.General.Services
{
    /// <summary>
    /// Режим прокси: без прокси, системный, заданный пользователем
    /// </summary>
    public enum ProxyMode
    {
        Nope,
        Default,
        Custom
    }
}
