using System;
using System.IO;

namespace TrackControl.General.Log
{
    class ErrorLogging
    {
        /// <summary>
        ///    переменная синхронизации потоков
        /// </summary>
        private static object syncObject = new object();

        /// <summary>
        /// Формат записи лога
        /// </summary>
        private const string LOG_FORMAT = "{0} {1}";
        /// <summary>
        /// Формат даты
        /// </summary>
        private const string DATE_FORMAT = " dd_MM_yyyy";
        /// <summary>
        /// Формат пути для файла ошибок
        /// </summary>
        private const string FULL_PATH_FORMAT = "{0}\\{1}_EXCEPT{2}.log";

        public static void Log(string AppLevel ,string logMessage)
        {
            // The lock keeps threads in this process from writing to the same file at the same
            // time.
            lock (syncObject) // Только один поток в данный момент может прочесть данные переменные
            {
                // One file per AppLevel per day. For example, "Error" gives
                // "<BaseDirectory>\Error_EXCEPT dd_MM_yyyy.log"; the space comes from DATE_FORMAT.
                string fullPath = string.Format(FULL_PATH_FORMAT, AppDomain.CurrentDomain.BaseDirectory,
                    AppLevel, DateTime.Now.ToString(DATE_FORMAT));

                using (StreamWriter w = File.AppendText(fullPath))
                {
                    DateTime stampTime = DateTime.Now;
                    w.Write("\r\nLog Entry : ");
                    // ToLongTimeString has no milliseconds, so they are appended after a colon.
                    w.WriteLine("{0}:{1}", stampTime.ToLongTimeString(), stampTime.Millisecond);
                    w.WriteLine("  :");
                    w.WriteLine("  :{0}", logMessage);
                    w.WriteLine("------------------------------------------------");
                    w.Close();
                }
            }
        }

        /// <summary>
        /// Prints the file to the console. File.OpenText throws if the file does not exist.
        /// </summary>
        public static void DumpLog(String file)
        {
            lock (syncObject) // Только один поток в данный момент может прочесть данные переменные
            {
                string line;
                using (StreamReader r = File.OpenText(file))
                {
                    while ((line = r.ReadLine()) != null)
                    {
                        Console.WriteLine(line);
                    }
                    r.Close();
                }
            }

        }
    }
}
