/*
 * Writes one timestamped line per message to a log file named per day, but only while loggingLevel
 * is 1. It can also read a log back as a single string and delete old .log files from the base
 * directory. Log and DumpLog share one lock. DeleteOldLogFile takes an object argument and reports
 * each failed delete through Log, so those reports are written only when logging is enabled.
 */
using System;
using System.IO;
using System.Text;

namespace RW_Log
{
    public static class ExecuteLogging
    {
        /// <summary>
        /// Only the value 1 turns writing on; any other value makes Log return without touching a
        /// file.
        /// </summary>
        public static int loggingLevel = 0;
        const string LOG_FORMAT = "{0} {1}";
        const string LOG_TIME_FORMAT = "dd.MM.yyyy HH:mm:ss:fff";
        const string DATE_FORMAT = " dd_MM_yyyy";
        /// <summary>
        /// There is no "_EXCEPT" suffix here, but these files and the ErrorLogging files both match
        /// the "*.log" pattern that DeleteOldLogFile scans.
        /// </summary>
        const string FULL_PATH_FORMAT = "{0}\\{1}{2}.log";
        static object syncObject = new object();
        
        static StreamWriter logWriter;

        public static void Log(string AppLevel, string logMessage)
        {
            if (loggingLevel != 1)
                return;
            
            lock (syncObject)
            {
                string LogPath = 
                    string.Format(FULL_PATH_FORMAT, 
                                    AppDomain.CurrentDomain.BaseDirectory
                                    ,AppLevel
                                    ,DateTime.Now.ToString(DATE_FORMAT)
                );

                // The second argument appends to an existing file. The static writer is reassigned
                // and disposed on every call, so it only holds an open file inside the lock.
                using (logWriter = new StreamWriter(LogPath, true, Encoding.Default))
                {
                    DateTime TimeNow = DateTime.Now;
                    logWriter.WriteLine( 
                        string.Format(LOG_FORMAT,TimeNow.ToString(LOG_TIME_FORMAT),logMessage)
                     );

                    logWriter.Flush();
                }
            }
        }

        public static string DumpLog(string file)
        {
            string ret = "";
            
            lock (syncObject)
            {
                using (StreamReader w = System.IO.File.OpenText(file))
                {
                    string str;

                    while ((str = w.ReadLine()) != null)
                    {
                        // Every line gets CRLF appended, including the last one, so a non-empty
                        // result always ends with a line break.
                        ret += str + "\r\n";
                    }

                    w.Close();
                }
            }

            return ret;
        }

        public static void DeleteOldLogFile(object obj)
        {
            // The argument must be a boxed int, or the cast throws; a negative value is clamped to
            // zero days.
            int timeout = (int)obj;
            if (timeout < 0)
                timeout = 0;

            DateTime Now = DateTime.Now;
            // With timeout 7 the cutoff is midnight at the start of today minus seven days, and
            // with 0 it is midnight at the start of today.
            DateTime DateWhere = new DateTime(Now.Year, Now.Month, Now.Day, 0, 0, 0) -
                                  new TimeSpan(timeout , 0, 0, 0);

            string[] FilesToDelete = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.log");

            foreach (string path in FilesToDelete)
            {
                // A file is deleted if either its creation time or its last write time falls
                // before the cutoff.
                if (File.GetCreationTime(path) < DateWhere  || File.GetLastWriteTime(path) < DateWhere  )
                {
                    try
                    {
                        File.Delete(path);
                    }
                    catch (Exception e)
                    {
                        // If this call itself throws, the exception leaves the catch block and
                        // ends the loop.
                        Log("Error_",e.Message + " " + e.StackTrace);
                    }
                }
            }
        }
    }
}
