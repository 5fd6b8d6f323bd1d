/*
 * Runs the program's reports mode inside a test window against the test database. The mode builds
 * the report tabs, loads the points of checked trackers for a period, runs the movement report,
 * draws the graph and writes Excel files, which the tests read back with NPOI. All tests share one
 * static data set; fill clears and refills it and hands it to the AppModel singleton before the
 * mode is advised. Each test first deletes the export directory so it finds exactly its own file.
 * Each test ends by unadvising the mode, closing the window and deleting the test rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BaseReports;
using BaseReports.OutDataToExcel;
using BaseReports.Procedure;
using LocalCache;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using TrackControl;
using TrackControl.General;
using TrackControl.General.Core;
using TrackControl.Reports;
using Xunit;

namespace Reports.Tests
{
    [Collection("db")]
    public class ReportsModeTests : IDisposable
    {
        /// <summary>One reference data set per session, as the program keeps it in AppModel.</summary>
        private static readonly cymerioDataSet DataSet = new cymerioDataSet();

        /// <summary>
        /// Files exported during a test land here, because the constructor sets this as the report
        /// directory.
        /// </summary>
        private readonly string _exports = Path.Combine(Path.GetTempPath(), "reports-tests");
        private readonly View _view = new View();
        private readonly ReportsMode _mode = new ReportsMode();

        private class View : Form, IMainView
        {
            public void SetView(Control view)
            {
                // The mode hands its control over here, and making this form the parent puts the
                // control on screen once the form is shown.
                view.Parent = this;
            }
        }

        public ReportsModeTests()
        {
            Db.Use();
            // Removing leftovers lets the Single calls on the export directory see only this
            // test's file.
            if (Directory.Exists(_exports))
                Directory.Delete(_exports, true);
            ReportTabControl.XslReportDirectoryName = _exports;
        }

        public void Dispose()
        {
            _mode.Unadvise();
            _view.Close();
            Db.Clean();
        }

        private static void fill()
        {
            // Clearing first drops rows from earlier tests, because the data set is static and
            // shared by all of them.
            DataSet.Clear();
            DataSetManager.Fill(DataSet);
            // The same instance goes to the AppModel singleton, so the program works on the set
            // the tests inspect.
            Singleton<AppModel>.Instance.DataSet = DataSet;
        }

        /// <summary>The mode on the test window with the tracker checked, its points of the day loaded.</summary>
        private void load(int mobitel)
        {
            fill();
            _mode.Advise(_view);
            _view.Show();
            _mode.Vehicles.SetItemChecked(vehicleIndex(mobitel), true);
            // The period runs from 9:00 to 11:00 of the test day; the load test checks that it
            // reaches Algorithm.Period.
            _mode.From.Value = Db.Day.AddHours(9);
            _mode.To.Value = Db.Day.AddHours(11);
            _mode.LoadButton.PerformClick();
        }

        private int vehicleIndex(int mobitel)
        {
            // The list text is the plate, a space and the quoted make and model; for example, 8205
            // gives AA8205 "Make Model". An unknown tracker gives -1, and SetItemChecked then
            // throws.
            return _mode.Vehicles.Items.IndexOf("AA" + mobitel + " \"Make Model\"");
        }

        private ParamOfMovingControl tab
        {
            // The tests take the first control of the first tab page to be the movement parameters
            // report.
            get { return (ParamOfMovingControl)_mode.Reports.Tabs.TabPages[0].Controls[0]; }
        }

        private static ToolStripItem button(Control tab, string name)
        {
            // Looks up the item by name in the tab's first tool strip; a missing name gives null.
            return tab.Controls.OfType<ToolStrip>().First().Items[name];
        }

        /// <summary>60 s over the speed limit (90 km/h of settings row 1) between slower points.</summary>
        private static void addSpeeding(int mobitel)
        {
            Db.AddTracker(mobitel);
            // Nine points, matching the nine graph points asserted later. The middle six share the
            // value 60, which the report reads as 111.12 km/h.
            Db.AddTrack(mobitel, new[] { 0, 30 }, new[] { 10, 60 }, new[] { 20, 60 }, new[] { 30, 60 }, new[] { 40, 60 },
                new[] { 50, 60 }, new[] { 60, 60 }, new[] { 70, 30 }, new[] { 80, 30 });
        }

        [Fact]
        public void MainMenuOpensTheReportsModeWithTheTabsOfTheReportList()
        {
            Db.AddTracker(8201);
            fill();
            MainForm main = new MainForm();
            try
            {
                main.Show();
                ToolStripMenuItem modes = (ToolStripMenuItem)main.MainMenuStrip.Items[0];
                // The first main menu item holds the modes, and its entry with this text opens the
                // reports mode.
                modes.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Отчеты").PerformClick();

                ReportsControl reports = main.Controls.Find("ReportsControl", true).OfType<ReportsControl>().Single();
                // The tab titles must match the report list exactly, in order.
                Assert.Equal(new[] { "Параметры движения", "Расход топлива ДУТ по дням", "Пассажиропоток по дням" }, reports.Tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
                CheckedListBox vehicles = (CheckedListBox)main.Controls.Find("vehicles", true)[0];
                Assert.Contains("AA8201 \"Make Model\"", vehicles.Items.Cast<string>());
            }
            finally
            {
                main.Close();
            }
        }

        [Fact]
        public void ReportHiddenFromTheRoleGetsNoTab()
        {
            fill();
            // Report id 1 is hidden from the current user, and the test expects its movement
            // report tab to be left out.
            Singleton<UserBaseCurrent>.Instance.UnvisibleReportsId = new List<int> { 1 };
            try
            {
                _mode.Advise(_view);
                Assert.DoesNotContain("Параметры движения", _mode.Reports.Tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
            }
            finally
            {
                // The user singleton outlives the test, so the hidden list is reset even when the
                // test fails.
                Singleton<UserBaseCurrent>.Instance.UnvisibleReportsId = null;
            }
        }

        [Fact]
        public void TabsRebuiltAfterAReportListChangeAreTheSame()
        {
            fill();
            _mode.Advise(_view);
            _view.Show();
            string[] tabs = _mode.Reports.Tabs.TabPages.Cast<TabPage>().Select(p => p.Text).ToArray();

            // Rebuilding from an unchanged report list must give the same titles in the same
            // order.
            _mode.Reports.HandleChangesInReportList();

            Assert.Equal(tabs, _mode.Reports.Tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
        }

        [Fact]
        public void LoadReadsThePointsOfTheCheckedVehiclesForThePeriod()
        {
            Db.AddTracker(8202);
            Db.AddTrack(8202, Enumerable.Range(0, 20).Select(i => new[] { i * 30, 20 }).ToArray());
            Db.AddTracker(8203);
            Db.AddTrack(8203, new[] { 0, 20 }, new[] { 30, 20 });

            load(8202);

            // All 20 points of the checked tracker are loaded, and none of the unchecked one, even
            // though its points fall inside the period.
            Assert.Equal(20, DataSet.mobitels.FindByMobitel_ID(8202).GetdataviewRows().Length);
            Assert.Empty(DataSet.mobitels.FindByMobitel_ID(8203).GetdataviewRows());
            // The loaded period also becomes the algorithm period that the reports run over.
            Assert.Equal(Db.Day.AddHours(9), Algorithm.Period.Begin);
            Assert.Equal(Db.Day.AddHours(11), Algorithm.Period.End);
        }

        [Fact]
        public void LoadWithoutPointsSaysSo()
        {
            Db.AddTracker(8204);
            fill();
            _mode.Advise(_view);
            _view.Show();
            _mode.Vehicles.SetItemChecked(vehicleIndex(8204), true);
            _mode.From.Value = Db.Day.AddHours(9);
            _mode.To.Value = Db.Day.AddHours(11);

            Assert.NotEmpty(Ui.ClosingModals(() => _mode.LoadButton.PerformClick()));
            // A load with no points leaves the dataview table of the shared set empty.
            Assert.Empty(DataSet.dataview);
        }

        [Fact]
        public void RunFindsOneMinuteOfSpeeding()
        {
            addSpeeding(8205);
            load(8205);

            button(tab, "runToolStripButton").PerformClick();

            cymerioDataSet.TrafficDetailReportRow speeding = DataSet.TrafficDetailReport.Cast<cymerioDataSet.TrafficDetailReportRow>()
                .Where(r => r.Mobitel_id == 8205 && r.DescribeEvent.StartsWith("Превышение скорости")).Single();
            Assert.Equal(TimeSpan.FromMinutes(1), speeding.Duration);
            // 111.12 is 60 × 1.852: the track value 60 taken as knots and shown in km/h, compared
            // to two decimal places.
            Assert.Equal(111.12, speeding.MaxValue, 2);
            Assert.DoesNotContain(DataSet.TrafficDetailReport.Cast<cymerioDataSet.TrafficDetailReportRow>(), r => r.DescribeEvent.StartsWith("Критическое"));

            // the tab's grid shows the row of the vehicle, duration as days.hours:minutes:seconds
            DataGridView grid = (DataGridView)tab.Controls.Find("trafficDetailReportDataGridView", true)[0];
            // One minute formats as zero days, zero hours, one minute and zero seconds.
            Assert.Equal("00.00:01:00", grid.Rows.Cast<DataGridViewRow>().Single().Cells["ColumnDuration"].FormattedValue);
        }

        [Fact]
        public void GraphShowsSpeedAndKeepsTheChosenVisibility()
        {
            addSpeeding(8206);
            load(8206);

            // speed shown, acceleration and distance hidden, one point per GPS point
            Assert.Equal(1, _mode.Graph.SeriesIsShow("Скорость"));
            Assert.Equal(0, _mode.Graph.SeriesIsShow("Ускорение"));
            Assert.Equal(0, _mode.Graph.SeriesIsShow("Путь"));
            // -1 means the series is not on the graph at all, which differs from 0, hidden.
            Assert.Equal(-1, _mode.Graph.SeriesIsShow("Обороты"));
            // One graph point per track point, which gives the nine points of addSpeeding.
            Assert.Equal(9, _mode.Graph.Curves["Скорость"].Points.Count);

            // the user hides speed; the next vehicle's graph keeps it hidden
            ToolStripDropDownButton right = (ToolStripDropDownButton)_mode.Graph.Controls.OfType<ToolStrip>().First().Items[1];
            right.ShowDropDown();
            right.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Скорость").PerformClick();
            right.HideDropDown();
            try
            {
                ReportsControl.GraphClearSeries();
                ReportsControl.ShowGraph(DataSet.mobitels.FindByMobitel_ID(8206));
                // The hidden state survives clearing the series and drawing them again for the
                // same tracker.
                Assert.Equal(0, _mode.Graph.SeriesIsShow("Скорость"));
            }
            finally
            {
                // Visibility is restored on the shared graph so that later tests start with speed
                // shown.
                _mode.Graph.Curves["Скорость"].IsVisible = true;
                ReportsControl.GraphClearSeries();
            }
        }

        [Fact]
        public void ExcelExportFillsTheParamsMovingPattern()
        {
            addSpeeding(8207);
            load(8207);
            button(tab, "runToolStripButton").PerformClick();

            Ui.ClosingModals(() => button(tab, "ExcelToolStripButton").PerformClick());

            string file = Directory.GetFiles(_exports, "Параметры движения*.xls").Single();
            // The file name is the report title followed by ten digits and .xls.
            Assert.Matches(@"Параметры движения\d{10}\.xls$", file);
            using (FileStream stream = File.OpenRead(file))
            {
                ISheet sheet = new HSSFWorkbook(stream).GetSheetAt(0);
                // The sheet is named after the vehicle's plate.
                Assert.Equal("AA8207", sheet.SheetName);
                Assert.Equal(Db.Day.AddHours(9), sheet.GetRow(1).GetCell(2).DateCellValue);
                Assert.Equal("AA8207 \"Make Model\"", sheet.GetRow(3).GetCell(2).StringCellValue);
                Assert.StartsWith("Превышение скорости", sheet.GetRow(8).GetCell(2).StringCellValue);
                // Excel stores durations as fractions of a day, so one minute is 1/24/60 ≈
                // 0.000694, compared to six places.
                Assert.Equal(1.0 / 24 / 60, sheet.GetRow(8).GetCell(4).NumericCellValue, 6);
            }
        }

        [Fact]
        public void DetailedDataGpsExportsTheChosenColumns()
        {
            Db.AddTracker(8208);
            int level = Db.AddSensor(8208, "level", 0, 8, 15);
            Db.AddTrack(8208, Enumerable.Range(0, 12).Select(i => new[] { i * 60, 10, 100 - i }).ToArray());
            load(8208);

            List<string> seen = Ui.ActingOnModal<OutDataForm>(() => _mode.DetailedDataGpsButton.PerformClick(), form =>
            {
                DataGridView grid = (DataGridView)form.Controls.Find("dataGridViewSelectData", true)[0];
                // The added row names the sensor by name and id after "sens:", which selects the
                // level column checked in the header row below.
                grid.Rows.Add(new object[] { "level sens:" + level });
                Button export = (Button)form.Controls.Find("buttonExportToFile", true)[0];
                // BeginInvoke queues the export click on the form's message loop, so it runs after
                // this callback returns, while the form is still open.
                form.BeginInvoke((Action)(() => export.PerformClick()));
            });
            Assert.Contains("OutDataForm", seen);

            string file = Directory.GetFiles(_exports, "DataGPS*.xls").Single();
            using (FileStream stream = File.OpenRead(file))
            {
                ISheet sheet = new HSSFWorkbook(stream).GetSheetAt(0);
                // Row 5 holds the column headers, and data starts at row 6.
                Assert.Equal(new[] { "Data and Time", "Speed", "level" },
                    Enumerable.Range(0, 3).Select(c => sheet.GetRow(5).GetCell(c).StringCellValue));
                Assert.Equal(Db.Day.AddHours(10), sheet.GetRow(6).GetCell(0).DateCellValue);
                // The speed is 10 × 1.852 = 18.52 km/h.
                Assert.Equal(18.52, sheet.GetRow(6).GetCell(1).NumericCellValue, 2);
                Assert.Equal(100, sheet.GetRow(6).GetCell(2).NumericCellValue);
                // Twelve points fill rows 6 to 17, with the level falling by one per point from
                // 100 to 89; row 18 is empty.
                Assert.Equal(89, sheet.GetRow(17).GetCell(2).NumericCellValue);
                Assert.True(sheet.GetRow(18) == null || sheet.GetRow(18).GetCell(0) == null);
            }
        }

        [Fact]
        public void DetailedDataGpsKeepsFractionsOfASensorAndSumsACounterFromZero()
        {
            Db.AddTracker(8209);
            int volts = Db.AddSensor(8209, "volts", 0, 8, 6);
            // K = 0.5 halves the raw value of this sensor in the export.
            Db.Exec("UPDATE sensors SET K = 0.5 WHERE id = @p0", volts);
            int counter = Db.AddSensor(8209, "counter", 0, 8, 3);
            Db.AddTrack(8209, new[] { 0, 10, 10 }, new[] { 60, 10, 13 }, new[] { 120, 10, 18 }, new[] { 180, 10, 20 });
            load(8209);

            Ui.ActingOnModal<OutDataForm>(() => _mode.DetailedDataGpsButton.PerformClick(), form =>
            {
                DataGridView grid = (DataGridView)form.Controls.Find("dataGridViewSelectData", true)[0];
                grid.Rows.Add(new object[] { "volts sens:" + volts });
                grid.Rows.Add(new object[] { "counter sens:" + counter });
                Button export = (Button)form.Controls.Find("buttonExportToFile", true)[0];
                form.BeginInvoke((Action)(() => export.PerformClick()));
            });

            using (FileStream stream = File.OpenRead(Directory.GetFiles(_exports, "DataGPS*.xls").Single()))
            {
                ISheet sheet = new HSSFWorkbook(stream).GetSheetAt(0);
                // raw 10, 13, 18, 20: times K = 0.5, and as a running total of the steps 3, 5, 2
                Assert.Equal(new[] { 5, 6.5, 9, 10 }, Enumerable.Range(6, 4).Select(r => sheet.GetRow(r).GetCell(2).NumericCellValue));
                Assert.Equal(new[] { 0.0, 3, 8, 10 }, Enumerable.Range(6, 4).Select(r => sheet.GetRow(r).GetCell(3).NumericCellValue));
            }
        }
    }
}
