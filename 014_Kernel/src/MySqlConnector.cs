/*
 * Opens MySQL connections. The base constructor builds the connection string once from the data
 * manager's settings, and each GetConnection call wraps it in a new, unopened MySqlConnection.
 */
using System;
using System.Data.Common;
using MySql.Data.MySqlClient;

namespace Kernel
{
    public class MySqlConnector : DBConnector
    {
        #region Конструкторы и инициализация

        public MySqlConnector(ref Utils.LogFile Log)
            : base(ref Log)
        {
        }

        public override DbConnection GetConnection()
        {
            return new MySqlConnection(ConnectionString);
        }

        protected override string GetConnectionString()
        {
            string Result = "server=" + dsManager.GetServerName() + ";user id=" + dsManager.GetUserName();

            int port = dsManager.GetServerPort();
            // A port of 0 counts as unset and is left out. For example, 3307 appends ";port=3307".
            if (port != 0)
                Result = Result + ";port=" + port;

            Result = Result + ";database=" + dsManager.GetDataBaseName();

            string password = dsManager.GetPassword();
            // An empty password or options string is left out entirely. Options are appended
            // verbatim after a ';'.
            if (password != "")
                Result = Result + ";Password=" + password;

            string options = dsManager.GetConnectionOptions();
            if (options != "")
                Result = Result + ";" + options;

            return Result;
        }

        public override string FormatDateTimeForQuery(DateTime Date)
        {
            // Uses a 24-hour clock with no fractional seconds.
            return Date.ToString("yyyy-MM-dd HH:mm:ss");
        }

        #endregion
    }
}
