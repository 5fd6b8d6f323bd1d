/*
 * Base class for this library's server commands. It overrides SetDataManager to keep a
 * DataManager-typed reference for subclasses, then forwards the manager to the base. Passing any
 * other BaseDataManager makes the cast throw.
 */
using TransitServisLib;
using RALRIRO.SrvKernel.DataManagement;
using RALRIRO.SrvKernel.SrvCommand;
using RALRIRO.SrvKernel.ErrorHandling;
using RALRIRO.TDataMngrLib.DataManagement;

namespace RALRIRO.TDataMngrLib.TSrvCommand
{
	internal class TCommand : SrvCommand
	{
		protected DataManager dataManager;

		internal TCommand(BaseDataManager dataMngr, ConnectionInfo connectionContext)
			: base(dataMngr, connectionContext)
		{

		}

		protected override void SetDataManager(BaseDataManager dataMngr)
		{
			dataManager = (DataManager)dataMngr;
			base.SetDataManager(dataMngr);
		}
	}
}
