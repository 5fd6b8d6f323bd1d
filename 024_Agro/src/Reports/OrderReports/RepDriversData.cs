/*
 * Loads the two tables of the drivers report for a period: a per-driver summary and per-day work
 * rows. Both go through Select, which binds DateStart and DateEnd using the driver's parameter
 * prefix and returns a renamed table detached from any DataSet. ChangeStatus reports progress:
 * GetDriversSummary raises it with 0 at the start, and GetDriversDays raises it with -1 when done.
 */
using System;
using System.Data;
using Agro.Properties;
using TrackControl.General.DAL;
using TrackControl.General.DatabaseDriver;

namespace Agro.Reports.OrderReports
{
    /// <summary>
    /// Данные отчета по водителям: сводка за период и работа по дням (строки нарядов)
    /// </summary>
    public class RepDriversData
    {
        public event Action<string, int> ChangeStatus;

        public DataTable GetDriversSummary(DateTime begin, DateTime end, string tableName)
        {
            OnChangeStatus(Resources.DataSelect, 0);
            // The first Format puts the driver identification expression in place of {0} and a
            // literal {0} in place of {1}; Select then replaces that {0} with the parameter
            // prefix.
            return Select(string.Format(AgroQuery.RepDriversData.SelectDriversSummary, TrackControlQuery.SqlDriverIdent, "{0}"), begin, end, tableName);
        }

        public DataTable GetDriversDays(DateTime begin, DateTime end, string tableName)
        {
            DataTable days = Select(AgroQuery.RepDriversData.SelectDriversDays, begin, end, tableName);
            OnChangeStatus(Resources.Ready, -1);
            return days;
        }

        private static DataTable Select(string sql, DateTime begin, DateTime end, string tableName)
        {
            using (DriverDb db = new DriverDb())
            {
                db.ConnectDb();
                db.NewSqlParameterArray(2);
                db.SetNewSqlParameter(db.ParamPrefics + "DateStart", begin);
                db.SetNewSqlParameter(db.ParamPrefics + "DateEnd", end);
                // Formatting with ParamPrefics lets the same SQL text work with whatever parameter
                // prefix the driver uses.
                DataTable table = db.GetDataTable(string.Format(sql, db.ParamPrefics), db.GetSqlParameterArray);
                // the caller puts the table into its own DataSet
                if (table.DataSet != null) table.DataSet.Tables.Remove(table);
                table.TableName = tableName;
                return table;
            }
        }

        private void OnChangeStatus(string message, int value)
        {
            // Copying the delegate first means a handler removed between the null check and the
            // call cannot cause a NullReferenceException.
            Action<string, int> handler = ChangeStatus;
            if (handler != null) handler(message, value);
        }
    }
}
