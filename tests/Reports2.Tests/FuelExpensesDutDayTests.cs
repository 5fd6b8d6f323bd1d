/*
 * Checks the fuel-per-day tab with a calibrated level sensor over two days. Each test builds
 * trackers with addTwoDays, loads both days and runs the tab through run, then checks the data set
 * rows, the grid, the status text, the chart and map buttons or the Excel export.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using BaseReports;
using ReportsOnFuelExpenses;
using TrackControl.General;
using TrackControl.Reports;
using Xunit;
using ZedGraph;

namespace Reports2.Tests
{
    /// <summary>The tab "Расход топлива ДУТ по дням" (002 FuelExpensesControlDutDay).</summary>
    [Collection("db")]
    public class FuelExpensesDutDayTests : ReportsTabs
    {
        /// <summary>
        /// The second test day; the loaded period runs to one minute before the day after it.
        /// </summary>
        private static readonly DateTime Day2 = Db.Day.AddDays(1);

        /// <summary>
        /// A level sensor (kind 15, calibrated: litres = 2 * reading) and two days with a trip each, 10:00-10:40:
        /// 10 min moving, 20 min stopped, 10 min moving, a point a minute; on day 2 the reading rises by 25 in the stop.
        /// </summary>
        private static void addTwoDays(int mobitel)
        {
            Db.AddTracker(mobitel);
            int level = Db.AddSensor(mobitel, "level", 0, 8, 15);
            // Two calibration points, reading 0 to 0 litres and 255 to 510, give 2 litres per
            // unit: reading 100 is 200 litres and 125 is 250.
            Db.Exec("INSERT INTO sensorcoefficient (Sensor_id, UserValue, SensorValue, K, b) VALUES (@p0, 0, 0, 2, 0), (@p0, 510, 255, 2, 0)", level);
            // Minutes 0 to 40. Speed is 20 knots at minutes 0-10 and 30-40, otherwise 0. On Day2
            // the reading is 125 from minute 15, which lies inside the stop.
            foreach (DateTime day in new[] { Db.Day, Day2 })
                Db.AddTrack(mobitel, day.AddHours(10), Enumerable.Range(0, 41)
                    .Select(m => new[] { m * 60, m <= 10 || m >= 30 ? 20 : 0, day == Day2 && m >= 15 ? 125 : 100 }).ToArray());
        }

        private FuelExpensesControlDutDay run(params int[] mobitels)
        {
            // From the start of Day to 23:59 of Day2, covering both trips.
            Load(Db.Day, Day2.AddDays(1).AddMinutes(-1), mobitels);
            FuelExpensesControlDutDay tab = Tab<FuelExpensesControlDutDay>();
            Run(tab);
            return tab;
        }

        private static DataGridView grid(FuelExpensesControlDutDay tab)
        {
            return (DataGridView)tab.Controls.Find("dgvFuelDUTDay", true)[0];
        }

        [Fact]
        public void RunGivesOneRowPerDayAndTheFuelingOfDay2()
        {
            addTwoDays(8301);

            FuelExpensesControlDutDay tab = run(8301);

            // DataTable.Select sorts by InitialTime, so rows[0] is Day and rows[1] is Day2.
            FuelExpensesDataSet.FuelExpensesDUT_DayRow[] rows = tab.feDataSet.FuelExpensesDUT_Day
                .Select("Mobitel_Id = 8301", "InitialTime").Cast<FuelExpensesDataSet.FuelExpensesDUT_DayRow>().ToArray();
            Assert.Equal(new[] { Db.Day, Day2 }, rows.Select(r => r.InitialTime.Date));
            Assert.Equal(2, grid(tab).Rows.Count);
            Assert.Equal(0, rows[0].TotalFuelAdd, 1);
            // A rise of 25 units times 2 litres gives 50.
            Assert.Equal(50, rows[1].TotalFuelAdd, 1);
            Assert.Equal(200, rows[1].FuelBegin, 1);
            Assert.Equal(250, rows[1].FuelEnd, 1);
            // 21 one-minute intervals end at a moving point (minutes 1-10 and 30-40). At about
            // 0.617 km each, that is about 12.96 km.
            Assert.True(rows[1].Distance > 12 && rows[1].Distance < 14, rows[1].Distance.ToString());
            Assert.Equal("50", StatusText(tab, "lblTotalFuelAdd"));
        }

        [Fact]
        public void SecondRunAndThenALoadOfDay2AndRunGiveTheRowsOfTheirPeriod()
        {
            addTwoDays(8305);
            FuelExpensesControlDutDay tab = run(8305);
            // A second run on the same load must give 0 and 50 again, not added to the first
            // results.
            Run(tab);
            Assert.Equal(new[] { 0.0, 50 }, tab.feDataSet.FuelExpensesDUT_Day.Select("Mobitel_Id = 8305", "InitialTime")
                .Cast<FuelExpensesDataSet.FuelExpensesDUT_DayRow>().Select(r => Math.Round(r.TotalFuelAdd)));

            // Only From changes, so the load covers Day2 alone and must open no modal box.
            Mode.From.Value = Day2;
            Assert.Empty(Ui.ActingOnModal<Form>(() => Mode.LoadButton.PerformClick(), null));
            Run(tab);
            FuelExpensesDataSet.FuelExpensesDUT_DayRow day = tab.feDataSet.FuelExpensesDUT_Day.Cast<FuelExpensesDataSet.FuelExpensesDUT_DayRow>().Single();
            Assert.Equal(Day2, day.InitialTime.Date);
            Assert.Equal(50, day.TotalFuelAdd, 1);
        }

        [Fact]
        public void GraphButtonMarksTheChosenDayAndLabelsItsFuelingAndMapButtonSendsItsTrack()
        {
            addTwoDays(8302);
            FuelExpensesControlDutDay tab = run(8302);
            DataGridView days = grid(tab);
            days.ClearSelection();
            // The second grid row is Day2, the day with the fueling.
            days.Rows[1].Selected = true;

            Button(tab, "ShowGraphToolStripButton").PerformClick();

            GraphObjList objects = Mode.Graph.Controls.OfType<ZedGraphControl>().Single().GraphPane.GraphObjList;
            BoxObj region = objects.OfType<BoxObj>().Single(o => "region".Equals(o.Tag));
            DateTime day2Begin = tab.feDataSet.FuelExpensesDUT_Day.Select("Mobitel_Id = 8302", "InitialTime")
                .Cast<FuelExpensesDataSet.FuelExpensesDUT_DayRow>().Last().InitialTime;
            Assert.Equal(Day2, day2Begin.Date);
            // The region box on the chart starts at the beginning of Day2's trip, compared in
            // ZedGraph's XDate units.
            Assert.Equal(new XDate(day2Begin).XLDate, region.Location.X, 6);
            // The label marks the fueling of 50 litres.
            Assert.StartsWith("Заправка 50", objects.OfType<TextObj>().Single(o => "label".Equals(o.Tag)).Text);
            Assert.True(Mode.Graph.Curves.Count > 0);

            IList<Track> sent = null;
            Action<IList<Track>> onTracks = t => sent = t;
            // The handler is removed in finally, so the static event does not keep it after this
            // test, even if the click throws.
            ReportsControl.TrackSegmetsShowNeeded += onTracks;
            try
            {
                Button(tab, "showMapToolStripButton").PerformClick();
            }
            finally
            {
                ReportsControl.TrackSegmetsShowNeeded -= onTracks;
            }
            // One track with 41 points: the chosen day's points only.
            Assert.Equal(41, sent.Single().GeoPoints.Count);
        }

        [Fact]
        public void ExcelOfAllVehiclesHasOneSheetPerVehicleWithItsDays()
        {
            addTwoDays(8303);
            addTwoDays(8304);
            FuelExpensesControlDutDay tab = run(8303, 8304);

            ToolStripSplitButton excel = (ToolStripSplitButton)Button(tab, "excelSplitButton");
            // Item 1 of the split button exports all vehicles; Ui closes any box the export opens.
            Ui.ActingOnModal<Form>(() => excel.DropDownItems[1].PerformClick(), null);

            // The constructor of ReportsTabs empties Exports and sets it as the export folder, so
            // exactly one matching file is expected.
            string file = Directory.GetFiles(Exports, "Расход топлива ДУТ по дням*.xls").Single();
            using (FileStream stream = File.OpenRead(file))
            {
                HSSFWorkbook book = new HSSFWorkbook(stream);
                // One sheet per vehicle, named by plate, in the order the trackers were loaded.
                Assert.Equal(new[] { "AA8303", "AA8304" }, Enumerable.Range(0, book.NumberOfSheets).Select(i => book.GetSheetName(i)));
                ISheet sheet = book.GetSheetAt(1);
                Assert.Equal("AA8304 \"Make Model\"", sheet.GetRow(3).GetCell(2).StringCellValue);
                // Cell 15 of row 4 holds the vehicle's total fueling, 50 litres.
                Assert.Equal(50, sheet.GetRow(4).GetCell(15).NumericCellValue, 1);
                Assert.Equal(Day2.ToString("D"), sheet.GetRow(11).GetCell(1).StringCellValue);
                Assert.Equal("50", sheet.GetRow(11).GetCell(11).StringCellValue);
                // No row follows Day2's, so the sheet lists only the two days.
                Assert.True(sheet.GetRow(12) == null || sheet.GetRow(12).GetCell(1) == null);
            }
        }
    }
}
