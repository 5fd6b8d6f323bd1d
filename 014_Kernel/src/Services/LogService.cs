/*
 * Appends timestamped lines to a single log file opened by Init. Init must be called before Write,
 * because Write uses the writer that Init creates.
 */
using System;
using System.Text;
using System.IO;

namespace Kernel.Services
{
    public static class LogService
    {
        #region Properties and constructors
        private static StreamWriter _logWriter;
        #endregion

        #region Public methods
        public static void Init(string fileName)
        {
            if (fileName == null || fileName.Trim() == "")
                throw new Exception("Имя файла обязательно должно быть передано через параметр конструктора");

            // The file is opened in append mode with the system default encoding, so earlier log
            // contents are kept.
            _logWriter = new StreamWriter(fileName, true, Encoding.Default);
            _logWriter.AutoFlush = true;
        }

        public static void Write(string message)
        {
            _logWriter.WriteLine(string.Format("{0} {1}", DateTime.Now, message));
            _logWriter.Flush();
        }
        #endregion
    }
}
