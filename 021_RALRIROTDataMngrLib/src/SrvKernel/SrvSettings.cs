using System;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;

namespace RALRIRO.SrvKernel
{
	/// <summary>
	/// Делегат простого события (без параметров).
	/// </summary>
	public delegate void SimpleEventDelegate();

	/// <summary>
	/// Настройки ядра сервиса в файле settings.xml (тот же файл, что читает TSettings).
	/// Элементы, которые ядро не знает, сериализатор пропускает.
	/// </summary>
	[XmlRoot("Settings")]
	public class Settings
	{
		/// <summary>
		/// Имя сервиса (для установщика).
		/// </summary>
		public string ServiceName;

		/// <summary>
		/// Строка подключения к базе данных MySQL.
		/// </summary>
		public string ConnectionString;

		/// <summary>
		/// Запись в лог отладочных сообщений.
		/// </summary>
		public bool DebugMode;
	}

	/// <summary>
	/// Загруженные настройки ядра сервиса.
	/// </summary>
	public static class SrvSettings
	{
		private const string SETTINGS_FILE = "settings.xml";

		/// <summary>
		/// Полный путь к файлу настроек рядом со сборкой сервиса.
		/// </summary>
		public static readonly string FullPath = Path.Combine(
			Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), SETTINGS_FILE);

		private static volatile string connectionString = "";

		/// <summary>
		/// Строка подключения к базе данных.
		/// </summary>
		public static string ConnectionString
		{
			get { return connectionString; }
			set { connectionString = value; }
		}

		/// <summary>
		/// Режим отладки: в лог пишутся отладочные сообщения.
		/// </summary>
		public static volatile bool DebugMode;

		/// <summary>
		/// Признак остановки сервиса.
		/// </summary>
		public static volatile bool StopProcess;

		/// <summary>
		/// Загрузка настроек ядра из файла настроек.
		/// </summary>
		public static void Load()
		{
			if (!File.Exists(FullPath))
			{
				throw new ApplicationException(
					String.Format("Srv_30. Не найден файл с настройками {0}.", FullPath));
			}

			XmlSerializer serializer = new XmlSerializer(typeof(Settings));
			Settings settings;
			using (StreamReader reader = new StreamReader(FullPath))
			{
				settings = (Settings)serializer.Deserialize(reader);
			}

			ConnectionString = settings.ConnectionString ?? "";
			DebugMode = settings.DebugMode;
		}
	}
}
