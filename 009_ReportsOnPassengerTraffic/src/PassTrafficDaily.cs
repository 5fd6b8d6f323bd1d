/*
 * Builds a report tab that shows, for the selected vehicle, one row per day with the start and
 * finish of movement, working time, distance and passengers carried, plus totals in a status line,
 * a print preview and an Excel export. The constructor binds passDataSet through
 * cymerioDataSetBindingSource to the PassTrafficDaily table and registers three algorithms. The
 * last of these, PassTrafficDailyAlgorithm, turns KilometrageReportDay rows into PassTrafficDaily
 * rows. Totals are computed lazily from the rows the binding source exposes and cached per
 * Mobitel_ID until ClearReport.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BaseReports.Procedure;
using C1.C1Excel;
using C1.Win.C1Report;

namespace ReportsOnPassengerTraffic
{
	/// <summary>
	/// Отчет "Суточный отчет по перевозке пассажиров".
	/// </summary>
	public class PassTrafficDaily : BaseReports.ReportTabControl
	{
        /// <summary>
        /// Data set reached through cymerioDataSetBindingSource; ClearReport empties its
        /// PassTrafficDaily table before each run.
        /// </summary>
        private PassTrafficDataSet passDataSet;
        /// <summary>
        /// Cache of totals keyed by Mobitel_ID, filled by GetTotals and emptied only by
        /// ClearReport, so an entry is never recomputed while it exists.
        /// </summary>
        private IDictionary<int, PassTrafficDailyTotals> totals;

        private IContainer components;
        private StatusStrip statusStrip;
        private PassTrafficDataSet passTrafficDataSet;
        private DataGridView gridView;
        private BindingSource PassTrafficDailyBindingSource;
        private ToolStripStatusLabel lblTotalDistanceText;
        private ToolStripStatusLabel lblTotalDistance;
        private ToolStripStatusLabel lblTotalDurationText;
        private ToolStripStatusLabel lblTotalDuration;
        private ToolStripStatusLabel lblTotalPassCountText;
        private ToolStripStatusLabel lblTotalPassCount;
        private ToolStripStatusLabel lblAvgPassCountText;
        private ToolStripStatusLabel lblAvgPassCount;
        private DataGridViewTextBoxColumn curDateDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn startTimeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn finishTimeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn durationDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn distanceDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn passCountDataGridViewTextBoxColumn;

		public PassTrafficDaily( string caption, ReportPassZonesModel model ) : base( caption )
		{
			InitializeComponent();
			Init();

			this.showMapToolStripButton.Visible    = false;
			this.ShowGraphToolStripButton.Visible  = false;

            totals = new Dictionary<int, PassTrafficDailyTotals>();            
            passDataSet  = PassTrafficDataSetCreator.GetDataSet();
            cymerioDataSetBindingSource.DataSource = passDataSet;
			
			this.excelPattern = "PassTrafficDaily.xls";
			this.printPattern = "PassTrafficDaily.xml";
			
			//Связываем источник данных
			cymerioDataSetBindingSource.DataMember = "PassTrafficDaily";
			// The grid is rebound here to the shared binding source, replacing the designer
			// binding to PassTrafficDailyBindingSource; the designer data set field is then
			// dropped.
			this.gridView.DataSource = this.cymerioDataSetBindingSource;
            this.passTrafficDataSet = null;
			
			this.hideExcelSplitBtn();
			this.SelectFieldGrid( ref gridView );
			// Until totals exist the status line shows placeholders instead of the designer's "0"
			// values.
			ClearStatusLine();

            AddAlgorithm(new Kilometrage());
            AddAlgorithm(new KilometrageDays());
            // PassTrafficDailyAlgorithm reads the KilometrageReportDay table of
            // Algorithm.cymerioDataSet and is added after the two kilometrage algorithms.
            AddAlgorithm(new PassTrafficDailyAlgorithm(model));
		}

        public PassTrafficDaily(ReportPassZonesModel model)
            : this(Properties.Resources.PassTrDailyName, model)
        {
        }

		private void Init()
		{
            statusStrip.Text                     = Properties.Resources.PassTrDailyStatusStripTotal;
            lblTotalDistanceText.Text            = Properties.Resources.PassTrDailyTravel + ":";
            lblTotalDistanceText.ToolTipText     = Properties.Resources.PassTrDailyTravel;
            lblTotalDurationText.Text            = Properties.Resources.PassTrDailyTimeWork + ":";
            lblTotalDurationText.ToolTipText     = Properties.Resources.PassTrDailyCommonTimeWork;
            lblTotalPassCountText.Text           = Properties.Resources.PassTrDailyCarryOverPassenger + ":";
            lblTotalPassCountText.ToolTipText    = Properties.Resources.PassTrDailyCommonCarryOverPassenger;
            lblAvgPassCountText.Text             = Properties.Resources.PassTrDailyMiddlePassOnDay + ":";
            lblAvgPassCountText.ToolTipText      = Properties.Resources.PassTrDailyMiddleCarryPassOnDay;

            curDateDataGridViewTextBoxColumn.HeaderText      = Properties.Resources.PassTrDailyDate;
            curDateDataGridViewTextBoxColumn.ToolTipText     = Properties.Resources.PassTrDailyDate;

            startTimeDataGridViewTextBoxColumn.HeaderText    = Properties.Resources.PassTrDailyTimeBeginMoving;
            startTimeDataGridViewTextBoxColumn.ToolTipText   = Properties.Resources.PassTrDailyTimeBeginMoving;

            finishTimeDataGridViewTextBoxColumn.HeaderText   = Properties.Resources.PassTrDailyTimeEndMoving; 
            finishTimeDataGridViewTextBoxColumn.ToolTipText  = Properties.Resources.PassTrDailyTimeEndMoving;

            durationDataGridViewTextBoxColumn.HeaderText     = Properties.Resources.PassTrDailyDurationWork;
            durationDataGridViewTextBoxColumn.ToolTipText    = Properties.Resources.PassTrDailyDurationWork;

            distanceDataGridViewTextBoxColumn.HeaderText     = Properties.Resources.PassTrDailyTravel;
            distanceDataGridViewTextBoxColumn.ToolTipText    = Properties.Resources.PassTrDailyTravel;
            
            passCountDataGridViewTextBoxColumn.HeaderText    = Properties.Resources.PassTrDailyCarryOverPassenger;
            passCountDataGridViewTextBoxColumn.ToolTipText   = Properties.Resources.PassTrDailyCarryOverPassenger;
		}

        /// <summary>
        /// The table and the totals cache are cleared together; otherwise GetTotals would keep
        /// returning sums of rows that no longer exist.
        /// </summary>
        public override void ClearReport()
        {
            this.passDataSet.PassTrafficDaily.Clear();
            totals.Clear();
            ClearStatusLine();
        }

		private void ClearStatusLine()
		{
			this.lblTotalDistance.Text   = "---";
			this.lblTotalDuration.Text   = "--:--:--";
			this.lblTotalPassCount.Text  = "---";
			this.lblAvgPassCount.Text    = "---";
		}

		/// <summary>
		/// The old rows and cached totals are dropped first, so a new run starts empty. After
		/// binding resumes, Select(curMrow) fills the status line for the vehicle that is current.
		/// </summary>
		protected override void runToolStripButton_Click(object sender, System.EventArgs e)
		{     
            ClearReport();
            cymerioDataSetBindingSource.SuspendBinding();//загружаем отчет без вызова CurrentChanged()
			base.runToolStripButton_Click(sender, e);
            cymerioDataSetBindingSource.ResumeBinding();
            Select(curMrow);
		}

		/// <summary>
		/// Отобразить отчет по выбранной машине, если он сформирован, или очистить таблицу
		/// </summary>
		/// <param name="m_row">Выбранная машина, null - очистить таблицу</param>
		public override void Select(LocalCache.cymerioDataSet.mobitelsRow m_row)
		{
			base.Select(m_row);

			if (m_row != null)
			{
				// Labels are reset first so a vehicle with no rows shows placeholders rather than
				// the previous vehicle's figures.
				ClearStatusLine();
                PassTrafficDailyTotals t = GetTotals(m_row.Mobitel_ID);
				if (t != null)
				{
					this.lblTotalDistance.Text   = t.TotalDistance.ToString("#,##0.00");
                    this.lblTotalDuration.Text   = t.TotalDuration.ToString();
                    this.lblTotalPassCount.Text  = t.TotalPassCount.ToString();
					this.lblAvgPassCount.Text    = t.AvgPassCount.ToString("#,##0.00");
				}
			}
		}

        #region Тоталы и расчет для них

        /// <summary>
        /// Returns the cached totals if present. Otherwise it sums every row the binding source
        /// currently exposes, without checking Mobitel_id, and stores the result under mobitelId.
        /// Select, printing and Excel export all share this cache.
        /// </summary>
        private PassTrafficDailyTotals GetTotals(int mobitelId)
		{
			if (totals.ContainsKey(mobitelId))
			{
				return totals[mobitelId];
			}

			// With no rows, null is returned and nothing is cached, so a later call with rows will
			// compute totals.
			if (cymerioDataSetBindingSource.Count == 0)
				return null;

			PassTrafficDailyTotals t = new PassTrafficDailyTotals();
            foreach (DataRowView rv in this.cymerioDataSetBindingSource)
			{
				PassTrafficDataSet.PassTrafficDailyRow dr = (PassTrafficDataSet.PassTrafficDailyRow)rv.Row;
				t.TotalDistance    += dr.Distance;
                t.TotalDuration    += dr.Duration;
				t.TotalPassCount   += dr.PassCount;
			}
			// The average divides by every exposed row, including zero-distance days. For example,
			// rows with 40, 55 and 0 passengers give TotalPassCount 95 and AvgPassCount 31.67.
			t.AvgPassCount = cymerioDataSetBindingSource.Count == 0 ? 0 : (float)t.TotalPassCount / cymerioDataSetBindingSource.Count;

			// Add cannot meet a duplicate key here because of the ContainsKey check above.
			totals.Add(mobitelId, t);

			return t;
		}

		#endregion

		#region Печать

		/// <summary>
		/// The report's recordset is the same binding source the grid uses, so the printed detail
		/// rows match the rows on screen.
		/// </summary>
		protected override void printToolStripButton_Click(object sender, System.EventArgs e)
		{
			LoadPatternPrint("PassTrafficDaily");
			
			c1Report.DataSource.Recordset = this.cymerioDataSetBindingSource;
			
			//заполняем верхнюю секцию отчета
			Section repSec = this.c1Report.Sections[SectionTypeEnum.Header];
			repSec.Fields["fldBeginPeriod"].Text = Algorithm.Period.Begin.ToString();
			repSec.Fields["fldEndPeriod"].Text   = Algorithm.Period.End.ToString();
			repSec.Fields["fldCarName"].Text     = this.vehicleInfo.Info;
			repSec.Fields["fldDriverName"].Text  = this.vehicleInfo.DriverFullName;

			//Заполняем итоги по колоннам, в хэдере колонны
			PassTrafficDailyTotals t = GetTotals(curMrow.Mobitel_ID);
			if (t != null)
			{
				repSec.Fields["fldTotalDistance"].Text   = t.TotalDistance.ToString("#,##0.00");
                repSec.Fields["fldTotalDuration"].Text   = t.TotalDuration.ToString();
				repSec.Fields["fldTotalPassCount"].Text  = t.TotalPassCount.ToString();
				repSec.Fields["fldAvgPassCount"].Text    = t.AvgPassCount.ToString("#,##0.00");
			}

			// The preview dialog is disposed in finally even if ShowDialog throws.
			PrintPreviewDialog printDialog = new PrintPreviewDialog();
			try 
			{
				printDialog.Document = this.c1Report.Document;
				printDialog.WindowState = FormWindowState.Maximized;
				printDialog.ShowDialog();
			}
			finally
			{
				if (printDialog != null)
					printDialog.Dispose();
			}
		}

		#endregion

		#region Экспорт в excel

		/// <summary>
		/// Writes the period, vehicle and driver into fixed template cells, then writes the totals
		/// into column 5 of rows 3 to 6.
		/// </summary>
		protected override void ExcelToolStripButton_Click(object sender, System.EventArgs e)
		{
			LoadPatternExcel();
			XLSheet sheet = c1XLBook.Sheets[0];

			sheet[1, 1].Value = Algorithm.Period.Begin;
			sheet[1, 4].Value = Algorithm.Period.End;
			sheet[3, 1].Value = vehicleInfo.Info;
			sheet[4, 1].Value = vehicleInfo.DriverFullName;

			PassTrafficDailyTotals t = GetTotals(curMrow.Mobitel_ID);
			if (t != null)
			{
				sheet[3, 5].Value = t.TotalDistance;
                sheet[4, 5].Value = t.TotalDuration;
				sheet[5, 5].Value = t.TotalPassCount;
				sheet[6, 5].Value = t.AvgPassCount;
			}
			
			//Заполняем таблицу
            PassTrafficDataSet.PassTrafficDailyRow pd;
			// Data starts at row 9. Every written cell copies the style of the row-9 cell in its
			// column, so the template's formatting is repeated. For example, three rows fill rows
			// 9, 10 and 11.
			int i = 9;
            foreach (DataRowView rv in this.cymerioDataSetBindingSource)
			{
                pd = (PassTrafficDataSet.PassTrafficDailyRow)rv.Row;
                // Columns 0 and 1 both receive StartTime, matching the grid, where the date and
                // start-time columns bind the same field.
                sheet[i, 0].Value = pd.StartTime;
                sheet[i, 0].Style = sheet[9, 0].Style;
                sheet[i, 1].Value = pd.StartTime;
                sheet[i, 1].Style = sheet[9, 1].Style;
                sheet[i, 2].Value = pd.FinishTime;
                sheet[i, 2].Style = sheet[9, 2].Style;
                sheet[i, 3].Value = pd.Duration;
                sheet[i, 3].Style = sheet[9, 3].Style;
                sheet[i, 4].Value = pd.Distance;
                sheet[i, 4].Style = sheet[9, 4].Style;
                sheet[i, 5].Value = pd.PassCount;
                sheet[i, 5].Style = sheet[9, 5].Style;
				i++;
			}

			// The sheet is named after the registration number before saving.
			sheet.Name = vehicleInfo.RegistrationNumber;					
			SaveExcel(Properties.Resources.PassTrDailyName + "_", true);
		}

		#endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds six read-only grid columns. Two of them bind StartTime, one formatted "d" (date)
        /// and one "T" (time of day). Distance uses "N2".
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PassTrafficDaily));
            DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle curDateCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle startTimeCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle finishTimeCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle durationCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle distanceCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle passCountCellStyle = new DataGridViewCellStyle();
            this.statusStrip = new StatusStrip();
            this.lblTotalDistanceText = new ToolStripStatusLabel();
            this.lblTotalDistance = new ToolStripStatusLabel();
            this.lblTotalDurationText = new ToolStripStatusLabel();
            this.lblTotalDuration = new ToolStripStatusLabel();
            this.lblTotalPassCountText = new ToolStripStatusLabel();
            this.lblTotalPassCount = new ToolStripStatusLabel();
            this.lblAvgPassCountText = new ToolStripStatusLabel();
            this.lblAvgPassCount = new ToolStripStatusLabel();
            this.passTrafficDataSet = new PassTrafficDataSet();
            this.gridView = new DataGridView();
            this.PassTrafficDailyBindingSource = new BindingSource(this.components);
            this.curDateDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.startTimeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.finishTimeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.durationDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.distanceDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.passCountDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.reportPanel.SuspendLayout();
            ((ISupportInitialize)(this.cymerioDataSetBindingSource)).BeginInit();
            ((ISupportInitialize)(this.c1Report)).BeginInit();
            this.statusStrip.SuspendLayout();
            ((ISupportInitialize)(this.passTrafficDataSet)).BeginInit();
            ((ISupportInitialize)(this.gridView)).BeginInit();
            ((ISupportInitialize)(this.PassTrafficDailyBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // reportPanel
            // 
            this.reportPanel.Controls.Add(this.gridView);
            this.reportPanel.Controls.Add(this.statusStrip);
            this.reportPanel.Size = new Size(941, 578);
            // 
            // c1Report
            // 
            this.c1Report.ReportDefinition = resources.GetString("c1Report.ReportDefinition");
            this.c1Report.ReportName = "PassTrafficDaily";
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new ToolStripItem[] {
                this.lblTotalDistanceText,
                this.lblTotalDistance,
                this.lblTotalDurationText,
                this.lblTotalDuration,
                this.lblTotalPassCountText,
                this.lblTotalPassCount,
                this.lblAvgPassCountText,
                this.lblAvgPassCount});
            this.statusStrip.Location = new Point(0, 556);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.ShowItemToolTips = true;
            this.statusStrip.Size = new Size(941, 22);
            this.statusStrip.TabIndex = 0;
            this.statusStrip.Text = "statusStripTotal";
            // 
            // lblTotalDistanceText
            // 
            this.lblTotalDistanceText.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.lblTotalDistanceText.Name = "lblTotalDistanceText";
            this.lblTotalDistanceText.Size = new Size(121, 17);
            this.lblTotalDistanceText.Text = "Пройденный путь, км:";
            this.lblTotalDistanceText.ToolTipText = "Пройденный путь, км";
            // 
            // lblTotalDistance
            // 
            this.lblTotalDistance.BorderSides = ToolStripStatusLabelBorderSides.Right;
            this.lblTotalDistance.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.lblTotalDistance.Name = "lblTotalDistance";
            this.lblTotalDistance.Size = new Size(17, 17);
            this.lblTotalDistance.Text = "0";
            // 
            // lblTotalDurationText
            // 
            this.lblTotalDurationText.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.lblTotalDurationText.Name = "lblTotalDurationText";
            this.lblTotalDurationText.Size = new Size(157, 17);
            this.lblTotalDurationText.Text = "Продолжительность работы:";
            this.lblTotalDurationText.ToolTipText = "Общая продолжительность работы";
            // 
            // lblTotalDuration
            // 
            this.lblTotalDuration.BorderSides = ToolStripStatusLabelBorderSides.Right;
            this.lblTotalDuration.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.lblTotalDuration.Name = "lblTotalDuration";
            this.lblTotalDuration.Size = new Size(39, 17);
            this.lblTotalDuration.Text = "00:00";
            // 
            // lblTotalPassCountText
            // 
            this.lblTotalPassCountText.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.lblTotalPassCountText.Name = "lblTotalPassCountText";
            this.lblTotalPassCountText.Size = new Size(134, 17);
            this.lblTotalPassCountText.Text = "Перевезено пассажиров:";
            this.lblTotalPassCountText.ToolTipText = "Всего перевезено пассажиров";
            // 
            // lblTotalPassCount
            // 
            this.lblTotalPassCount.BorderSides = ToolStripStatusLabelBorderSides.Right;
            this.lblTotalPassCount.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.lblTotalPassCount.Name = "lblTotalPassCount";
            this.lblTotalPassCount.Size = new Size(17, 17);
            this.lblTotalPassCount.Text = "0";
            // 
            // lblAvgPassCountText
            // 
            this.lblAvgPassCountText.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.lblAvgPassCountText.Name = "lblAvgPassCountText";
            this.lblAvgPassCountText.Size = new Size(147, 17);
            this.lblAvgPassCountText.Text = "Среднее пассажиры/сутки:";
            this.lblAvgPassCountText.ToolTipText = "В среднем перевезено пассажиров за сутки";
            // 
            // lblAvgPassCount
            // 
            this.lblAvgPassCount.BorderSides = ToolStripStatusLabelBorderSides.Right;
            this.lblAvgPassCount.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.lblAvgPassCount.Name = "lblAvgPassCount";
            this.lblAvgPassCount.Size = new Size(17, 17);
            this.lblAvgPassCount.Text = "0";
            // 
            // passTrafficDataSet
            // 
            this.passTrafficDataSet.DataSetName = "PassTrafficDataSet";
            this.passTrafficDataSet.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // gridView
            // 
            this.gridView.AllowUserToAddRows = false;
            this.gridView.AllowUserToDeleteRows = false;
            this.gridView.AllowUserToResizeRows = false;
            this.gridView.AutoGenerateColumns = false;
            headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerCellStyle.BackColor = SystemColors.Control;
            headerCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            headerCellStyle.ForeColor = SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = SystemColors.HighlightText;
            headerCellStyle.WrapMode = DataGridViewTriState.True;
            this.gridView.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.gridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridView.Columns.AddRange(new DataGridViewColumn[] {
                this.curDateDataGridViewTextBoxColumn,
                this.startTimeDataGridViewTextBoxColumn,
                this.finishTimeDataGridViewTextBoxColumn,
                this.durationDataGridViewTextBoxColumn,
                this.distanceDataGridViewTextBoxColumn,
                this.passCountDataGridViewTextBoxColumn});
            this.gridView.DataSource = this.PassTrafficDailyBindingSource;
            this.gridView.Dock = DockStyle.Fill;
            this.gridView.Location = new Point(0, 0);
            this.gridView.Name = "gridView";
            this.gridView.ReadOnly = true;
            this.gridView.RowHeadersVisible = false;
            this.gridView.Size = new Size(941, 556);
            this.gridView.TabIndex = 1;
            // 
            // PassTrafficDailyBindingSource
            // 
            this.PassTrafficDailyBindingSource.DataMember = "PassTrafficDaily";
            this.PassTrafficDailyBindingSource.DataSource = this.passTrafficDataSet;
            // 
            // curDateDataGridViewTextBoxColumn
            // 
            this.curDateDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.curDateDataGridViewTextBoxColumn.DataPropertyName = "StartTime";
            curDateCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            curDateCellStyle.Format = "d";
            curDateCellStyle.NullValue = null;
            this.curDateDataGridViewTextBoxColumn.DefaultCellStyle = curDateCellStyle;
            this.curDateDataGridViewTextBoxColumn.HeaderText = "Дата";
            this.curDateDataGridViewTextBoxColumn.Name = "curDateDataGridViewTextBoxColumn";
            this.curDateDataGridViewTextBoxColumn.ReadOnly = true;
            this.curDateDataGridViewTextBoxColumn.ToolTipText = "Дата";
            this.curDateDataGridViewTextBoxColumn.Width = 80;
            // 
            // startTimeDataGridViewTextBoxColumn
            // 
            this.startTimeDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.startTimeDataGridViewTextBoxColumn.DataPropertyName = "StartTime";
            startTimeCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            startTimeCellStyle.Format = "T";
            startTimeCellStyle.NullValue = null;
            this.startTimeDataGridViewTextBoxColumn.DefaultCellStyle = startTimeCellStyle;
            this.startTimeDataGridViewTextBoxColumn.HeaderText = "Время начала движения";
            this.startTimeDataGridViewTextBoxColumn.Name = "startTimeDataGridViewTextBoxColumn";
            this.startTimeDataGridViewTextBoxColumn.ReadOnly = true;
            this.startTimeDataGridViewTextBoxColumn.ToolTipText = "Время начала движения";
            this.startTimeDataGridViewTextBoxColumn.Width = 120;
            // 
            // finishTimeDataGridViewTextBoxColumn
            // 
            this.finishTimeDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.finishTimeDataGridViewTextBoxColumn.DataPropertyName = "FinishTime";
            finishTimeCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            finishTimeCellStyle.Format = "T";
            finishTimeCellStyle.NullValue = null;
            this.finishTimeDataGridViewTextBoxColumn.DefaultCellStyle = finishTimeCellStyle;
            this.finishTimeDataGridViewTextBoxColumn.HeaderText = "Время окончания движения";
            this.finishTimeDataGridViewTextBoxColumn.Name = "finishTimeDataGridViewTextBoxColumn";
            this.finishTimeDataGridViewTextBoxColumn.ReadOnly = true;
            this.finishTimeDataGridViewTextBoxColumn.ToolTipText = "Время окончания движения";
            this.finishTimeDataGridViewTextBoxColumn.Width = 120;
            // 
            // durationDataGridViewTextBoxColumn
            // 
            this.durationDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.durationDataGridViewTextBoxColumn.DataPropertyName = "Duration";
            durationCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.durationDataGridViewTextBoxColumn.DefaultCellStyle = durationCellStyle;
            this.durationDataGridViewTextBoxColumn.HeaderText = "Продолжительность смены, ч";
            this.durationDataGridViewTextBoxColumn.Name = "durationDataGridViewTextBoxColumn";
            this.durationDataGridViewTextBoxColumn.ReadOnly = true;
            this.durationDataGridViewTextBoxColumn.ToolTipText = "Продолжительность смены, ч";
            this.durationDataGridViewTextBoxColumn.Width = 120;
            // 
            // distanceDataGridViewTextBoxColumn
            // 
            this.distanceDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.distanceDataGridViewTextBoxColumn.DataPropertyName = "Distance";
            distanceCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            distanceCellStyle.Format = "N2";
            distanceCellStyle.NullValue = null;
            this.distanceDataGridViewTextBoxColumn.DefaultCellStyle = distanceCellStyle;
            this.distanceDataGridViewTextBoxColumn.HeaderText = "Пройденный путь, км";
            this.distanceDataGridViewTextBoxColumn.Name = "distanceDataGridViewTextBoxColumn";
            this.distanceDataGridViewTextBoxColumn.ReadOnly = true;
            this.distanceDataGridViewTextBoxColumn.ToolTipText = "Пройденный путь, км";
            this.distanceDataGridViewTextBoxColumn.Width = 120;
            // 
            // passCountDataGridViewTextBoxColumn
            // 
            this.passCountDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.passCountDataGridViewTextBoxColumn.DataPropertyName = "PassCount";
            passCountCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.passCountDataGridViewTextBoxColumn.DefaultCellStyle = passCountCellStyle;
            this.passCountDataGridViewTextBoxColumn.HeaderText = "Перевезено пассажиров";
            this.passCountDataGridViewTextBoxColumn.Name = "passCountDataGridViewTextBoxColumn";
            this.passCountDataGridViewTextBoxColumn.ReadOnly = true;
            this.passCountDataGridViewTextBoxColumn.ToolTipText = "Перевезено пассажиров";
            // 
            // PassTrafficDaily
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.Name = "PassTrafficDaily";
            this.Size = new Size(943, 615);
            this.Controls.SetChildIndex(this.reportPanel, 0);
            this.reportPanel.ResumeLayout(false);
            this.reportPanel.PerformLayout();
            ((ISupportInitialize)(this.cymerioDataSetBindingSource)).EndInit();
            ((ISupportInitialize)(this.c1Report)).EndInit();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            ((ISupportInitialize)(this.passTrafficDataSet)).EndInit();
            ((ISupportInitialize)(this.gridView)).EndInit();
            ((ISupportInitialize)(this.PassTrafficDailyBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }

    #region class PassTrafficDailyAlgorithm

    /// <summary>
    /// Produces one PassTrafficDaily row per KilometrageReportDay row of the current vehicle, in
    /// InitialTime order, with passenger counts taken from SensorValuesOnStops.
    /// </summary>
    internal class PassTrafficDailyAlgorithm : BasePassTrafficAlgorithm
    {
        public PassTrafficDailyAlgorithm(ReportPassZonesModel model)
            : base(model)
        {
        }

        protected override string GetReportName()
        {
            return Properties.Resources.PassTrDailyName;
        }

        protected override void FillReport()
        {
            // The filter selects the rows for m_row's Mobitel_ID, and the sort argument orders
            // them by InitialTime.
            LocalCache.cymerioDataSet.KilometrageReportDayRow[] dayRows = 
                (LocalCache.cymerioDataSet.KilometrageReportDayRow[])Algorithm.cymerioDataSet.KilometrageReportDay.Select(
                string.Format("MobitelId = {0}", m_row.Mobitel_ID), "InitialTime");

            // With no day rows nothing is added and InternalInit is not called.
            if (dayRows.Length == 0)
                return;

            // InternalInit receives the day count. The loop calls ProgressIncrement once per day.
            InternalInit(dayRows.Length);
			
            PassTrafficDataSet.PassTrafficDailyRow dailyRow;
            foreach (LocalCache.cymerioDataSet.KilometrageReportDayRow dayRow in dayRows)
            {
                dailyRow              = Dataset.PassTrafficDaily.NewPassTrafficDailyRow();
                dailyRow.Mobitel_id   = m_row.Mobitel_ID;
                dailyRow.Distance     = (float)dayRow.Distance;
                dailyRow.StartTime    = dayRow.InitialTime;

                // On a zero-distance day, finish equals start, duration is zero and no passengers
                // are counted. CalcTotalPerDay is skipped for that day, so its stops stay in
                // SensorValuesOnStops.
                if (dailyRow.Distance == 0)
                {
                    dailyRow.FinishTime   = dayRow.InitialTime;
                    dailyRow.Duration     = new TimeSpan();
                    dailyRow.PassCount    = 0;
                }
                else
                {
                    dailyRow.FinishTime   = dayRow.FinalTime;
                    // Duration is the difference of the day's times. For example, 07:10 to 19:40
                    // gives 12:30:00.
                    dailyRow.Duration     = dayRow.FinalTime - dayRow.InitialTime;
                    dailyRow.PassCount    = CalcTotalPerDay(dayRow.InitialTime);
                }

                Dataset.PassTrafficDaily.AddPassTrafficDailyRow(dailyRow);
                ProgressIncrement();
            }
        }

        /// <summary>
        /// Sums Total over every stop whose Time falls on the same calendar date as currenrDate,
        /// then removes those stops from SensorValuesOnStops. Their keys are collected first
        /// because removing entries from a Dictionary while enumerating it throws.
        /// </summary>
        private uint CalcTotalPerDay(DateTime currenrDate)
        {
            uint passCount = 0;

            List<int> deletedKeys = new List<int>();
            foreach (KeyValuePair<int, SensorValuesOnStop> pair in SensorValuesOnStops)
            {
                DateTime sensorDate = pair.Value.Time;
                if (sensorDate.Date.Equals(currenrDate.Date))
                {
                    passCount += pair.Value.Total;
                    deletedKeys.Add(pair.Key);
                }
            }

            foreach (int key in deletedKeys)
            {
                SensorValuesOnStops.Remove(key);
            }

            deletedKeys.Clear();

            // Unsigned integer division halves the sum and drops any remainder. For example, stop
            // totals of 31 and 30 give 61, which returns 30.
            return passCount / 2;
        }
    }

    #endregion
}
