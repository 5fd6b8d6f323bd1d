/*
 * Builds and runs one multi-row INSERT into datagpsbuffer_on. Init appends each caller-supplied
 * value string after the fixed column list, and InternalExecute opens the connection and runs the
 * statement without reading any result.
 */
using System;
using System.Text;

namespace RALRIRO.TDataMngrLib.DataManagement.TDBCommand
{
	class TInsertDataInBufferDBCommand : TDbCommand
	{
		private const string SQL_QUERY =
			@"INSERT INTO datagpsbuffer_on 
		(Mobitel_ID, LogID, UnixTime, Latitude, Longitude, Speed, Direction, Altitude,Valid,
		Sensor1, Sensor2, Sensor3, Sensor4, Sensor5, Sensor6, Sensor7, Sensor8,  
		`Events`, whatIs, SrvPacketID) VALUES ";

		public TInsertDataInBufferDBCommand(string connectionString)
			: base(connectionString)
		{
		}

		public override void Init(params object[] initObjects)
		{
			string[] rows = (string[]) initObjects[0];
			// A null or empty array is rejected, because the statement would otherwise end at
			// VALUES with nothing after it.
			if (rows == null || rows.Length == 0)
			{
				throw new ArgumentNullException("string[] Rows",
					"Srv_42. В метод инициализации (Init) команды вставки новых данных не передан массив строк данных");
			}

			StringBuilder sbQuery = new StringBuilder(SQL_QUERY);
			sbQuery.Append(GetRowsFowsRorInsert(rows));
			MyDbCommand.CommandText = sbQuery.ToString();
		}

		// Для цикла перезаливки новых пакетов повторное выполнение после сбоя не нужно.
		protected override bool NeedExecuteAfterFailure()
		{
			return false;
		}

		private string GetRowsFowsRorInsert(params string[] rows)
		{
			StringBuilder sbRows = new StringBuilder("");
			foreach (string row in rows)
			{
				if (sbRows.Length != 0)
				{
					sbRows.Append(","); 
				}
				// Each row is inserted as given, so it must already hold the twenty listed columns
				// in order. For rows "a" and "b" the result is "(a),(b)"; the comma goes before
				// every row except the first.
				sbRows.Append("(").Append(row).Append(")");
			}

			return sbRows.ToString();
		}


		protected override SrvKernel.SrvCommand.Sending.ExecutionStatus InternalExecute()
		{
			MyDbCommand.Connection = Connection;
			Connection.Open();
			// PASSED is returned only if ExecuteNonQuery does not throw; any database error leaves
			// this method as an exception.
			MyDbCommand.ExecuteNonQuery();

			return SrvKernel.SrvCommand.Sending.ExecutionStatus.PASSED;
		}
	}
}
