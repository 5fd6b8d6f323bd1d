/*
 * Checks the passenger-per-day tab with two passenger counters: the daily count, the stops in
 * excluded zones, the Excel export, when the Print and Excel buttons are enabled, and the printed
 * page. Each test builds a trip of one tracker, loads its day and runs the tab; day reads the
 * single grid row back as a data set row.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BaseReports;
using C1.Win.C1Report;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using ReportsOnPassengerTraffic;
using Xunit;

namespace Reports2.Tests
{
    /// <summary>The tab "Пассажиропоток по дням" (009 PassTrafficDaily).</summary>
    [Collection("db")]
    public class PassTrafficDailyTests : ReportsTabs
    {
        /// <summary>
        /// Passenger counters 1 and 2 (kinds 9 and 10, Sensor8 and Sensor7, no door sensors) and one trip from 10:00,
        /// a point a minute: moving, stop (minutes 11-19), moving, stop (31-39), moving; both counters rise by 6 in the
        /// first stop and by 4 in the second.
        /// </summary>
        private static void addTrip(int mobitel)
        {
            // The trip covers minutes 0 to 50, each point a minute apart.
            Db.AddTracker(mobitel);
            Db.AddSensor(mobitel, "pass 1", 0, 8, 9);
            Db.AddSensor(mobitel, "pass 2", 8, 8, 10);
            Db.AddTrack(mobitel, Db.Day.AddHours(10), Enumerable.Range(0, 51).Select(m =>
            {
                // Both counters read 0, then 6 from minute 14 (in the first stop) and 10 from
                // minute 34 (in the second).
                int count = (m >= 14 ? 6 : 0) + (m >= 34 ? 4 : 0);
                // The same count goes into Sensor8 and Sensor7, which the two counters read from
                // bits 0-7 and 8-15.
                return new[] { m * 60, (m > 10 && m < 20) || (m > 30 && m < 40) ? 0 : 20, count, count };
            }).ToArray());
        }

        private PassTrafficDaily run(int mobitel)
        {
            // The period is Day from midnight to 23:59.
            Load(Db.Day, Db.Day.AddDays(1).AddMinutes(-1), mobitel);
            PassTrafficDaily tab = Tab<PassTrafficDaily>();
            Run(tab);
            return tab;
        }

        private static PassTrafficDataSet.PassTrafficDailyRow day(PassTrafficDaily tab, int mobitel)
        {
            DataGridView grid = tab.Controls.Find("reportPanel", true)[0].Controls.OfType<DataGridView>().Single();
            // The trip lies in one day, so the grid must have exactly one row.
            Assert.Equal(1, grid.Rows.Count);
            return ((System.Data.DataRowView)grid.Rows[0].DataBoundItem).Row as PassTrafficDataSet.PassTrafficDailyRow;
        }

        [Fact]
        public void RunCountsHalfOfThePassengersBothCountersGiveAtTheStops()
        {
            addTrip(8310);

            PassTrafficDaily tab = run(8310);

            PassTrafficDataSet.PassTrafficDailyRow row = day(tab, 8310);
            // Both counters add 6 + 4, so 20 together; half of that is 10.
            Assert.Equal(10u, row.PassCount);
            Assert.Equal(Db.Day.Date, row.StartTime.Date);
            // Moving intervals end at minutes 1-10, 20-30 and 40-50: 32 intervals of about 0.617
            // km, so about 19.75 km.
            Assert.True(row.Distance > 17 && row.Distance < 20, row.Distance.ToString());
            Assert.Equal("10", StatusText(tab, "lblTotalPassCount"));
        }

        /// <summary>The counters rise at the first point of the first stop (minute 11): those passengers count too.</summary>
        [Fact]
        public void PassengersCountedAtTheFirstPointOfAStopAreIncluded()
        {
            Db.AddTracker(8315);
            Db.AddSensor(8315, "pass 1", 0, 8, 9);
            Db.AddSensor(8315, "pass 2", 8, 8, 10);
            Db.AddTrack(8315, Db.Day.AddHours(10), Enumerable.Range(0, 51).Select(m =>
            {
                // Unlike addTrip, the first rise falls on minute 11, the first point with speed 0.
                int count = (m >= 11 ? 6 : 0) + (m >= 34 ? 4 : 0);
                return new[] { m * 60, (m > 10 && m < 20) || (m > 30 && m < 40) ? 0 : 20, count, count };
            }).ToArray());

            PassTrafficDaily tab = run(8315);

            Assert.Equal(10u, day(tab, 8315).PassCount);
        }

        [Fact]
        public void StopInAZoneOfThePassengerReportIsLeftOut()
        {
            addTrip(8311);
            // the first stop lies at latitude 50 + 10 minutes at 20 knots
            int zone = Db.AddZone("rp2-stop", 50 + 10 * 20 * 1.852 / 60 / 111.2, 30, 0.01);
            // A row in report_pass_zones adds the zone to the zones of the passenger report.
            Db.Exec("INSERT INTO report_pass_zones (ZoneID) VALUES (@p0)", zone);

            PassTrafficDaily tab = run(8311);

            // Only the second stop counts: (4 + 4) / 2 = 4.
            Assert.Equal(4u, day(tab, 8311).PassCount);
        }

        [Fact]
        public void ExcelFillsThePatternFromRow9()
        {
            addTrip(8312);
            PassTrafficDaily tab = run(8312);

            Ui.ActingOnModal<Form>(() => Button(tab, "ExcelToolStripButton").PerformClick(), null);

            string file = Directory.GetFiles(Exports, "Пассажиропоток по дням_*.xls").Single();
            using (FileStream stream = File.OpenRead(file))
            {
                ISheet sheet = new HSSFWorkbook(stream).GetSheetAt(0);
                // The sheet is named by plate alone; the vehicle title goes in row 3.
                Assert.Equal("AA8312", sheet.SheetName);
                Assert.Equal("AA8312 \"Make Model\"", sheet.GetRow(3).GetCell(1).StringCellValue);
                Assert.Equal(10, sheet.GetRow(5).GetCell(5).NumericCellValue);
                // Row 9 is the first day row, holding the trip's date and count.
                Assert.Equal(Db.Day, sheet.GetRow(9).GetCell(0).DateCellValue.Value.Date);
                Assert.Equal(10, sheet.GetRow(9).GetCell(5).NumericCellValue);
                // An empty row 10 shows the sheet has one day.
                Assert.True(sheet.GetRow(10) == null || sheet.GetRow(10).GetCell(0) == null);
            }
        }

        /// <summary>
        /// Печать and Excel of the passenger and fuel-per-day tabs: off after a run with nothing loaded, on after a run
        /// with results, off again after a load that finds no points.
        /// </summary>
        [Fact]
        public void PrintAndExcelAreOnOnlyWhileTheVehicleHasResults()
        {
            addTrip(8314);
            // Only opened: the vehicle is checked, but no period is loaded.
            Open(8314);
            Control[] tabs = { Tab<ReportsOnFuelExpenses.FuelExpensesControlDutDay>(), Tab<PassTrafficDaily>() };
            Func<bool[]> enabled = () => new[] { Button(tabs[0], "printToolStripButton"), Button(tabs[0], "excelSplitButton"),
                Button(tabs[1], "printToolStripButton"), Button(tabs[1], "ExcelToolStripButton") }.Select(b => b.Enabled).ToArray();
            Array.ForEach(tabs, Run);
            // new bool[4] is four false values: all four buttons disabled.
            Assert.Equal(new bool[4], enabled());

            Mode.From.Value = Db.Day;
            Mode.To.Value = Db.Day.AddDays(1).AddMinutes(-1);
            // The load of Day must open no modal box; the runs after it enable every button.
            Assert.Empty(Ui.ActingOnModal<Form>(() => Mode.LoadButton.PerformClick(), null));
            Array.ForEach(tabs, Run);
            Assert.Equal(new[] { true, true, true, true }, enabled());

            Mode.From.Value = Db.Day.AddDays(5);
            Mode.To.Value = Db.Day.AddDays(6);
            // The empty period opens one box, and the buttons turn off again without a new run.
            Assert.Single(Ui.ActingOnModal<Form>(() => Mode.LoadButton.PerformClick(), null));
            Assert.Equal(new bool[4], enabled());
        }

        /// <summary>
        /// Mono's print preview needs an installed printer (without one it says so): the test draws the previewed
        /// document's page itself, on a bitmap.
        /// </summary>
        [Fact]
        public void PrintFillsTheHeaderAndPreviewsOnePage()
        {
            addTrip(8313);
            PassTrafficDaily tab = run(8313);

            // These start values fail the asserts below if the act never runs on a preview dialog.
            string name = null;
            bool morePages = true;
            int inked = 0;
            // Once the preview opens, the act runs on it once; Ui's next tick closes it.
            Ui.ActingOnModal<PrintPreviewDialog>(() => Button(tab, "printToolStripButton").PerformClick(), dialog =>
            {
                PrintDocument document = dialog.Document;
                name = document.DocumentName;
                using (Bitmap page = new Bitmap(850, 1100))
                using (Graphics g = Graphics.FromImage(page))
                {
                    g.Clear(Color.White);
                    // The page is 850 by 1100 with margins of 50, so the printable area is 750 by
                    // 1000.
                    PrintPageEventArgs args = new PrintPageEventArgs(g, new Rectangle(50, 50, 750, 1000), new Rectangle(0, 0, 850, 1100), null);
                    // OnPrintPage is protected, so it is invoked by reflection; it raises the
                    // document's PrintPage handlers, which draw on the bitmap.
                    typeof(PrintDocument).GetMethod("OnPrintPage", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(document, new object[] { args });
                    morePages = args.HasMorePages;
                    // Every second pixel in both directions is sampled, counting those with red
                    // below 128 as ink.
                    for (int y = 0; y < page.Height; y += 2)
                        for (int x = 0; x < page.Width; x += 2)
                            if (page.GetPixel(x, y).R < 128)
                                inked++;
                }
            });

            Assert.Equal("PassTrafficDaily", name);
            Assert.False(morePages);
            Assert.True(inked > 0);
            // The report object sits in a private field of ReportTabControl and is read by
            // reflection to check the header.
            C1Report report = (C1Report)typeof(ReportTabControl).GetField("c1Report", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tab);
            FieldCollection header = report.Sections[SectionTypeEnum.Header].Fields;
            Assert.Equal("AA8313 \"Make Model\"", header["fldCarName"].Text);
            // The begin field matches Db.Day formatted by DateTime.ToString in the current
            // culture.
            Assert.Equal(Db.Day.ToString(), header["fldBeginPeriod"].Text);
            Assert.Equal("10", header["fldTotalPassCount"].Text);
        }
    }
}
