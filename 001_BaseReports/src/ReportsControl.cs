/*
 * Hosts a set of report tabs in a DevExpress tab control and relays map and graph display requests
 * from reports to whoever subscribes. Every added report page is kept in one list, but only pages
 * whose saved setting is visible are placed in the tab control. The constructors push the shared
 * dataset and graph into static members of Algorithm, ReportTabControl and BaseControl. The static
 * graph methods plot speed, acceleration, cumulative distance and, when tachometer rows exist, RPM
 * for one vehicle. GraphClearSeries records which of those series were shown, so the next plot can
 * restore them. Changing the selected tab marks exactly one report as active and then raises
 * graphicsDataUpdate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;
using BaseReports.ReportListSetting;
using BaseReports.ReportsDE;
using LocalCache;
using TrackControl.Reports;
using TrackControl.Reports.Graph;
using BaseReports.Procedure;


using TrackControl.Vehicles;
using TrackControl.General;

using cymerioDataSet = LocalCache.cymerioDataSet;


namespace BaseReports
{
	/// <summary>
	/// Hidden from the designer toolbox, because it can only be built with a dataset. The
	/// IReportCollection enumeration yields the reports held in page tags.
	/// </summary>
	[ToolboxItem(false)]
	public class ReportsControl : UserControl, IReportCollection
	{
		/// <summary>
        /// добавлены переменные для возможности запоминания выбранных графиков,
        /// чтобы при создании графика они автоматически отображаались
        /// </summary>
        /// 
        static bool isRotation, isAcc, isWay;
        /// <summary>
        /// Speed is the only series shown on the first plot. The other three flags start false
        /// until GraphClearSeries reads the graph's actual state.
        /// </summary>
        static bool isSpeed = true;

        /// <summary>
        /// Static, so every ReportsControl instance and all the static graph methods draw on the
        /// same graph object.
        /// </summary>
        static private TrackControl.Reports.Graph.IGraph _graph;

        static public TrackControl.Reports.Graph.IGraph Graph
        {
            get { return _graph; }
            set { _graph = value; }
        }

        public DevExpress.XtraTab.XtraTabControl Tabs
        {
            get { return _xtraTabs; }
        }

        /// <summary>
        /// Holds the persisted per-report settings, keyed by the report control's runtime class
        /// name.
        /// </summary>
        private ReportListCtrl reportListCtrl;
        /// <summary>
        /// Holds every page ever added, hidden or not. _xtraTabs.TabPages holds only the visible
        /// subset, so loops over this list also reach hidden reports.
        /// </summary>
        private List<DevExpress.XtraTab.XtraTabPage> reports;

        /// <summary>
        /// Raised after each tab change. It may be null when nobody has assigned it.
        /// </summary>
        public GraphDataUpdate graphicsDataUpdate;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraTab.XtraTabControl _xtraTabs;

        /// <summary>
        /// Each event's backing delegate starts as an empty anonymous method, so raising it with no
        /// subscribers does nothing instead of throwing.
        /// </summary>
        static private MethodInvoker _mapShowNeeded = delegate() { };
        static private MethodInvoker _graphShowNeeded = delegate() { };
        static private Action<IList<Track>> _trackSegmentsShowNeededWith = delegate(IList<Track> param) { };
        static private Action<IList<Track>> _trackSegmentsShowNeeded = delegate(IList<Track> param) { };
		static private TrackSegmetsShowWithMarkers _TrackSegmetsShowWithMarkers = delegate(IList<Track> tracks, IList<Marker> markers) { };
        static private Action<IList<Marker>> _markersShowNeeded = delegate(IList<Marker> param) { };
        static private Action<IList<Marker>> _markersShowNeededWith = delegate(IList<Marker> param) { };
		static private MethodInvoker _clearMapObjectsNeeded = delegate() { };

		/// <summary>
		/// Показать карту
		/// </summary>
        public static event MethodInvoker MapShowNeeded
        {
			// Custom accessors combine handlers into the static field, so a subscription lasts
			// until it is removed, across all instances.
			add { _mapShowNeeded = (MethodInvoker)Delegate.Combine(_mapShowNeeded, value); }
			remove { _mapShowNeeded = (MethodInvoker)Delegate.Remove(_mapShowNeeded, value); }
        }

        /// <summary>
        /// Invokes every subscriber synchronously on the caller's thread.
        /// </summary>
        public static void OnMapShowNeeded()
        {
					_mapShowNeeded();
				}

		/// <summary>
		/// Показать график
		/// </summary>
		public static event MethodInvoker GraphShowNeeded
		{
			add { _graphShowNeeded = (MethodInvoker)Delegate.Combine(_graphShowNeeded, value); }
			remove { _graphShowNeeded = (MethodInvoker)Delegate.Remove(_graphShowNeeded, value); }
		}

		public static void OnGraphShowNeeded()
		{
			_graphShowNeeded();
		}

		/// <summary>
		/// Показать отрезки врека
		/// </summary>
		public static event Action<IList<Track>> TrackSegmentsShowNeededWith
		{
			add { _trackSegmentsShowNeededWith = (Action<IList<Track>>)Delegate.Combine(_trackSegmentsShowNeededWith, value); }
			remove { _trackSegmentsShowNeededWith = (Action<IList<Track>>)Delegate.Remove(_trackSegmentsShowNeededWith, value); }
		}

		public static void OnTrackSegmentsShowNeededWith(IList<Track> segments)
		{
			_trackSegmentsShowNeededWith(segments);
		}

		/// <summary>
		/// Показать отрезки пути
        /// </summary>
        public static event Action<IList<Track>> TrackSegmetsShowNeeded
        {
            add { _trackSegmentsShowNeeded = (Action<IList<Track>>)Delegate.Combine(_trackSegmentsShowNeeded, value); }
            remove { _trackSegmentsShowNeeded = (Action<IList<Track>>)Delegate.Remove(_trackSegmentsShowNeeded, value); }
        }

        public static void OnTrackSegmentsShowNeeded(IList<Track> segments)
        {
            _trackSegmentsShowNeeded(segments);
        }

		/// <summary>
		/// Показать кривые и маркеры
		/// </summary>
		public static event TrackSegmetsShowWithMarkers TrackSegmetsShowWithMarkersEvent
		{
			add { _TrackSegmetsShowWithMarkers = (TrackSegmetsShowWithMarkers)Delegate.Combine(_TrackSegmetsShowWithMarkers, value); }
			remove { _TrackSegmetsShowWithMarkers = (TrackSegmetsShowWithMarkers)Delegate.Remove(_TrackSegmetsShowWithMarkers, value); }
		}

		public static void OnTrackSegmetsShowWithMarkers(IList<Track> segments, IList<Marker> markers)
		{
			_TrackSegmetsShowWithMarkers(segments, markers);
		}

		/// <summary>
		/// Показать маркеры
		/// </summary>
		public static event Action<IList<Marker>> MarkersShowNeeded
		{
			add { _markersShowNeeded = (Action<IList<Marker>>)Delegate.Combine(_markersShowNeeded, value); }
			remove { _markersShowNeeded = (Action<IList<Marker>>)Delegate.Remove(_markersShowNeeded, value); }
		}

		public static void OnMarkersShowNeeded(IList<Marker> markers)
		{
			_markersShowNeeded(markers);
		}

		public static event Action<IList<Marker>> MarkersShowNeededWith
		{
			add { _markersShowNeededWith = (Action<IList<Marker>>)Delegate.Combine(_markersShowNeededWith, value); }
			remove { _markersShowNeededWith = (Action<IList<Marker>>)Delegate.Remove(_markersShowNeededWith, value); }
		}

		public static void OnMarkersShowNeededWith(IList<Marker> markers)
		{
			_markersShowNeededWith(markers);
		}

        public static event MethodInvoker ClearMapObjectsNeeded
        {
			add { _clearMapObjectsNeeded = (MethodInvoker)Delegate.Combine(_clearMapObjectsNeeded, value); }
			remove { _clearMapObjectsNeeded = (MethodInvoker)Delegate.Remove(_clearMapObjectsNeeded, value); }
        }

        public static void OnClearMapObjectsNeeded()
        {
					_clearMapObjectsNeeded();
				}

		#region CTOR
		/// <summary>
		/// Algorithm always takes the newest dataset. ReportTabControl and BaseControl keep the
		/// first one they were given, so later instances built with a different dataset leave those
		/// two unchanged.
		/// </summary>
		public ReportsControl(cymerioDataSet dataset)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			reports = new List<DevExpress.XtraTab.XtraTabPage>();

			Dock = DockStyle.Fill;

			Algorithm.CymerioDataSet = dataset;
			if (ReportTabControl.Dataset == null)
				ReportTabControl.Dataset = dataset;

            if (BaseReports.ReportsDE.BaseControl.Dataset == null)
			{
				BaseReports.ReportsDE.BaseControl.Dataset = dataset;
                // BaseControl inherits ReportTabControl's graph only on first initialisation. The
                // graph constructor overwrites it afterwards.
                BaseReports.ReportsDE.BaseControl.Graph = ReportTabControl.Graph;
			}

			reportListCtrl = new ReportListCtrl();
			// Static back reference, so it points to the most recently constructed instance.
			ReportListCtrl.Reports_ctrl = this;

			_xtraTabs.SelectedPageChanged += _xtraTabs_SelectedPageChanged;
		}

		public ReportsControl(cymerioDataSet dataset, IReportCollection reports)
			: this(dataset)
		{
			AddReports(reports);
		}

		/// <summary>
		/// Runs after the base constructor, so the graph passed here replaces any graph copied into
		/// BaseControl during the dataset setup.
		/// </summary>
		public ReportsControl(cymerioDataSet dataset, TrackControl.Reports.Graph.IGraph graph)
			: this(dataset)
		{
			Graph = graph;
			ReportTabControl.Graph = graph;
			BaseReports.ReportsDE.BaseControl.Graph = graph;
            Algorithm.Graph = graph;
		}

		#endregion

		/// <summary>
		/// Each page's Tag was set to its report in AddTabPage, so hidden reports also save their
		/// settings.
		/// </summary>
		public void SaveSetting()
		{
			foreach (DevExpress.XtraTab.XtraTabPage reportTab in reports)
			{
				(reportTab.Tag as IReportTabControl).SaveSetting();
			}
		}

		/// <summary>
		/// Clears only the visible tabs. Pages already in the reports list stay there. Returns the
		/// number of visible tabs: for example, three new reports with one hidden give 2.
		/// </summary>
		public int AddReports(IReportCollection reports)
		{
			_xtraTabs.TabPages.Clear();
			foreach (IReportTabControl report in reports)
			{
				AddReport(report);
			}
			return _xtraTabs.TabPages.Count;
		}

		/// <summary>
		/// Two reports whose controls share a class name share one setting. A report missing from
		/// the settings is registered with its caption and the default visibility. The return value
		/// is the visible tab count, not the new tab's index.
		/// </summary>
		public int AddReport(IReportTabControl report)
		{
			string className = report.Control.GetType().Name;
			//проверить содержится ли данный отчет в конфигурационном файле
			ReportListSetting.ReportSetting rs = reportListCtrl.FindReportSetting(className);
			if (rs == null)
				//если нет, то добавляем его и устанавливаем видимость по умолчанию
				rs = reportListCtrl.AddReportSetting(className, report.Caption);
			//создаем вкладку для отчета
			AddTabPage(report, rs.Visible);
			return _xtraTabs.TabPages.Count;
		}

		/// <summary>
		/// Covers hidden reports too, because it walks the full list rather than the tab pages.
		/// </summary>
		public void EnableRunButtons()
		{
			IReportTabControl currentReport;
			foreach (DevExpress.XtraTab.XtraTabPage page in reports)
			{
				currentReport = page.Tag as IReportTabControl;
				if (currentReport != null)
					currentReport.EnableRun();
			}
		}

		public void DisableRunButtons()
		{
			reports.ForEach(delegate(DevExpress.XtraTab.XtraTabPage page)
			{
				IReportTabControl currentReport = page.Tag as IReportTabControl;
				if (currentReport != null)
					currentReport.DisableRun();
			});
		}

		#region Tabs
		/// <summary>
		/// The page is built and stored even when hidden, so HandleChangesInReportList can show it
		/// later without recreating it. The Tag is how every other method gets back to the report.
		/// </summary>
		private void AddTabPage(IReportTabControl report, bool visible)
		{
			DevExpress.XtraTab.XtraTabPage page = new DevExpress.XtraTab.XtraTabPage();
			page.Text = report.Caption;
			page.Margin = new System.Windows.Forms.Padding(0);
			page.Tag = report;
			page.Controls.Add(report.Control);
			report.Control.Dock = System.Windows.Forms.DockStyle.Fill;
			reports.Add(page);
			if (visible)
				_xtraTabs.TabPages.Add(page);
		}
		#endregion


		#region Обработка добавки отчета по выбранной вкладке
		#region опознание вкладки

		/// <summary>
		/// Clears the active marker on all reports, then sets it on the report whose Caption equals
		/// the selected page's text. Matching is by caption, so with duplicate captions only the
		/// first match is marked. With no selected page, no report is marked.
		/// </summary>
		private void _xtraTabs_SelectedPageChanged(object sender, EventArgs e)
		{
			int i;
			IReportTabControl reportRepTmp;

			//Ищем если где-то еще    набит признак  текущей активности и снимаем
			for (i = 0; i < reports.Count; i++)
			{
				reportRepTmp = (IReportTabControl)reports[i].Tag;
				reportRepTmp.CurrentActivateReport = "";
			}

			//Находим выбранную вкладку и признак  текущей активности
			DevExpress.XtraTab.XtraTabPage selecttabpage;
			selecttabpage = _xtraTabs.SelectedTabPage;

			// The loop stops at the first caption match.
			for (int j = 0; j < reports.Count; j++)
			{
				reportRepTmp = (IReportTabControl)reports[j].Tag;
				if (selecttabpage != null && reportRepTmp.Caption == selecttabpage.Text)
				{
					reportRepTmp.CurrentActivateReport = reportRepTmp.Caption;
					break;
				}
			}

			//GraphicsDataSourceChange
			if (graphicsDataUpdate != null)
				graphicsDataUpdate();

		}
		#endregion
		#endregion

		#region Отмечаем машину
		/// <summary>
		/// Reaches only the visible tabs, unlike SelectFiltr, which walks every stored page.
		/// </summary>
		public void SelectItem(cymerioDataSet.mobitelsRow m_row)
		{
			foreach (DevExpress.XtraTab.XtraTabPage page in _xtraTabs.TabPages)
			{
				if (page.Tag is IReportTabControl)
					(page.Tag as IReportTabControl).SelectItem(m_row);
			}
		}

		/// <summary>
		/// Reloads Algorithm.GpsDatas for the same row on each page, so it ends holding that
		/// vehicle's GPS array. With no pages it is left untouched. ShowGraph reads the array
		/// filled here.
		/// </summary>
		public void SelectFiltr(cymerioDataSet.mobitelsRow m_row)
		{
			foreach (DevExpress.XtraTab.XtraTabPage page in reports)
			{
				(page.Tag as IReportTabControl).Select(m_row);

				Algorithm.GpsDatas = LocalCache.DataSetManager.GetDataGpsArray(m_row);
			}
		}
		#endregion

		/// <summary>
		/// A negative SeriesIsShow result leaves the remembered flag as it was. Zero records the
		/// series as hidden and a positive value records it as shown. The graph must already be
		/// set, or this fails.
		/// </summary>
		public static void GraphClearSeries()
		{
            int series = _graph.SeriesIsShow(Properties.Resources.RPM);
            if (series >= 0)
                isRotation = series > 0;

            series = _graph.SeriesIsShow(Properties.Resources.Speed);
            if (series >= 0)
                isSpeed = series > 0;

            series = _graph.SeriesIsShow(Properties.Resources.Acceleration);
            if (series >= 0)
                isAcc = series > 0;

            series = _graph.SeriesIsShow(Properties.Resources.DistanceShort);
            if (series >= 0)
                isWay = series > 0;

			Graph.ClearSeries();
		}

		/// <summary>
		/// A null row does nothing. Without GPS data the zoom and region are still cleared before
		/// returning, leaving an empty graph.
		/// </summary>
		public static void ShowGraph(cymerioDataSet.mobitelsRow m_row)
		{
            if (m_row != null)
            {
                Graph.ClearGraphZoom();
                Graph.ClearRegion();
            }

			if (m_row != null)
			{
                if (Algorithm.GpsDatas == null)
                    return;
                
                // One time array is shared as the x axis by every series in this plot.
                DateTime[] xtime = Algorithm.GpsDatas.Select(gps => gps.Time).ToArray();

				Graph.AddSeriesR(Properties.Resources.Speed, System.Drawing.Color.LightCoral,
                    Algorithm.GpsDatas.Select(gps => gps.Speed).ToArray(),
					xtime, AlgorithmType.Velocity, isSpeed);
				Graph.AddSeriesR(Properties.Resources.Acceleration, System.Drawing.Color.DarkCyan,
                    Algorithm.GpsDatas.Select(gps => (double)gps.Accel).ToArray(),
					xtime, AlgorithmType.Acceleration, isAcc);

                // Running total that starts at zero and skips the first point's Dist. For example,
                // Dist values 5, 3 and 4 give 0, 3 and 7.
                var dist = new double[Algorithm.GpsDatas.Length];
                var distrd = 0.0;
                for (int i = 1; i < dist.Length; i++)
                {
                    distrd += Algorithm.GpsDatas[i].Dist;
                    dist[i] = distrd;
                }

				Graph.AddSeriesR(Properties.Resources.DistanceShort, System.Drawing.Color.Blue,
					dist, xtime, AlgorithmType.Distance, isWay);

				// The RPM series is added only when the tachometer table has rows for this
				// vehicle. The lookup runs twice, once to test and once to plot.
				if (ReportTabControl.Dataset.TachometerValue.SelectByMobitel(m_row).Length > 0)
				{
					_graph.AddSeriesR(Properties.Resources.RPM,
									System.Drawing.Color.CornflowerBlue,
									ReportTabControl.Dataset.TachometerValue.SelectByMobitel(m_row),
									xtime, AlgorithmType.Rotation, isRotation);
				}

				// Series are added first and only displayed by ShowSeries, captioned with the
				// vehicle's info text.
				VehicleInfo pInfo = new VehicleInfo(m_row);

				Graph.ShowSeries(pInfo.Info);
			}
		}

        /// <summary>
        /// Same plot as ShowGraph, but times, speed, acceleration and distance come from the
        /// dataset's dataview rows. It still returns early when Algorithm.GpsDatas is null.
        /// </summary>
        public static void ShowGraphFromMobi(cymerioDataSet.mobitelsRow m_row)
        {
            if (m_row != null)
            {
                Graph.ClearGraphZoom();
                Graph.ClearRegion();
            }

            if (m_row != null)
            {
                if (Algorithm.GpsDatas == null)
                    return;

                DateTime[] xtime = ReportTabControl.Dataset.dataview.SelectTimeByMobitelID(m_row);
                double[] speed = ReportTabControl.Dataset.dataview.SelectSpeedByMoitelID(m_row);
                double[] accel = ReportTabControl.Dataset.dataview.SelectAccelByMoitelID(m_row);

                Graph.AddSeriesR(Properties.Resources.Speed, System.Drawing.Color.LightCoral,
                    speed, xtime, AlgorithmType.Velocity, isSpeed);
                Graph.AddSeriesR(Properties.Resources.Acceleration, System.Drawing.Color.DarkCyan,
                    accel, xtime, AlgorithmType.Acceleration, isAcc);

                var dataviewRows = m_row.GetdataviewRows();
                var dist = new double[dataviewRows.Length];
                var distrd = 0.0;
                // Same running total as ShowGraph, built from the dataview rows' dist, with the
                // first row contributing zero.
                for (int i = 1; i < dist.Length; i++)
                {
                    distrd += dataviewRows[i].dist;
                    dist[i] = distrd;
                }

                Graph.AddSeriesR(Properties.Resources.DistanceShort, System.Drawing.Color.Blue,
                    dist, xtime, AlgorithmType.Distance, isWay);

                if (ReportTabControl.Dataset.TachometerValue.SelectByMobitel(m_row).Length > 0)
                {
                    _graph.AddSeriesR(Properties.Resources.RPM,
                                    System.Drawing.Color.CornflowerBlue,
                                    ReportTabControl.Dataset.TachometerValue.SelectByMobitel(m_row),
                                    xtime, AlgorithmType.Rotation, isRotation);
                }

                VehicleInfo pInfo = new VehicleInfo(m_row);

                Graph.ShowSeries(pInfo.Info);
            }
        }

		/// <summary>
		/// Clears every stored report, including hidden ones.
		/// </summary>
		public void ClearReportsData()
		{
			foreach(DevExpress.XtraTab.XtraTabPage reportTab in reports)
				(reportTab.Tag as IReportTabControl).ClearReport();
		}

		#region IEnumerable<IReportTabControl> Members

		/// <summary>
		/// Yields the report of every stored page in the order added, visible or not.
		/// </summary>
		public IEnumerator<IReportTabControl> GetEnumerator()
		{
			foreach (DevExpress.XtraTab.XtraTabPage page in reports)
				yield return page.Tag as IReportTabControl;
		}

		/// <summary>
		/// Empties only the stored list. Pages already in the tab control stay there.
		/// </summary>
		public void RemoveAll()
		{
			reports.Clear();
		}

		#endregion

		/// <summary>
		/// Visible reports only, judged by their saved setting. Each report got a setting in
		/// AddReport, so the lookup finds one for pages added there.
		/// </summary>
		public List<IReportTabControl> getReports
		{
			get
			{
				List<IReportTabControl> list = new List<IReportTabControl>();
				foreach (DevExpress.XtraTab.XtraTabPage page in reports)
				{
					if (reportListCtrl.FindReportSetting(((IReportTabControl)page.Tag).Control.GetType().Name).Visible)
						list.Add(page.Tag as IReportTabControl);
				}
				return list;
			}
		}

		private void btnReportList_Click(object sender, EventArgs e)
		{
			ShowReportListForm();
		}

		/// <summary>
		/// Tabs are rebuilt only when the settings dialog closes with OK.
		/// </summary>
		private void ShowReportListForm()
		{
			if (reportListCtrl.ShowForm() == DialogResult.OK)
				HandleChangesInReportList();
		}

		/// <summary>
		/// Обработать изменения в списке отчетов
		/// </summary>
		public void HandleChangesInReportList()
		{
			// The parent form's cursor is saved and restored in finally, so it comes back even if
			// rebuilding throws. Without a parent form the cursor is left alone.
			Cursor currentCursor = null;
			if(ParentForm != null)
			{
				currentCursor = ParentForm.Cursor;
				ParentForm.Cursor = Cursors.WaitCursor;
			}
			try
			{
				// Rebuilds the visible tabs from the full list, so tabs keep the order in which
				// reports were added.
				_xtraTabs.TabPages.Clear();
				foreach (DevExpress.XtraTab.XtraTabPage page in reports)
				{
					if (reportListCtrl.FindReportSetting(((IReportTabControl)page.Tag).Control.GetType().Name).Visible)
					{
						_xtraTabs.TabPages.Add(page);
					}
				}
			}
			finally
			{
				if (ParentForm != null)
					ParentForm.Cursor = currentCursor;
			}
		}

		/// <summary>
		/// Disposes designer components when disposing. The report pages and the static graph are
		/// not touched here.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this._xtraTabs = new DevExpress.XtraTab.XtraTabControl();
			((System.ComponentModel.ISupportInitialize)(this._xtraTabs)).BeginInit();
			this.SuspendLayout();
			// 
			// _xtraTabs
			// 
			this._xtraTabs.Dock = System.Windows.Forms.DockStyle.Fill;
			this._xtraTabs.Location = new System.Drawing.Point(0, 0);
			this._xtraTabs.Name = "_xtraTabs";
			this._xtraTabs.Size = new System.Drawing.Size(578, 267);
			this._xtraTabs.TabIndex = 2;
			// 
			// ReportsControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._xtraTabs);
			this.Name = "ReportsControl";
			this.Size = new System.Drawing.Size(578, 267);
			((System.ComponentModel.ISupportInitialize)(this._xtraTabs)).EndInit();
			this.ResumeLayout(false);
		}

		#region IReportCollection Members

		/// <summary>
		/// Signature of graphicsDataUpdate, raised with no arguments after a tab change.
		/// </summary>
		public delegate void GraphDataUpdate();
		/// <summary>
		/// Handler shape for requests that draw track segments and markers together.
		/// </summary>
		public delegate void TrackSegmetsShowWithMarkers(IList<Track> tracks, IList<Marker> markers);

		#endregion
	}
}
