using System;
using System.Configuration;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using MySql.Data.MySqlClient;
using TrackControl.General.DatabaseDriver;

namespace TrackControl.General
{
    /// <summary>
    /// Конфигурационный файл клиента: тип базы данных (первый ключ appSettings) и строка
    /// подключения "CS", которая хранится в файле зашифрованной (AES, Base64).
    /// </summary>
    public static class Crypto
    {
        private const string CS_NAME = "CS";

        private static readonly byte[] _key = Encoding.ASCII.GetBytes("TrackControl.CS.Key.32.bytes.AES");
        private static readonly byte[] _iv = Encoding.ASCII.GetBytes("TrackControl.IV.");

        /// <summary>
        /// Проверка типа базы данных: первый ключ appSettings должен быть MYSQL или MSSQL.
        /// Файл, который не читается, и файл без этого ключа дают ConfigurationErrorsException.
        /// </summary>
        public static void CheckingStrTypeBD()
        {
            var settings = ConfigurationManager.AppSettings;
            string type = settings.Count > 0 ? settings.GetKey(0) : null;

            if (type != "MYSQL" && type != "MSSQL")
                throw new ConfigurationErrorsException("Первый ключ appSettings должен задавать тип базы данных (MYSQL или MSSQL). ");

            DriverDb.AnalizeTypeDB(type);
        }

        /// <summary>
        /// Расшифровка строки подключения; пустая строка, если расшифровать нельзя
        /// </summary>
        public static string GetDecryptConnectionString(string encrypted)
        {
            if (String.IsNullOrEmpty(encrypted)) return String.Empty;

            try
            {
                byte[] data = Convert.FromBase64String(encrypted);

                using (Aes aes = Aes.Create())
                using (ICryptoTransform decryptor = aes.CreateDecryptor(_key, _iv))
                {
                    return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
                }
            }
            catch (FormatException)
            {
                return String.Empty;
            }
            catch (CryptographicException)
            {
                return String.Empty;
            }
            catch (ArgumentException)
            {
                // Mono: данные не кратны блоку шифра
                return String.Empty;
            }
        }

        /// <summary>
        /// Шифрование строки подключения в вид, который читает GetDecryptConnectionString
        /// </summary>
        public static string GetEncryptConnectionString(string connectionString)
        {
            byte[] data = Encoding.UTF8.GetBytes(connectionString);

            using (Aes aes = Aes.Create())
            using (ICryptoTransform encryptor = aes.CreateEncryptor(_key, _iv))
            {
                return Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }

        /// <summary>
        /// Строка подключения разбирается и называет сервер и базу данных
        /// </summary>
        public static bool isConnectString(string connectionString)
        {
            if (String.IsNullOrEmpty(connectionString)) return false;

            try
            {
                var builder = new MySqlConnectionStringBuilder(connectionString);
                return builder.Server.Length > 0 && builder.Database.Length > 0;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        /// <summary>
        /// Запись строки подключения "CS" (в зашифрованном виде) в конфигурационный файл
        /// </summary>
        public static void WritingConnectString(string connectionString)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            config.ConnectionStrings.ConnectionStrings.Remove(CS_NAME);
            config.ConnectionStrings.ConnectionStrings.Add(
                new ConnectionStringSettings(CS_NAME, GetEncryptConnectionString(connectionString)));
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("connectionStrings");
        }

        /// <summary>
        /// Восстановление конфигурационного файла: тип MYSQL и пустая строка "CS", которую затем
        /// заполняет окно параметров подключения
        /// </summary>
        public static bool WritingNewConfig()
        {
            try
            {
                new XDocument(
                    new XElement("configuration",
                        new XElement("appSettings",
                            new XElement("add", new XAttribute("key", "MYSQL"), new XAttribute("value", ""))),
                        new XElement("connectionStrings",
                            new XElement("add", new XAttribute("name", CS_NAME), new XAttribute("connectionString", ""))),
                        // The EF4 store provider of the motor depot module (025), as the shipped config registers it.
                        new XElement("system.data",
                            new XElement("DbProviderFactories",
                                new XElement("remove", new XAttribute("invariant", "MySql.Data.MySqlClient")),
                                new XElement("add", new XAttribute("name", "MySQL Data Provider (EF4)"),
                                    new XAttribute("invariant", "MySql.Data.MySqlClient"), new XAttribute("description", "MySql.Data for the Entity Framework 4"),
                                    new XAttribute("type", "MySqlEntity.MySqlEntityFactory, MySqlEntity")))),
                        new XElement("startup",
                            new XElement("supportedRuntime", new XAttribute("version", "v4.0"),
                                new XAttribute("sku", ".NETFramework,Version=v4.8")))))
                    .Save(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
                return true;
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }
    }
}
