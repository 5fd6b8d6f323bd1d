using System;
using System.Threading;

using TransitServisLib;

using RALRIRO.SrvKernel.Logging;
using RALRIRO.SrvKernel.SrvCommand.Sending;
using RALRIRO.SrvKernel.SrvSystem.Messages;

namespace RALRIRO.SrvKernel.Communication
{
	/// <summary>
	/// Обработчик команды, полученной коммуникатором.
	/// </summary>
	public delegate void HandleCommandDelegate(object parameter);

	/// <summary>
	/// Сообщения коммуникатора контроллеру.
	/// </summary>
	public enum HndCtrlMessages
	{
		/// <summary>
		/// Получен пакет от сервера.
		/// </summary>
		ERecvCSPacket = MessageType.COMMAND_PACKET_ARRIVED
	}

	/// <summary>
	/// Статистика пакетов; счетчики пишутся в лог периодически и при остановке.
	/// </summary>
	public abstract class BasePacketStatistics
	{
		/// <summary>
		/// Интервал записи статистики в лог, мс.
		/// </summary>
		private const int WRITE_INTERVAL = 600000;

		private long receivePacketCount;
		private long receiveErrorPacketCount;
		private long sendPacketCount;
		private Timer timer;

		public long ReceivePacketCount
		{
			get { return Interlocked.Read(ref receivePacketCount); }
		}

		public long ReceiveErrorPacketCount
		{
			get { return Interlocked.Read(ref receiveErrorPacketCount); }
		}

		public long SendPacketCount
		{
			get { return Interlocked.Read(ref sendPacketCount); }
		}

		public void IncrementReceivePacketCount()
		{
			Interlocked.Increment(ref receivePacketCount);
		}

		public void IncrementReceiveErrorPacketCount()
		{
			Interlocked.Increment(ref receiveErrorPacketCount);
		}

		public void IncrementSendPacketCount()
		{
			Interlocked.Increment(ref sendPacketCount);
		}

		public void Start()
		{
			Stop(false);
			timer = new Timer(delegate { WriteStatInfo(); }, null, WRITE_INTERVAL, WRITE_INTERVAL);
		}

		public void Stop()
		{
			Stop(true);
		}

		private void Stop(bool write)
		{
			Timer t = timer;
			timer = null;
			if (t != null)
			{
				t.Dispose();
				if (write)
				{
					WriteStatInfo();
				}
			}
		}

		protected abstract void WriteStatInfo();
	}

	/// <summary>
	/// Основа коммуникатора с сервером.
	/// </summary>
	public abstract class BaseCommunicator
	{
		protected BasePacketStatistics statistics;
		protected MessageErrorEventHandler transportErrorEvent;
		protected ConnectedStateEventHandler connectStateEvent;
		protected HandleCommandDelegate commandHandler;

		protected BaseCommunicator(HandleCommandDelegate commandHandler)
		{
			this.commandHandler = commandHandler;
			statistics = CreatePacketStatistics();
		}

		protected abstract BasePacketStatistics CreatePacketStatistics();
		protected abstract void CreateTransportLevelObject();
		protected abstract void InnerStart();
		protected abstract void InnerStop();
		protected abstract void InnerSend(SendingInfo sendingInfo);
		protected abstract void HandleConnectStateChanged(ConnectedStateEvArg conState);
		protected abstract void HandleTransportError(object sender, MessageErrorEventArgs e);

		/// <summary>
		/// Запуск: новый транспортный объект и обработчики его событий (InnerStop их обнуляет).
		/// </summary>
		public void Start()
		{
			CreateTransportLevelObject();
			transportErrorEvent = new MessageErrorEventHandler(HandleTransportError);
			connectStateEvent = new ConnectedStateEventHandler(HandleConnectStateChanged);
			InnerStart();
			statistics.Start();
		}

		public void Stop()
		{
			InnerStop();
			statistics.Stop();
		}

		public void Send(SendingInfo sendingInfo)
		{
			InnerSend(sendingInfo);
		}

		/// <summary>
		/// Запись в лог информации об обмене.
		/// </summary>
		/// <param name="direction">Направление: "-->" прием, "&lt;--" отправка.</param>
		protected void WriteInfo(string direction, string text)
		{
			Logger.Write(direction + " " + text);
		}
	}
}
