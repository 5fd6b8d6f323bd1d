/*
 * Builds a printable report whose title names the driver and the period and whose data source is
 * the table supplied by the caller.
 */
using System;
using System.Data;
using Agro.Properties;
using DevExpress.XtraReports.UI;
using TrackControl.General;

namespace Agro.Reports.OrderReports.DriversAgregatsWorks
{
    /// <summary>
    /// Печатная форма работ водителя на технике с агрегатами за период
    /// </summary>
    public class ReportDrivers : XtraReport
    {
        public ReportDrivers(int driverId, DateTime begin, DateTime end, DataTable content)
        {
            string driver;
            using (ConnectMySQL cn = new ConnectMySQL())
                driver = cn.GetScalarValueNull<string>("SELECT " + TrackControl.General.DAL.TrackControlQuery.SqlDriverIdent + " FROM driver WHERE id = " + driverId, "");
            // The g format prints dates as short date and time in the current culture.
            DisplayName = string.Format("{0}: {1} ({2:g} - {3:g})", Resources.DriverVehicleAgregat, driver, begin, end);
            DataSource = content;
        }
    }
}
