/*
 * Builds a per-day fuel report for each vehicle: a grid of day rows, summary totals in a status
 * strip, a fuel graph with fill and drain labels, map tracks and Excel export. The constructor
 * binds the grid through cymerioDataSetBindingSource to the FuelExpensesDUT_Day table of feDataSet
 * and registers four algorithms. A run clears old results and calls the base run handler, and
 * Algorithm_Action stores each vehicle's summary in _summariesDutDay, keyed by Mobitel_ID. Select
 * then filters the grid to one vehicle and fills the status labels from its summary. Graph, map
 * and export read the selected or filtered rows together with the shared ReportTabControl.dataset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

using C1.Win.C1Report;
using TrackControl.General;
using TrackControl.Reports;

using LocalCache;
using LocalCache.cymerioDataSetTableAdapters;
using BaseReports;
using BaseReports.Procedure;
using BaseReports.ReportsDE;

using Algoritms = BaseReports.Procedure.Algorithm;

namespace ReportsOnFuelExpenses
{
    public class FuelExpensesControlDutDay : ReportTabControl
    {
        private IContainer components;
        /// <summary>
        /// Holds one summary per vehicle, keyed by Mobitel_ID. Algorithm_Action fills it and
        /// ClearReport empties it. Select, exportToExcelActive and addXlsSheet read it, so the
        /// status line and the export only cover vehicles that have an entry.
        /// </summary>
        private Dictionary<int, TotalFuelExpensesDutDayAlgorithm.SummaryDutDay> _summariesDutDay;

        /// <summary>
        /// The data set whose FuelExpensesDUT_Day table is the grid's real source, reached through
        /// cymerioDataSetBindingSource.
        /// </summary>
        public FuelExpensesDataSet feDataSet;
        /// <summary>
        /// Static, so every instance shares it, and each constructor call replaces it with a new
        /// BuildGraphs.
        /// </summary>
        private static IBuildGraphs buildGraph;

        #region C'tors

        /// <summary>
        /// Uses the resource caption as the tab title.
        /// </summary>
        public FuelExpensesControlDutDay()
            : this(Properties.Resources.TotalFuelExDutDayName)
				{
				}
        public FuelExpensesControlDutDay(string caption): base(caption)
        {
            // Created before InitializeComponent and Init so that the dictionary exists before any
            // later call can reach it.
            _summariesDutDay = new Dictionary<int, TotalFuelExpensesDutDayAlgorithm.SummaryDutDay>();

            InitializeComponent();

            Init();

            excelPattern = "FuelExpensesDutDay.xls";
            printPattern = "FuelExpensesDutDay.xml";

            // The base Excel button is hidden for this report.
            ExcelToolStripButton.Visible = false;
            feDataSet = FuelExpensesDataSetCreator.GetDataSet();
            // The grid is switched from the designer's bsFuelDay to cymerioDataSetBindingSource on
            // feDataSet. Filter and DrawGraph rely on this binding source, so feDataSet must be
            // assigned before DataMember is set.
            cymerioDataSetBindingSource.DataSource = feDataSet;
            buildGraph = new BuildGraphs();
            cymerioDataSetBindingSource.DataMember = "FuelExpensesDUT_Day";
            dgvFuelDUTDay.DataSource = cymerioDataSetBindingSource;

            // The designer-created data set is no longer the grid's source after the rebinding
            // above, so its field is dropped.
            fuelExpensesDataSet = null;
            clearStatusLine();

            base.SelectFieldGrid(ref dgvFuelDUTDay);

            // The four algorithms are registered in this order, with the summary algorithm last.
            // Algorithm_Action only reacts to the summary algorithm's event.
            AddAlgorithm(new KilometrageDays());
            AddAlgorithm(new Rotation());
            AddAlgorithm(new Fuel(AlgorithmType.MODE_FULL));
            AddAlgorithm(new TotalFuelExpensesDutDayAlgorithm());
        }

        /// <summary>
        /// Replaces the designer's hard-coded column headers, tooltips and status captions with
        /// resource strings. The captions get a trailing colon.
        /// </summary>
        private void Init()
        {
            // Column1 and the next column are both bound to InitialTime. Their designer formats
            // "d" and "t" split the value into a date column and a start-time column.
            Column1.HeaderText = ReportsOnFuelExpenses.Properties.Resources.FuelExControDutDayDate;
            Column1.ToolTipText = ReportsOnFuelExpenses.Properties.Resources.FuelExControDutDayDate;

            initialTimeDataGridViewTextBoxColumn.HeaderText = ReportsOnFuelExpenses.Properties.Resources.FuelExControDutDayTimeBeginMoving;
            initialTimeDataGridViewTextBoxColumn.ToolTipText = ReportsOnFuelExpenses.Properties.Resources.FuelExControDutDayTimeBeginMoving;

            finalTimeDataGridViewTextBoxColumn.HeaderText = ReportsOnFuelExpenses.Properties.Resources.FuelExControDutDayTimeEndMoving;
            finalTimeDataGridViewTextBoxColumn.ToolTipText = ReportsOnFuelExpenses.Properties.Resources.FuelExControDutDayTimeEndMoving;

            intervalWorkDataGridViewTextBoxColumn.HeaderText = ReportsOnFuelExpenses.Properties.Resources.FuelExControDutDayTimeWorkingShift;
            intervalWorkDataGridViewTextBoxColumn.ToolTipText = ReportsOnFuelExpenses.Properties.Resources.FuelExControDutDayTimeWorkingShift;

            intervalMoveDataGridViewTextBoxColumn.HeaderText = ReportsOnFuelExpenses.Properties.Resources.FuelExControlTimeMove;
            intervalMoveDataGridViewTextBoxColumn.ToolTipText = ReportsOnFuelExpenses.Properties.Resources.FuelExControlTimeMove;

            intervalStopDataGridViewTextBoxColumn.HeaderText = ReportsOnFuelExpenses.Properties.Resources.FuelExControDutDayTimeStops;
            intervalStopDataGridViewTextBoxColumn.ToolTipText = ReportsOnFuelExpenses.Properties.Resources.FuelExControDutDayTimeStops;

            TimeWithEngineOn.HeaderText = ReportsOnFuelExpenses.Properties.Resources.FuelExControDutDayTimeWorkEngine;
            TimeWithEngineOn.ToolTipText = ReportsOnFuelExpenses.Properties.Resources.FuelExControDutDayTimeWorkEngine;

            distanceDataGridViewTextBoxColumn.HeaderText = ReportsOnFuelExpenses.Properties.Resources.FuelExControlTravel;
            distanceDataGridViewTextBoxColumn.ToolTipText = ReportsOnFuelExpenses.Properties.Resources.FuelExControlTravel;

            fuelBeginDataGridViewTextBoxColumn.HeaderText = ReportsOnFuelExpenses.Properties.Resources.FuelExControDutDayFuelInBegin;
            fuelBeginDataGridViewTextBoxColumn.ToolTipText = ReportsOnFuelExpenses.Properties.Resources.FuelExControDutDayFuelInBegin;

            fuelEndDataGridViewTextBoxColumn.HeaderText = ReportsOnFuelExpenses.Properties.Resources.FuelExControDutDayFuelInEnd;
            fuelEndDataGridViewTextBoxColumn.ToolTipText = ReportsOnFuelExpenses.Properties.Resources.FuelExControDutDayFuelInEnd;

            totalFuelAddDataGridViewTextBoxColumn.HeaderText = ReportsOnFuelExpenses.Properties.Resources.FuelExControDutDayFuelAdds;
            totalFuelAddDataGridViewTextBoxColumn.ToolTipText = ReportsOnFuelExpenses.Properties.Resources.FuelExControDutDayFuelAdds;

            totalFuelSubDataGridViewTextBoxColumn.HeaderText = ReportsOnFuelExpenses.Properties.Resources.FuelExControDutDayFuelPoursOff;
            totalFuelSubDataGridViewTextBoxColumn.ToolTipText = ReportsOnFuelExpenses.Properties.Resources.FuelExControDutDayFuelPoursOff;

            totalFuelUseDataGridViewTextBoxColumn.HeaderText = ReportsOnFuelExpenses.Properties.Resources.FuelExControlCommonFuelrate;
            totalFuelUseDataGridViewTextBoxColumn.ToolTipText = ReportsOnFuelExpenses.Properties.Resources.FuelExControlCommonFuelrate;

            fuelUseMiddleInMotionDataGridViewTextBoxColumn.HeaderText = ReportsOnFuelExpenses.Properties.Resources.FuelExControDutDayFuelrate;
            fuelUseMiddleInMotionDataGridViewTextBoxColumn.ToolTipText = ReportsOnFuelExpenses.Properties.Resources.FuelExControDutDayFuelrate;

            idleFuelRate.HeaderText = ReportsOnFuelExpenses.Properties.Resources.FuelExControDutDayFuelOnTime;
            idleFuelRate.ToolTipText = ReportsOnFuelExpenses.Properties.Resources.FuelExControDutDayFuelOnTime;

            statusStrip1.Text = ReportsOnFuelExpenses.Properties.Resources.FuelExControDutDayString1;
            lblTotalDebitText.Text = ReportsOnFuelExpenses.Properties.Resources.FuelExControlCommonFuelrate + ":";
            lblTotalFuelAddText.Text = ReportsOnFuelExpenses.Properties.Resources.FuelExControlDutCommonFuelAdd + ":";
            lblTotalFuelSubText.Text = ReportsOnFuelExpenses.Properties.Resources.FuelExControlDutCommonFuelPourOff + ":";
            lblAvgFuelDebitText.Text = ReportsOnFuelExpenses.Properties.Resources.FuelExControlDutDayFuelrate + ":";
            lblTotalMotoText.Text = ReportsOnFuelExpenses.Properties.Resources.FuelExControDutDayFuelrateOnTime + ":";
        }
        #endregion//C'tors

        #region Disposing
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only disposes the designer container when called from Dispose(), not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Does nothing on null. Otherwise it remembers the vehicle and fills the totals from its
        /// summary, or clears the status line, graph series and labels when no summary exists. In
        /// both cases it filters the grid to that vehicle.
        /// </summary>
        public override void Select(cymerioDataSet.mobitelsRow m_row)
        {
            if (m_row != null)
            {
                curMrow = m_row;

                if (_summariesDutDay.ContainsKey(m_row.Mobitel_ID))
                {
                    // Totals are shown unrounded with default ToString, while the two rates below
                    // are rounded to two decimals.
                    lblTotalDebit.Text = _summariesDutDay[m_row.Mobitel_ID].TotalDebit.ToString();
                    lblTotalFuelAdd.Text = _summariesDutDay[m_row.Mobitel_ID].TotalFuelAdd.ToString();
                    lblTotalFuelSub.Text = _summariesDutDay[m_row.Mobitel_ID].TotalFuelSub.ToString();
                    // The average is litres per 100 km. For example, TotalDebit 45 over Distance
                    // 300 gives 100*45/300 = 15. A zero distance shows "0" instead of dividing.
                    lblAvgFuelDebit.Text = _summariesDutDay[m_row.Mobitel_ID].Distance == 0 ? "0" :
                                           Math.Round(100 * _summariesDutDay[m_row.Mobitel_ID].TotalDebit /
                                               _summariesDutDay[m_row.Mobitel_ID].Distance, 2).ToString();
                    // This is litres per engine hour. For example, 45 litres over 9 engine hours
                    // shows 5, and zero hours shows "0".
                    lblTotalMoto.Text = _summariesDutDay[m_row.Mobitel_ID].TimeTotalWithEngineOnHour.TotalHours != 0 ? 
                                           Math.Round(_summariesDutDay[m_row.Mobitel_ID].TotalDebit /
                                               _summariesDutDay[m_row.Mobitel_ID].TimeTotalWithEngineOnHour.TotalHours, 2).ToString() : "0";

                    // Buttons are enabled only when a summary exists for the vehicle.
                    EnableButton(true);
                }
                else
                {
                    EnableButton(false);
                    clearStatusLine();
                    ReportsControl.GraphClearSeries();
                    ReportTabControl.Graph.ClearLabel();
                }
                // The filter is set even when no summary exists, so the grid shows only this
                // vehicle's rows, which may be none.
                cymerioDataSetBindingSource.Filter = String.Format("Mobitel_Id={0}", m_row.Mobitel_ID);
            }
        }

        /// <summary>
        /// Skips vehicles with no GPS rows in dataview, because the fuel graph is built from them.
        /// </summary>
        public override void SelectGraphic(cymerioDataSet.mobitelsRow mobitel_row)
        {
            if ((mobitel_row == null) || (mobitel_row.GetdataviewRows().Length == 0))
            {
                return;
            }

            curMrow = mobitel_row;
            vehicleInfo = new VehicleInfo(mobitel_row);

            ReportsControl.GraphClearSeries();
            // The graph is drawn in full fuel mode, matching the Fuel algorithm registered in the
            // constructor.
            buildGraph.AddGraphFuel(AlgorithmType.MODE_FULL, ReportTabControl.Graph, ReportTabControl.dataset, mobitel_row);
            ReportsControl.ShowGraph(curMrow);
        }

        /// <summary>
        /// Clears the day rows, the summaries and the status line together, so totals never outlive their rows.
        /// </summary>
        public override void ClearReport()
        {
            if (feDataSet != null)
                feDataSet.FuelExpensesDUT_Day.Clear();
            
            feDataSet.FuelExpensesDUT_Day.Clear();
            // Clears the per-vehicle summaries as well, so Select treats every vehicle as
            // unreported until the next run.
            _summariesDutDay.Clear();
            clearStatusLine();
        }

        /// <summary>
        /// Clears first so rows and summaries from the previous run are not merged with the new
        /// ones.
        /// </summary>
        protected override void runToolStripButton_Click(object sender, EventArgs e)
        {
            ClearReport();

            // Binding is suspended while the base run executes and resumed afterwards, so the grid
            // is only refreshed once the run has finished.
            cymerioDataSetBindingSource.SuspendBinding();

            base.runToolStripButton_Click(sender, e);

            cymerioDataSetBindingSource.ResumeBinding();

            // The old filter is dropped here. Select puts back a filter for curMrow if one is set;
            // if curMrow is null, the grid shows every vehicle and SelectGraphic returns early.
            cymerioDataSetBindingSource.Filter = "";
            Select(curMrow);
            SelectGraphic(curMrow);
            ReportsControl.ShowGraph(curMrow);
        }

        protected override void printToolStripButton_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds the label text and colour for one fuel event. The value is formatted with "#.#"
        /// plus the unit suffix, so 40.27 becomes "40.3" and -12.34 becomes "-12.3". A positive
        /// dValue gets the fill caption in green. Zero or negative gets the drain caption in red,
        /// and zero prints no digits.
        /// </summary>
        private static void ShowGraphToolStripButton_ClickExtracted(cymerioDataSet.FuelReportRow f_row, out string val, out Color color)
        {
            val = String.Format("{0:#.#}л.", f_row.dValue);

            if (f_row.dValue > 0)
            {
                val = String.Format(ReportsOnFuelExpenses.Properties.Resources.FuelExControlFuelAdd + " {0}", val);
                color = Color.Green;
            }
            else
            {
                val = String.Format(ReportsOnFuelExpenses.Properties.Resources.FuelExControFuelPourOff + " {0}", val);
                color = Color.Red;
            }
        }

        /// <summary>
        /// Sets each of the five value labels to "---"; the caption labels stay unchanged.
        /// </summary>
        private void clearStatusLine()
        {
            lblTotalDebit.Text = "---";
            lblTotalFuelAdd.Text = "---";
            lblTotalFuelSub.Text = "---";
            lblAvgFuelDebit.Text = "---";
            lblTotalMoto.Text = "---";
        }

        /// <summary>
        /// Only the summary algorithm's events are handled, and their EventArgs are cast to
        /// FuelExpensesDutDayEventArgs. An existing entry for the same vehicle is removed first,
        /// because Dictionary.Add throws on a duplicate key, so the latest summary wins.
        /// </summary>
        protected override void Algorithm_Action(object sender, System.EventArgs e)
        {
            if (sender is TotalFuelExpensesDutDayAlgorithm)
            {
                FuelExpensesDutDayEventArgs totalDutArg = (FuelExpensesDutDayEventArgs)e;
                if (_summariesDutDay.ContainsKey(totalDutArg.Id))
                    _summariesDutDay.Remove(totalDutArg.Id);

                _summariesDutDay.Add(totalDutArg.Id, totalDutArg.SummaryDutDay);
            }
        }

        /// <summary>
        /// A double-click anywhere in the grid redraws the graph for the current selection.
        /// </summary>
        private void dgvFuelDUTDay_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DrawGraph();
        }

        /// <summary>
        /// экспортирует выделенный рейсы данного транспортного средства в формат Excel
        /// </summary>
        protected override void exportToExcelCurrent()
        {
            // Only the current vehicle is exported. addXlsSheet reads
            // _summariesDutDay[curMrow.Mobitel_ID], so the vehicle needs a summary from a run.
            LoadPatternExcel();

            C1.C1Excel.XLSheet template = c1XLBook.Sheets[0];
            addXlsSheet(template, curMrow.Mobitel_ID);
            // The pattern's first sheet is only a template for cloning and is removed before
            // saving, so the book holds only vehicle sheets.
            c1XLBook.Sheets.Remove(template);

            SaveExcel(Properties.Resources.TotalFuelExDutDayName, true);
        }

        /// <summary>
        /// экспортирует рейсы по всем ТС в формат Excel
        /// </summary>
        protected override void exportToExcelActive()
        {
            LoadPatternExcel();

            C1.C1Excel.XLSheet template = c1XLBook.Sheets[0];

            // Writes one sheet for each vehicle that has a summary, in the dictionary's
            // enumeration order.
            foreach (int mobitelId in _summariesDutDay.Keys)
            {
                addXlsSheet(template, mobitelId);
            }

            c1XLBook.Sheets.Remove(template);

            SaveExcel(Properties.Resources.TotalFuelExDutDayName, true); 
        }

        /// <summary>
        /// Clones the template and fills the period, vehicle and driver header and the summary
        /// cells. It then writes the vehicle's day rows ordered by Id, starting at sheet row 10,
        /// and names the sheet after the registration number before adding it to the book.
        /// </summary>
        private void addXlsSheet(C1.C1Excel.XLSheet template, int mobitelId)
        {
            C1.C1Excel.XLSheet curSheet = template.Clone();
            curSheet[1, 7].Value = Algoritms.Period.Begin;
            curSheet[1, 9].Value = Algoritms.Period.End;

            cymerioDataSet.mobitelsRow m_row = ReportTabControl.dataset.mobitels.FindByMobitel_ID(mobitelId);
            VehicleInfo vhInfo = new VehicleInfo(m_row);
            curSheet[3, 2].Value = vhInfo.Info;
            curSheet[4, 2].Value = vhInfo.DriverFullName;

            curSheet[3, 9].Value = _summariesDutDay[mobitelId].Distance;
            curSheet[4, 9].Value = StaticMethods.TimeSpanFormattingExtensionDHM(_summariesDutDay[mobitelId].TimeTotalWork);
            curSheet[5, 9].Value = StaticMethods.TimeSpanFormattingExtensionDHM(_summariesDutDay[mobitelId].TimeTotalMove);
            // Stop time is not stored in the summary; it is worked out as work minus move. For
            // example, 10 h of work with 7 h of movement gives 3 h.
            curSheet[6, 9].Value = StaticMethods.TimeSpanFormattingExtensionDHM(_summariesDutDay[mobitelId].TimeTotalWork.
                Subtract(_summariesDutDay[mobitelId].TimeTotalMove));
            curSheet[7, 9].Value = StaticMethods.TimeSpanFormattingExtensionDHM(_summariesDutDay[mobitelId].TimeTotalWithEngineOnHour);

            curSheet[3, 15].Value = _summariesDutDay[mobitelId].TotalDebit;
            curSheet[4, 15].Value = _summariesDutDay[mobitelId].TotalFuelAdd;
            curSheet[5, 15].Value = _summariesDutDay[mobitelId].TotalFuelSub;
            // The same per-100 km and per-engine-hour rates as in Select. The zero fallbacks are
            // boxed as doubles so both branches of the conditional have type object.
            curSheet[6, 15].Value = _summariesDutDay[mobitelId].Distance == 0 ? (object)0d :
                                    Math.Round(100 * _summariesDutDay[mobitelId].TotalDebit /
                                    _summariesDutDay[mobitelId].Distance, 2);

            curSheet[7, 15].Value = _summariesDutDay[mobitelId].TimeTotalWithEngineOnHour.TotalHours != 0 ?
                                    Math.Round(_summariesDutDay[mobitelId].TotalDebit /
                                        _summariesDutDay[mobitelId].TimeTotalWithEngineOnHour.TotalHours, 2) : (object)0d;

            // Row 10 is the first data row. Its template styles are copied to every later row, so
            // the first exported row keeps its own style.
            int row = 10;
            foreach (System.Data.DataRow dataRow in feDataSet.FuelExpensesDUT_Day.Select("Mobitel_Id=" + mobitelId, " Id ASC"))
            {
                FuelExpensesDataSet.FuelExpensesDUT_DayRow _row = (FuelExpensesDataSet.FuelExpensesDUT_DayRow)dataRow;
                curSheet[row, 1].Value = _row.InitialTime.ToString("D");
                curSheet[row, 1].Style = curSheet[10, 1].Style;
                curSheet[row, 2].Value = _row.InitialTime.ToString("t");
                curSheet[row, 2].Style = curSheet[10, 2].Style;
                curSheet[row, 3].Value = _row.FinalTime.ToString("t");
                curSheet[row, 3].Style = curSheet[10, 3].Style;
                curSheet[row, 4].Value = _row.IntervalWork;
                curSheet[row, 4].Style = curSheet[10, 4].Style;
                curSheet[row, 5].Value = _row.IntervalMove;
                curSheet[row, 5].Style = curSheet[10, 5].Style;
                curSheet[row, 6].Value = _row.IntervalStop;
                curSheet[row, 6].Style = curSheet[10, 6].Style;
                // A DBNull column is tested through the indexer before the typed property is read.
                // Empty engine time, rate-in-motion and idle-rate cells are written as " - ".
                curSheet[row, 7].Value = _row["TimeWithEngineOn"] != DBNull.Value ? _row.TimeWithEngineOn : " - ";
                curSheet[row, 7].Style = curSheet[10, 7].Style;
                curSheet[row, 8].Value = Math.Round(_row.Distance, 2).ToString();
                curSheet[row, 8].Style = curSheet[10, 8].Style;
                curSheet[row, 9].Value = Math.Round(_row.FuelBegin, 2).ToString();
                curSheet[row, 9].Style = curSheet[10, 9].Style;
                curSheet[row, 10].Value = Math.Round(_row.FuelEnd, 2).ToString();
                curSheet[row, 10].Style = curSheet[10, 10].Style;
                curSheet[row, 11].Value = Math.Round(_row.TotalFuelAdd, 2).ToString();
                curSheet[row, 11].Style = curSheet[10, 11].Style;
                curSheet[row, 12].Value = Math.Round(_row.TotalFuelSub, 2).ToString();
                curSheet[row, 12].Style = curSheet[10, 12].Style;
                curSheet[row, 13].Value = Math.Round(_row.TotalFuelUse, 2).ToString();
                curSheet[row, 13].Style = curSheet[10, 13].Style;
                curSheet[row, 14].Value = _row["FuelUseMiddleInMotion"] != DBNull.Value ? Math.Round(_row.FuelUseMiddleInMotion, 2).ToString() : " - ";
                curSheet[row, 14].Style = curSheet[10, 14].Style;
                curSheet[row, 15].Value = _row["idleFuelRate"] != DBNull.Value ? _row.idleFuelRate.ToString() : " - ";
                // The row counter advances only on the last column, after all fifteen cells of the
                // row are written.
                curSheet[row++, 15].Style = curSheet[10, 15].Style;
            }

            curSheet.Name = vhInfo.RegistrationNumber;
            c1XLBook.Sheets.Add(curSheet);
        }

        protected override void ShowGraphToolStripButton_Click(object sender, EventArgs e)
        {
            DrawGraph();
        }

        /// <summary>
        /// Opens the graph, clears old regions and labels, and for each selected row marks its time
        /// span. It labels the fuel events of that row's day and then zooms.
        /// </summary>
        protected void DrawGraph()
        {
            ReportsControl.OnGraphShowNeeded();

            ReportTabControl.Graph.ClearRegion();
            ReportTabControl.Graph.ClearLabel();

            foreach (DataGridViewRow dataGridViewRow in dgvFuelDUTDay.SelectedRows)
            {
                // Rows with a negative index are skipped before they are used to index the binding
                // source's list.
                if (dataGridViewRow.Index < 0)
                    continue;

                // The grid index is resolved through the binding source's list, which follows the
                // current filter, not through the table directly. This gives the data row actually
                // shown at that position.
                FuelExpensesDataSet.FuelExpensesDUT_DayRow _row = (FuelExpensesDataSet.FuelExpensesDUT_DayRow)((System.Data.DataRowView)cymerioDataSetBindingSource.List[dataGridViewRow.Index]).Row;

                ReportTabControl.Graph.AddTimeRegion(_row.InitialTime, _row.FinalTime);

                // Only the date part of FinalTime is formatted into the DataTable date literals. A
                // row ending at 18:40 therefore selects events from midnight of that day up to
                // midnight of the next, whatever its InitialTime.
                cymerioDataSet.FuelReportRow[] rows = (cymerioDataSet.FuelReportRow[])
                    ((DataTable)ReportTabControl.dataset.FuelReport).Select(string.Format
                    ("mobitel_id={0} AND time_ >= #{1:MM.dd.yyyy}# AND time_ < #{2:MM.dd.yyyy}#", _row.Mobitel_Id, _row.FinalTime, _row.FinalTime.AddDays(1)), "time_");

                
                if (rows.Length > 0)
                {
                    foreach (cymerioDataSet.FuelReportRow f_row in rows)
                    {
                        // Events without a time are skipped, because AddLabel places each label by
                        // its time.
                        if (f_row["time_"] != DBNull.Value)
                        {
                            string val;
                            Color color;
                            ShowGraphToolStripButton_ClickExtracted(f_row, out val, out color);
                            ReportTabControl.Graph.AddLabel(f_row.time_, f_row.beginValue, f_row.pointValue, val, color);
                        }
                    }
                }
            }

            // Zoom is applied once, after all selected rows are added.
            ReportTabControl.Graph.SellectZoom();
        }

        /// <summary>
        /// Clears the map, then gathers one track per selected grid row, resolved through the
        /// binding source as in DrawGraph. Segments are only sent to the map when at least one row
        /// was selected.
        /// </summary>
        protected override void showMapToolStripButton_Click(object sender, EventArgs e)
        {
            ReportsControl.OnClearMapObjectsNeeded();
            ReportsControl.OnMapShowNeeded();

            List<Track> tracks = new List<Track>();

            foreach (DataGridViewRow dataGridViewRow in dgvFuelDUTDay.SelectedRows)
            {
                if (dataGridViewRow.Index < 0)
                    continue;

                FuelExpensesDataSet.FuelExpensesDUT_DayRow _row = (FuelExpensesDataSet.FuelExpensesDUT_DayRow)((System.Data.DataRowView)cymerioDataSetBindingSource.List[dataGridViewRow.Index]).Row;

                tracks.Add(getTrackSegment(_row));
            }

            if (tracks.Count > 0)
                ReportsControl.OnTrackSegmentsShowNeeded(tracks);
        }

        /// <summary>
        /// Walks the vehicle's GPS rows in time order. It starts collecting at the point whose
        /// DataGps_ID equals InitialPointId and stops after FinalPointId, so both ends are
        /// included. If the start point is never found, the track is empty; if the end point is
        /// never reached, the track runs to the last point. The track is drawn red, 2 pixels wide.
        /// </summary>
        private static Track getTrackSegment(FuelExpensesDataSet.FuelExpensesDUT_DayRow row)
        {
            List<IGeoPoint> geoPoints = new List<IGeoPoint>();

            Boolean isFirstFind = false;

            foreach (DataRow curRow in ReportTabControl.dataset.dataview.Select("Mobitel_ID=" + row.Mobitel_Id, "time ASC"))
            {
                cymerioDataSet.dataviewRow _row = (cymerioDataSet.dataviewRow)curRow;

                if (_row.DataGps_ID == row.InitialPointId)
                {
                    isFirstFind = true;
                }

                if (isFirstFind)
                {
                    geoPoints.Add(DataSetManager.ConvertDataviewRowToDataGps(_row));
                }

                if (_row.DataGps_ID == row.FinalPointId)
                {
                    break;
                }
            }

            return new Track(row.Mobitel_Id, Color.Red, 2.0f, geoPoints);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvFuelDUTDay = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.initialTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.finalTimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.intervalWorkDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.intervalMoveDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.intervalStopDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TimeWithEngineOn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.distanceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fuelBeginDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fuelEndDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totalFuelAddDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totalFuelSubDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totalFuelUseDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fuelUseMiddleInMotionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idleFuelRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsFuelDay = new System.Windows.Forms.BindingSource(this.components);
            this.fuelExpensesDataSet = new ReportsOnFuelExpenses.FuelExpensesDataSet();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblTotalDebitText = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblTotalDebit = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblTotalFuelAddText = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblTotalFuelAdd = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblTotalFuelSubText = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblTotalFuelSub = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblAvgFuelDebitText = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblAvgFuelDebit = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblTotalMotoText = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblTotalMoto = new System.Windows.Forms.ToolStripStatusLabel();
            this.reportPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cymerioDataSetBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1Report)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFuelDUTDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsFuelDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fuelExpensesDataSet)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // reportPanel
            // 
            this.reportPanel.Controls.Add(this.dgvFuelDUTDay);
            this.reportPanel.Size = new System.Drawing.Size(1039, 740);
            // 
            // dgvFuelDUTDay
            // 
            this.dgvFuelDUTDay.AllowUserToAddRows = false;
            this.dgvFuelDUTDay.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Silver;
            this.dgvFuelDUTDay.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvFuelDUTDay.AutoGenerateColumns = false;
            this.dgvFuelDUTDay.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvFuelDUTDay.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvFuelDUTDay.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            this.dgvFuelDUTDay.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFuelDUTDay.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvFuelDUTDay.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFuelDUTDay.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.initialTimeDataGridViewTextBoxColumn,
            this.finalTimeDataGridViewTextBoxColumn,
            this.intervalWorkDataGridViewTextBoxColumn,
            this.intervalMoveDataGridViewTextBoxColumn,
            this.intervalStopDataGridViewTextBoxColumn,
            this.TimeWithEngineOn,
            this.distanceDataGridViewTextBoxColumn,
            this.fuelBeginDataGridViewTextBoxColumn,
            this.fuelEndDataGridViewTextBoxColumn,
            this.totalFuelAddDataGridViewTextBoxColumn,
            this.totalFuelSubDataGridViewTextBoxColumn,
            this.totalFuelUseDataGridViewTextBoxColumn,
            this.fuelUseMiddleInMotionDataGridViewTextBoxColumn,
            this.idleFuelRate});
            this.dgvFuelDUTDay.DataSource = this.bsFuelDay;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvFuelDUTDay.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvFuelDUTDay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFuelDUTDay.Location = new System.Drawing.Point(0, 0);
            this.dgvFuelDUTDay.Name = "dgvFuelDUTDay";
            this.dgvFuelDUTDay.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFuelDUTDay.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvFuelDUTDay.RowHeadersVisible = false;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvFuelDUTDay.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvFuelDUTDay.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFuelDUTDay.Size = new System.Drawing.Size(1039, 740);
            this.dgvFuelDUTDay.TabIndex = 2;
            this.dgvFuelDUTDay.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvFuelDUTDay_CellMouseDoubleClick);
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column1.DataPropertyName = "InitialTime";
            dataGridViewCellStyle6.Format = "d";
            dataGridViewCellStyle6.NullValue = null;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle6;
            this.Column1.HeaderText = "Дата";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.ToolTipText = "Дата";
            this.Column1.Width = 70;
            // 
            // initialTimeDataGridViewTextBoxColumn
            // 
            this.initialTimeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.initialTimeDataGridViewTextBoxColumn.DataPropertyName = "InitialTime";
            dataGridViewCellStyle7.Format = "t";
            dataGridViewCellStyle7.NullValue = null;
            this.initialTimeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle7;
            this.initialTimeDataGridViewTextBoxColumn.HeaderText = "Время начала движения";
            this.initialTimeDataGridViewTextBoxColumn.Name = "initialTimeDataGridViewTextBoxColumn";
            this.initialTimeDataGridViewTextBoxColumn.ReadOnly = true;
            this.initialTimeDataGridViewTextBoxColumn.ToolTipText = "Время начала движения";
            this.initialTimeDataGridViewTextBoxColumn.Width = 60;
            // 
            // finalTimeDataGridViewTextBoxColumn
            // 
            this.finalTimeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.finalTimeDataGridViewTextBoxColumn.DataPropertyName = "FinalTime";
            dataGridViewCellStyle8.Format = "t";
            this.finalTimeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle8;
            this.finalTimeDataGridViewTextBoxColumn.HeaderText = "Время окончания движения";
            this.finalTimeDataGridViewTextBoxColumn.Name = "finalTimeDataGridViewTextBoxColumn";
            this.finalTimeDataGridViewTextBoxColumn.ReadOnly = true;
            this.finalTimeDataGridViewTextBoxColumn.ToolTipText = "Время окончания движения";
            this.finalTimeDataGridViewTextBoxColumn.Width = 60;
            // 
            // intervalWorkDataGridViewTextBoxColumn
            // 
            this.intervalWorkDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.intervalWorkDataGridViewTextBoxColumn.DataPropertyName = "IntervalWork";
            dataGridViewCellStyle9.Format = "t";
            this.intervalWorkDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle9;
            this.intervalWorkDataGridViewTextBoxColumn.HeaderText = "Продолжи тельность смены";
            this.intervalWorkDataGridViewTextBoxColumn.Name = "intervalWorkDataGridViewTextBoxColumn";
            this.intervalWorkDataGridViewTextBoxColumn.ReadOnly = true;
            this.intervalWorkDataGridViewTextBoxColumn.ToolTipText = "Продолжительность смены";
            this.intervalWorkDataGridViewTextBoxColumn.Width = 60;
            // 
            // intervalMoveDataGridViewTextBoxColumn
            // 
            this.intervalMoveDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.intervalMoveDataGridViewTextBoxColumn.DataPropertyName = "IntervalMove";
            dataGridViewCellStyle10.Format = "t";
            this.intervalMoveDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle10;
            this.intervalMoveDataGridViewTextBoxColumn.HeaderText = "Общее время движения";
            this.intervalMoveDataGridViewTextBoxColumn.Name = "intervalMoveDataGridViewTextBoxColumn";
            this.intervalMoveDataGridViewTextBoxColumn.ReadOnly = true;
            this.intervalMoveDataGridViewTextBoxColumn.ToolTipText = "Время движения и остановок";
            this.intervalMoveDataGridViewTextBoxColumn.Width = 60;
            // 
            // intervalStopDataGridViewTextBoxColumn
            // 
            this.intervalStopDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.intervalStopDataGridViewTextBoxColumn.DataPropertyName = "IntervalStop";
            dataGridViewCellStyle11.Format = "t";
            this.intervalStopDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle11;
            this.intervalStopDataGridViewTextBoxColumn.HeaderText = "Общее время стоянок";
            this.intervalStopDataGridViewTextBoxColumn.Name = "intervalStopDataGridViewTextBoxColumn";
            this.intervalStopDataGridViewTextBoxColumn.ReadOnly = true;
            this.intervalStopDataGridViewTextBoxColumn.ToolTipText = "Общее время стоянок";
            this.intervalStopDataGridViewTextBoxColumn.Width = 60;
            // 
            // TimeWithEngineOn
            // 
            this.TimeWithEngineOn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.TimeWithEngineOn.DataPropertyName = "TimeWithEngineOn";
            this.TimeWithEngineOn.HeaderText = "Время работы с включенным двигателем";
            this.TimeWithEngineOn.Name = "TimeWithEngineOn";
            this.TimeWithEngineOn.ReadOnly = true;
            this.TimeWithEngineOn.ToolTipText = "Время работы с включенным двигателем";
            this.TimeWithEngineOn.Width = 80;
            // 
            // distanceDataGridViewTextBoxColumn
            // 
            this.distanceDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.distanceDataGridViewTextBoxColumn.DataPropertyName = "Distance";
            dataGridViewCellStyle12.Format = "N2";
            dataGridViewCellStyle12.NullValue = null;
            this.distanceDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle12;
            this.distanceDataGridViewTextBoxColumn.HeaderText = "Пройденный путь, км";
            this.distanceDataGridViewTextBoxColumn.Name = "distanceDataGridViewTextBoxColumn";
            this.distanceDataGridViewTextBoxColumn.ReadOnly = true;
            this.distanceDataGridViewTextBoxColumn.ToolTipText = "Пройденный путь, км";
            // 
            // fuelBeginDataGridViewTextBoxColumn
            // 
            this.fuelBeginDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.fuelBeginDataGridViewTextBoxColumn.DataPropertyName = "FuelBegin";
            dataGridViewCellStyle13.Format = "N2";
            dataGridViewCellStyle13.NullValue = null;
            this.fuelBeginDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle13;
            this.fuelBeginDataGridViewTextBoxColumn.HeaderText = "Топливо в начале, л";
            this.fuelBeginDataGridViewTextBoxColumn.Name = "fuelBeginDataGridViewTextBoxColumn";
            this.fuelBeginDataGridViewTextBoxColumn.ReadOnly = true;
            this.fuelBeginDataGridViewTextBoxColumn.ToolTipText = "Топливо в начале, л";
            this.fuelBeginDataGridViewTextBoxColumn.Width = 60;
            // 
            // fuelEndDataGridViewTextBoxColumn
            // 
            this.fuelEndDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.fuelEndDataGridViewTextBoxColumn.DataPropertyName = "FuelEnd";
            dataGridViewCellStyle14.Format = "N2";
            dataGridViewCellStyle14.NullValue = null;
            this.fuelEndDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle14;
            this.fuelEndDataGridViewTextBoxColumn.HeaderText = "Топливо в конце, л";
            this.fuelEndDataGridViewTextBoxColumn.Name = "fuelEndDataGridViewTextBoxColumn";
            this.fuelEndDataGridViewTextBoxColumn.ReadOnly = true;
            this.fuelEndDataGridViewTextBoxColumn.ToolTipText = "Топливо в конце, л";
            this.fuelEndDataGridViewTextBoxColumn.Width = 60;
            // 
            // totalFuelAddDataGridViewTextBoxColumn
            // 
            this.totalFuelAddDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.totalFuelAddDataGridViewTextBoxColumn.DataPropertyName = "TotalFuelAdd";
            dataGridViewCellStyle15.Format = "N2";
            dataGridViewCellStyle15.NullValue = null;
            this.totalFuelAddDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle15;
            this.totalFuelAddDataGridViewTextBoxColumn.HeaderText = "Заправки, л";
            this.totalFuelAddDataGridViewTextBoxColumn.Name = "totalFuelAddDataGridViewTextBoxColumn";
            this.totalFuelAddDataGridViewTextBoxColumn.ReadOnly = true;
            this.totalFuelAddDataGridViewTextBoxColumn.ToolTipText = "Заправки, л";
            this.totalFuelAddDataGridViewTextBoxColumn.Width = 60;
            // 
            // totalFuelSubDataGridViewTextBoxColumn
            // 
            this.totalFuelSubDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.totalFuelSubDataGridViewTextBoxColumn.DataPropertyName = "TotalFuelSub";
            dataGridViewCellStyle16.Format = "N2";
            dataGridViewCellStyle16.NullValue = null;
            this.totalFuelSubDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle16;
            this.totalFuelSubDataGridViewTextBoxColumn.HeaderText = "Сливы, л";
            this.totalFuelSubDataGridViewTextBoxColumn.Name = "totalFuelSubDataGridViewTextBoxColumn";
            this.totalFuelSubDataGridViewTextBoxColumn.ReadOnly = true;
            this.totalFuelSubDataGridViewTextBoxColumn.ToolTipText = "Сливы, л";
            this.totalFuelSubDataGridViewTextBoxColumn.Width = 50;
            // 
            // totalFuelUseDataGridViewTextBoxColumn
            // 
            this.totalFuelUseDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.totalFuelUseDataGridViewTextBoxColumn.DataPropertyName = "TotalFuelUse";
            dataGridViewCellStyle17.Format = "N2";
            dataGridViewCellStyle17.NullValue = null;
            this.totalFuelUseDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle17;
            this.totalFuelUseDataGridViewTextBoxColumn.HeaderText = "Общий расход, л";
            this.totalFuelUseDataGridViewTextBoxColumn.Name = "totalFuelUseDataGridViewTextBoxColumn";
            this.totalFuelUseDataGridViewTextBoxColumn.ReadOnly = true;
            this.totalFuelUseDataGridViewTextBoxColumn.ToolTipText = "Общий расход, л";
            this.totalFuelUseDataGridViewTextBoxColumn.Width = 60;
            // 
            // fuelUseMiddleInMotionDataGridViewTextBoxColumn
            // 
            this.fuelUseMiddleInMotionDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.fuelUseMiddleInMotionDataGridViewTextBoxColumn.DataPropertyName = "FuelUseMiddleInMotion";
            dataGridViewCellStyle18.Format = "N2";
            dataGridViewCellStyle18.NullValue = null;
            this.fuelUseMiddleInMotionDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle18;
            this.fuelUseMiddleInMotionDataGridViewTextBoxColumn.HeaderText = "Расход, л/100км";
            this.fuelUseMiddleInMotionDataGridViewTextBoxColumn.Name = "fuelUseMiddleInMotionDataGridViewTextBoxColumn";
            this.fuelUseMiddleInMotionDataGridViewTextBoxColumn.ReadOnly = true;
            this.fuelUseMiddleInMotionDataGridViewTextBoxColumn.ToolTipText = "Расход, л/100км";
            this.fuelUseMiddleInMotionDataGridViewTextBoxColumn.Width = 60;
            // 
            // idleFuelRate
            // 
            this.idleFuelRate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.idleFuelRate.DataPropertyName = "idleFuelRate";
            this.idleFuelRate.HeaderText = "Расход, л/моточас";
            this.idleFuelRate.Name = "idleFuelRate";
            this.idleFuelRate.ReadOnly = true;
            this.idleFuelRate.ToolTipText = "Расход, л/моточас";
            this.idleFuelRate.Width = 60;
            // 
            // bsFuelDay
            // 
            this.bsFuelDay.DataMember = "FuelExpensesDUT_Day";
            this.bsFuelDay.DataSource = this.fuelExpensesDataSet;
            // 
            // fuelExpensesDataSet
            // 
            this.fuelExpensesDataSet.DataSetName = "FuelExpensesDUT_Day";
            this.fuelExpensesDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblTotalDebitText,
            this.lblTotalDebit,
            this.lblTotalFuelAddText,
            this.lblTotalFuelAdd,
            this.lblTotalFuelSubText,
            this.lblTotalFuelSub,
            this.lblAvgFuelDebitText,
            this.lblAvgFuelDebit,
            this.lblTotalMotoText,
            this.lblTotalMoto});
            this.statusStrip1.Location = new System.Drawing.Point(1, 770);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1039, 22);
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // lblTotalDebitText
            // 
            this.lblTotalDebitText.Name = "lblTotalDebitText";
            this.lblTotalDebitText.Size = new System.Drawing.Size(143, 17);
            this.lblTotalDebitText.Text = "Общий расход топлива, л:";
            // 
            // lblTotalDebit
            // 
            this.lblTotalDebit.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.lblTotalDebit.Name = "lblTotalDebit";
            this.lblTotalDebit.Size = new System.Drawing.Size(23, 17);
            this.lblTotalDebit.Text = "---";
            // 
            // lblTotalFuelAddText
            // 
            this.lblTotalFuelAddText.Name = "lblTotalFuelAddText";
            this.lblTotalFuelAddText.Size = new System.Drawing.Size(114, 17);
            this.lblTotalFuelAddText.Text = "Всего заправлено, л:";
            // 
            // lblTotalFuelAdd
            // 
            this.lblTotalFuelAdd.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.lblTotalFuelAdd.Name = "lblTotalFuelAdd";
            this.lblTotalFuelAdd.Size = new System.Drawing.Size(23, 17);
            this.lblTotalFuelAdd.Text = "---";
            // 
            // lblTotalFuelSubText
            // 
            this.lblTotalFuelSubText.Name = "lblTotalFuelSubText";
            this.lblTotalFuelSubText.Size = new System.Drawing.Size(84, 17);
            this.lblTotalFuelSubText.Text = "Всего слито, л:";
            // 
            // lblTotalFuelSub
            // 
            this.lblTotalFuelSub.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.lblTotalFuelSub.Name = "lblTotalFuelSub";
            this.lblTotalFuelSub.Size = new System.Drawing.Size(23, 17);
            this.lblTotalFuelSub.Text = "---";
            // 
            // lblAvgFuelDebitText
            // 
            this.lblAvgFuelDebitText.Name = "lblAvgFuelDebitText";
            this.lblAvgFuelDebitText.Size = new System.Drawing.Size(189, 17);
            this.lblAvgFuelDebitText.Text = "Средний расход топлива, л/100 км:";
            // 
            // lblAvgFuelDebit
            // 
            this.lblAvgFuelDebit.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.lblAvgFuelDebit.Name = "lblAvgFuelDebit";
            this.lblAvgFuelDebit.Size = new System.Drawing.Size(23, 17);
            this.lblAvgFuelDebit.Text = "---";
            // 
            // lblTotalMotoText
            // 
            this.lblTotalMotoText.Name = "lblTotalMotoText";
            this.lblTotalMotoText.Size = new System.Drawing.Size(85, 17);
            this.lblTotalMotoText.Text = "Моточасы, л/ч:";
            // 
            // lblTotalMoto
            // 
            this.lblTotalMoto.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.lblTotalMoto.Name = "lblTotalMoto";
            this.lblTotalMoto.Size = new System.Drawing.Size(23, 17);
            this.lblTotalMoto.Text = "---";
            // 
            // FuelExpensesControlDutDay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.statusStrip1);
            this.Name = "FuelExpensesControlDutDay";
            this.Size = new System.Drawing.Size(1041, 793);
            this.Controls.SetChildIndex(this.statusStrip1, 0);
            this.Controls.SetChildIndex(this.reportPanel, 0);
            this.reportPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cymerioDataSetBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1Report)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFuelDUTDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsFuelDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fuelExpensesDataSet)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Designer-created data set, set to null in the constructor once the grid is rebound to
        /// feDataSet.
        /// </summary>
        private FuelExpensesDataSet fuelExpensesDataSet;
        /// <summary>
        /// Designer binding source that the grid uses only until the constructor rebinds it.
        /// </summary>
        private BindingSource bsFuelDay;
        private DataGridView dgvFuelDUTDay;
        private StatusStrip statusStrip1;
        /// <summary>
        /// The five value labels are filled by Select and reset to "---" by clearStatusLine. Each
        /// *Text label holds the matching caption set in Init.
        /// </summary>
        private ToolStripStatusLabel lblTotalDebit;
        private ToolStripStatusLabel lblTotalFuelAdd;
        private ToolStripStatusLabel lblTotalFuelSub;
        private ToolStripStatusLabel lblAvgFuelDebit;
        private ToolStripStatusLabel lblTotalMoto;
        private ToolStripStatusLabel lblTotalDebitText;
        private ToolStripStatusLabel lblTotalFuelAddText;
        private ToolStripStatusLabel lblTotalFuelSubText;
        private ToolStripStatusLabel lblAvgFuelDebitText;
        private ToolStripStatusLabel lblTotalMotoText;

        /// <summary>
        /// Column1 shows the date part of InitialTime, and initialTimeDataGridViewTextBoxColumn
        /// shows its time part.
        /// </summary>
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn initialTimeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn finalTimeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn intervalWorkDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn intervalMoveDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn intervalStopDataGridViewTextBoxColumn;
        /// <summary>
        /// Bound to TimeWithEngineOn, which can be DBNull; the Excel export shows " - " for it.
        /// </summary>
        private DataGridViewTextBoxColumn TimeWithEngineOn;
        private DataGridViewTextBoxColumn distanceDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fuelBeginDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fuelEndDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn totalFuelAddDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn totalFuelSubDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn totalFuelUseDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fuelUseMiddleInMotionDataGridViewTextBoxColumn;
        /// <summary>
        /// Bound to idleFuelRate, which can be DBNull; the Excel export prints " - " for it.
        /// </summary>
        private DataGridViewTextBoxColumn idleFuelRate;
    }
}
