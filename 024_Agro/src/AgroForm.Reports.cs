/*
 * Adds the Agro window's reports tab: a fixed list of four report objects, a period bar with Run
 * and Excel export, and a panel that hosts the selected report. Picking a list entry makes that
 * report active through SelectReport. Run passes both pickers' values to the active report, and
 * export is enabled only while that report says it has data. Every report's ChangeStatus event
 * goes to the shared status label, so InitReports must run after the status strip and tab control
 * exist.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Agro.Properties;
using Agro.Reports.OrderReports;
using Agro.Reports.OrderReports.DriversAgregatsWorks;
using DevExpress.XtraEditors;
using TrackControl.General;

namespace Agro
{
    /// <summary>
    /// Отчеты окна Агро: список, период, формирование, экспорт, строка состояния из ChangeStatus
    /// </summary>
    public partial class AgroForm
    {
        /// <summary>
        /// Report objects in list-box order; the selected list index maps straight into this list.
        /// </summary>
        private readonly List<IReportItem> _reports = new List<IReportItem>();
        /// <summary>
        /// Report that Run and Export act on; null until the first selection.
        /// </summary>
        private IReportItem _reportActive;
        private ListBox _lbReports;
        private DateTimePicker _dtBegin, _dtEnd;
        private Button _btRun, _btExport;
        private Panel _reportPanel;

        public IList<IReportItem> Reports
        {
            get { return _reports; }
        }

        private void InitReports()
        {
            _reports.Add(new RepVehicleUnloading());
            _reports.Add(new RepFieldsProcessingExt());
            _reports.Add(new RepDriversAgregatsWorks());
            _reports.Add(new RepDrivers());
            TabPage page = new TabPage(Resources.Reports) { Name = "_tpReports" };
            _lbReports = new ListBox { Dock = DockStyle.Left, Width = 200, Name = "_lbReports", IntegralHeight = false };
            FlowLayoutPanel bar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34, Name = "_reportBar" };
            bar.Controls.Add(new Label { Text = Resources.DateFrom, AutoSize = true });
            _dtBegin = new DateTimePicker { Name = "_dtBegin", Format = DateTimePickerFormat.Custom, CustomFormat = "dd.MM.yyyy HH:mm", Width = 140, Value = DateTime.Today };
            bar.Controls.Add(_dtBegin);
            bar.Controls.Add(new Label { Text = Resources.DateTo, AutoSize = true });
            // Defaults to tomorrow's midnight minus one minute, i.e. 23:59 today, so the default
            // period covers the whole current day.
            _dtEnd = new DateTimePicker { Name = "_dtEnd", Format = DateTimePickerFormat.Custom, CustomFormat = "dd.MM.yyyy HH:mm", Width = 140, Value = DateTime.Today.AddDays(1).AddMinutes(-1) };
            bar.Controls.Add(_dtEnd);
            _btRun = Button(bar, "_btRun", Resources.Run, btRun_Click);
            _btExport = Button(bar, "_btExport", Resources.ExcelExport, btExport_Click);
            _reportPanel = new Panel { Dock = DockStyle.Fill, Name = "_reportPanel" };

            foreach (IReportItem report in _reports)
            {
                // Subscribed once per report; OnReportStatus shows only the message and ignores
                // the numeric value.
                report.ChangeStatus += OnReportStatus;
                // Captions may span several lines; line breaks become spaces so each caption fits
                // one list row.
                _lbReports.Items.Add(report.Caption.Replace(Environment.NewLine, " "));
            }
            _lbReports.SelectedIndexChanged += delegate { SelectReport(_reports[_lbReports.SelectedIndex]); };

            // The fill panel is added first and the list last: WinForms docks the last-added
            // control first, so the list takes the whole left edge, the bar the top of the rest,
            // and the panel what remains.
            page.Controls.Add(_reportPanel);
            page.Controls.Add(bar);
            page.Controls.Add(_lbReports);
            _tabs.TabPages.Add(page);
            // Setting the index fires SelectedIndexChanged, so the first report becomes active
            // without a click.
            if (_reports.Count > 0) _lbReports.SelectedIndex = 0;
        }

        /// <summary>
        /// В панели отчета - вид выбранного отчета
        /// </summary>
        public void SelectReport(IReportItem report)
        {
            // The previous report's views are cleared before the new report is handed the panel.
            _reportPanel.Controls.Clear();
            report.ParentDataViewer = _reportPanel;
            _reportActive = report;
            _btExport.Enabled = report.IsHasData;
        }

        public DateTime Begin
        {
            get { return _dtBegin.Value; }
            set { _dtBegin.Value = value; }
        }

        public DateTime End
        {
            get { return _dtEnd.Value; }
            set { _dtEnd.Value = value; }
        }

        private void btRun_Click(object sender, EventArgs e)
        {
            if (_reportActive == null) return;
            Cursor = Cursors.WaitCursor;
            // The report runs synchronously on the UI thread; finally restores the cursor even if
            // Run throws, in which case the export state is not updated.
            try
            {
                _reportActive.Run(_dtBegin.Value, _dtEnd.Value);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            _btExport.Enabled = _reportActive.IsHasData;
        }

        private void btExport_Click(object sender, EventArgs e)
        {
            if (_reportActive != null && _reportActive.IsHasData) _reportActive.ExportToExcel();
        }

        private void OnReportStatus(string message, int value)
        {
            _status.Text = message;
            // DoEvents lets the label repaint while a report is still running inside the Run click
            // handler.
            Application.DoEvents();
        }
    }
}
