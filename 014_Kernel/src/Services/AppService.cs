using System;
using System.Diagnostics;
using System.Resources;
using System.Runtime.InteropServices;
using System.Threading;

namespace Kernel.Services
{
    /// <summary>
    /// Методы управления запуска приложения
    /// </summary>
    public class AppService
    {
        #region Dll Import

        /// <summary>
        /// These Win32 calls are used to find and bring forward the window of the instance that is
        /// already running.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("User32.dll")]
        private static extern bool IsIconic(IntPtr hWnd);

        [DllImport("User32.dll")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        [DllImport("User32.dll")]
        private static extern bool EnumWindows(EnumWindowsProcDelegate lpEnumFunc, IntPtr lParam);

        [DllImport("User32.dll")]
        private static extern int GetWindowThreadProcessId(IntPtr hWnd, out int lpdwProcessId);

        private delegate bool EnumWindowsProcDelegate(IntPtr hWnd, IntPtr ProcessPtr);

        private const int SW_RESTORE = 9;

        #endregion Dll Import

        /// <summary>
        /// The mutex is held in a static field so it stays alive for the life of the process. Only
        /// while it is alive does a second start see that the name is taken.
        /// </summary>
        private static Mutex _Mutex;
        private static IntPtr _hWndFirstInstance;

        #region IsInstanceExist

        /// <summary>
        /// Проверяет запущен ли еще один экземпляр приложения и при необходимости активизирует его.
        /// </summary>
        /// <param name="exclusiveName">Уникальное имя для проверки запуска.</param>
        /// <returns>True - второй экземпляр приложения запущен. False - второй экземпляр приложения не запущен.</returns>
        public static bool IsInstanceExist(bool activateFirstInstance, string exclusiveName)
        {
            Process currentProcess = Process.GetCurrentProcess();

            bool onlyInstance;
            string curModuleName = currentProcess.MainModule.ModuleName;
            // The mutex name joins the module name and exclusiveName, for example "App.exe_Main".
            // Starts with different exclusiveName values do not block each other.
            string _MutexName = string.Format("{0}_{1}", curModuleName, exclusiveName);
            _Mutex = new Mutex(false, _MutexName, out onlyInstance);

            if (!onlyInstance)
            {
                // If activation is not wanted, the method reports that another instance exists
                // without touching its window.
                if (!activateFirstInstance)
                    return true;

                // Cut '.exe' extension
                curModuleName = curModuleName.Substring(0, curModuleName.IndexOf(".exe"));

                Process[] processes = Process.GetProcessesByName(curModuleName);
                foreach (Process process in processes)
                {
                    // The process must have the same executable path. This skips the current
                    // process and any other program with the same name.
                    if (process.Id != currentProcess.Id &&
                        process.MainModule.FileName == currentProcess.MainModule.FileName)
                    {
                        IntPtr hWnd;
                        // A process with no main window handle is searched through every top-level
                        // window. If none belongs to it, the method still returns true.
                        if (process.MainWindowHandle == IntPtr.Zero)
                        {
                            hWnd = FindWindow(process.Id);
                            if (hWnd == IntPtr.Zero)
                                break;
                        }
                        else
                        {
                            hWnd = process.MainWindowHandle;
                        }

                        // A minimized window is only restored and is not moved to the foreground.
                        // A window that is not minimized is only moved to the foreground.
                        if (IsIconic(hWnd))
                        {
                            ShowWindow(hWnd, SW_RESTORE);
                            break;
                        }

                        // Set Window To Foreground(front)
                        SetForegroundWindow(hWnd);
                        break;
                    }
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Проверяет запущен ли еще один экземпляр приложения и активизирует его.
        /// </summary>
        /// <param name="exclusiveName">Уникальное имя для проверки запуска.</param>
        /// <returns>True - второй экземпляр приложения запущен. False - второй экземпляр приложения не запущен.</returns>
        public static bool IsInstanceExist(string exclusiveName)
        {
            return IsInstanceExist(true, exclusiveName);
        }

        /// <summary>
        /// Определяет дескриптор первого окна первого экземпляра приложения.
        /// </summary>
        /// <param name="processID">ID первого экземпляра приложения.</param>
        /// <returns>Дескриптор первого окна приложения.</returns>
        public static IntPtr FindWindow(int processID)
        {
            EnumWindowsProcDelegate d = new EnumWindowsProcDelegate(EnumWindowsProc);
            EnumWindows(d, (IntPtr)processID);
            return _hWndFirstInstance;
        }

        /// <summary>
        /// Returning false stops EnumWindows at the first window owned by the process. That
        /// window's handle is kept in _hWndFirstInstance.
        /// </summary>
        private static bool EnumWindowsProc(IntPtr hWnd, IntPtr processPtr)
        {
            int processID;
            GetWindowThreadProcessId(hWnd, out processID);
            if (processID == processPtr.ToInt32())
            {
                _hWndFirstInstance = hWnd;
                return false;
            }
            
            return true;
        }
        #endregion IsInstanceExist
    }
}
