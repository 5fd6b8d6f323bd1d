using System;
using System.IO;
using System.Text;

namespace RALRIRO.SrvKernel.Logging
{
	/// <summary>
	/// Лог сервиса: текстовый файл, запись из любых потоков.
	/// </summary>
	public static class Logger
	{
		private const string LOG_TIME_FORMAT = "dd.MM.yyyy HH:mm:ss.fff";

		private static readonly object syncObject = new object();
		private static string logPath;
		private static int logLevel = 1;

		/// <summary>
		/// Начать запись лога в файл.
		/// </summary>
		/// <param name="path">Путь к файлу лога.</param>
		/// <param name="level">Уровень логирования; 0 - лог не ведется.</param>
		public static void Start(string path, int level)
		{
			lock (syncObject)
			{
				logPath = path;
				logLevel = level;
			}
		}

		/// <summary>
		/// Записать сообщение.
		/// </summary>
		public static void Write(string message)
		{
			lock (syncObject)
			{
				if (logPath == null || logLevel <= 0)
					return;

				try
				{
					File.AppendAllText(logPath, String.Format("{0} {1}{2}",
						DateTime.Now.ToString(LOG_TIME_FORMAT), message, Environment.NewLine), Encoding.UTF8);
				}
				catch (IOException)
				{
					// Лог недоступен - сообщение теряется, работа сервиса продолжается.
				}
			}
		}

		/// <summary>
		/// Записать отладочное сообщение (только в режиме отладки).
		/// </summary>
		public static void WriteDebug(string message)
		{
			if (SrvSettings.DebugMode)
			{
				Write(message);
			}
		}
	}
}
