/*
 * Turns new outgoing A1 messages stored in the database into encoded command entities, and saves
 * decoded teletrack replies. For each message row, GetOutgoingA1Messages picks an entity type by
 * command id and sets its header fields. SetParams then fills the entity from the Params text by
 * reflection, using ParseZone for zone lines. The entity is encoded and paired with its database
 * id. HandleIncomingMessage decodes a packet, logs it at debug level and passes it on for saving.
 * Failures on either path are logged and do not propagate.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Reflection;

using RALRIRO.A1;
using RALRIRO.A1.Entity;
using RALRIRO.SrvKernel.DataManagement;
using RALRIRO.SrvKernel.ErrorHandling;
using RALRIRO.SrvKernel.Logging;

namespace RALRIRO.SrvKernel.A1Handler
{
	/// <summary>
	/// Исходящее сообщение А1, закодированное для отправки, и его идентификатор в БД.
	/// </summary>
	public class OutgoingMsg
	{
		public CommonDescription Message;
		public int MessageId;

		public OutgoingMsg(CommonDescription message, int messageId)
		{
			Message = message;
			MessageId = messageId;
		}
	}

	/// <summary>
	/// Обработчик сообщений А1: кодирует новые исходящие сообщения из БД и сохраняет
	/// ответы телетреков.
	/// Параметры исходящего сообщения (поле Params) - строки "Свойство=Значение" сущности команды;
	/// зона зоновой конфигурации - строка "Zone=вход,выход,внутри,вне;широта,долгота;...".
	/// </summary>
	public class MsgHandler
	{
		private const string ZONE_PARAM = "Zone";

		/// <summary>
		/// Сущности команд, которые передаются с данными; остальные - простые запросы.
		/// </summary>
		private static readonly Dictionary<CommandDescriptor, Type> entityTypes = new Dictionary<CommandDescriptor, Type>
		{
			{ CommandDescriptor.SMSConfigSet, typeof(SmsAddrConfig) },
			{ CommandDescriptor.PhoneConfigSet, typeof(PhoneNumberConfig) },
			{ CommandDescriptor.EventConfigSet, typeof(EventConfig) },
			{ CommandDescriptor.UniqueConfigSet, typeof(UniqueConfig) },
			{ CommandDescriptor.IdConfigSet, typeof(IdConfig) },
			{ CommandDescriptor.ZoneConfigSet, typeof(ZoneConfig) },
			{ CommandDescriptor.DataGpsQuery, typeof(DataGpsQuery) },
			{ CommandDescriptor.MessageToDriver, typeof(MessageToDriver) },
			{ CommandDescriptor.GprsBaseConfigSet, typeof(GprsBaseConfig) },
			{ CommandDescriptor.GprsEmailConfigSet, typeof(GprsEmailConfig) },
			{ CommandDescriptor.GprsFtpConfigSet, typeof(GprsFtpConfig) },
			{ CommandDescriptor.GprsSocketConfigSet, typeof(GprsSocketConfig) },
			{ CommandDescriptor.GprsProviderConfigSet, typeof(GprsProviderConfig) }
		};

		private readonly BaseDataManager dataManager;

		public MsgHandler(BaseDataManager dataManager)
		{
			this.dataManager = dataManager;
		}

		/// <summary>
		/// Новые исходящие сообщения телетрека, закодированные в пакеты А1 LEVEL0.
		/// Сообщение, которое не удалось закодировать, пропускается (ошибка - в лог).
		/// </summary>
		public IEnumerable<OutgoingMsg> GetOutgoingA1Messages(int mobitelID, string devIdShort)
		{
			List<OutgoingMsg> result = new List<OutgoingMsg>();
			foreach (DataRow row in dataManager.GetNewMessages(mobitelID).Rows)
			{
				int messageID = Convert.ToInt32(row["Message_ID"]);
				try
				{
					CommandDescriptor commandID = (CommandDescriptor)Convert.ToInt32(row["Command_ID"]);
					Type entityType;
					// Commands absent from the table, including unknown ids cast to the enum, fall
					// back to SimpleQuery.
					if (!entityTypes.TryGetValue(commandID, out entityType))
					{
						entityType = typeof(SimpleQuery);
					}

					// Every mapped type, and SimpleQuery, needs a public parameterless constructor
					// and must derive from CommonDescription; otherwise this throws and the
					// message is skipped.
					CommonDescription cd = (CommonDescription)Activator.CreateInstance(entityType);
					cd.CommandID = commandID;
					// The cast keeps only the low 16 bits, so an id of 65537 becomes 1.
					cd.MessageID = (UInt16)messageID;
					cd.MobitelID = mobitelID;
					cd.ShortID = devIdShort;
					SetParams(cd, row["Params"] as string);

					Encoder.EncodeMessage(cd);
					result.Add(new OutgoingMsg(cd, messageID));
				}
				catch (Exception ex)
				{
					// A failing row is logged with its id and device, then left out of the result,
					// so later rows are still encoded.
					ErrorHandler.Handle(new ApplicationException(String.Format(
						"Srv_70. Сообщение А1 {0} телетрека {1} не закодировано: {2}", messageID, devIdShort, ex.Message), ex));
				}
			}
			return result;
		}

		private static void SetParams(CommonDescription cd, string parameters)
		{
			if (String.IsNullOrEmpty(parameters))
				return;

			foreach (string line in parameters.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
			{
				int pos = line.IndexOf('=');
				// Lines without '=', or with '=' first, are ignored. Only the first '=' splits, so
				// a value may contain more of them.
				if (pos <= 0)
					continue;

				string name = line.Substring(0, pos).Trim();
				string value = line.Substring(pos + 1).Trim();

				// Zone lines are special only for ZoneConfig, and each one adds a zone, so
				// repeated Zone lines add several. On other entities a Zone line goes through the
				// property lookup below.
				if (name == ZONE_PARAM && cd is ZoneConfig)
				{
					((ZoneConfig)cd).AddZone(ParseZone(value));
					continue;
				}

				// The lookup is case-sensitive and finds public properties only; an unknown name
				// throws, and the whole message is skipped.
				PropertyInfo property = cd.GetType().GetProperty(name);
				if (property == null)
				{
					throw new ArgumentException(String.Format("Неизвестный параметр {0}", name));
				}

				if (property.PropertyType.IsArray)
				{
					// Arrays are filled in place, one element at a time. For a 4-element property,
					// the value 1,2,3 sets the first three elements and leaves the fourth, and
					// items beyond the array length are dropped.
					Array array = (Array)property.GetValue(cd, null);
					string[] items = value.Split(',');
					for (int i = 0; i < items.Length && i < array.Length; i++)
					{
						array.SetValue(Convert.ChangeType(items[i].Trim(), property.PropertyType.GetElementType(), CultureInfo.InvariantCulture), i);
					}
				}
				else
				{
					property.SetValue(cd, Convert.ChangeType(value, property.PropertyType, CultureInfo.InvariantCulture), null);
				}
			}
		}

		private static Zone ParseZone(string value)
		{
			// Example: 1,0,1,0;500,300;600,300 gives a mask from the four flags and two points,
			// where each later part is a pair of integer coordinates.
			string[] parts = value.Split(';');
			string[] flags = parts[0].Split(',');
			ZoneMask mask = new ZoneMask(Byte.Parse(flags[0]), Byte.Parse(flags[1]), Byte.Parse(flags[2]), Byte.Parse(flags[3]));

			ZonePoint[] points = new ZonePoint[parts.Length - 1];
			for (int i = 1; i < parts.Length; i++)
			{
				string[] coords = parts[i].Split(',');
				points[i - 1] = new ZonePoint(Int32.Parse(coords[0], CultureInfo.InvariantCulture), Int32.Parse(coords[1], CultureInfo.InvariantCulture));
			}
			return new Zone(mask, points);
		}

		/// <summary>
		/// Обработка ответа телетрека на команду: декодирование и сохранение в БД.
		/// </summary>
		/// <param name="comText">Пакет А1 LEVEL0.</param>
		/// <param name="answerCode">Код ответа сервера.</param>
		/// <param name="idCommandCl">Идентификатор исходящего сообщения в БД, на которое пришел ответ.</param>
		public void HandleIncomingMessage(byte[] comText, int answerCode, int idCommandCl)
		{
			try
			{
				// Decoding, debug logging and saving happen in order; any failure is logged, and
				// the reply is not saved.
				CommonDescription cd = Decoder.DecodeMessage(comText);
				Logger.WriteDebug("A1. Получено сообщение: " + cd.GetDebugInfo());
				dataManager.SaveIncomingMessage(cd.ShortID, (int)cd.CommandID, answerCode, idCommandCl, cd.Message, cd.GetDebugInfo());
			}
			catch (Exception ex)
			{
				ErrorHandler.Handle(ex);
			}
		}
	}
}
