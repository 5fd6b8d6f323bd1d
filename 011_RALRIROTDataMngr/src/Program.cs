using System.Configuration.Install;
using System.ServiceProcess;

namespace RALRIRO.TDataMngr
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main()
        {
            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[] 
			{ 
				new TDataMngr() 
			};
            // Blocks until the service control manager stops the service; when started from a
            // console it returns without running anything.
            ServiceBase.Run(ServicesToRun);
        }
    }
}
