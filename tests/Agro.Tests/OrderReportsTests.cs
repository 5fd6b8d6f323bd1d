/*
 * Checks the Agro order reports against two order rows seeded by Orders. Run picks a report on the
 * reports tab, sets the period to the whole of Day, runs the report and returns the DataTable
 * shown by the view in _reportPanel. The tests compare that table, and the exported output, with
 * values traced from the seeded rows. They then close the windows and clean the database.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Agro.Reports.OrderReports;
using Agro.Reports.OrderReports.DriversAgregatsWorks;
using NPOI.HSSF.UserModel;
using TrackControl;
using TrackControl.General;
using Xunit;

namespace Agro.Tests
{
    [Collection("db")]
    public class OrderReportsTests
    {
        public OrderReportsTests() { Db.Use(); }

        private static readonly DateTime Day = new DateTime(2026, 5, 12);

        /// <summary>Vehicle 8000 with driver agr-Petrov works field agr-north (50 ha) twice on Day; returns the driver id.</summary>
        private static int Orders()
        {
            Db.Exec("INSERT INTO mobitels (Mobitel_ID, Name) VALUES (8000, 'agr-8000')");
            Db.Exec("INSERT INTO vehicle (MakeCar, CarModel, NumberPlate, Mobitel_id) VALUES ('Claas', 'Lexion', 'AGR8000', 8000)");
            int driver = Db.Id("INSERT INTO driver (Family, Name) VALUES ('agr-Petrov', 'Ivan')");
            int group = Db.Id("INSERT INTO agro_fieldgroupe (Name) VALUES ('agr-east')");
            int zone = Db.Id("INSERT INTO zones (Name, Square) VALUES ('agr-north', 0.5)");
            int field = Db.Id("INSERT INTO agro_field (Id_main, Id_zone, Name) VALUES (@p0, @p1, 'agr-north')", group, zone);
            int work = Db.Id("INSERT INTO agro_work (Name) VALUES ('agr-harvest')");
            int agregat = Db.Id("INSERT INTO agro_agregat (Name) VALUES ('agr-header')");
            int order = Db.Id("INSERT INTO agro_order (Date, Id_mobitel, Comment) VALUES (@p0, 8000, 'agr-order')", Day);
            // The parameters map in order: @p8 FactSquare, @p9 FuelExpens, @p10 FuelExpensAvg,
            // @p11 Fuel_ExpensTotal and @p12 Fuel_ExpensAvg.
            const string row = @"INSERT INTO agro_ordert (Id_main, Id_field, Id_zone, Id_driver, Id_agregat, Id_work, TimeStart, TimeEnd,
  FactSquare, FuelExpens, FuelExpensAvg, Fuel_ExpensTotal, Fuel_ExpensAvg, Comment)
VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, 'agr-row')";
            // Row one (08:00-10:00, 12.5 ha) has FuelExpens and FuelExpensAvg at 0, so the reports
            // are expected to show its Fuel_ExpensTotal 40 and Fuel_ExpensAvg 3.5 instead.
            Db.Exec(row, order, field, zone, driver, agregat, work, Day.AddHours(8), Day.AddHours(10), 12.5, 0.0, 0.0, 40.0, 3.5);
            // Row two (11:00-12:00, 7.5 ha) has the non-zero values 15 and 2, which the reports
            // are expected to keep.
            Db.Exec(row, order, field, zone, driver, agregat, work, Day.AddHours(11), Day.AddHours(12), 7.5, 15.0, 2.0, 20.0, 9.0);
            return driver;
        }

        private static void ShowReports(AgroForm agro)
        {
            TabControl tabs = Ui.Find<TabControl>(agro, "_tabs");
            tabs.SelectedTab = Ui.Find<TabPage>(agro, "_tpReports");
        }

        private static DataTable Run(AgroForm agro, string report)
        {
            ListBox list = Ui.Find<ListBox>(agro, "_lbReports");
            list.SelectedIndex = list.Items.Cast<string>().ToList().FindIndex(r => r == report);
            agro.Begin = Day;
            // End is one second before the next midnight, so the period covers the whole day and
            // both rows.
            agro.End = Day.AddDays(1).AddSeconds(-1);
            Ui.Find<Button>(agro, "_btRun").PerformClick();
            // Controls[0] is taken as the report's view; the cast throws if the panel holds any
            // other control.
            return (DataTable)((RepView)Ui.Find<Panel>(agro, "_reportPanel").Controls[0]).gcReport.DataSource;
        }

        private static void Close(MainForm main)
        {
            if (main != null) main.Close();
            // ToList copies the open forms first, because closing a form changes
            // Application.OpenForms while it is being enumerated.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f is AgroForm || f.Name == "ReportPreview").ToList()) f.Close();
        }

        [Fact]
        public void FieldsProcessingGivesTheOrderRowsWithFuelPerHectareFromTheSensorWhenZeroAndExports()
        {
            Orders();
            MainForm main = null;
            string file = Path.Combine(Path.GetTempPath(), "agr-fields.xls");
            try
            {
                AgroForm agro = DictionariesTests.OpenAgro(out main);
                ShowReports(agro);
                DataTable rows = Run(agro, "Обработка полей (расширенный)");

                Assert.Equal(2, rows.Rows.Count);
                Assert.All(rows.Rows.Cast<DataRow>(), r => Assert.Equal("agr-east", r["GroupName"]));
                // Both rows are on agr-north, whose zone Square of 0.5 becomes 50 ha.
                Assert.Equal(new[] { 50.0, 50.0 }, rows.Rows.Cast<DataRow>().Select(r => Convert.ToDouble(r["FieldAreaGa"])));
                // The 3.5 comes from row one's Fuel_ExpensAvg, because its FuelExpensAvg is 0; the
                // 2.0 is row two's own FuelExpensAvg.
                Assert.Equal(new[] { 3.5, 2.0 }, rows.Rows.Cast<DataRow>().Select(r => (double)r["FuelExpGa"]));
                Assert.Equal("AGR8000 Claas Lexion", rows.Rows[0]["VehicleName"]);
                Assert.Equal("agr-Petrov Ivan", rows.Rows[0]["DriverName"]);

                RepView view = (RepView)Ui.Find<Panel>(agro, "_reportPanel").Controls[0];
                view.ExportFile = file;
                Assert.True(Ui.Find<Button>(agro, "_btExport").Enabled);
                Ui.Find<Button>(agro, "_btExport").PerformClick();
                using (FileStream stream = File.OpenRead(file))
                {
                    var sheet = new HSSFWorkbook(stream).GetSheetAt(0);
                    // LastRowNum is zero-based, so 3 means four rows. Row 2 holds the first order
                    // row, with the field name in column 1 and its 3.5 in column 11.
                    Assert.Equal(3, sheet.LastRowNum);
                    Assert.Equal("agr-north", sheet.GetRow(2).GetCell(1).StringCellValue);
                    Assert.Equal(3.5, sheet.GetRow(2).GetCell(11).NumericCellValue);
                }
            }
            finally
            {
                Close(main);
                File.Delete(file);
                Db.Clean();
            }
        }

        [Fact]
        public void DriverReportsGiveTheDriversRowsWithFuelFromTheFlowMeterWhenZeroAndTheDaySummary()
        {
            int driver = Orders();
            MainForm main = null;
            try
            {
                AgroForm agro = DictionariesTests.OpenAgro(out main);
                ShowReports(agro);
                ListBox list = Ui.Find<ListBox>(agro, "_lbReports");
                list.SelectedIndex = list.Items.Cast<string>().ToList().FindIndex(r => r == "Водитель - техника - агрегат");
                ((RepDriversAgregatsWorksView)Ui.Find<Panel>(agro, "_reportPanel").Controls[0]).Driver = driver;
                DataTable works = Run(agro, "Водитель - техника - агрегат");
                // Row one's FuelExpens of 0 is replaced by its Fuel_ExpensTotal of 40, while row
                // two keeps its 15.
                Assert.Equal(new[] { 40.0, 15.0 }, works.Rows.Cast<DataRow>().Select(r => (double)r["FuelExpens"]));
                Assert.Equal(new[] { 3.5, 2.0 }, works.Rows.Cast<DataRow>().Select(r => (double)r["FuelExpensAvg"]));
                Ui.Find<Button>(agro, "_btExport").PerformClick();
                Form preview = Application.OpenForms.Cast<Form>().Single(f => f.Name == "ReportPreview");
                Assert.Contains("agr-Petrov Ivan", preview.Text);

                DataTable summary = Run(agro, "Водитель");
                DataRow petrov = summary.Rows.Cast<DataRow>().Single(r => (string)r["DriverName"] == "agr-Petrov Ivan");
                // The 20 ha is 12.5 + 7.5, and the 3 h is the two hours of row one plus the one
                // hour of row two.
                Assert.Equal(20.0, Convert.ToDouble(petrov["SquareGa"]));
                Assert.Equal(3.0, Convert.ToDouble(petrov["TimeWorksH"]));
                // Both rows fall on Day, so the "Детализация" child relation holds a single day
                // row.
                DataRow[] days = petrov.GetChildRows("Детализация");
                Assert.Equal(Day, Assert.Single(days)["Date"]);
            }
            finally
            {
                Close(main);
                Db.Clean();
            }
        }
    }
}
