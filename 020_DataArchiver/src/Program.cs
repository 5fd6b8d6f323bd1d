/*
 * Starts the form unless an instance for the same startup folder already exists, keyed by that
 * path with backslashes replaced by underscores.
 */
using System;
using System.Windows.Forms;
using Kernel.Services;

namespace DataArchiver
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (AppService.IsInstanceExist(Application.StartupPath.Replace("\\", "_")))
                return;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
