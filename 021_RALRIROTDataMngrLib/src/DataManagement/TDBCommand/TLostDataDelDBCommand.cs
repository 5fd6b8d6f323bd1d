/*
 * Deletes one recorded gap of lost packets through the stored procedure OnDeleteLostRange. The
 * constructor sets the command type, the procedure name and two typed parameters once. Init then
 * fills those parameters from a mobitel ID and a starting server packet ID. InternalExecute opens
 * the connection and runs the procedure without reading results.
 */
using System;
using MySql.Data.MySqlClient;

namespace RALRIRO.TDataMngrLib.DataManagement.TDBCommand
{
	/// <summary>
	/// Команда удаления пропущенных данных.
	/// </summary>
	internal class TLostDataDelDBCommand : TDbCommand
	{
		private const string PROC_NAME = "OnDeleteLostRange";
		private const string PARAM_MOBITEL_ID = "MobitelID";
		private const string PARAM_BEGIN_SRVPACKET_ID = "BeginSrvPacketID";

		public TLostDataDelDBCommand(string connectionString)
			: base(connectionString)
		{
			MyDbCommand.CommandType = System.Data.CommandType.StoredProcedure;
			MyDbCommand.CommandText = PROC_NAME;

			MyDbCommand.Parameters.Add(new MySqlParameter(PARAM_MOBITEL_ID, MySqlDbType.Int32));
            MyDbCommand.Parameters.Add(new MySqlParameter(PARAM_BEGIN_SRVPACKET_ID, MySqlDbType.Int64));
		}

		#region Methods

		public override void Init(params object[] initObjects)
		{
			if (initObjects == null)
			{
				throw new ArgumentNullException("object[] initObjects", 
					string.Format("Srv_2. В метод {0} класса {1} не передан параметр {2}.", "Init", "TLostDataDelDBCommand", "object[] initObjects"));
			}

			// Exactly two values are required, in order: a boxed int mobitel ID and a boxed Int64
			// start packet ID.
			if (initObjects.Length != 2)
			{
				throw new ArgumentException(
					string.Format("Srv_48. Команде {0} в метод Init передан параметр object[] initObjects длиной {1}, ожидалось принять массив длиной {2}.", "TLostDataDelDBCommand", initObjects.Length,2), "object[] initObjects");
			}

			// These are unboxing casts, so the boxed types must match exactly. A boxed int passed
			// as the second value throws InvalidCastException instead of widening to Int64.
			MyDbCommand.Parameters[PARAM_MOBITEL_ID].Value = (int)initObjects[0];
            MyDbCommand.Parameters[PARAM_BEGIN_SRVPACKET_ID].Value = (Int64)initObjects[1];
		}

		protected override SrvKernel.SrvCommand.Sending.ExecutionStatus InternalExecute()
		{
			MyDbCommand.Connection = Connection;
			Connection.Open();
			MyDbCommand.ExecuteNonQuery();

			return SrvKernel.SrvCommand.Sending.ExecutionStatus.PASSED;
		}

		#endregion
	}
}
