using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace TrackControl.General.Log
{
  /// <summary>
  /// ExecuteLogging - класс для реализации лога событий и ошибок приложения
  /// </summary>
    public static class ExecuteLogging
    {
         /// <summary>
         /// уровень логирования
         /// </summary>
        public static int loggingLevel = 1;
        /// <summary>
        /// This single shared writer is reassigned on every call, so it is used only inside the
        /// lock.
        /// </summary>
        private static StreamWriter logWriter;
        /// <summary>
        /// переменная синхронизации потоков
        /// </summary>
        private static object syncObject = new object();
        /// <summary>
        /// Формат записи лога
        /// </summary>
        private const string LOG_FORMAT = "{0} {1}";
        /// <summary>
        /// Формат времянной отметки лога
        /// </summary>
        private const string LOG_TIME_FORMAT = "dd.MM.yyyy HH:mm:ss:fff";
        /// <summary>
        /// Формат даты
        /// </summary>
        private const string DATE_FORMAT = " dd_MM_yyyy";
        /// <summary>
        /// Формат пути для файла ошибок
        /// </summary>
        private const string FULL_PATH_FORMAT = "{0}\\{1}{2}.log";

        /// <summary>
        /// Запись лога
        /// </summary>
        public static void Log(string AppLevel, string logMessage)
        {
            // Only level 1 writes. Any other value turns this log off entirely.
            if (loggingLevel == 1)
                lock (syncObject) // Только один поток в данный момент может прочесть данные переменные
                {
                    // AppLevel "Error_" gives "<BaseDirectory>\Error_ dd_MM_yyyy.log". Later calls
                    // on the same day with the same level append to that file.
                    string fullPath = string.Format(FULL_PATH_FORMAT, AppDomain.CurrentDomain.BaseDirectory,
                        AppLevel, DateTime.Now.ToString(DATE_FORMAT));
                    // Логгируем в файл 
                    using (logWriter = new StreamWriter(fullPath, true, System.Text.Encoding.Default)) 
                    {
                        // LOG_TIME_FORMAT gives timestamps like "05.03.2024 14:07:09:042", with
                        // milliseconds after the last colon.
                        DateTime dt = DateTime.Now;
                        logWriter.WriteLine(string.Format(LOG_FORMAT, dt.ToString(LOG_TIME_FORMAT), logMessage));
                        logWriter.WriteLine("----------------------------------------------------------");
                    }
                }
        }

        /// <summary>
        /// Дамп лога
        /// </summary>
        /// <param name="file">путь к лог-файлу</param>
        public static string DumpLog(String file)
        {
            // Every line, including the last, ends with "\r\n". A missing file makes File.OpenText
            // throw.
            string strFile = "";
            
            lock (syncObject) // Только один поток в данный момент может прочесть данные переменные
            {
              using (StreamReader r = File.OpenText(file))
              {
                  string line;
                  while ((line = r.ReadLine()) != null)
                  {
                      strFile = strFile + line + "\r\n";
                  }
                  r.Close();
              }

              return strFile;
            }
          
        }

        /// <summary>
        /// Удаление старых лог файлов
        /// </summary>
        /// <param name="obj">в качестве этого приметра выступает колличество дней, 
        /// за которое ИС будет сохранять лог-файлы (где дней>=0)</param>
        public static void DeleteOldLogFile(object obj)
        {
          // obj must be a boxed int; any other type throws InvalidCastException.
          int nLogDelPeriod = (int) obj;

          // A negative period turns deletion off.
          if (nLogDelPeriod >= 0)

          {

            // The cutoff is midnight of today minus the period. A period of 0 deletes files
            // created before today; a period of 3 keeps files created since midnight three days
            // ago.
            DateTime dtCurr = DateTime.Now;

            // текущая дата с обнуленным временем

            DateTime dtBegin = new DateTime(dtCurr.Year, dtCurr.Month, dtCurr.Day, 0, 0, 0) -

                               new TimeSpan(nLogDelPeriod, 0, 0, 0);

            // дата создания удаляемого лог-файла

            DateTime dtFile;

            // список лог-файлов

            string[] arrFiles = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.log");

            // This covers every *.log file in the base directory, including those written by
            // ErrorLogging.
            foreach (var filePath in arrFiles)
            {
              // Age is judged by creation time, so a daily file still being appended to counts
              // from the day it was created.
              dtFile = File.GetCreationTime(filePath);

              if (dtFile < dtBegin)
              {
                try
                {
                  File.Delete(filePath);
                }
                catch (Exception exFile)
                {
                  // A file that cannot be deleted is logged and skipped. The log entry is written
                  // only when loggingLevel is 1.
                  Log("Error_", exFile.Message + " " + exFile.StackTrace);
                }
              }
            }

          }
        }
    }
}
