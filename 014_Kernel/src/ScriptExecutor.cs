using System;
using System.Data.Common;
using System.IO;
using System.Text;

namespace Kernel
{
    public static class ScriptExecutor
    {
        #region Члены

        public static void Execute(DbConnection Connection, string SQLScriptFile)
        {
            StreamReader SQLReader = new StreamReader(SQLScriptFile);

            StringBuilder currentStatement = new StringBuilder("");
            string currentLine;

            // The whole script runs in one transaction, so a failing statement undoes every
            // earlier one; the connection must already be open.
            DbTransaction T = Connection.BeginTransaction();
            DbCommand C = Connection.CreateCommand();
            C.Transaction = T;
            // A timeout of 0 means no time limit for long statements.
            C.CommandTimeout = 0;

            try
            {
                // Пошагово считываем файл
                while ((currentLine = SQLReader.ReadLine()) != null)
                {
                    // Lines are joined with a line break, so tokens on adjacent lines stay separate.
                    if (currentStatement.Length != 0)
                        currentStatement.Append(Environment.NewLine);
                    currentStatement.Append(currentLine);
                    if (currentLine.IndexOf(";") >= 0)  // Неразрывная строка заканчивается точкой с запятой
                    {
                        // Each ';' ends a command; text after the last one on the line starts the
                        // next command.
                        int sem;
                        while ((sem = currentStatement.ToString().IndexOf(";")) >= 0)
                        {
                            C.CommandText = currentStatement.ToString(0, sem);   //  Подготовить команду к выполнению без символа ';'
                            C.ExecuteNonQuery();             // Выполнить команду
                            currentStatement.Remove(0, sem + 1);  // Оставить текст после ';' для следующей команды
                        }
                    }
                }

                // Text after the last ';' never runs, and the commit still happens.
                T.Commit();
            }
            catch (Exception ex)
            {
                string exeption = ex.Message;
                try
                {
                    T.Rollback();
                }
                catch (Exception ex1)
                {
                    exeption = exeption + " \r\n " + ex1.Message;
                }

                // A rollback failure is added to the message; the original exception type and
                // stack trace are not kept.
                throw new Exception(exeption);
            }
            finally
            {
                SQLReader.Close();
            }
        }

        #endregion
    }
}
