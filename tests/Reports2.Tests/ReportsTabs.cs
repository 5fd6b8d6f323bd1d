using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BaseReports;
using LocalCache;
using TrackControl;
using TrackControl.General;
using TrackControl.General.Core;
using TrackControl.MySqlDal;
using TrackControl.Reports;
using TrackControl.Zones;

namespace Reports2.Tests
{
    /// <summary>
    /// The Reports mode on a test window, as Режим → Отчеты shows it after login: reference data and zones manager
    /// in AppModel, vehicles checked, the period loaded, the tab chosen.
    /// </summary>
    public abstract class ReportsTabs : IDisposable
    {
        /// <summary>
        /// The session's one reference data set in AppModel (the report tabs keep the first one they are given).
        /// </summary>
        private static cymerioDataSet DataSet
        {
            get { return Singleton<AppModel>.Instance.DataSet ?? (Singleton<AppModel>.Instance.DataSet = new cymerioDataSet()); }
        }

        protected readonly string Exports = Path.Combine(Path.GetTempPath(), "reports2-tests");
        private readonly View _view = new View();
        protected readonly ReportsMode Mode = new ReportsMode();

        private class View : Form, IMainView
        {
            public void SetView(Control view)
            {
                view.Parent = this;
            }
        }

        protected ReportsTabs()
        {
            Db.Use();
            if (Directory.Exists(Exports))
                Directory.Delete(Exports, true);
            ReportTabControl.XslReportDirectoryName = Exports;
        }

        public void Dispose()
        {
            Mode.Unadvise();
            _view.Close();
            Db.Clean();
        }

        /// <summary>The mode with the trackers checked and their points of the period loaded.</summary>
        protected void Load(DateTime from, DateTime to, params int[] mobitels)
        {
            Open(mobitels);
            Mode.From.Value = from;
            Mode.To.Value = to;
            Xunit.Assert.Empty(Ui.ActingOnModal<Form>(() => Mode.LoadButton.PerformClick(), null));
        }

        /// <summary>The mode with the trackers checked, nothing loaded.</summary>
        protected void Open(params int[] mobitels)
        {
            DataSet.Clear();
            DataSetManager.Fill(DataSet);
            DbCommon db = new DbCommon(Db.ConnectionString);
            Singleton<AppModel>.Instance.ZonesManager = new ZonesManager(new ZonesProvider(db), new ZoneGroupsProvider(db));

            Mode.Advise(_view);
            _view.Show();
            foreach (int mobitel in mobitels)
                Mode.Vehicles.SetItemChecked(Mode.Vehicles.Items.IndexOf("AA" + mobitel + " \"Make Model\""), true);
        }

        /// <summary>The tab of type T, chosen in the tab control.</summary>
        protected T Tab<T>() where T : Control
        {
            DevExpress.XtraTab.XtraTabPage page = Mode.Reports.Tabs.TabPages.Cast<DevExpress.XtraTab.XtraTabPage>()
                .Single(p => p.Controls.Count > 0 && p.Controls[0] is T);
            Mode.Reports.Tabs.SelectedTabPage = page;
            return (T)page.Controls[0];
        }

        /// <summary>Run on the tab; no error box may open.</summary>
        protected static void Run(Control tab)
        {
            Xunit.Assert.Empty(Ui.ActingOnModal<Form>(() => Button(tab, "runToolStripButton").PerformClick(), null));
        }

        protected static ToolStripItem Button(Control tab, string name)
        {
            return tab.Controls.OfType<ToolStrip>().First(s => s.Items[name] != null).Items[name];
        }

        /// <summary>Text of a label of the tab's status strip.</summary>
        protected static string StatusText(Control tab, string name)
        {
            return tab.Controls.Find("reportPanel", true).Concat(new[] { tab }).SelectMany(c => c.Controls.OfType<StatusStrip>())
                .Select(s => s.Items[name]).First(i => i != null).Text;
        }
    }
}
