/*
 * Reads and writes sensor calibration coefficients through DriverDb. SetCalibration loads the
 * sensorcoefficient rows of one sensor into the caller's Calibrate object, while InsertAgro,
 * UpdateAgro and DeleteAgro write single CalibrationRecord rows of agro_sensorkoefficients. Insert
 * and update share CreateParameters, which adds four parameters, so each caller must create the
 * parameter array first and size it to hold them. Each method opens its own connection.
 */
using TrackControl.General;
using TrackControl.General.DatabaseDriver;
using BaseReports.Procedure.Calibration;

namespace BaseReports
{
    public static class CalibrationProvider
    {
        /// <summary>
        /// Only calibrate.Collection is changed: each row is added to whatever it already holds,
        /// with SensorValue as the first argument and a Coefficient built from UserValue, K and b
        /// as the second.
        /// </summary>
        public static void SetCalibration(int id_sensor, ref Calibrate calibrate)
        {
            DriverDb db = new DriverDb();
            db.ConnectDb();
            string query = string.Format(
                @"SELECT * FROM sensorcoefficient WHERE Sensor_id = {0}",
                id_sensor);
            // id_sensor is formatted straight into the query text rather than passed as a
            // parameter.
            db.GetDataReader(query);
            while (db.Read())
            {
                Coefficient c = new Coefficient();
                c.User = db.GetDouble("UserValue");
                c.K = db.GetDouble("K");
                c.b = db.GetDouble("b");
                calibrate.Collection.Add(db.GetDouble("SensorValue"), c);
            }
            db.CloseDataReader();   //Только когда все результаты обработаны, закрываем ридер
            db.CloseDbConnection();
        }

        public static int InsertAgro(long agregatId, CalibrationRecord calibRecord)
        {
            using (DriverDb db = new DriverDb())
            {
                db.ConnectDb();
                string sql = string.Format(@"INSERT INTO agro_sensorkoefficients (UserValue, SensorValue, K, b, AgregatID)
                VALUES ({0}UserValue, {0}SensorValue, {0}K, {0}b, {0}AgregatID)", db.ParamPrefics);
                // Five slots: the four that CreateParameters adds plus AgregatID.
                db.NewSqlParameterArray(5);
                CreateParameters(calibRecord, db);
                db.SetNewSqlParameter(db.ParamPrefics + "AgregatID", agregatId);                    

                // Returns whatever ExecuteReturnLastInsert yields for agro_sensorkoefficients
                // after the insert.
                return db.ExecuteReturnLastInsert(sql, db.GetSqlParameterArray, "agro_sensorkoefficients");
            }

        }

        /// <summary>
        /// Parameter names match the placeholders in the InsertAgro and UpdateAgro SQL; the array
        /// must already exist on driverDb.
        /// </summary>
        private static void CreateParameters(CalibrationRecord calibRecord, DriverDb driverDb)
        {
            driverDb.SetNewSqlParameter(driverDb.ParamPrefics + "UserValue", calibRecord.UserValue);
            driverDb.SetNewSqlParameter(driverDb.ParamPrefics + "SensorValue", calibRecord.SensorValue);
            driverDb.SetNewSqlParameter(driverDb.ParamPrefics + "K", calibRecord.K);
            driverDb.SetNewSqlParameter(driverDb.ParamPrefics + "b", calibRecord.b);
        }

        public static bool UpdateAgro(CalibrationRecord calibRecord)
        {
            using (DriverDb db = new DriverDb())
            {
                db.ConnectDb();
                // The record Id is formatted into the WHERE clause instead of being a parameter,
                // which is why only four slots are needed.
                string sql = string.Format(@"UPDATE agro_sensorkoefficients Set UserValue = {0}UserValue, SensorValue  ={0}SensorValue,
                K = {0}K, b = {0}b WHERE agro_sensorkoefficients.Id = {1}", db.ParamPrefics, calibRecord.Id);
                db.NewSqlParameterArray(4);
                CreateParameters(calibRecord, db);
                db.ExecuteNonQueryCommand(sql, db.GetSqlParameterArray);
                // True whenever the command returns without throwing; the number of affected rows
                // is not checked.
                return true;
            }
        }

        public static bool DeleteAgro(CalibrationRecord calibRecord)
        {
            using (DriverDb db = new DriverDb())
            {
                db.ConnectDb();
                // Only the record Id is used; the other fields of calibRecord are ignored.
                string sql = string.Format(@"DELETE FROM agro_sensorkoefficients WHERE agro_sensorkoefficients.Id = {0}", calibRecord.Id);
                db.ExecuteNonQueryCommand(sql);
                return true;
            }
        }
    }


}
