/*
 * Shows a driver summary grid with columns for days worked, order records, hours, area, distance
 * and fuel, each captioned from resources. It also holds a separate GridView field for the chosen
 * driver's daily detail.
 */
using Agro.Properties;
using DevExpress.XtraGrid.Views.Grid;

namespace Agro.Reports.OrderReports
{
    /// <summary>
    /// Сводка по водителям, под ней - работа выбранного водителя по дням (gvReportDetal)
    /// </summary>
    public class RepDriversView : RepView
    {
        public readonly GridView gvReportDetal = new GridView();

        public RepDriversView()
            : base("RepDriversView",
                "DriverName", Resources.Driver, "DaysWork", Resources.DaysWork, "OrderRecords", Resources.OrderRecords,
                "TimeWorksH", Resources.TimeWorksH, "SquareGa", Resources.SquareProcessGa, "Distance", Resources.PathKm,
                "FuelExpens", Resources.FuelExpenseTotalL)
        {
            Text = Resources.Driver;
        }
    }
}
