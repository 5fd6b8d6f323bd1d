/*
 * Base report tab: a toolbar (run, print, Excel, map, graph) above a report panel, with a data set
 * shared by every tab. Clicking run walks the shared mobitels table and, for each checked vehicle,
 * calls SelectItem and then Run on every algorithm registered through AddAlgorithm, in
 * registration order. Select narrows the binding source to one vehicle's rows and enables print
 * and Excel only when that vehicle has rows. Printing loads a template from
 * TemplReportDirectoryName, and SaveExcel writes a time-stamped book under XslReportDirectoryName.
 * Each instance subscribes to the static Algorithm.Action in its constructor and unsubscribes in
 * Dispose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using BaseReports.Procedure;
using BaseReports.Properties;
using C1.C1Excel;
using C1.Win.C1Report;
using LocalCache;
using TrackControl.General;
using TrackControl.General.Log;
using TrackControl.Reports;
using TrackControl.Reports.Graph;

namespace BaseReports
{
    /// <summary>
    /// Вкладка отчета: панель инструментов (расчет, печать, Excel, карта, график), панель отчета
    /// и алгоритмы, которые расчет прогоняет по каждому отмеченному телетреку
    /// </summary>
    [ToolboxItem(false)]
    public class ReportTabControl : UserControl, IReportTabControl
    {
        #region Общие для всех вкладок

        /// <summary>
        /// Shared by all tab instances. It must be assigned before run is clicked, because
        /// runToolStripButton_Click reads its mobitels table directly.
        /// </summary>
        protected static cymerioDataSet dataset;

        public static cymerioDataSet Dataset
        {
            get { return dataset; }
            set { dataset = value; }
        }

        public static IGraph Graph { get; set; }

        /// <summary>
        /// Resolved once, when the type is initialised, from the folder the assembly was loaded
        /// from; the setter can replace it for every tab.
        /// </summary>
        private static string _templReportDirectoryName = Path.Combine(
            Path.GetDirectoryName(typeof(ReportTabControl).Assembly.Location), "Templates");
        /// <summary>
        /// Sits under the folder given by Globals.APP_DATA; SaveExcel creates it on first use if it
        /// is missing.
        /// </summary>
        private static string _xslReportDirectoryName = Path.Combine(Globals.APP_DATA, "Reports");

        /// <summary>
        /// Каталог шаблонов отчетов (Templates рядом с программой)
        /// </summary>
        public static string TemplReportDirectoryName
        {
            get { return _templReportDirectoryName; }
            set { _templReportDirectoryName = value; }
        }

        /// <summary>
        /// Каталог выгруженных книг Excel (Reports в каталоге данных приложения)
        /// </summary>
        public static string XslReportDirectoryName
        {
            get { return _xslReportDirectoryName; }
            set { _xslReportDirectoryName = value; }
        }

        #endregion

        private readonly string _caption;
        /// <summary>
        /// Filled by AddAlgorithm and run in insertion order; nothing stops the same algorithm
        /// being added, and therefore run, twice.
        /// </summary>
        private readonly List<IAlgorithm> _algorithms = new List<IAlgorithm>();

        /// <summary>
        /// Owns the binding source created in InitializeComponent and is disposed in Dispose.
        /// </summary>
        protected IContainer componentsBase;
        protected ToolStrip toolStrip;
        protected ToolStripButton runToolStripButton;
        protected ToolStripButton printToolStripButton;
        protected ToolStripButton ExcelToolStripButton;
        protected ToolStripSplitButton excelSplitButton;
        protected ToolStripMenuItem excelCurrentMenuItem;
        protected ToolStripMenuItem excelAllMenuItem;
        protected ToolStripButton showMapToolStripButton;
        protected ToolStripButton ShowGraphToolStripButton;
        protected Panel reportPanel;
        protected BindingSource cymerioDataSetBindingSource;
        protected C1Report c1Report;
        protected C1XLBook c1XLBook;
        protected DataGridView dataGridView;

        /// <summary>
        /// Шаблоны (файлы в TemplReportDirectoryName)
        /// </summary>
        protected string excelPattern;
        /// <summary>
        /// May stay null; LoadPatternPrint then falls back to naming the report without loading a
        /// template.
        /// </summary>
        protected string printPattern;

        /// <summary>
        /// Телетрек, чьи результаты показаны
        /// </summary>
        protected cymerioDataSet.mobitelsRow curMrow;
        /// <summary>
        /// Rebuilt from the row on each successful Select.
        /// </summary>
        protected VehicleInfo vehicleInfo;

        public ReportTabControl(string caption)
        {
            _caption = caption;
            InitializeComponent();
            // A static event keeps a reference to this instance until Dispose removes the handler.
            Algorithm.Action += Algorithm_Action;
        }

        #region IReportTabControl

        public string Caption
        {
            get { return _caption; }
        }

        public Control Control
        {
            get { return this; }
        }

        public string CurrentActivateReport { get; set; }

        public virtual void SelectItem(cymerioDataSet.mobitelsRow m_row)
        {
            Select(m_row);
        }

        /// <summary>
        /// Строки отчета выбранного телетрека; печать и Excel - если они есть
        /// </summary>
        public virtual void Select(cymerioDataSet.mobitelsRow m_row)
        {
            // A null row is ignored, so the previous vehicle's rows, filter and buttons stay as
            // they were.
            if (m_row == null)
                return;
            curMrow = m_row;
            vehicleInfo = new VehicleInfo(m_row);
            // For Mobitel_ID 15 the filter becomes "Mobitel_Id=15", so only that vehicle's rows
            // reach the grid, printing and export.
            cymerioDataSetBindingSource.Filter = String.Format("Mobitel_Id={0}", m_row.Mobitel_ID);
            // Count is taken after the filter is applied. The map and graph buttons are not
            // touched here; EnableButton switches them.
            printToolStripButton.Enabled = ExcelToolStripButton.Enabled = excelSplitButton.Enabled = cymerioDataSetBindingSource.Count > 0;
        }

        public virtual void SelectGraphic(cymerioDataSet.mobitelsRow mobitel_row)
        {
        }

        public virtual void ClearReport()
        {
        }

        public void EnableRun()
        {
            runToolStripButton.Enabled = true;
        }

        public void DisableRun()
        {
            runToolStripButton.Enabled = false;
        }

        /// <summary>
        /// Вкладка не хранит своих настроек; наследник сохраняет свои
        /// </summary>
        public virtual void SaveSetting()
        {
        }

        #endregion

        protected void AddAlgorithm(IAlgorithm algorithm)
        {
            // No duplicate check is made.
            _algorithms.Add(algorithm);
        }

        /// <summary>
        /// Таблица отчета на вкладке
        /// </summary>
        protected void SelectFieldGrid(ref DataGridView grid)
        {
            // Only stores the reference it is given; the ref parameter is not reassigned.
            dataGridView = grid;
        }

        /// <summary>
        /// Кнопки печати, Excel, карты и графика: есть ли результаты у выбранного телетрека
        /// </summary>
        protected void EnableButton(bool enable)
        {
            // Unlike Select, this switches all five result buttons together, map and graph
            // included.
            printToolStripButton.Enabled = enable;
            ExcelToolStripButton.Enabled = enable;
            excelSplitButton.Enabled = enable;
            showMapToolStripButton.Enabled = enable;
            ShowGraphToolStripButton.Enabled = enable;
        }

        protected void hideExcelSplitBtn()
        {
            excelSplitButton.Visible = false;
        }

        /// <summary>
        /// Событие алгоритма (итоги по телетреку)
        /// </summary>
        protected virtual void Algorithm_Action(object sender, EventArgs e)
        {
        }

        #region Кнопки

        /// <summary>
        /// Расчет: каждый алгоритм по порядку на каждом отмеченном телетреке
        /// </summary>
        protected virtual void runToolStripButton_Click(object sender, EventArgs e)
        {
            // The previous cursor is restored in finally even if an algorithm throws; the
            // exception itself still propagates.
            Cursor current = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                foreach (cymerioDataSet.mobitelsRow m_row in dataset.mobitels)
                {
                    // The null test runs first, and || short-circuits, so Check is never read on a
                    // null value. Rows with null or false Check are skipped.
                    if (m_row.IsCheckNull() || !m_row.Check)
                        continue;
                    foreach (IAlgorithm algorithm in _algorithms)
                    {
                        // Vehicles form the outer loop. With vehicles A and B and algorithms X and
                        // Y, the calls go X(A), Y(A), X(B), Y(B), each SelectItem just before its
                        // Run.
                        algorithm.SelectItem(m_row);
                        algorithm.Run();
                    }
                }
            }
            finally
            {
                Cursor.Current = current;
            }
        }

        protected virtual void printToolStripButton_Click(object sender, EventArgs e)
        {
            // The template is loaded before the data source is bound, and the binding source still
            // carries the current vehicle's filter.
            LoadPatternPrint(Caption);
            c1Report.DataSource.Recordset = cymerioDataSetBindingSource;
            using (PrintPreviewDialog dialog = new PrintPreviewDialog())
            {
                dialog.Document = c1Report.Document;
                // Modal; the dialog is disposed when it closes.
                dialog.ShowDialog();
            }
        }

        protected virtual void ExcelToolStripButton_Click(object sender, EventArgs e)
        {
        }

        protected virtual void exportToExcelCurrent()
        {
        }

        protected virtual void exportToExcelActive()
        {
        }

        protected virtual void showMapToolStripButton_Click(object sender, EventArgs e)
        {
            // Raises a static notification on ReportsControl rather than acting on this tab.
            ReportsControl.OnMapShowNeeded();
        }

        protected virtual void ShowGraphToolStripButton_Click(object sender, EventArgs e)
        {
            ReportsControl.OnGraphShowNeeded();
        }

        #endregion

        #region Шаблоны и файлы

        /// <summary>
        /// Книга из шаблона excelPattern
        /// </summary>
        protected void LoadPatternExcel()
        {
            // Each call replaces the previous book. excelPattern must be set, since Path.Combine
            // rejects a null part.
            c1XLBook = new C1XLBook();
            c1XLBook.Load(Path.Combine(TemplReportDirectoryName, excelPattern));
        }

        protected void LoadPatternPrint(string reportName)
        {
            // The ?? "" keeps Path.Combine from receiving null. The combined path is then the
            // folder itself, File.Exists returns false for a folder, and only ReportName is set.
            string file = Path.Combine(TemplReportDirectoryName, printPattern ?? "");
            if (File.Exists(file))
                c1Report.Load(file, reportName);
            else
                c1Report.ReportName = reportName;
        }

        /// <summary>
        /// Сохраняет книгу как name + ddMMyyHHmm.xls в XslReportDirectoryName и открывает её
        /// </summary>
        protected void SaveExcel(string name, bool open)
        {
            if (!Directory.Exists(XslReportDirectoryName))
                Directory.CreateDirectory(XslReportDirectoryName);

            // The suffix is two-digit day, month, year, hour and minute, so two saves with the
            // same name in the same minute get one file name.
            string fileName = Path.Combine(XslReportDirectoryName, string.Format("{0}{1:ddMMyyHHmm}.xls", name, DateTime.Now));
            try
            {
                // Any exception from saving or opening is logged and shown to the user, not
                // rethrown.
                c1XLBook.Save(fileName);
                if (open)
                    Process.Start(fileName);
            }
            catch (Exception ex)
            {
                // The log entry carries the full exception text; the message box shows only the
                // file name.
                ExecuteLogging.Log("App", string.Format(Resources.FileCreationError, string.Format("{0}\r\n{1}", fileName, ex)));
                MessageBox.Show(fileName, string.Format(Resources.FileCreationError, fileName), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removing the handler from the static event lets the instance be collected after
                // disposal.
                Algorithm.Action -= Algorithm_Action;
                if (componentsBase != null)
                    componentsBase.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Print and both Excel buttons start disabled until Select or EnableButton enables them.
        /// Every click is forwarded to a virtual method so derived tabs can override it, and the
        /// Excel split button's own click and its first menu item both call exportToExcelCurrent.
        /// The panel is added before the toolbar, and WinForms docks later-added controls first, so
        /// the toolbar takes the top edge and the panel fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            componentsBase = new Container();
            toolStrip = new ToolStrip();
            runToolStripButton = new ToolStripButton(Resources.RunReport);
            printToolStripButton = new ToolStripButton(Resources.Print);
            ExcelToolStripButton = new ToolStripButton("Excel");
            excelSplitButton = new ToolStripSplitButton("Excel");
            excelCurrentMenuItem = new ToolStripMenuItem(Resources.ExcelCurrent);
            excelAllMenuItem = new ToolStripMenuItem(Resources.ExcelAll);
            showMapToolStripButton = new ToolStripButton(Resources.Map);
            ShowGraphToolStripButton = new ToolStripButton(Resources.GraphText);
            reportPanel = new Panel();
            cymerioDataSetBindingSource = new BindingSource(componentsBase);
            c1Report = new C1Report();
            c1XLBook = new C1XLBook();
            SuspendLayout();

            runToolStripButton.Name = "runToolStripButton";
            runToolStripButton.Click += (s, e) => runToolStripButton_Click(s, e);
            printToolStripButton.Name = "printToolStripButton";
            printToolStripButton.Enabled = false;
            printToolStripButton.Click += (s, e) => printToolStripButton_Click(s, e);
            ExcelToolStripButton.Name = "ExcelToolStripButton";
            ExcelToolStripButton.Enabled = false;
            ExcelToolStripButton.Click += (s, e) => ExcelToolStripButton_Click(s, e);
            excelSplitButton.Name = "excelSplitButton";
            excelSplitButton.Enabled = false;
            excelSplitButton.DropDownItems.AddRange(new ToolStripItem[] { excelCurrentMenuItem, excelAllMenuItem });
            excelSplitButton.ButtonClick += (s, e) => exportToExcelCurrent();
            excelCurrentMenuItem.Click += (s, e) => exportToExcelCurrent();
            excelAllMenuItem.Click += (s, e) => exportToExcelActive();
            showMapToolStripButton.Name = "showMapToolStripButton";
            showMapToolStripButton.Click += (s, e) => showMapToolStripButton_Click(s, e);
            ShowGraphToolStripButton.Name = "ShowGraphToolStripButton";
            ShowGraphToolStripButton.Click += (s, e) => ShowGraphToolStripButton_Click(s, e);

            toolStrip.Items.AddRange(new ToolStripItem[]
            {
                runToolStripButton, printToolStripButton, ExcelToolStripButton, excelSplitButton,
                showMapToolStripButton, ShowGraphToolStripButton
            });
            toolStrip.Name = "toolStrip";
            reportPanel.Dock = DockStyle.Fill;
            reportPanel.Name = "reportPanel";

            Controls.Add(reportPanel);
            Controls.Add(toolStrip);
            Name = "ReportTabControl";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
