/*
 * Reads and extends the users_reports_list table of report settings. GetReportsForRoleSettings
 * turns each row into a ReportSetting and clears Visible for reports the current user role may not
 * see, asking the UserBaseCurrent singleton. SaveReportList inserts only settings whose Id is 0
 * and writes the returned value back into each one, so a later save skips them as long as that
 * value is nonzero.
 */
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using BaseReports.ReportListSetting;
using TrackControl.General;
using TrackControl.General.Core;
using TrackControl.General.DatabaseDriver;

namespace BaseReports.DAL
{
    public static class ReportListProvider
    {
        /// <summary>
        /// Получить информацию о всех имеющихся отчетах.
        /// Отчеты доступные для текущей роли пользователя помечаются флажком.
        /// </summary>
        /// <returns></returns>
        public static List<ReportSetting> GetReportsForRoleSettings()
        {
            List<ReportSetting> settings = new List<ReportSetting>();

            DriverDb db = new DriverDb();
            db.ConnectDb();

            string query = "SELECT * FROM users_reports_list";
            db.GetDataReader(query);

            while (db.Read())
            {
                // The same Id column feeds both the setting and the role check below.
                ReportSetting settin = new ReportSetting(db.GetInt32("Id"), db.GetString("ReportType"),
                                                         db.GetString("ReportCaption"));

                // помечаем те отчеты которые доступны для выбранной роли пользователя
                if (!Singleton<UserBaseCurrent>.Instance.IsReportVisibleForRole(db.GetInt32("Id")))
                {
                    // Visible is only ever cleared here; reports allowed for the role keep the
                    // value ReportSetting gives them.
                    settin.Visible = false;
                }
                settings.Add(settin);
            }
            db.CloseDbConnection();

            return settings;
        }

        /// <summary>
        /// Сохранить информацию о доступных отчетах.
        /// Если в отчете id = 0, отчет добавляется в список доступных отчетов
        /// </summary>
        /// <param name="settings"></param>
        public static void SaveReportList(List<ReportSetting> settings)
        {
            // Settings with a nonzero Id are left untouched; changes to their caption or type are
            // not written.
            foreach (ReportSetting settin in settings)
            {
                if (settin.Id == 0)
                {
                    // A separate connection is opened and closed for each new setting.
                    DriverDb db = new DriverDb();
                    db.ConnectDb();

                    string query = "INSERT INTO users_reports_list (ReportType,ReportCaption) VALUES (" +
                                   db.ParamPrefics + "ReportType," + db.ParamPrefics + "ReportCaption)";
                    db.NewSqlParameterArray(2);

                    // Explicit indices 0 and 1 fill the two slots created above.
                    db.NewSqlParameter(db.ParamPrefics + "ReportType", settin.TypeName, 0);
                    db.NewSqlParameter( db.ParamPrefics + "ReportCaption", settin.Caption, 1);

                    settin.Id = db.ExecuteReturnLastInsert(query, db.GetSqlParameterArray, "users_reports_list");

                    db.CloseDbConnection();
                }
            }

        }
    }
}
