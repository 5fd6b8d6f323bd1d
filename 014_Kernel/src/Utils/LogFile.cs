using System;
using System.IO;
using System.Text;

namespace Kernel.Utils
{
    public class LogFile
    {
        #region Константы

        // Сообщение об ошибке при попытке создать логгер без указания имени файла
        const string ERROR_FILENAME_NOT_DESCRIBED = "Имя файла обязательно должно быть передано через параметр конструктора";

        #endregion

        #region Поля

        /// <summary>
        /// Писатель в файл
        /// </summary>
        private StreamWriter LogWriter;        

        #endregion

        #region Конструкторы и инициализация

        /// <summary>
        /// Инициализация писателя в поток
        /// </summary>
        /// <param name="AFileName">Имя файла</param>
        public LogFile(string AFileName)
        {
            // Не задано имя файла - выйти с ошибкой
            if ((AFileName == null) || (AFileName.Trim() == ""))
                throw new Exception(ERROR_FILENAME_NOT_DESCRIBED);

            // The second argument true appends to an existing log instead of overwriting it;
            // Encoding.Default is the system code page.
            LogWriter = new StreamWriter(AFileName, true, System.Text.Encoding.Default);
            LogWriter.AutoFlush = true;
        }

        #endregion

        public void Write(string Message)
        {
            // DateTime.Now is formatted by the current culture, so the timestamp layout depends on
            // the machine's settings.
            LogWriter.WriteLine(DateTime.Now + "  " + Message);
            LogWriter.Flush();
        }
    }
}
