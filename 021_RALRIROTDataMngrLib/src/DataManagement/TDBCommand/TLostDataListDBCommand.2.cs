/*
 * Builds the database command that calls a stored procedure returning missed-data ranges.
 * DataManager.FillLostData clears its lost-data cache before running this reader. It then adds one
 * range per row from the Mobitel_ID, Begin_SrvPacketID and End_SrvPacketID columns.
 */
using System.Data;
using System.Data.SqlClient;
#region RALRIRO add namespaces
using System.Data.Common;

using MySql.Data.MySqlClient;

using RALRIRO.SrvKernel.SrvCommand.Sending;
using RALRIRO.SrvKernel.ErrorHandling;
#endregion
using RALRIRO.SrvKernel.DataManagement.SrvDBCommand;

namespace RALRIRO.TDataMngrLib.DataManagement.TDBCommand
{
    /// <summary>
    /// Загрузка списка диапазонов пропущенных данных.
    /// </summary>
    internal class TLostDataListDBCommand : TDbCommand
    {
        private const string PROC_NAME = "OnPreCMD9";

        /// <summary>
        /// Конструктор класса.
        /// </summary>
        /// <param name="connectionString"></param>
        public TLostDataListDBCommand(
            string connectionString)
            : base(connectionString)
        {
            MyDbCommand.CommandType = CommandType.StoredProcedure;
            MyDbCommand.CommandText = PROC_NAME;
        }

        #region Внутренние методы DbCommand'ы
        protected override MySqlDataReader InternalExecuteReader()
        {
            // The command must be bound to Connection before the connection is opened and the
            // reader created. The reader stays tied to this open connection until the caller
            // closes it and calls CloseConnection.
            MyDbCommand.Connection = Connection;
            Connection.Open();
            return MyDbCommand.ExecuteReader();
        }
        #endregion //Внутренние методы DbCommand'ы

    }//end class
}//end namespace
