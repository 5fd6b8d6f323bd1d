/*
 * Builds the database command that calls a stored procedure listing tracker settings.
 * DataManager.FillMobitelCfg takes it from the command pool and runs ExecuteReader. It reads the
 * DevIdShort, MobitelID and LastPacketID columns, then closes the reader and the connection.
 */
using System.Data;
using System.Data.SqlClient;
#region RALRIRO add namespaces
using System.Data.Common;

using MySql.Data.MySqlClient;

using RALRIRO.SrvKernel.SrvCommand.Sending;
using RALRIRO.SrvKernel.ErrorHandling;
#endregion

namespace RALRIRO.TDataMngrLib.DataManagement.TDBCommand
{
    /// <summary>
    /// Загрузка конфигурационных настроек телетреков.
    /// </summary>
    internal class TListMobitelCfgDBCommand : TDbCommand
    {
        private const string PROC_NAME = "OnListMobitelConfig";

        /// <summary>
        /// Конструктор класса.
        /// </summary>
        /// <param name="connectionString"></param>
        public TListMobitelCfgDBCommand(
            string connectionString)
            : base(connectionString)
        {
            MyDbCommand.CommandType = CommandType.StoredProcedure;
            MyDbCommand.CommandText = PROC_NAME;
        }

        #region Внутренние методы DbCommand'ы
        protected override MySqlDataReader InternalExecuteReader()
        {
            MyDbCommand.Connection = Connection;
            // The connection is opened here and left open because the returned reader depends on
            // it. The caller closes the reader first and then calls CloseConnection.
            Connection.Open();
            return MyDbCommand.ExecuteReader();
        }
        #endregion //Внутренние методы DbCommand'ы

    }//end class
}//end namespace
