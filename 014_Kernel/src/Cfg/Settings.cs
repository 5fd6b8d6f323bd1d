using System;

namespace Kernel.Cfg
{
    /// <summary>
    /// Класс параметров конфигурации приложения
    /// </summary>
    [Serializable]
    public class Settings
    {
        #region Field defenition

        private string _serverName;
        /// <summary>
        /// Имя сервера баз данных
        /// </summary>
        public string ServerName
        {
            get { return _serverName; }
            set 
            {
                // An empty or null value becomes "localhost". A field that was never set stays
                // null.
                _serverName = string.IsNullOrEmpty(value) ? "localhost" : value; 
            }
        }

        private ushort _port;
        /// <summary>
        /// Номер порта для соединения с сервером баз данных
        /// </summary>
        public ushort Port
        {
            get { return _port; }
            set 
            {
                // A port of 0 becomes 3306, the default MySQL port.
                _port = value == 0 ? (ushort)3306 : value;
            }
        }

        private string _dataBase;
        /// <summary>
        /// База данных сервера
        /// </summary>
        public string DataBase
        {
            get { return _dataBase; }
            // An empty or null value falls back to "mca_dispatcher".
            set { _dataBase = string.IsNullOrEmpty(value) ? "mca_dispatcher" : value; }
        }

        private string _user;
        /// <summary>
        /// Имя пользователя сервера баз данных
        /// </summary>
        public string User
        {
            get { return _user; }
            set 
            {
                // An empty or null value falls back to "user".
                _user = string.IsNullOrEmpty(value) ? "user" : value; 
            }
        }

        private string _password;
        /// <summary>
        /// Пароль пользователя
        /// </summary>
        public string Password
        {
            get { return _password; }
            // The password is stored as given, with no default, so it may be null or empty.
            set { _password = value; }
        }

        private string _connectionOptions;
        /// <summary>
        /// Дополнительные опции для соединения с сервером
        /// </summary>
        public string ConnectionOptions
        {
            get { return _connectionOptions; }
            // These options are stored as given. Null or empty means no extra options.
            set { _connectionOptions = value; }
        }

        private ushort _dataLifeTime;
        /// <summary>
        /// Срок хранения данных в БД (дней)
        /// </summary>
        public ushort DataLifeTime
        {
            get { return _dataLifeTime; }
            // This value is in days. It is not checked, so 0 is kept.
            set { _dataLifeTime = value; }
        }

        private string _archivePath;
        /// <summary>
        /// Путь для хранения архивных файлов
        /// </summary>
        public string ArchivePath
        {
            get { return _archivePath; }
            set 
            {
                // An empty or null value becomes "Archives", a relative path.
                _archivePath = string.IsNullOrEmpty(value) ? "Archives" : value;
            }
        }

        private int _timeOut;
        /// <summary>
        /// Время ожидания соединения с сервером баз данных (секунд)
        /// </summary>
        public int TimeOut
        {
            get { return _timeOut; }
            // This value is in seconds. It is not checked and has no default.
            set { _timeOut = value; }
        }
        #endregion Field defenition
    }
}
