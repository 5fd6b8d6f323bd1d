/*
 * Loads all report settings once and remembers which were already hidden at that moment, treating
 * those as hidden by the role. AddReportSetting appends a setting and saves the whole list.
 * ShowForm lets the user tick visibility only among the reports outside that hidden set, writing
 * the ticks back onto the shared setting objects without saving them.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using BaseReports.DAL;

namespace BaseReports.ReportListSetting
{
    /// <summary>
    /// Список отчетов (users_reports_list) и их видимость
    /// </summary>
    public class ReportListCtrl
    {
        /// <summary>
        /// Последний созданный набор вкладок
        /// </summary>
        public static ReportsControl Reports_ctrl;

        private readonly List<ReportSetting> _settings;
        private readonly List<ReportSetting> _roleHidden;

        public ReportListCtrl()
        {
            _settings = ReportListProvider.GetReportsForRoleSettings();
            // A snapshot taken at construction; later changes to Visible do not move reports into
            // or out of this set.
            _roleHidden = _settings.FindAll(s => !s.Visible);
        }

        /// <summary>
        /// Все отчеты (страница доступа ролей)
        /// </summary>
        public IList<ReportSetting> Settings
        {
            get { return _settings; }
        }

        public ReportSetting GetById(int id)
        {
            return _settings.Find(s => s.Id == id);
        }

        public ReportSetting FindReportSetting(string typeName)
        {
            return _settings.Find(s => s.TypeName == typeName);
        }

        /// <summary>
        /// Новый отчет вносится в users_reports_list
        /// </summary>
        public ReportSetting AddReportSetting(string typeName, string caption)
        {
            ReportSetting setting = new ReportSetting(0, typeName, caption);
            _settings.Add(setting);
            // Saves the full list, not only the new entry.
            ReportListProvider.SaveReportList(_settings);
            return setting;
        }

        /// <summary>
        /// Выбор видимых отчетов (из доступных роли)
        /// </summary>
        public DialogResult ShowForm()
        {
            // The order of this list matches the CheckedListBox item indices read back after the
            // dialog.
            List<ReportSetting> shown = _settings.FindAll(s => !_roleHidden.Contains(s));
            using (Form form = new Form())
            {
                CheckedListBox list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
                foreach (ReportSetting setting in shown)
                    list.Items.Add(setting.Caption, setting.Visible);
                // The button's DialogResult closes the modal form with OK, and AcceptButton makes
                // Enter do the same.
                Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                form.Controls.Add(list);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                form.StartPosition = FormStartPosition.CenterParent;
                DialogResult result = form.ShowDialog();
                // Any result other than OK leaves every Visible flag unchanged.
                if (result == DialogResult.OK)
                    for (int i = 0; i < shown.Count; i++)
                        shown[i].Visible = list.GetItemChecked(i);
                return result;
            }
        }
    }
}
