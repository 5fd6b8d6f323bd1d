/*
 * Reads the ServiceInit rows with ServiceType_ID 3 as a plain text query. The reader override
 * binds the command to the inherited connection and opens that connection before executing the
 * query.
 */
using System.Data;
using MySql.Data.MySqlClient;

using RALRIRO.SrvKernel.ErrorHandling;

namespace RALRIRO.TDataMngrLib.DataManagement.TDBCommand
{
	internal class TOnlineCfgDBCommand : TDbCommand
	{
		private const string QUERY = "SELECT * FROM ServiceInit WHERE ServiceType_ID = 3";

		public TOnlineCfgDBCommand(string connectionString)
			: base(connectionString)
		{
			MyDbCommand.CommandType = CommandType.Text;
			MyDbCommand.CommandText = QUERY;
		}

		protected override MySqlDataReader InternalExecuteReader()
		{
			MyDbCommand.Connection = Connection;
			Connection.Open();
			return MyDbCommand.ExecuteReader();
		}
	}
}
