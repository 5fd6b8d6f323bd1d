/*
 * Shows a report grid of a driver's work on vehicles with implements, with one driver filter. The
 * columns are passed to RepView as field/caption pairs. The driver list is loaded once in the
 * constructor, and Driver returns the chosen id, with 0 meaning all drivers.
 */
using System.Data;
using System.Windows.Forms;
using Agro.Properties;
using TrackControl.General;

namespace Agro.Reports.OrderReports.DriversAgregatsWorks
{
    /// <summary>
    /// Работы водителя (Driver) на технике с агрегатами
    /// </summary>
    public class RepDriversAgregatsWorksView : RepView
    {
        private readonly ComboBox _driver;

        public RepDriversAgregatsWorksView()
            : base("RepDriversAgregatsWorksView",
                "Date", Resources.Date, "VehicleName", Resources.Vehicle, "AgregatName", Resources.Agregat,
                "WorkName", Resources.WorkType, "FieldName", Resources.Field, "TimeStart", Resources.TimeStart,
                "TimeEnd", Resources.TimeEnd, "FactSquare", Resources.SquareProcessGa,
                "FuelExpens", Resources.FuelExpenseTotalL, "FuelExpensAvg", Resources.FuelExpenseAvgLGa)
        {
            Text = Resources.DriverVehicleAgregat;
            // The connection is held only while the driver list is fetched; AddFilter then inserts
            // the empty "all" row at the top.
            using (ConnectMySQL cn = new ConnectMySQL())
                _driver = AddFilter("_driver", Resources.Driver, cn.GetDataSet(AgroQuery.RepDriversData.SelectDrivers, "drivers").Tables[0]);
        }

        public int Driver
        {
            get { return Selected(_driver); }
            // The setter takes a driver Id, which is matched against the list's Id column.
            set { _driver.SelectedValue = value; }
        }
    }
}
