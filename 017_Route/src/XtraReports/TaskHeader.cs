/*
 * Builds the header band of a printed route list in code: a title label and a table of captions
 * and values, filled from one TaskItem loaded by id. The constructor first assembles the controls
 * and the band, and then reads the task, copies its fields into the cells and disposes it.
 */
using System.ComponentModel;
using DevExpress.XtraReports.UI;

namespace Route.XtraReports
{
    /// <summary>
    /// Шапка печатной формы маршрутного листа: номер и дата, машина, водитель, шаблон.
    /// </summary>
    public class TaskHeader : XtraReport
    {
        protected XRLabel xrHeader;
        protected XRTable xrHeaderTable;
        protected XRTableCell CellVehicle;
        protected XRTableCell CellDriver;
        protected XRTableCell CellSample;
        protected DetailBand Detail;

        public TaskHeader(int idTask)
        {
            xrHeader = new XRLabel { Name = "xrHeader" };
            xrHeaderTable = new XRTable { Name = "xrHeaderTable" };
            CellVehicle = new XRTableCell { Name = "CellVehicle" };
            CellDriver = new XRTableCell { Name = "CellDriver" };
            CellSample = new XRTableCell { Name = "CellSample" };
            Detail = new DetailBand { Name = "Detail" };
            // Each row pairs a caption cell with one of the value cells kept in fields, so the
            // texts set below land in the matching row.
            xrHeaderTable.Rows.Add(Row(Properties.Resources.Car, CellVehicle));
            xrHeaderTable.Rows.Add(Row(Properties.Resources.Driver, CellDriver));
            xrHeaderTable.Rows.Add(Row(Properties.Resources.RouteSample, CellSample));
            Band header = new Band { Name = "ReportHeader" };
            header.Controls.AddRange(new XRControl[] { xrHeader, xrHeaderTable });
            Bands.Add(header);

            TaskItem task = new TaskItem(idTask);
            DisplayName = Properties.Resources.RouteList + " " + idTask;
            // The date is written as day.month.year with a 24-hour hour:minute time, and two
            // spaces separate it from the task number.
            xrHeader.Text = Properties.Resources.RouteList + " " + Properties.Resources.Number + " " + idTask + "  " + task.Date.ToString("dd.MM.yyyy HH:mm");
            CellVehicle.Text = task.VehicleName;
            CellDriver.Text = task.DriverName;
            CellSample.Text = task.SampleName;
            task.Dispose();
        }

        /// <summary>
        /// Returns a new row with a caption cell first and the given value cell second.
        /// </summary>
        private static XRTableRow Row(string caption, XRTableCell value)
        {
            XRTableRow row = new XRTableRow();
            row.Cells.Add(new XRTableCell { Text = caption });
            row.Cells.Add(value);
            return row;
        }
    }
}
