/*
 * Appends multi-line exception entries to a log file named per day in the application's base
 * directory, and prints a log file's lines to the console. Both methods take the same static lock,
 * so within this process a dump never runs while an entry is being written.
 */
using System;
using System.IO;

namespace RW_Log
{
    class ErrorLogging
    {
        const string LOG_FORMAT = "{0} {1}";
        const string DATE_FORMAT = " dd_MM_yyyy";
        /// <summary>
        /// The day part comes from DATE_FORMAT, which begins with a space, so the names look like
        /// "Net_EXCEPT dd_MM_yyyy.log" when AppLevel is "Net".
        /// </summary>
        const string FULL_PATH_FORMAT = "{0}\\{1}_EXCEPT{2}.log";
        static object syncObject = new object();

        public static void Log(string AppLevel, string logMessage)
        {
            lock (syncObject)
            {
                string LogPath = string.Format(FULL_PATH_FORMAT, 
                    AppDomain.CurrentDomain.BaseDirectory, AppLevel, DateTime.Now.ToString(DATE_FORMAT) );

                string path = LogPath;
                
                // AppendText creates the file if it does not exist, so the first entry of a day
                // starts a new file.
                using (StreamWriter w = System.IO.File.AppendText(path))
                {
                    DateTime TimeNow = DateTime.Now;
                    w.Write("\r\nLog Entry : ");
                    // Milliseconds are written after a colon because the long time string stops at
                    // seconds.
                    w.WriteLine("{0}:{1}", TimeNow.ToLongTimeString(), TimeNow.Millisecond);
                    w.WriteLine("  :");
                    w.WriteLine("  :{0}", logMessage);
                    w.WriteLine("------------------------------------------------");
                   
                    w.Flush();
                    w.Close();
                }
            }
        }

        public static void DumpLog(string file)
        {
            lock (syncObject)
            {
                using (StreamReader w = System.IO.File.OpenText(file))
                {
                    string str;

                    while ((str = w.ReadLine()) != null)
                    {
                        Console.WriteLine(str);
                    }

                    w.Close();
                }
            }

        }
    }
}
