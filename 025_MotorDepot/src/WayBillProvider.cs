/*
 * Three static helpers each open their own DriverDb connection, build one parameterised SQL
 * statement with the driver's parameter prefix, and run it once. The first writes a waybill's lock
 * columns, the second writes a vehicle's state reference, and the third appends an md_log row.
 * Each follows the same order: ConnectDb, format the SQL with ParamPrefics, size the parameter
 * array, fill it, then execute. No state is shared between calls.
 */
using TrackControl.General.DatabaseDriver;

namespace MotorDepot
{
    public static class WayBillProvider
    {
        /// <summary>
        /// Writes only the lock fields of the waybill, BlockUserId and BlockDate.
        /// </summary>
        internal static void UpdateBlockState(waybill wbToSave)
        {
            // A null waybill, or an Id of zero or less, has no row to update, so the method
            // returns without touching the database.
            if (wbToSave == null || wbToSave.Id <= 0) return;

            using (var k = new DriverDb())
            {
                k.ConnectDb();
                // Only the two lock columns are written, so other waybill fields changed in memory
                // are not saved by this call.
                var sql = string.Format("UPDATE md_waybill SET BlockUserId = {0}BlockUserId, BlockDate = {0}BlockDate WHERE Id = {0}Id",
                    k.ParamPrefics);
                k.NewSqlParameterArray(3);
                k.SetNewSqlParameter(k.ParamPrefics + "BlockUserId", wbToSave.BlockUserId);
                k.SetNewSqlParameter(k.ParamPrefics + "BlockDate", wbToSave.BlockDate);
                k.SetNewSqlParameter(k.ParamPrefics + "Id", wbToSave.Id);
                k.ExecuteNonQueryCommand(sql, k.GetSqlParameterArray);
            }
        }
    }

    internal static class VehicleProvider
    {
        /// <summary>
        /// Writes the vehicle's state (vehicle.State_id).
        /// </summary>
        internal static void SaveVehicleState(vehicle vh)
        {
            if (vh == null) return;

            using (var k = new DriverDb())
            {
                k.ConnectDb();
                var sql = string.Format("UPDATE vehicle SET State_id = {0}State WHERE id = {0}Id", k.ParamPrefics);
                k.NewSqlParameterArray(2);
                // A vehicle without a vehicle_state stores NULL in State_id instead of reading .Id
                // from a null reference.
                k.SetNewSqlParameter(k.ParamPrefics + "State", vh.vehicle_state == null ? (object)null : vh.vehicle_state.Id);
                k.SetNewSqlParameter(k.ParamPrefics + "Id", vh.id);
                k.ExecuteNonQueryCommand(sql, k.GetSqlParameterArray);
            }
        }
    }

    public static class LogProvider
    {
        /// <summary>
        /// Записывает событие транспорта с путевым листом в журнал событий (md_log), время - последние данные.
        /// </summary>
        internal static bool SetLogRecord(TrackControl.Online.OnlineVehicle ov, waybill wb, string parMessage)
        {
            using (var k = new DriverDb())
            {
                k.ConnectDb();
                var sql = string.Format(@"INSERT INTO md_log (DateEvent, ParamMessage, IdWayBill, IdOrderT, IsRead)
                    VALUES ({0}DateEvent, {0}ParamMessage, {0}IdWayBill, 0, 0)", k.ParamPrefics);
                k.NewSqlParameterArray(3);
                // When the online vehicle has no last time, the local current time is logged
                // instead.
                k.SetNewSqlParameter(k.ParamPrefics + "DateEvent", ov.LastTime ?? System.DateTime.Now);
                k.SetNewSqlParameter(k.ParamPrefics + "ParamMessage", parMessage);
                k.SetNewSqlParameter(k.ParamPrefics + "IdWayBill", wb.Id);
                k.ExecuteNonQueryCommand(sql, k.GetSqlParameterArray);
            }
            return true;
        }
    }
}
