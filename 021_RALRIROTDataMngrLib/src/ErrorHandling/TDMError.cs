/*
 * Holds the text of the library's error and warning messages, each starting with a TDM code.
 * Callers wrap them in ApplicationException and pass them to ErrorHandler.Handle. Where a text has
 * {n} placeholders, String.Format fills them first.
 */
namespace RALRIRO.TDataMngrLib.ErrorHandling
{ 
    /// <summary>
    /// Класс реализует обработку ошибок DLL-управляющей компоненты
    /// </summary>
    internal static class TDMError
    {
        /// <summary>
        /// Placeholders are filled by position with String.Format. The arguments passed must cover
        /// every index used, or formatting throws FormatException.
        /// </summary>
        public const string EVENT_HANDLER_NOT_DEFINED =
            "TDM_1. Не задан обработчик события {0} класса {1}.";
        public const string PACKET_PARSING =
            "TDM_2. Ошибка парсинга пакета пришедшего от {0}. Внутреннее сообщение: {1}";
        public const string AUTHENTICATION_FAILED =
            "TDM_3. Аутентификация не пройдена";
        /// <summary>
        /// ConnectionsObserver logs this as a warning after each failed database attempt. It then
        /// waits up to 30 seconds before trying again. Nothing is logged once StopObserve has set
        /// shouldStop.
        /// </summary>
        public const string CONNECT_DB_NOT_AVAILABLE =
            "TDM_4. Соединение с базой данных недоступно";
        /// <summary>
        /// Logged as a warning by SetSrvConnectionResult(false), which also clears
        /// srvConnectionEstablished. Observe then goes back to its retry loop.
        /// </summary>
        public const string CONNECT_SRV_NOT_AVAILABLE =
            "TDM_5. Соединение с сервером недоступно";

        public const string COMMAND_NOT_SUPPORTING =
            "TDM_6. Обработка команды {0} не реализована в данной версии программы.";
        public const string COMMAND_NOT_SUPPORTING_IN_STATE =
            "TDM_7. Обработка команды {0} не реализована в данном состоянии {1}.";
        public const string PACKET_FROM_UNKNOWN_LANRALIN =
            "TDM_8. Принят пакет от незарегистрированного в базе данных телетрека (идентификатор {0}).";
        public const string ANSWER_COMMAND_MESSAGEID =
            "TDM_9. Рассинхронизация: идентификатор сообщения {0} в ответе на посланную команду А1 не соответствует ожиданиям: {1}";
        public const string AUTH_BAD_COMMAND =
            "TDM_10. Принята недопустимая команда {0} в процессе аутентификации";
        public const string SEND_BAD_COMMAND =
            "TDM_11. Попытка отправки недопустимой команды {0}.";
        public const string SEND_METHOD_DEPRECATED =
            "TDM_12. Метод Send не используется в данной реализации. Вместо него следует использовать методы отправки созднные для каждого пакета в отдельности.";
        public const string SWITCH_STATE =
            "TDM_14. Неправильный переход между состояниями stateObject = null. Текущее состояние: {0}, устанавливаемое состояние: {1}.";
        public const string PHANTOM_CONNECTIONS_AVAILABLE =
            "TDM_15. Фантомное появление сообщения CONNECTIONS_AVAILABLE.";
        public const string QUERY_LAST_PACKETS_MISTIMING =
            "TDM_16. Рассинхронизация: на запрос вернуть последние пакеты телетрека {0} (диапазон с {1} по {2}) пришли данные телетрека {3}";
        public const string QUERY_LOST_PACKETS_MISTIMING =
            "TDM_17. Рассинхронизация: на запрос вернуть пропущенные пакеты телетрека {0} (диапазон с {1} по {2}) пришли данные телетрека {3} (диапазон с {4} по {5})";
        public const string ANSWER_TIMEOUT =
            "TDM_18. Таймаут {0} сек. ожидания ответа сервера истек (состояние {1}).";
        /// <summary>
        /// DataManager.InitLocalCache reports this when FillMobitelCfg does not return Successful.
        /// A successful read that returns zero rows does not trigger it, and the existing settings
        /// cache is kept unchanged.
        /// </summary>
        public const string INIT_MOBITEL_CFG_CACHE =
            "TDM_20. Настройки телетреков не загружены";
        public const string SERVER_RESOLVING =
            "TDM_21. Не удается найти (выполнить ресолвинг) сервера {0}.";
        public const string A1_MESSAGE_NOT_SUBMITED =
            "TDM_22. Отправленное сообщение А1 {0} c PacketID={1}(MessageId={2}) не принято сервером.";
        public const string SRV_CONNECT_CFG_NOT_LOADED =
            "TDM_23. Не загружены из базы данных настройки подключения к серверу. \r\n Строка подключения: {0}";

        public const string THREAD_ABORT_EXCEPTION =
            "TDM_30. Принудительное завершение потока {0}.\r\n {1}";
    }
}
