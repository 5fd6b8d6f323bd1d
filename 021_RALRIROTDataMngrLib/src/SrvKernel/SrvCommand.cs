using System;
using System.Globalization;
using System.Text;

using TransitServisLib;

using RALRIRO.SrvKernel.DataManagement;
using RALRIRO.SrvKernel.ErrorHandling;
using RALRIRO.SrvKernel.Logging;

namespace RALRIRO.SrvKernel.SrvCommand.Sending
{
	/// <summary>
	/// Результат выполнения команды.
	/// </summary>
	public enum ExecutionStatus
	{
		Execute,
		Successful,
		Failure,
		PASSED = Successful,
		Executed = Successful
	}

	/// <summary>
	/// Информация для отправки пакета через общий метод коммуникатора.
	/// </summary>
	public class SendingInfo
	{
		public IPacket Packet;
	}
}

namespace RALRIRO.SrvKernel.SrvCommand
{
	/// <summary>
	/// Команда сервиса.
	/// </summary>
	public interface ISrvCommand
	{
		void Execute();
	}

	/// <summary>
	/// Основа команд обработки данных, пришедших от сервера.
	/// </summary>
	public class SrvCommand : ISrvCommand
	{
		/// <summary>
		/// Длина бинарной записи телетрека (GPS точки).
		/// </summary>
		public const int DATA_GPS_RECORD_LENGTH = 32;

		protected BaseDataManager baseDataManager;
		protected ConnectionInfo connectionContext;

		public SrvCommand(BaseDataManager dataMngr, ConnectionInfo connectionContext)
		{
			this.connectionContext = connectionContext;
			SetDataManager(dataMngr);
		}

		protected virtual void SetDataManager(BaseDataManager dataMngr)
		{
			baseDataManager = dataMngr;
		}

		/// <summary>
		/// Выполнение команды; ошибки регистрируются в логе.
		/// </summary>
		public void Execute()
		{
			Logger.WriteDebug(String.Format("Выполнение команды {0} ({1}).", GetCommandDescr(), GetCommandID()));
			try
			{
				InternalExecute();
			}
			catch (Exception ex)
			{
				ErrorHandler.Handle(ex);
			}
		}

		protected virtual void InternalExecute()
		{
		}

		protected virtual int GetCommandID()
		{
			return 0;
		}

		protected virtual string GetCommandDescr()
		{
			return GetType().Name;
		}

		protected virtual bool GetNeedResponse()
		{
			return false;
		}

		public virtual bool IsInsertFunc()
		{
			return false;
		}

		/// <summary>
		/// Разбор бинарной записи телетрека в строку значений для вставки в datagpsbuffer_on:
		/// Mobitel_ID, LogID, UnixTime, Latitude, Longitude, Speed, Direction, Altitude, Valid,
		/// Sensor1..Sensor8, Events, whatIs, SrvPacketID.
		/// Запись (32 байта, числа little-endian): LogID(4), UnixTime(4), Latitude(4), Longitude(4),
		/// Speed(1), Direction(1), Altitude(1), Flags(1, бит 3 - координаты достоверны),
		/// Sensor1..Sensor8(8), Events(4).
		/// </summary>
		/// <param name="mobitelID">ID телетрека в БД.</param>
		/// <param name="packet">Бинарная запись.</param>
		/// <param name="loginTT">Логин телетрека.</param>
		/// <param name="extra">extra[0] - идентификатор пакета на сервере (SrvPacketID).</param>
		/// <param name="row">Строка значений.</param>
		/// <returns>False - запись не разобрана.</returns>
		protected bool GetParsedRow(int mobitelID, byte[] packet, string loginTT, string[] extra, out string row)
		{
			row = null;
			long srvPacketID;
			if (packet == null || packet.Length < DATA_GPS_RECORD_LENGTH || extra == null || extra.Length == 0
				|| !Int64.TryParse(extra[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out srvPacketID))
			{
				ErrorHandler.Handle(new ApplicationException(String.Format(
					"Srv_61. Неверная запись данных телетрека {0} (длина {1}).",
					loginTT, packet == null ? 0 : packet.Length)), ErrorLevel.WARNING);
				return false;
			}

			StringBuilder sb = new StringBuilder();
			sb.Append(mobitelID).Append(',')
				.Append(BitConverter.ToInt32(packet, 0)).Append(',')
				.Append(BitConverter.ToInt32(packet, 4)).Append(',')
				.Append(BitConverter.ToInt32(packet, 8)).Append(',')
				.Append(BitConverter.ToInt32(packet, 12)).Append(',')
				.Append(packet[16]).Append(',')
				.Append(packet[17]).Append(',')
				.Append(packet[18]).Append(',')
				.Append((packet[19] & 0x8) != 0 ? 1 : 0);
			for (int i = 20; i < 28; i++)
			{
				sb.Append(',').Append(packet[i]);
			}
			sb.Append(',').Append(BitConverter.ToUInt32(packet, 28))
				.Append(",0,")
				.Append(srvPacketID.ToString(CultureInfo.InvariantCulture));

			row = sb.ToString();
			return true;
		}
	}
}
