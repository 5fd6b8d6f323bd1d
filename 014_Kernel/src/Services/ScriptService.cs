/*
 * Reads a SQL script file, splits it into statements at each ';' and hands the whole list to the
 * script provider in one call. It also turns rows of field values into multi-row INSERT INTO
 * datagps statements written to a stream, with at most 500 rows per statement. The column list
 * comes from the field names of the first row.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Kernel.Model;

namespace Kernel.Services
{
    /// <summary>
    /// Методы для загрузки и выполнения SQL запросов
    /// </summary>
    public static class ScriptService
    {
        /// <summary>
        /// Выполняет SQL запросы из файла
        /// </summary>
        /// <param name="sqlScriptFile">Путь к файлу</param>
        /// <exception cref="ArgumentNullException">Параметр не может быть null</exception>
        /// <exception cref="FileNotFoundException">Файл не существует</exception>
        /// <exception cref="IOException">Возникла ошибка ввода-вывода</exception>
        /// <exception cref="ApplicationException">Возникла прикладная ошибка</exception>
        public static void ExecuteScriptFromFile(string sqlScriptFile)
        {
            // An empty path is rejected the same way as null.
            if (string.IsNullOrEmpty(sqlScriptFile))
                throw new ArgumentNullException("sqlScriptFile");
            if (!File.Exists(sqlScriptFile))
                throw new FileNotFoundException("Не найден файл скрипта.", sqlScriptFile);

            List<string> sqlScriptLines = new List<string>();

            // Lines are joined with a line break, so tokens on adjacent lines stay separate.
            // Each ';' ends a statement.
            using (StreamReader sr = new StreamReader(sqlScriptFile))
            {
                StringBuilder sqlQuery = new StringBuilder("");
                string sqlLine;
                // read
                while ((sqlLine = sr.ReadLine()) != null)
                {
                    // add sql query piece
                    if (sqlQuery.Length != 0)
                        sqlQuery.Append(Environment.NewLine);
                    sqlQuery.Append(sqlLine);
                    // search delimiter
                    if (sqlLine.IndexOf(";") >= 0)
                    {
                        // Each ';' ends a statement. Text after the last one on the line starts
                        // the next statement.
                        int i;
                        // For example, a buffer of "a;b;c" yields the statements "a" and "b" and
                        // keeps "c" to be continued by later lines.
                        while ((i = sqlQuery.ToString().IndexOf(";")) >= 0)
                        {
                            // add sql query to execute
                            sqlScriptLines.Add(sqlQuery.ToString(0, i));
                            // init new query
                            sqlQuery.Remove(0, i + 1);
                        }
                    }
                }
            }

            #region execute script
            // A file with no ';' produces no statements, and the provider is not called.
            if (sqlScriptLines.Count > 0)
            {
                DAL.ProvidersMngr.ScriptProvider.Execute(sqlScriptLines);
            }
            #endregion execute script
        }

        public static void WriteToFile(StreamWriter fileStream, IEnumerable<FieldValue[]> data)
        {
            if (data == null)
                throw new ArgumentNullException("data");
            if (fileStream == null)
                throw new ArgumentNullException("fileStream");

            string insertHeader = string.Empty;
            StringBuilder sbValues = new StringBuilder();
            ushort insertCount = 0;

            // Each row is rendered as a parenthesised tuple and appended to the current batch.
            foreach (FieldValue[] fv in data)
            {
                // The header is built once from the first row, so every later row is expected to
                // have the same fields in the same order.
                if (string.IsNullOrEmpty(insertHeader))
                    insertHeader = GetInsertHeader(fv);

                // The buffer is empty at the start of each batch, so a batch's first tuple gets no
                // leading separator.
                if (sbValues.Length != 0)
                    sbValues.Append(", \r\n");

                StringBuilder sbFieldVal = new StringBuilder();
                for (int i = 0; i < fv.Length; i++)
                {
                    if (sbFieldVal.Length != 0)
                        sbFieldVal.Append(", ");
                    // A missing field value is written as the SQL literal NULL. Other values use
                    // FieldValue's own ToString text.
                    if (fv[i] != null)
                        sbFieldVal.Append(fv[i].ToString());
                    else
                        sbFieldVal.Append("NULL");
                }

                sbValues.Append("(").Append(sbFieldVal).Append(")");

                insertCount++;
                // For example, 1200 rows are written as two statements of 500 rows inside the loop
                // and one statement of 200 rows after it.
                if (insertCount == 500)
                {
                    Write(fileStream, insertHeader, sbValues);
                    sbValues.Remove(0, sbValues.Length);
                    insertCount = 0;
                }
            }

            // When the last batch held exactly 500 rows, the counter is already zero here, so no
            // empty statement is written. Empty data writes nothing.
            if ((insertCount > 0) && (insertCount < 500))
                Write(fileStream, insertHeader, sbValues);
        }

        private static void Write(StreamWriter fileStream, string header, StringBuilder values)
        {
            fileStream.WriteLine(header);
            // The ';' is appended to the caller's builder itself, which is why the caller clears
            // it after each full batch.
            fileStream.WriteLine(values.Append(";").ToString());
        }

        private static string GetInsertHeader(FieldValue[] data)
        {
            StringBuilder sb = new StringBuilder("INSERT INTO datagps (");
            for (int i = 0; i < data.Length; i++)
            {
                if (i > 0)
                    sb.Append(", ");
                // A null element adds no name, but the separator before it is still written.
                if (data[i] != null)
                    sb.Append(data[i].FieldName);
            }
            return sb.Append(") VALUES ").ToString();
        }
    }
}
