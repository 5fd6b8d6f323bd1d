/*
 * Base class for this library's MySQL commands; it adds no behaviour and only forwards the
 * connection string to SrvDbCommand.
 */
using MySql.Data.MySqlClient;

using RALRIRO.SrvKernel.SrvCommand;
using RALRIRO.SrvKernel.DataManagement;
using RALRIRO.SrvKernel.ErrorHandling;
using RALRIRO.SrvKernel.DataManagement.SrvDBCommand;
using RALRIRO.TDataMngrLib.DataManagement.Cache;

namespace RALRIRO.TDataMngrLib.DataManagement.TDBCommand
{
	internal class TDbCommand : SrvDbCommand
	{
		protected TDbCommand()
		{

		}
		public TDbCommand(string connectionString)
			: base(connectionString)
		{

		}
	}
}
