/*
 * Builds the report table with one query parameterized by a date range. It then replaces zero
 * FuelExpGa values with FuelExpGaDUT. Two private helpers work per zone: one collects order-work
 * Ids for a mobitel and zone, with optional driver, aggregate and work filters. The other measures
 * the overlapped area of those works over the zone's outline with OrderSquareBitmap.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TrackControl.General;
using TrackControl.General.DatabaseDriver;
using TrackControl.General.DAL;
using Agro.Documents;

namespace Agro.Reports.OrderReports
{
    public class RepFieldsProcessingExtData
    {        
        public RepFieldsProcessingExtData()
        {
        }

        public DataTable GetData(DateTime begin, DateTime end)
        {
            DataTable reportProc;
            using (var driverDb = new DriverDb())
            {
                driverDb.ConnectDb();

                // The three format arguments are the vehicle identity SQL, the database parameter
                // prefix and the driver identity SQL.
                var selectCmd = string.Format(AgroQuery.RepFieldsProcessingExtData.SelectDriverName,
                    AgroQuery.SqlVehicleIdent, driverDb.ParamPrefics, TrackControlQuery.SqlDriverIdent);

                // Both parameter names carry the driver's prefix, so they must match the prefixed
                // names placed into the command text.
                driverDb.NewSqlParameterArray(2);
                driverDb.SetNewSqlParameter(driverDb.ParamPrefics + "DateStart", begin);
                driverDb.SetNewSqlParameter(driverDb.ParamPrefics + "DateEnd", end);
                reportProc = driverDb.GetDataTable(selectCmd, driverDb.GetSqlParameterArray);
            }            
            // The table stays usable after the connection is disposed. For example, FuelExpGa 0.0
            // with FuelExpGaDUT 12.5 ends up as 12.5, while any non-zero FuelExpGa is kept.
            foreach (DataRow row in reportProc.Rows)
            {
                if (!((double) row["FuelExpGa"] == 0.0)) continue;
                row["FuelExpGa"] = row["FuelExpGaDUT"];
            }
            return reportProc;            
        }

        /// <summary>
        /// A filter id of zero or less adds no clause. Only the date range is passed as parameters;
        /// the ids are written into the SQL text.
        /// </summary>
        private List<int> GetOrderWorksList(int idMobitel,
            int idZone,
            int idDriver,
            int idAgr,
            int idWork,
            DateTime begin,
            DateTime end)
        {
            var result = new List<int>();

            using (var driverDb = new DriverDb())
            {
                driverDb.ConnectDb();

                var cmd = String.Format(AgroQuery.RepFieldsProcessingExtData.SelectAgroOrderT,
                    driverDb.ParamPrefics, idZone, idMobitel);

                // For example, idDriver 7 appends " AND agro_ordert.Id_driver = 7 " to the
                // command.
                if (idDriver > 0)
                {
                    cmd = String.Format("{0} AND agro_ordert.Id_driver = {1} ", cmd, idDriver);
                }

                if (idAgr > 0)
                {
                    cmd = String.Format("{0} AND agro_ordert.Id_agregat = {1} ", cmd, idAgr);
                }

                if (idWork > 0)
                {
                    cmd = String.Format("{0} AND agro_ordert.Id_work = {1} ", cmd, idWork);
                }

                driverDb.NewSqlParameterArray(2);
                driverDb.SetNewSqlParameter(driverDb.ParamPrefics + "DateStart", begin);
                driverDb.SetNewSqlParameter(driverDb.ParamPrefics + "DateEnd", end);

                driverDb.GetDataReader(cmd, driverDb.GetSqlParameterArray);

                while (driverDb.Read())
                {
                    result.Add(driverDb.GetInt32("Id"));
                }

                // The reader is closed before the using block disposes the connection.
                driverDb.CloseDataReader();                
            }          
            return result;
        }

        /// <summary>
        /// Returns 0.0 when no zone with this id is found.
        /// </summary>
        private double GetSquareOverlap(long idZone, List<int> orderWorks)
        {
            var result = 0.0;

            var zone = DocItem.ZonesModel.GetById(Convert.ToInt32(idZone));

            if (zone != null)
            {
                // Zones whose AreaGa exceeds MAX_SQ_FOR_CHANGE_KF are rasterized at SCALE_BIG_ZONE
                // instead of SCALE_WORK. The bitmap is disposed as soon as the overlap is
                // calculated.
                using (var osb = new OrderSquareBitmap(zone.AreaGa > GlobalVars.MAX_SQ_FOR_CHANGE_KF ? GlobalVars.SCALE_BIG_ZONE : GlobalVars.SCALE_WORK, zone.Points))
                {
                    result = osb.CalcSquareOverlapToWork(orderWorks);
                }
            }

            return result;
        }
    }
}
