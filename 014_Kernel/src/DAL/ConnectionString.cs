/*
 * Builds the MySQL connection string once from the loaded settings and caches it with the
 * time-out. Both values are read only when the class is first used, so later settings changes are
 * not seen.
 */
using System;
using MySql.Data.MySqlClient;

using Kernel.Cfg;

namespace Kernel.DAL
{
    /// <summary>
    /// Строка соединения с БД
    /// </summary>
    public static class ConnectionString
    {
       
        static String _value;
        static Int32 _time_out;

        /// <summary>
        /// Строка соединения с БД
        /// </summary>
        public static String Value
        {
            get { return _value; }
        }

        /// <summary>
        /// Тайм-аут
        /// </summary>
        public static Int32 TimeOut
        {
            get { return _time_out; }
        }

        /// <summary>
        /// Runs once, on first access to Value or TimeOut; if reading settings throws here, every
        /// later access fails with TypeInitializationException.
        /// </summary>
        static ConnectionString()
        {
            _value = GetConnectionString();
            _time_out = SettingsMngr.Settings.TimeOut;
        }//

        private static string GetConnectionString()
        {
            MySqlConnectionStringBuilder b =
         new MySqlConnectionStringBuilder();
            b.Server = SettingsMngr.Settings.ServerName;
            b.Database = SettingsMngr.Settings.DataBase;
            b.UserID = SettingsMngr.Settings.User;
            b.Port = (uint)SettingsMngr.Settings.Port;
            // An empty or null password is left unset, so no password key is written.
            if (!String.IsNullOrEmpty(SettingsMngr.Settings.Password))
                b.Password = SettingsMngr.Settings.Password;
           
           
            // The extra options are appended after a semicolon without going through the builder,
            // so they must already be semicolon-separated key=value pairs.
            if (String.IsNullOrEmpty(SettingsMngr.Settings.ConnectionOptions))
                return b.ToString();
            else
                return b.ToString() + ";" + SettingsMngr.Settings.ConnectionOptions;
        }//GetConnectionString

       
    }//class ConnectionString
}//namespace Kernel.DAL
