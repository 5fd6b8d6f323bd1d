using System;
using System.Data;
using TrackControl.General.DatabaseDriver;

namespace Agro.Reports.OrderReports.DriversAgregatsWorks
{
    /// <summary>
    /// Loads rows for one driver's vehicle and implement work in a date range, back-filling fuel
    /// figures that the work order left at zero.
    /// </summary>
    public class RepDriversAgregatsWorksData
    {
        public RepDriversAgregatsWorksData()
        { }

        public DataTable GetData(DateTime begin, DateTime end, int driverId)
        {
            DataTable dt;
            using (DriverDb db = new DriverDb())
            {
                db.ConnectDb();

                // The driver id goes into the SQL text itself, while the two dates go in as
                // parameters named with the database's parameter prefix.
                string sql = string.Format(AgroQuery.RepDriversAgregatsWorksData.SelectDriverRecords,
                    AgroQuery.SqlVehicleIdent,
                    db.ParamPrefics,
                    AgroQuery.SqlFieldIdent,
                    driverId);

                db.NewSqlParameterArray(2);
                db.SetNewSqlParameter(db.ParamPrefics + "DateStart", begin);
                db.SetNewSqlParameter(db.ParamPrefics + "DateEnd", end);

                dt = db.GetDataTable(sql, db.GetSqlParameterArray);

                //Если путевка заполнена не полностью (например не заполнены выезд со стоянки с пробегом и заезд на стоянку с пробегом)
                //То данные(фактич. расход топлива, и факт. расход топлива на 1 выполнения) попадут ModelRecord по расходу топлива(ModelRecord)
                foreach (DataRow r in dt.Rows)
                {
                    // A zero on the order side is replaced only when the recorded total is
                    // positive, so rows with no fuel data on either side stay at zero.
                    if ((double)r["FuelExpens"] == 0 && (double)r["Fuel_ExpensTotal"] > 0)
                        r["FuelExpens"] = r["Fuel_ExpensTotal"];

                    // The per-unit average is filled on its own, so one row may take its total
                    // from one source and its average from the other.
                    if ((double)r["FuelExpensAvg"] == 0 && (double)r["Fuel_ExpensAvg"] > 0)
                        r["FuelExpensAvg"] = r["Fuel_ExpensAvg"];
                }
            }

            return dt;
        }
    }
}
