namespace RALRIRO.SrvKernel.SrvSystem.Messages
{
	/// <summary>
	/// Типы сообщений, которыми обмениваются объекты сервиса.
	/// </summary>
	public enum MessageType
	{
		/// <summary>
		/// Соединения с базой данных и сервером доступны.
		/// </summary>
		CONNECTIONS_AVAILABLE = 1,
		/// <summary>
		/// Получен пакет от сервера.
		/// </summary>
		COMMAND_PACKET_ARRIVED = 2,
		/// <summary>
		/// Состояние завершило работу.
		/// </summary>
		OPERATION_COMPLETED = 3,
		/// <summary>
		/// Обновить настройки контроллера.
		/// </summary>
		CTRL_REFRESH_SETTINGS = 4,
		/// <summary>
		/// Запрос (пере)подключения к серверу.
		/// </summary>
		SRV_RECONNECT = 5,

		// Те же сообщения под именами, которыми их посылают состояния и обсервер.
		ClosingState = OPERATION_COMPLETED,
		ConnectionsAvailable = CONNECTIONS_AVAILABLE,
		ConnectionsObserverConnectRequested = SRV_RECONNECT
	}

	/// <summary>
	/// Сообщение.
	/// </summary>
	public class MessageSpec
	{
		public MessageType msgType;
		public object Sender;
		public object Params;
	}

	/// <summary>
	/// Получатель асинхронных сообщений.
	/// </summary>
	public interface IMsgDispatcher
	{
		/// <summary>
		/// Поставить сообщение в очередь обработки.
		/// </summary>
		void Post(MessageSpec message);
	}
}
