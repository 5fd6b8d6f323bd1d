/*
 * Shows the reports the current role may read in a left nav bar, with a period and buttons to run
 * the chosen report or export it to Excel. InitReports must run before the buttons are used. It
 * creates the RepController that fills the nav bar and report panel, and keeps the caption in step
 * with the active report.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using MotorDepot.Reports;

namespace MotorDepot
{
    /// <summary>
    /// Отчеты модуля: список отчетов, которые может читать роль, период, расчет, экспорт в Excel.
    /// </summary>
    public class ControlReports : UserControl
    {
        internal readonly NavBarControl nbReports = new NavBarControl { Dock = DockStyle.Left, Width = 240 };
        internal readonly NavBarGroup nbgReports = new NavBarGroup("Отчеты");
        internal readonly Panel pnReport = new Panel { Dock = DockStyle.Fill };
        internal readonly DateTimePicker dtBegin = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "dd.MM.yyyy HH:mm" };
        internal readonly DateTimePicker dtEnd = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "dd.MM.yyyy HH:mm" };
        internal readonly Button btRun = new Button { Text = "Сформировать", AutoSize = true };
        internal readonly Button btExcel = new Button { Text = "Excel", AutoSize = true };
        internal readonly Label lbCaption = new Label { AutoSize = true };
        /// <summary>
        /// Null until InitReports runs, and both button handlers dereference it.
        /// </summary>
        internal RepController Controller;

        public ControlReports()
        {
            nbReports.Groups.Add(nbgReports);
            dtBegin.Value = DateTime.Today;
            // The default period is today: Today is midnight, and the end is tomorrow's midnight
            // minus one minute, for example 00:00 to 23:59 of the same date.
            dtEnd.Value = DateTime.Today.AddDays(1).AddMinutes(-1);
            var bar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32, AutoSize = true };
            bar.Controls.AddRange(new Control[] { lbCaption, dtBegin, dtEnd, btRun, btExcel });
            // Docking works back from the last-added control: the nav bar takes the left edge, the
            // tool bar the top of what remains, and the report panel fills the rest.
            Controls.Add(pnReport);
            Controls.Add(bar);
            Controls.Add(nbReports);
            btRun.Click += delegate { Controller.RunReport(dtBegin.Value, dtEnd.Value); };
            btExcel.Click += delegate
            {
                // Export runs only when the last run produced data; otherwise a message is shown
                // instead.
                if (Controller.IsReportHasData) Controller.ExportToExcel();
                else XtraMessageBox.Show("Нет данных для экспорта", MDController.MesCaption);
            };
        }

        /// <summary>Отчеты, доступные роли текущего пользователя.</summary>
        internal void InitReports()
        {
            Controller = new RepController(nbReports, nbgReports, pnReport);
            Controller.ChangeActiveReport += caption => lbCaption.Text = caption;
            Controller.InitReportsList();
            // With no readable reports, both buttons stay disabled.
            btRun.Enabled = btExcel.Enabled = Controller.IsReportsExists;
        }
    }
}
