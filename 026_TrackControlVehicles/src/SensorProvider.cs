/*
 * Sensor queries share one SELECT with a LEFT JOIN to relationalgorithms. Each getter appends a
 * WHERE clause with {0}-prefixed placeholders and passes parallel name and value arrays, and
 * ReadSensor binds them and maps the first row to a Sensor. GetSensorStateAgregat reads a separate
 * State row for one sensor and aggregate. Every method opens and closes its own connection and
 * returns null when nothing matches.
 */
using TrackControl.General.DatabaseDriver;

namespace TrackControl.Vehicles
{
    /// <summary>
    /// Чтение датчиков (sensors, relationalgorithms, State)
    /// </summary>
    public static class SensorProvider
    {
        /// <summary>
        /// IFNULL turns a missing algorithm link into 0, so Algoritm reads 0 for sensors without a
        /// relationalgorithms row.
        /// </summary>
        private const string SelectSensor = "SELECT s.id, s.Name, s.Description, s.StartBit, s.Length, s.K, s.B, s.S, IFNULL(r.AlgorithmID, 0) AS AlgorithmID FROM sensors s LEFT JOIN relationalgorithms r ON r.SensorID = s.id";

        public static Sensor GetSensor(int idSensor)
        {
            return ReadSensor(SelectSensor + " WHERE s.id = {0}id", new[] { "id" }, new object[] { idSensor });
        }

        public static Sensor GetSensorWithAlgoritm(int idAlgoritm, int idMobitel)
        {
            // Filtering on r.AlgorithmID drops sensors with no algorithm link, so only linked
            // sensors of that tracker can match.
            return ReadSensor(SelectSensor + " WHERE r.AlgorithmID = {0}algoritm AND s.mobitel_id = {0}mobitel", new[] { "algoritm", "mobitel" }, new object[] { idAlgoritm, idMobitel });
        }

        public static Sensor GetSensorWithAlgoritmExcludeSensor(int idAlgoritm, int idMobitel, int sensorExcludeId)
        {
            // Same search as above with one sensor id left out, so that sensor itself never
            // matches.
            return ReadSensor(SelectSensor + " WHERE r.AlgorithmID = {0}algoritm AND s.mobitel_id = {0}mobitel AND s.id <> {0}exclude", new[] { "algoritm", "mobitel", "exclude" }, new object[] { idAlgoritm, idMobitel, sensorExcludeId });
        }

        /// <summary>
        /// Диапазон значений датчика для агрегата (State.Title хранит Id агрегата)
        /// </summary>
        public static SensorState GetSensorStateAgregat(int idSensor, int idAgregat)
        {
            using (DriverDb db = new DriverDb())
            {
                db.ConnectDb();
                string sql = string.Format("SELECT Id, `MinValue`, `MaxValue` FROM State WHERE SensorId = {0}sensor AND Title = {0}agregat", db.ParamPrefics);
                db.NewSqlParameterArray(2);
                db.SetNewSqlParameter(db.ParamPrefics + "sensor", idSensor);
                // Title is compared as text, so the aggregate id is bound as its string; for
                // example, 15 is compared as "15".
                db.SetNewSqlParameter(db.ParamPrefics + "agregat", idAgregat.ToString());
                db.GetDataReader(sql, db.GetSqlParameterArray);
                SensorState state = null;
                if (db.Read())
                    state = new SensorState { Id = db.GetInt32("Id"), MinValue = db.GetDouble("MinValue"), MaxValue = db.GetDouble("MaxValue") };
                db.CloseDbConnection();
                return state;
            }
        }

        private static Sensor ReadSensor(string sqlFormat, string[] names, object[] values)
        {
            using (DriverDb db = new DriverDb())
            {
                db.ConnectDb();
                string sql = string.Format(sqlFormat, db.ParamPrefics);
                // The array is sized from values, and names[i] pairs with values[i], so names must
                // be at least as long as values.
                db.NewSqlParameterArray(values.Length);
                for (int i = 0; i < values.Length; i++)
                    db.SetNewSqlParameter(db.ParamPrefics + names[i], values[i]);
                db.GetDataReader(sql, db.GetSqlParameterArray);
                Sensor sensor = null;
                if (db.Read())
                {
                    sensor = new Sensor(db.GetString("Name"), db.GetString("Description"), db.GetInt32("StartBit"),
                        db.GetInt32("Length"), db.GetDouble("K"), db.GetDouble("B"), db.GetBoolean("S"));
                    sensor.Id = db.GetInt32("id");
                    sensor.Algoritm = db.GetInt32("AlgorithmID");
                }
                db.CloseDbConnection();
                return sensor;
            }
        }
    }
}
