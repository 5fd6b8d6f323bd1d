/*
 * Shows movement events from the shared dataset's TrafficDetailReport table in a read-only grid,
 * and lets the user export them to Excel or view one of them on the map. The constructor builds
 * the designer controls first. Init then rebinds the grid to the inherited dataset and localises
 * the headers, and only after that is the algorithm registered. A run clears the table, passes
 * control to the base run handler and reselects the current vehicle. Rows whose event text begins
 * with the speeding, critical acceleration or critical braking resource text are tinted in the
 * grid and tallied in the Excel export.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BaseReports.Properties;
using LocalCache;
using TrackControl.General;
using BaseReports.Procedure;
using C1.C1Excel;

namespace BaseReports
{
    [ToolboxItem(false)]
    public class ParamOfMovingControl : ReportTabControl
    {
        private IContainer components;
        private DataGridView trafficDetailReportDataGridView;
        private BindingSource trafficDetailReportBindingSource;
        /// <summary>
        /// Designer-created dataset instance; Init sets it to null, so any code that runs after
        /// construction must read rows from the inherited dataset field instead.
        /// </summary>
        private cymerioDataSet cymerioDataSet;
        private DataGridViewTextBoxColumn ColumnLocation;
        private DataGridViewTextBoxColumn ColumnDescribeEvent;
        private DataGridViewTextBoxColumn ColumnTime;
        private DataGridViewTextBoxColumn ColumnDuration;
        private DataGridViewTextBoxColumn ColumnMaxValue;
        private DataGridViewTextBoxColumn ColumnMiddleValue;

        /// <summary>
        /// Order matters: Init needs the grid and columns that InitializeComponent creates, and the
        /// Excel pattern name must be set before ExcelToolStripButton_Click calls LoadPatternExcel.
        /// </summary>
        public ParamOfMovingControl(string caption) : base(caption)
        {
            InitializeComponent();
            Init();
            excelPattern = "ParamsMoving.xls";
            AddAlgorithm(new ParamOfMovingAlgorithm());
        }

        public ParamOfMovingControl() : this(global::BaseReports.Properties.Resources.ParamsOfMoving)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Because AutoGenerateColumns is false, only the six declared columns appear, each bound
        /// by DataPropertyName to a TrafficDetailReport column. The Duration format prints a
        /// TimeSpan as days.hours:minutes:seconds, so 1 day 2 h 3 min 4 s shows as 01.02:03:04. Max
        /// and average values show two decimals.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            DataGridViewCellStyle gridCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle timeCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle durationCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle maxValueCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle middleValueCellStyle = new DataGridViewCellStyle();
            trafficDetailReportDataGridView = new DataGridView();
            ColumnLocation = new DataGridViewTextBoxColumn();
            ColumnDescribeEvent = new DataGridViewTextBoxColumn();
            ColumnTime = new DataGridViewTextBoxColumn();
            ColumnDuration = new DataGridViewTextBoxColumn();
            ColumnMaxValue = new DataGridViewTextBoxColumn();
            ColumnMiddleValue = new DataGridViewTextBoxColumn();
            trafficDetailReportBindingSource = new BindingSource(components);
            cymerioDataSet = new cymerioDataSet();
            reportPanel.SuspendLayout();
            ((ISupportInitialize)cymerioDataSetBindingSource).BeginInit();
            ((ISupportInitialize)c1Report).BeginInit();
            ((ISupportInitialize)trafficDetailReportDataGridView).BeginInit();
            ((ISupportInitialize)trafficDetailReportBindingSource).BeginInit();
            ((ISupportInitialize)cymerioDataSet).BeginInit();
            this.SuspendLayout();
            // 
            // reportPanel
            // 
            reportPanel.Controls.Add(trafficDetailReportDataGridView);
            reportPanel.Size = new Size(1082, 617);
            // 
            // trafficDetailReportDataGridView
            // 
            trafficDetailReportDataGridView.AllowUserToAddRows = false;
            trafficDetailReportDataGridView.AutoGenerateColumns = false;
            trafficDetailReportDataGridView.Columns.AddRange(new DataGridViewColumn[]
            {
                ColumnLocation,
                ColumnDescribeEvent,
                ColumnTime,
                ColumnDuration,
                ColumnMaxValue,
                ColumnMiddleValue
            });
            trafficDetailReportDataGridView.DataSource = trafficDetailReportBindingSource;
            gridCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            gridCellStyle.BackColor = SystemColors.Window;
            gridCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            gridCellStyle.ForeColor = SystemColors.ControlText;
            gridCellStyle.SelectionBackColor = SystemColors.Highlight;
            gridCellStyle.SelectionForeColor = SystemColors.HighlightText;
            gridCellStyle.WrapMode = DataGridViewTriState.False;
            trafficDetailReportDataGridView.DefaultCellStyle = gridCellStyle;
            trafficDetailReportDataGridView.Dock = DockStyle.Fill;
            trafficDetailReportDataGridView.Location = new Point(0, 0);
            trafficDetailReportDataGridView.Name = "trafficDetailReportDataGridView";
            trafficDetailReportDataGridView.ReadOnly = true;
            trafficDetailReportDataGridView.RowHeadersVisible = false;
            trafficDetailReportDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            trafficDetailReportDataGridView.Size = new Size(1082, 617);
            trafficDetailReportDataGridView.TabIndex = 0;
            trafficDetailReportDataGridView.CellFormatting += new DataGridViewCellFormattingEventHandler(trafficDetailReportDataGridView_CellFormatting);
            trafficDetailReportDataGridView.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(trafficDetailReportDataGridView_CellMouseDoubleClick);
            // 
            // ColumnLocation
            // 
            ColumnLocation.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            ColumnLocation.DataPropertyName = "Location";
            ColumnLocation.HeaderText = "Местоположение";
            ColumnLocation.Name = "ColumnLocation";
            ColumnLocation.ReadOnly = true;
            // 
            // ColumnDescribeEvent
            // 
            ColumnDescribeEvent.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            ColumnDescribeEvent.DataPropertyName = "DescribeEvent";
            ColumnDescribeEvent.HeaderText = "Событие";
            ColumnDescribeEvent.Name = "ColumnDescribeEvent";
            ColumnDescribeEvent.ReadOnly = true;
            ColumnDescribeEvent.Width = 76;
            // 
            // ColumnTime
            // 
            ColumnTime.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            ColumnTime.DataPropertyName = "Time";
            timeCellStyle.Format = "dd.MM.yyyy HH:mm:ss";
            timeCellStyle.NullValue = null;
            ColumnTime.DefaultCellStyle = timeCellStyle;
            ColumnTime.HeaderText = "Дата, время";
            ColumnTime.Name = "ColumnTime";
            ColumnTime.ReadOnly = true;
            ColumnTime.Width = 96;
            // 
            // ColumnDuration
            // 
            ColumnDuration.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            ColumnDuration.DataPropertyName = "Duration";
            durationCellStyle.Format = @"dd\.hh\:mm\:ss";
            durationCellStyle.NullValue = null;
            ColumnDuration.DefaultCellStyle = durationCellStyle;
            ColumnDuration.HeaderText = "Длительность";
            ColumnDuration.Name = "ColumnDuration";
            ColumnDuration.ReadOnly = true;
            ColumnDuration.Width = 105;
            // 
            // ColumnMaxValue
            // 
            ColumnMaxValue.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            ColumnMaxValue.DataPropertyName = "MaxValue";
            maxValueCellStyle.Format = "N2";
            maxValueCellStyle.NullValue = null;
            ColumnMaxValue.DefaultCellStyle = maxValueCellStyle;
            ColumnMaxValue.HeaderText = "Максимальное значение";
            ColumnMaxValue.Name = "ColumnMaxValue";
            ColumnMaxValue.ReadOnly = true;
            ColumnMaxValue.Width = 159;
            // 
            // ColumnMiddleValue
            // 
            ColumnMiddleValue.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            ColumnMiddleValue.DataPropertyName = "MiddleValue";
            middleValueCellStyle.Format = "N2";
            middleValueCellStyle.NullValue = null;
            ColumnMiddleValue.DefaultCellStyle = middleValueCellStyle;
            ColumnMiddleValue.HeaderText = "Среднее значение";
            ColumnMiddleValue.Name = "ColumnMiddleValue";
            ColumnMiddleValue.ReadOnly = true;
            ColumnMiddleValue.Width = 125;
            // 
            // trafficDetailReportBindingSource
            // 
            trafficDetailReportBindingSource.DataMember = "TrafficDetailReport";
            trafficDetailReportBindingSource.DataSource = cymerioDataSet;
            // 
            // cymerioDataSet
            // 
            cymerioDataSet.DataSetName = "cymerioDataSet";
            cymerioDataSet.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // ParamOfMovingControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.Name = "ParamOfMovingControl";
            this.Size = new Size(1084, 649);
            this.Controls.SetChildIndex(reportPanel, 0);
            reportPanel.ResumeLayout(false);
            ((ISupportInitialize)cymerioDataSetBindingSource).EndInit();
            ((ISupportInitialize)c1Report).EndInit();
            ((ISupportInitialize)trafficDetailReportDataGridView).EndInit();
            ((ISupportInitialize)trafficDetailReportBindingSource).EndInit();
            ((ISupportInitialize)cymerioDataSet).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void Init()
        {
            cymerioDataSetBindingSource.DataSource = dataset;
            cymerioDataSetBindingSource.DataMember = "TrafficDetailReport";
            trafficDetailReportDataGridView.DataSource = cymerioDataSetBindingSource;
            // SelectFieldGrid receives the grid only after it has been rebound to
            // cymerioDataSetBindingSource.
            SelectFieldGrid(ref trafficDetailReportDataGridView);
            // The grid is rebound to the shared dataset through cymerioDataSetBindingSource, so
            // the designer's local dataset instance is dropped.
            cymerioDataSet = null;
            // The map button is enabled because ShowOnMap is implemented here. The graph button is
            // disabled because its click handler is empty.
            hideExcelSplitBtn();
            showMapToolStripButton.Enabled = true;
            ShowGraphToolStripButton.Enabled = false;
            // These resource headers replace the literal headers set in InitializeComponent.
            ColumnLocation.HeaderText = BaseReports.Properties.Resources.Location;
            ColumnDescribeEvent.HeaderText = BaseReports.Properties.Resources.Event;
            ColumnTime.HeaderText = BaseReports.Properties.Resources.DateTime;
            ColumnDuration.HeaderText = BaseReports.Properties.Resources.Duration;
            ColumnMaxValue.HeaderText = BaseReports.Properties.Resources.MaxValue;
            ColumnMiddleValue.HeaderText = BaseReports.Properties.Resources.AvgValue;
        }

        protected override void runToolStripButton_Click(object sender, EventArgs e)
        {
            // The table is cleared before the base run, so rows from an earlier run are not shown
            // alongside the new results.
            dataset.TrafficDetailReport.Clear();
            base.runToolStripButton_Click(sender, e);
            // Reselects the vehicle stored in curMrow once the base run has finished.
            Select(curMrow);
            printToolStripButton.Enabled = false;
        }

        public override void Select(cymerioDataSet.mobitelsRow m_row)
        {
            base.Select(m_row);
        }

        private void trafficDetailReportDataGridView_CellFormatting(object sender,
            DataGridViewCellFormattingEventArgs e)
        {
            // CellFormatting fires for each cell, and every cell reads its own row's event text,
            // so the whole row gets the same tint. IndexOf returning 0 means the text starts with
            // the resource string.
            if (((string)trafficDetailReportDataGridView[trafficDetailReportDataGridView.Columns["ColumnDescribeEvent"].Index,
                e.RowIndex].Value).IndexOf(Resources.Speeding) == 0)
            {
                e.CellStyle.BackColor = Color.LightCoral;
            }

            // The checks run one after another and each sets BackColor, so if a text matched more
            // than one prefix, the last match would decide the colour.
            if (((string)trafficDetailReportDataGridView[trafficDetailReportDataGridView.Columns["ColumnDescribeEvent"].Index,
                e.RowIndex].Value).IndexOf(Resources.CriticalAcceleration) == 0)
            {
                e.CellStyle.BackColor = Color.Khaki;
            }

            if (((string)trafficDetailReportDataGridView[trafficDetailReportDataGridView.Columns["ColumnDescribeEvent"].Index,
                e.RowIndex].Value).IndexOf(Resources.CriticalBraking) == 0)
            {
                e.CellStyle.BackColor = Color.DarkSalmon;
            }
        }

        protected override void showMapToolStripButton_Click(object sender, EventArgs e)
        {
            // The grid row index is passed straight to ShowOnMap, which uses it as an index into
            // cymerioDataSetBindingSource.List, the source Init binds to the grid.
            if (trafficDetailReportDataGridView.CurrentRow != null)
            {
                ShowOnMap(trafficDetailReportDataGridView.CurrentRow.Index);
            }
        }

        protected override void ShowGraphToolStripButton_Click(object sender, EventArgs e)
        {
        }

        protected override void ExcelToolStripButton_Click(object sender, EventArgs e)
        {
            LoadPatternExcel();
            // Period and vehicle details go into fixed header cells. Data starts at sheet row 8,
            // and every data cell copies its style from row 8 of the template, so rows added later
            // look like the first one.
            C1.C1Excel.XLSheet sheet = c1XLBook.Sheets[0];
            sheet[1, 2].Value = Algorithm.Period.Begin;
            sheet[1, 4].Value = Algorithm.Period.End;
            sheet[3, 2].Value = vehicleInfo.Info;
            sheet[4, 2].Value = vehicleInfo.DriverFullName;

            int i = 8;
            int j = 0;
            int o = 0;
            // Running totals for the export: p sums the durations of speeding events, j counts
            // critical accelerations and o counts critical brakings. For example, two speeding
            // rows of 00:01:30 and 00:02:00 give p = 00:03:30.
            TimeSpan p = new TimeSpan(0, 0, 0, 0, 0);
            foreach (cymerioDataSet.TrafficDetailReportRow row in dataset.TrafficDetailReport)
            {
                if (!row.IsLocationNull())
                {
                    // Null fields leave their sheet cells empty while the row index still
                    // advances, so each table row keeps its own sheet row.
                    sheet[i, 1].Value = row.Location;
                    sheet[i, 1].Style = sheet[8, 1].Style;
                }
                if (!row.IsDescribeEventNull())
                {
                    sheet[i, 2].Value = row.DescribeEvent;
                    sheet[i, 2].Style = sheet[8, 2].Style;
                    if (row.DescribeEvent.IndexOf(Resources.Speeding) == 0)
                    {
                        p += row.Duration;
                    }
                    if (row.DescribeEvent.IndexOf(Resources.CriticalAcceleration) == 0)
                    {
                        j++;
                    }
                    if (row.DescribeEvent.IndexOf(Resources.CriticalBraking) == 0)
                    {
                        o++;
                    }
                }
                if (!row.IsTimeNull())
                {
                    sheet[i, 3].Value = row.Time;
                    sheet[i, 3].Style = sheet[8, 3].Style;
                }
                if (!row.IsDurationNull())
                {
                    sheet[i, 4].Value = row.Duration;
                    sheet[i, 4].Style = sheet[8, 4].Style;
                }
                if (!row.IsMaxValueNull())
                {
                    sheet[i, 5].Value = row.MaxValue;
                    sheet[i, 5].Style = sheet[8, 5].Style;
                }
                if (!row.IsMiddleValueNull())
                {
                    sheet[i, 6].Value = row.MiddleValue;
                    sheet[i, 6].Style = sheet[8, 6].Style;
                }
                // The totals are rewritten on every pass, so the values from the last row stand.
                // With an empty table these cells are never written.
                sheet[3, 6].Value = p;
                sheet[4, 6].Value = j;
                sheet[5, 6].Value = o;
                i++;
            }
            // The sheet is named after the vehicle's registration number before the workbook is
            // saved.
            sheet.Name = vehicleInfo.RegistrationNumber;
            SaveExcel(BaseReports.Properties.Resources.ParamsOfMoving, true);
        }

        private void ShowOnMap(int intex)
        {
            // The map is cleared before the index check, so a negative index, such as a
            // double-click on the header row, only clears the map.
            ReportsControl.OnClearMapObjectsNeeded();

            if (intex < 0)
            {
                return;
            }

            cymerioDataSet.TrafficDetailReportRow curRow
                = (this.cymerioDataSetBindingSource.List[intex] as DataRowView).Row
                    as cymerioDataSet.TrafficDetailReportRow;
            cymerioDataSet.dataviewRow pointInterval =
                dataset.dataview.FindByDataGps_ID(curRow.DataGps_ID);
            string toolTip = String.Format(Resources.ParamOfMovingCtrlDuration,
                curRow.DescribeEvent, Environment.NewLine, curRow.Duration);

            // The marker sits 0.0002 degrees north and east of the event's GPS point; for example,
            // latitude 55.0 becomes 55.0002.
            PointLatLng point = new PointLatLng(pointInterval.Lat + 0.0002, pointInterval.Lon + 0.0002);
            ReportsControl.OnMarkersShowNeeded(new List<Marker>
            {
                new Marker(MarkerType.SensorLevel,
                    curRow.Mobitel_id, point, toolTip, "")
            });

            // Отображаем график перемещения на карте
            List<IGeoPoint> points = new List<IGeoPoint>();
            bool findFirstPoint = false;
            // Walks this vehicle's points in time order, collecting from the event's starting
            // point up to and including FinalPointId. If the start point is never found, nothing
            // is collected; if the final point is never found, collection runs to the last point.
            foreach (DataRow dataRow in dataset.dataview.Select("Mobitel_ID=" + curRow.Mobitel_id, "time ASC"))
            {
                cymerioDataSet.dataviewRow dataviewRow = dataRow as cymerioDataSet.dataviewRow;
                if (dataviewRow.DataGps_ID == curRow.DataGps_ID)
                {
                    findFirstPoint = true;
                }

                if (findFirstPoint)
                {
                    points.Add(DataSetManager.ConvertDataviewRowToDataGps(dataviewRow));
                }

                // This check comes after the point is added, so the final point is part of the
                // segment. If it equals the start point, the segment has one point.
                if (dataviewRow.DataGps_ID == curRow.FinalPointId)
                {
                    break;
                }
            }

            // A red track of width 2 is drawn only when at least one point was collected.
            if (points.Count > 0)
            {
                ReportsControl.OnTrackSegmentsShowNeeded(new List<Track>
                {
                    new Track(curRow.Mobitel_id, Color.Red, 2, points)
                });
            }
        }

        private void trafficDetailReportDataGridView_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            ShowOnMap(e.RowIndex);
        }
    }
}
