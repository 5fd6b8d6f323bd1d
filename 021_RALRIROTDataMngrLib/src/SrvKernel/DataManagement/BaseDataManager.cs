using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;

using MySql.Data.MySqlClient;

using RALRIRO.SrvKernel.DataManagement.SrvDBCommand;
using RALRIRO.SrvKernel.ErrorHandling;
using RALRIRO.SrvKernel.SrvCommand.Sending;

namespace RALRIRO.SrvKernel.DataManagement
{
	/// <summary>
	/// Выдача команд базы данных по типу: каждая выдача - новый объект команды
	/// со строкой подключения менеджера данных.
	/// </summary>
	public class DbCommandPool
	{
		private readonly BaseDataManager dataManager;

		public DbCommandPool(BaseDataManager dataManager)
		{
			this.dataManager = dataManager;
		}

		public ISrvDbCommand GetDbCommand<T>() where T : ISrvDbCommand
		{
			return (ISrvDbCommand)Activator.CreateInstance(typeof(T), dataManager.ConnectionString);
		}
	}

	/// <summary>
	/// Основа менеджера данных: проверка соединения, буфер новых GPS данных,
	/// исходящие и входящие сообщения А1.
	/// </summary>
	public abstract class BaseDataManager
	{
		/// <summary>
		/// Количество строк в буфере, при котором он сбрасывается в базу.
		/// </summary>
		private const int MAX_BUFFER_ROWS = 500;

		private const string SQL_NEW_MESSAGE_COUNT =
			"SELECT COUNT(*) FROM messages WHERE Direction = 0 AND isNew = 1";
		private const string SQL_MOBITELS_IN_NEW_MESSAGES =
			"SELECT DISTINCT Mobitel_ID FROM messages WHERE Direction = 0 AND isNew = 1";
		private const string SQL_NEW_MESSAGES =
			"SELECT Message_ID, Command_ID, Params FROM messages " +
			"WHERE Direction = 0 AND isNew = 1 AND Mobitel_ID = @MobitelID ORDER BY Message_ID";
		private const string SQL_FIX_REPEATED_MESSAGES =
			"UPDATE messages SET isNew = 0 WHERE Direction = 0 AND isNew = 1 " +
			"AND Mobitel_ID = @MobitelID AND Command_ID = @CommandID AND Message_ID < @MessageID";
		private const string SQL_SAVE_OUT_MESSAGE =
			"UPDATE messages SET isNew = 0, isSend = 1, Source = @Source, Time = UNIX_TIMESTAMP() " +
			"WHERE Message_ID = @MessageID";
		private const string SQL_SAVE_IN_MESSAGE =
			"INSERT INTO messages (Mobitel_ID, Command_ID, Direction, isNew, AnswerCode, Out_ID, Source, Params, Time) " +
			"VALUES (IFNULL((SELECT Mobitel_ID FROM mobitels WHERE DevIdShort = @DevIdShort LIMIT 1), 0), " +
			"@CommandID, 1, 1, @AnswerCode, @OutID, @Source, @Params, UNIX_TIMESTAMP())";

		protected DbCommandPool commandPool;

		/// <summary>
		/// Соединение с базой данных потеряно.
		/// </summary>
		public event SimpleEventDelegate eventDbNotAvailable;

		private readonly List<string> dataGpsBuffer = new List<string>();

		protected BaseDataManager()
		{
			commandPool = new DbCommandPool(this);
		}

		/// <summary>
		/// Строка подключения из настроек ядра.
		/// </summary>
		public string ConnectionString
		{
			get { return SrvSettings.ConnectionString; }
		}

		/// <summary>
		/// Проверка возможности соединения с базой данных.
		/// </summary>
		public bool PossibleToСonnect()
		{
			try
			{
				using (MySqlConnection connection = new MySqlConnection(ConnectionString))
				{
					connection.Open();
					return connection.Ping();
				}
			}
			catch (Exception)
			{
				return false;
			}
		}

		protected abstract ISrvDbCommand GetInsertDataInBufferDBCommand();

		protected abstract ISrvDbCommand GetTransferBufferDBCommand();

		#region Буфер GPS данных

		/// <summary>
		/// Добавить строки в буфер; полный буфер сбрасывается в базу.
		/// </summary>
		public void InsertDataGPS(string[] rows)
		{
			bool full;
			lock (dataGpsBuffer)
			{
				dataGpsBuffer.AddRange(rows);
				full = dataGpsBuffer.Count >= MAX_BUFFER_ROWS;
			}
			if (full)
			{
				ManualFlushDataGpsBuffer();
			}
		}

		/// <summary>
		/// Записать строки буфера в буферную таблицу базы.
		/// </summary>
		public void ManualFlushDataGpsBuffer()
		{
			lock (dataGpsBuffer)
			{
				if (dataGpsBuffer.Count == 0)
					return;

				ISrvDbCommand command = GetInsertDataInBufferDBCommand();
				command.Init(new object[] { dataGpsBuffer.ToArray() });
				ExecutionStatus status = command.Execute();
				dataGpsBuffer.Clear();

				if (status == ExecutionStatus.Failure)
				{
					CheckConnection();
				}
			}
		}

		/// <summary>
		/// Перенести данные из буферной таблицы (процедура OnTransferBuffer); строки буфера в памяти
		/// записываются в нее до этого, иначе LastPacketID отстает и они будут запрошены повторно.
		/// </summary>
		public void TransferBuffer()
		{
			ManualFlushDataGpsBuffer();
			if (GetTransferBufferDBCommand().Execute() == ExecutionStatus.Failure)
			{
				CheckConnection();
			}
		}

		/// <summary>
		/// Если база недоступна - сообщить подписчикам (асинхронно: обработчик
		/// ожидает завершения потока, из которого мог быть вызван этот метод).
		/// </summary>
		private void CheckConnection()
		{
			if (!PossibleToСonnect())
			{
				SimpleEventDelegate handler = eventDbNotAvailable;
				if (handler != null)
				{
					ThreadPool.QueueUserWorkItem(delegate { handler(); });
				}
			}
		}

		#endregion

		#region Сообщения А1

		private MySqlCommand CreateCommand(MySqlConnection connection, string query)
		{
			MySqlCommand command = new MySqlCommand(query, connection);
			connection.Open();
			return command;
		}

		/// <summary>
		/// Количество новых исходящих сообщений.
		/// </summary>
		public int GetNewMessageCount()
		{
			try
			{
				using (MySqlConnection connection = new MySqlConnection(ConnectionString))
				{
					return Convert.ToInt32(CreateCommand(connection, SQL_NEW_MESSAGE_COUNT).ExecuteScalar());
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.Handle(ex);
				return 0;
			}
		}

		/// <summary>
		/// Телетреки, для которых есть новые исходящие сообщения.
		/// </summary>
		public IEnumerable<int> GetMobitelsInNewMessages()
		{
			List<int> result = new List<int>();
			try
			{
				using (MySqlConnection connection = new MySqlConnection(ConnectionString))
				using (MySqlDataReader reader = CreateCommand(connection, SQL_MOBITELS_IN_NEW_MESSAGES).ExecuteReader())
				{
					while (reader.Read())
					{
						result.Add(reader.GetInt32(0));
					}
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.Handle(ex);
			}
			return result;
		}

		/// <summary>
		/// Новые исходящие сообщения телетрека: Message_ID, Command_ID, Params.
		/// </summary>
		public DataTable GetNewMessages(int mobitelID)
		{
			DataTable table = new DataTable();
			try
			{
				using (MySqlConnection connection = new MySqlConnection(ConnectionString))
				{
					MySqlCommand command = CreateCommand(connection, SQL_NEW_MESSAGES);
					command.Parameters.AddWithValue("@MobitelID", mobitelID);
					using (MySqlDataReader reader = command.ExecuteReader())
					{
						table.Load(reader);
					}
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.Handle(ex);
			}
			return table;
		}

		/// <summary>
		/// Более ранние неотправленные сообщения с той же командой для телетрека
		/// заменяются отправляемым и больше не отправляются.
		/// </summary>
		public void FixRepeatedMessages(int mobitelID, int commandID, int messageID)
		{
			ExecuteNonQuery(SQL_FIX_REPEATED_MESSAGES,
				"@MobitelID", mobitelID, "@CommandID", commandID, "@MessageID", messageID);
		}

		/// <summary>
		/// Отметить сообщение отправленным и сохранить отправленный текст.
		/// </summary>
		public void SaveOutMessage(int messageID, string message)
		{
			ExecuteNonQuery(SQL_SAVE_OUT_MESSAGE, "@MessageID", messageID, "@Source", message);
		}

		/// <summary>
		/// Сохранить сообщение, пришедшее от телетрека.
		/// </summary>
		public void SaveIncomingMessage(string devIdShort, int commandID, int answerCode, int outMessageID, string source, string text)
		{
			ExecuteNonQuery(SQL_SAVE_IN_MESSAGE, "@DevIdShort", devIdShort, "@CommandID", commandID,
				"@AnswerCode", answerCode, "@OutID", outMessageID, "@Source", source, "@Params", text);
		}

		private void ExecuteNonQuery(string query, params object[] parameters)
		{
			try
			{
				using (MySqlConnection connection = new MySqlConnection(ConnectionString))
				{
					MySqlCommand command = CreateCommand(connection, query);
					for (int i = 0; i < parameters.Length; i += 2)
					{
						command.Parameters.AddWithValue((string)parameters[i], parameters[i + 1]);
					}
					command.ExecuteNonQuery();
				}
			}
			catch (Exception ex)
			{
				ErrorHandler.Handle(ex);
			}
		}

		#endregion
	}
}
