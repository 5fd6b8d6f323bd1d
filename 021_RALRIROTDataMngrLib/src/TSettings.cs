/*
 * Holds the application settings read from settings.xml beside the executing assembly and hands
 * out the server connection values and the reply timeout. LoadSettings must run first; until then
 * settings is null and every getter throws NullReferenceException. Every read and write goes
 * through one lock.
 */
namespace RALRIRO.TDataMngrLib
{
    using System;
    using System.IO;
    using System.Xml.Serialization;
    using System.Reflection;

    public static class TSettings
    {
        const string SETTINGS_FILE = "{0}\\settings.xml";
        /// <summary>
        /// The path is computed once, on first use of the class, from the directory of the
        /// executing assembly.
        /// </summary>
        static readonly string fullPath = String.Format(SETTINGS_FILE, Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
        static Settings settings;

        static object syncObject = new Object();

        public static void LoadSettings()
        {
            lock (syncObject)
            {
                // A missing file is an error at start-up, not a reason to fall back to defaults.
                if (!File.Exists(fullPath))
                {
                    throw new ApplicationException(
                        String.Format("Srv_30. Не найден файл с настройками {0}.", fullPath));
                }

                XmlSerializer serializer = new XmlSerializer(typeof(Settings));
                StreamReader reader = new StreamReader(fullPath);
                settings = (Settings)serializer.Deserialize(reader);
                reader.Close();

                // Validation runs on the freshly deserialized object, so its rules apply to the
                // file's values before any getter can read them.
                settings.Validate();
            }
        }

        public static void SetConnectionSrvSettings(SrvConnectionSettings cfg)
        {
            // All four values change under one lock, so one getter never sees a partly applied
            // update. Separate getter calls can still mix old and new values, for example old host
            // and new port.
            lock (syncObject)
            {
                settings.SrvConnection.Host = cfg.Host;
                settings.SrvConnection.Port = cfg.Port;
                settings.SrvConnection.User = cfg.User;
                settings.SrvConnection.Password = cfg.Password;
            }
        }

        public static string ServerHost
        {
            get
            {
                string host;
                lock (syncObject)
                {
                    host = settings.SrvConnection.Host;
                }

                return host;
            }
        }

        public static int ServerPort
        {
            get
            {
                int port;
                lock (syncObject)
                {
                    port = settings.SrvConnection.Port;
                }

                return port;
            }
        }

        public static string User
        {
            get
            {
                string user;
                lock (syncObject)
                {
                    user = settings.SrvConnection.User;
                }

                return user;
            }
        }

        public static string Password
        {
            get
            {
                string password;
                lock (syncObject)
                {
                    password = settings.SrvConnection.Password;
                }

                return password;
            }
        }

        public static int SrvAnswerTimeout
        {
            get
            {
                int timeout;
                lock (syncObject)
                {
                    timeout = settings.SrvAnswerTimeout;
                }

                return timeout;
            }
        }
    }
}
