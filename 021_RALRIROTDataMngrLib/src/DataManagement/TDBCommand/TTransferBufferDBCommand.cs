/*
 * Calls the stored procedure OnTransferBuffer with no parameters set here. The execute override
 * attaches and opens the inherited connection, ignores any result rows, and reports Executed
 * whenever the call does not throw.
 */
using System.Data;

using RALRIRO.SrvKernel.DataManagement;
using RALRIRO.SrvKernel.ErrorHandling;
using RALRIRO.SrvKernel.SrvCommand;
using RALRIRO.SrvKernel.SrvCommand.Sending;

namespace RALRIRO.TDataMngrLib.DataManagement.TDBCommand
{
	internal class TTransferBufferDBCommand : TDbCommand
	{
		private const string PROC_NAME = "OnTransferBuffer";


		public TTransferBufferDBCommand(string connectionString)
			: base(connectionString)
		{
			MyDbCommand.CommandType = CommandType.StoredProcedure;
			MyDbCommand.CommandText = PROC_NAME;
		}


		protected override ExecutionStatus InternalExecute()
		{
			MyDbCommand.Connection = Connection;
			Connection.Open();
			MyDbCommand.ExecuteNonQuery();

			return ExecutionStatus.Executed;
		}
	}
}
