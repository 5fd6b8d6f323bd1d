/*
 * Runs two module reports for a single day of fixed test data, and exports the second report to an
 * .xls file that it then reads back with NPOI. The test selects a report in the navigation bar,
 * sets the period, and presses Run. It then reads the report view that the Run button places in
 * pnReport.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using TrackControl;
using MotorDepot.Reports;
using Xunit;

namespace MotorDepot.Tests
{
    [Collection("db")]
    public class ReportTests
    {
        public ReportTests() { Db.Use(); }

        [Fact]
        public void ReportOfThePeriodIsShownAndExportedToExcel()
        {
            int vehicle = Db.AddVehicle(5004);
            // The waybill, order and line all use the fixed date 2030-01-10, and the period set
            // below covers only that day.
            int wb = Convert.ToInt32(Db.Exec("INSERT INTO md_waybill (Date, IdVehicle, Remark) VALUES ('2030-01-10', @p0, 'md-wb'); SELECT LAST_INSERT_ID();", vehicle));
            // The order is closed and has the creator 'md-disp', which the dispatcher report
            // counts as one executed order.
            int order = Convert.ToInt32(Db.Exec(@"INSERT INTO md_order (Number, DateCreate, DateStartWork, DateExecute, IsClose, BlockUserId, IdState, IdWayBill, UserCreator, Remark)
                VALUES ('md1', '2030-01-10 08:00', '2030-01-10 09:00', '2030-01-10 12:00', 1, 0, 5, @p0, 'md-disp', 'md-rep'); SELECT LAST_INSERT_ID();", wb));
            // The planned distance is 10 and the actual distance is 12.5, so the expected
            // deviation is 12.5 - 10 = 2.5.
            Db.Exec("INSERT INTO md_ordert (IdOrder, DistanceToObject, DistanceToObjectFact, Remark) VALUES (@p0, 10, 12.5, 'md-line')", order);
            Db.Login("admin", "123");
            MainForm main = null;
            string file = Path.Combine(Path.GetTempPath(), "md-report.xls");
            try
            {
                MainMD md = ModuleTests.OpenFromMainMenu(out main);
                Ui.Tab(md, "Отчеты");
                ControlReports reports = AccessTests.Controls<ControlReports>(md);
                Assert.Equal(5, reports.nbReports.Items.Count);
                reports.dtBegin.Value = new DateTime(2030, 1, 10);
                // The end of the period is 23:59 of the same day, so the whole test day falls
                // inside it.
                reports.dtEnd.Value = new DateTime(2030, 1, 10, 23, 59, 0);

                reports.nbReports.Items.Single(i => i.Caption == "Отклонение от плана по пробегу").PerformClick();
                // The Excel button must lie fully inside its parent's client area.
                Assert.True(reports.btExcel.Parent.ClientRectangle.Contains(reports.btExcel.Bounds));
                reports.btRun.PerformClick();
                // Each run puts its view first in pnReport, so the view is read again after every
                // run.
                var view = (RepView)reports.pnReport.Controls[0];
                var row = ((IList)view.gcView.DataSource).Cast<RepDeviationKilometrageFields>().Single(r => r.IdOrder == order);
                Assert.Equal(2.5m, row.Deviation);

                reports.nbReports.Items.Single(i => i.Caption == "Отчет о работе диспетчеров").PerformClick();
                reports.btRun.PerformClick();
                view = (RepView)reports.pnReport.Controls[0];
                var disp = ((IList)view.gcView.DataSource).Cast<RepDispatcherFields>().Single(r => r.DispName == "md-disp");
                Assert.Equal(1, disp.CountExecutedOrders);

                view.ExportToExcel(file);
                using (var stream = File.OpenRead(file))
                {
                    var sheet = new NPOI.HSSF.UserModel.HSSFWorkbook(stream).GetSheetAt(0);
                    Assert.Equal("Диспетчер", sheet.GetRow(0).GetCell(0).StringCellValue);
                    // Rows 1 to LastRowNum hold the data below the header row, and one of them is
                    // the dispatcher's row.
                    Assert.Contains(Enumerable.Range(1, sheet.LastRowNum).Select(r => sheet.GetRow(r).GetCell(0).StringCellValue), v => v == "md-disp");
                }
            }
            finally
            {
                // File.Delete raises no error if the export never created the file.
                File.Delete(file);
                Ui.CloseAll<MainMD>();
                if (main != null) main.Close();
            }
        }
    }
}
