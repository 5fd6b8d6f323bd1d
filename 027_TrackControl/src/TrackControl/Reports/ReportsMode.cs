/*
 * Builds the reports screen in code and drives it. Advise creates the view, adds three report
 * controls and the event log, fills the vehicle list and hands the panel to the main view;
 * Unadvise disposes the panel. LoadData reads GPS points for the chosen period into the shared
 * dataset and DataSetManager, clears earlier results first, and then selects a vehicle. Changing
 * the list selection calls selectCurrent, which feeds that vehicle's points to Algorithm and the
 * graph. _rows and the list items are filled together at the same indexes, and Current relies on
 * this.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BaseReports;
using BaseReports.OutDataToExcel;
using BaseReports.Procedure;
using DevExpress.XtraEditors;
using Graph;
using LocalCache;
using LocalCache.cymerioDataSetTableAdapters;
using ReportsOnFuelExpenses;
using ReportsOnPassengerTraffic;
using TrackControl.General;
using TrackControl.General.Core;
using TrackControl.General.DatabaseDriver;
using TrackControl.MySqlDal;
using TrackControl.Properties;
using TrackControl.Reports;
using TrackControl.TtEvents.EventLog;
using TrackControl.TtEvents.LocalCache;

namespace TrackControl.Reports
{
    /// <summary>
    /// Режим отчетов: Т/С роли для отметки, период, загрузка точек отмеченных Т/С,
    /// вкладки отчетов (ReportsControl), график и детальные данные GPS текущего Т/С
    /// </summary>
    public class ReportsMode : IMode
    {
        private IMainView _main;
        private Panel _view;
        private ReportsControl _reports;
        private ZGraphControl _graph;
        private CheckedListBox _vehicles;
        private DateTimePicker _from;
        private DateTimePicker _to;
        private ToolStripButton _load;
        private ToolStripButton _detailed;
        /// <summary>
        /// Kept parallel to _vehicles.Items: entry i is the mobitels row of list item i, and only
        /// fillVehicles fills both.
        /// </summary>
        private readonly List<cymerioDataSet.mobitelsRow> _rows = new List<cymerioDataSet.mobitelsRow>();

        public ReportsControl Reports
        {
            get { return _reports; }
        }

        public ZGraphControl Graph
        {
            get { return _graph; }
        }

        public CheckedListBox Vehicles
        {
            get { return _vehicles; }
        }

        public DateTimePicker From
        {
            get { return _from; }
        }

        public DateTimePicker To
        {
            get { return _to; }
        }

        public ToolStripButton LoadButton
        {
            get { return _load; }
        }

        public ToolStripButton DetailedDataGpsButton
        {
            get { return _detailed; }
        }

        /// <summary>
        /// Т/С, чьи результаты показаны
        /// </summary>
        public cymerioDataSet.mobitelsRow Current
        {
            get
            {
                // Returns null when nothing is selected; otherwise the list index is used directly
                // as an index into _rows.
                int index = _vehicles.SelectedIndex;
                return index >= 0 ? _rows[index] : null;
            }
        }

        private static cymerioDataSet DataSet
        {
            get { return Singleton<AppModel>.Instance.DataSet; }
        }

        public void Advise(IMainView main)
        {
            _main = main;
            // Must run first, because it creates _graph, _reportsHost and _eventLogHost, which are
            // used below.
            createView();

            // The zones model for the report algorithms is set only when the application has a
            // zones manager; otherwise Algorithm.ZonesModel is left unchanged.
            if (Singleton<AppModel>.Instance.ZonesManager != null)
                Algorithm.ZonesModel = new ReportsZonesModel(Singleton<AppModel>.Instance.ZonesManager);
            // The report controls get the shared dataset and this view's graph control.
            _reports = new ReportsControl(DataSet, _graph);
            _reports.AddReport(new ParamOfMovingControl());
            _reports.AddReport(new FuelExpensesControlDutDay());
            _reports.AddReport(new PassTrafficDaily(new ReportPassZonesModel(new ReportPassZonesProvider(new DbCommon(DriverDb.ConnectionString)))));
            _reportsHost.Controls.Add(_reports);
            _eventLogHost.Controls.Add(new EventLogPanel(DataSet) { Dock = DockStyle.Fill });

            // The vehicle list is filled before the view is shown, restoring the checks saved in
            // each row's Check field.
            fillVehicles();
            _main.SetView(_view);
        }

        public void Unadvise()
        {
            // Disposing the panel also disposes its child controls, including the reports control.
            // A later Advise builds a fresh view.
            if (_view != null)
            {
                _view.Dispose();
                _view = null;
            }
            _reports = null;
            _main = null;
        }

        public void RestoreLayout()
        {
            // The splitter moves only when both panels fit at their minimum sizes, because
            // SplitContainer rejects a distance outside that range. Example: Height 600 with
            // minimums of 25 and 25 gives a distance of 400, the top two thirds.
            if (_split.Height > _split.Panel1MinSize + _split.Panel2MinSize)
                _split.SplitterDistance = Math.Max(_split.Panel1MinSize, _split.Height * 2 / 3);
        }

        public void SaveLayout()
        {
            // Only the report settings are saved here; the splitter position is recomputed by
            // RestoreLayout.
            if (_reports != null)
                _reports.SaveSetting();
        }

        /// <summary>
        /// Загрузка: справочники (если их нет), точки отмеченных Т/С за период, период отчетов;
        /// прежние результаты отчетов, журнал событий и график стираются (и когда точек нет)
        /// </summary>
        public void LoadData()
        {
            cymerioDataSet dataset = DataSet;
            // An empty mobitels table means the reference data was never loaded. It is then built
            // from the local cache for the period, and the vehicle list is refilled from it.
            if (dataset.mobitels.Rows.Count == 0)
            {
                new LocalCacheItem(_from.Value, _to.Value, 0).CreateDSCymerioForReports(ref dataset);
                fillVehicles();
            }

            // Copies the list's checks into each row's Check field, so the checks are kept in the
            // dataset and a later fillVehicles restores them.
            for (int i = 0; i < _rows.Count; i++)
                _rows[i].Check = _vehicles.GetItemChecked(i);

            // Points from the previous load are removed from both stores before the new fill.
            DataSetManager.GpsDatas64.Clear();
            dataset.dataview.Clear();
            // результаты прежнего периода: алгоритмы пропускают Т/С, у которого они уже есть
            foreach (System.Data.DataTable table in new System.Data.DataTable[] { dataset.KilometrageReport, dataset.KilometrageReportDay,
                dataset.FuelReport, dataset.FuelerReport, dataset.RotateReport, dataset.RotateValue, dataset.TachometerValue, dataset.Grain_Report,
                dataset.flowmeterReport, dataset.SensorEvents, dataset.SensorEventsTotal, dataset.TrafficSafetyReport, dataset.TrafficDetailReport })
                table.Clear();
            EventsDataSetCreator.GetDataSet().EventLog.Clear();
            // The graph is emptied here, so it shows nothing from the earlier period even if the
            // load finds no points.
            ReportsControl.GraphClearSeries();
            ReportsControl.Graph.ClearGraphZoom();
            ReportsControl.Graph.ClearRegion();
            ReportsControl.Graph.ClearLabel();
            ReportsControl.Graph.ShowSeries("");
            BackgroundWorker work = new BackgroundWorker { WorkerReportsProgress = true };
            string name = "";
            Cursor current = Cursor.Current;
            // Fill runs on this thread. The wait cursor is restored in finally, even when Fill
            // throws.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                new DataviewTableAdapter(DriverDb.ConnectionString).Fill(dataset, _from.Value, _to.Value, work, ref name, DataSetManager.GpsDatas64);
            }
            finally
            {
                Cursor.Current = current;
            }

            // The report period is set and earlier report data cleared whether or not any points
            // were loaded.
            Algorithm.Period = new ReportPeriod(_from.Value, _to.Value);
            _reports.ClearReportsData();

            // When neither store received any points, the reports show the current vehicle with no
            // data, the user gets a message, and no vehicle is reselected.
            if (dataset.dataview.Count == 0 && DataSetManager.GpsDatas64.Count == 0)
            {
                _reports.SelectItem(Current);
                XtraMessageBox.Show(Resources.Reports_LoadingFailed, Resources.Mode_Reports, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // If no vehicle is selected, or the selected one is unchecked, the first checked
            // vehicle is selected instead. Setting SelectedIndex raises SelectedIndexChanged,
            // which calls selectCurrent, so the method returns here rather than calling it twice.
            // With no checked vehicle, selectCurrent runs on whatever is selected.
            if (_vehicles.SelectedIndex < 0 || !_vehicles.GetItemChecked(_vehicles.SelectedIndex))
            {
                for (int i = 0; i < _rows.Count; i++)
                    if (_vehicles.GetItemChecked(i))
                    {
                        _vehicles.SelectedIndex = i;
                        return;
                    }
            }
            selectCurrent();
        }

        /// <summary>
        /// Показ текущего Т/С на вкладках и графике
        /// </summary>
        private void selectCurrent()
        {
            cymerioDataSet.mobitelsRow m_row = Current;
            // There is nothing to show with no selection, or when the view is not advised
            // (_reports is null).
            if (m_row == null || _reports == null)
                return;
            _reports.SelectItem(m_row);
            // The algorithms take this vehicle's points from those loaded by LoadData.
            Algorithm.GpsDatas = DataSetManager.GetDataGpsArray(m_row);
            // Old series are removed before the current vehicle's graph is drawn.
            ReportsControl.GraphClearSeries();
            ReportsControl.ShowGraph(m_row);
        }

        /// <summary>
        /// Т/С роли пользователя
        /// </summary>
        private void fillVehicles()
        {
            // Both collections are cleared together so their indexes stay aligned.
            _rows.Clear();
            _vehicles.Items.Clear();
            if (DataSet == null)
                return;
            UserBaseCurrent user = Singleton<UserBaseCurrent>.Instance;
            foreach (cymerioDataSet.mobitelsRow m_row in DataSet.mobitels)
            {
                cymerioDataSet.vehicleRow[] vehicles = m_row.GetvehicleRows();
                // Only the first linked vehicle decides visibility for the role; a mobitel with no
                // vehicle rows is always listed.
                if (vehicles.Length > 0 && !user.IsVehicleVisibleForRole(vehicles[0].id))
                    continue;
                _rows.Add(m_row);
                // The item starts checked only when Check is set and not null.
                _vehicles.Items.Add(new VehicleInfo(m_row).Info, !m_row.IsCheckNull() && m_row.Check);
            }
        }

        private void showDetailedDataGps()
        {
            cymerioDataSet.mobitelsRow m_row = Current;
            // OutDataForm reads the vehicle from this static field, which is set to -1 when no
            // vehicle is selected.
            OutDataForm.selectMobitel = m_row == null ? -1 : m_row.Mobitel_ID;
            // The form is modal and is disposed when the dialog closes.
            using (OutDataForm form = new OutDataForm())
                form.ShowDialog();
        }

        /// <summary>
        /// These are created in createView; RestoreLayout and Advise need it to have run.
        /// </summary>
        private SplitContainer _split;
        private Panel _reportsHost;
        private Panel _eventLogHost;

        private void createView()
        {
            _view = new Panel { Dock = DockStyle.Fill, Name = "ReportsView" };

            ToolStrip tools = new ToolStrip { Name = "reportsTools" };
            _from = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "dd.MM.yyyy HH:mm", Width = 130 };
            _to = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "dd.MM.yyyy HH:mm", Width = 130 };
            _from.Value = DateTime.Today;
            // The default period is the whole of today, from 00:00 to 23:59.
            _to.Value = DateTime.Today.AddDays(1).AddMinutes(-1);
            _load = new ToolStripButton(Resources.Reports_LoadHint) { Name = "load" };
            _load.Click += (s, e) => LoadData();
            _detailed = new ToolStripButton(Resources.DetailedDataGPS) { Name = "detailedDataGps" };
            _detailed.Click += (s, e) => showDetailedDataGps();
            tools.Items.AddRange(new ToolStripItem[]
            {
                new ToolStripLabel(Resources.Period_From), new ToolStripControlHost(_from) { ToolTipText = Resources.Period_FromHint },
                new ToolStripLabel(Resources.Period_To), new ToolStripControlHost(_to) { ToolTipText = Resources.Period_ToHint },
                _load, new ToolStripSeparator(), _detailed
            });

            // CheckOnClick lets one click toggle the check, and each selection change calls
            // selectCurrent.
            _vehicles = new CheckedListBox { Dock = DockStyle.Left, Width = 220, CheckOnClick = true, Name = "vehicles" };
            _vehicles.SelectedIndexChanged += (s, e) => selectCurrent();

            _graph = new ZGraphControl { Dock = DockStyle.Fill, Name = "graph" };
            GroupBox graphBox = new GroupBox { Text = Resources.Graphs, Dock = DockStyle.Fill };
            graphBox.Controls.Add(_graph);
            _reportsHost = new Panel { Dock = DockStyle.Fill };
            GroupBox reportsBox = new GroupBox { Text = Resources.Layout_Reports, Dock = DockStyle.Fill };
            // отчеты и журнал событий телетреков на вкладках
            _eventLogHost = new Panel { Dock = DockStyle.Fill, Name = "eventLog" };
            TabControl tabs = new TabControl { Dock = DockStyle.Fill, Name = "reportsTabs" };
            tabs.TabPages.Add(new TabPage(Resources.Layout_Reports));
            tabs.TabPages.Add(new TabPage(Resources.Reports_EventLog));
            tabs.TabPages[0].Controls.Add(_reportsHost);
            tabs.TabPages[1].Controls.Add(_eventLogHost);
            reportsBox.Controls.Add(tabs);

            // Horizontal orientation puts the reports above the graph.
            _split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            _split.Panel1.Controls.Add(reportsBox);
            _split.Panel2.Controls.Add(graphBox);

            // Docking is laid out starting from the last added control. The toolbar takes the top,
            // the vehicle list takes the left edge below it, and the split container fills the
            // rest.
            _view.Controls.Add(_split);
            _view.Controls.Add(_vehicles);
            _view.Controls.Add(tools);
        }
    }
}
