namespace RALRIRO.TDataMngrLib.Communication
{
    /// <summary>
    /// Интерфейс обмена пакетами с телематическим сервером.
    /// </summary>
    internal interface ITCommunicator
    {
        /// <summary>
        /// Последняя отправленная команда.
        /// </summary>
        OnlineSendCommandInfo LastSentCommand { get; }

        /// <summary>
        /// Отправка запроса аутентификации.
        /// </summary>
        void SendAuthentication(string login, string password);

        /// <summary>
        /// Отправка подтверждения.
        /// </summary>
        void SendAckExtendCl(int answCode, int srvProtocolPacketID);

        /// <summary>
        /// Отправка команды телетреку.
        /// </summary>
        void SendCommand(string lanralinID, int commandID, byte[] command);

        /// <summary>
        /// Отправка запроса диапазона пакетов телетрека.
        /// </summary>
        void SendQuery(string lanralinID, long beginPacketID, long endPacketID);
    }

    /// <summary>
    /// Информация об отправленной команде.
    /// </summary>
    internal struct OnlineSendCommandInfo
    {
        /// <summary>
        /// PacketID of the sent packet, used to match the server's reply to this command.
        /// </summary>
        public int PacketID;
        public PKType PacketType;
        /// <summary>
        /// The arguments given to the send method, kept so the command can be identified later; the
        /// element types depend on PacketType.
        /// </summary>
        public object[] Parameters;
    }
}
