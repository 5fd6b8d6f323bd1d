namespace RALRIRO.TDataMngrLib.State
{
    /// <summary>
    /// Структура описывающая результат аутентификации.
    /// </summary>
    struct AuthenticationResult
    {
        /// <summary>
        /// Only meaningful when IsAuthenticationPassed is true.
        /// </summary>
        public long LastPacketID;
        public bool IsAuthenticationPassed;
    }
}
