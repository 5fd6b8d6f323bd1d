/*
 * Reads every recorded lost-packet range from datagpslost_on, sorted by mobitel and then by start
 * packet ID. InternalExecuteReader opens the connection and returns the still-open reader to the
 * caller.
 */
using MySql.Data.MySqlClient;

namespace RALRIRO.TDataMngrLib.DataManagement.TDBCommand
{
	class TLostDataListDBCommand : TDbCommand
	{
		private const string SQL_QUERY = "SELECT Mobitel_ID, Begin_SrvPacketID, End_SrvPacketID " +
			"FROM datagpslost_on ORDER BY Mobitel_ID, Begin_SrvPacketID";

		public TLostDataListDBCommand(string connectionString)
			: base(connectionString)
		{
			MyDbCommand.CommandType = System.Data.CommandType.Text;
			MyDbCommand.CommandText = SQL_QUERY;
		}

		protected override MySqlDataReader InternalExecuteReader()
		{
			MyDbCommand.Connection = Connection;
			Connection.Open();

			return MyDbCommand.ExecuteReader();
		}
	}
}
