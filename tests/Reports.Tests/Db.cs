/*
 * Database helpers for the reports tests. Each test calls Use to point the data layers at this
 * database and wipe leftovers, then builds trackers, sensors and tracks with the Add methods.
 * Clean removes every row tied to trackers 8200 to 8299. All SQL goes through Exec with positional
 * parameters.
 */
using System;
using MySql.Data.MySqlClient;
using TrackControl.General;
using TrackControl.General.DatabaseDriver;

namespace Reports.Tests
{
    /// <summary>The test database (env TC_MYSQL) and the rows of trackers 8200-8299.</summary>
    internal static class Db
    {
        /// <summary>
        /// Trailing semicolons are trimmed before the extra option is appended, so a value from
        /// TC_MYSQL works with or without one.
        /// </summary>
        public static readonly string ConnectionString =
            (Environment.GetEnvironmentVariable("TC_MYSQL")
            ?? "server=127.0.0.1;port=3306;database=trackcontrol;user id=tc;password=tc;").TrimEnd(';') + ";Use Procedure Bodies=false;";

        /// <summary>
        /// The SQL in AddTracker and AddTrack spells out this same day as a literal, so changing
        /// Day alone would move report periods away from the stored points.
        /// </summary>
        public static readonly DateTime Day = new DateTime(2026, 2, 10);

        /// <summary>
        /// Must run before a test touches the data layers. It sets both static connection strings
        /// to this database, then clears leftover tracker rows.
        /// </summary>
        public static void Use()
        {
            new DriverDb(ConnectionString, true).Dispose();
            ConnectMySQL.ConnectionString = ConnectionString;
            LocalCache.DataSetManager.ConnectionString = ConnectionString;
            Clean();
        }

        /// <summary>Runs the SQL with its values as parameters @p0, @p1, ...</summary>
        public static object Exec(string sql, params object[] values)
        {
            using (var conn = new MySqlConnection(ConnectionString))
            using (var cmd = new MySqlCommand(sql, conn))
            {
                // Values bind by position as @p0, @p1 and so on, and a text may use one several
                // times, as AddTracker reuses @p0.
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                conn.Open();
                // Returns the first column of the first row of the first result set, or null if
                // there is none. In AddSensor the INSERT yields no rows, so the SELECT
                // LAST_INSERT_ID() value comes back.
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>Tracker with its service record and a vehicle (plate AA id, settings row 1).</summary>
        public static void AddTracker(int id)
        {
            // LAST_INSERT_ID() after the telnumbers insert links the service record to the new
            // phone row. Mobitel, service record and config share the tracker id, and the vehicle
            // points at setting 1 and driver 1, which must already exist.
            Exec(@"
INSERT INTO telnumbers (TelNumber) VALUES (CONCAT('+', @p0));
INSERT INTO servicesend (ID, telMobitel) VALUES (@p0, LAST_INSERT_ID());
INSERT INTO internalmobitelconfig (ID, devIdShort) VALUES (@p0, @p0);
INSERT INTO mobitels (Mobitel_ID, Name, Descr, servicesend_id, InternalMobitelConfig_ID, LastInsertTime)
  VALUES (@p0, CONCAT('rp-', @p0), 'reports', @p0, @p0, UNIX_TIMESTAMP('2026-02-10 12:00:00'));
INSERT INTO vehicle (MakeCar, CarModel, NumberPlate, setting_id, driver_id, Mobitel_id) VALUES ('Make', 'Model', CONCAT('AA', @p0), 1, 1, @p0);", id);
        }

        /// <summary>A sensor of the tracker linked to an algorithm; returns its id.</summary>
        public static int AddSensor(int mobitel, string name, int startBit, int length, int algorithm)
        {
            int id = Convert.ToInt32(Exec(@"INSERT INTO sensors (mobitel_id, Name, Description, StartBit, Length, NameUnit, K, B, S)
VALUES (@p0, @p1, 'rp', @p2, @p3, 'u', 1, 0, 0); SELECT LAST_INSERT_ID();", mobitel, name, startBit, length));
            Exec("INSERT INTO relationalgorithms (AlgorithmID, SensorID) VALUES (@p0, @p1)", algorithm, id);
            return id;
        }

        /// <summary>
        /// Valid points from Day 10:00: seconds after it, speed in knots, Sensor8 (the lowest byte of the
        /// sensor word); the track runs north with the distance the speed gives.
        /// </summary>
        public static void AddTrack(int mobitel, params int[][] points)
        {
            double lat = 50.0;
            // Starting prevSecond at the first point makes the first step add no distance.
            int prevSecond = points[0][0];
            for (int i = 0; i < points.Length; i++)
            {
                int second = points[i][0], knots = points[i][1], sensor8 = points[i].Length > 2 ? points[i][2] : 0;
                // Knots × 1.852 give km/h, times the seconds over 3600 give km, and over 111.2 km
                // per degree give degrees of latitude. E.g. 20 knots for 60 s gives 20 × 1.852 ×
                // 60 / 3600 ≈ 0.617 km ≈ 0.00555°.
                lat += knots * 1.852 * (second - prevSecond) / 3600.0 / 111.2;
                prevSecond = second;
                // Coordinates are stored as degrees × 600000, so 50.0 becomes 30000000 and the
                // fixed longitude of 30° becomes 18000000; LogID counts from 1.
                Exec(@"INSERT INTO datagps (Mobitel_ID, LogID, UnixTime, Latitude, Longitude, Altitude, Direction, Speed, Valid, Sensor8)
VALUES (@p0, @p1, UNIX_TIMESTAMP('2026-02-10 10:00:00') + @p2, @p3, @p4, 100, 0, @p5, 1, @p6)",
                    mobitel, i + 1, second, (int)Math.Round(lat * 600000), 30 * 600000, knots, sensor8);
            }
        }

        public static void Clean()
        {
            // Child rows go first. The phone numbers and the algorithm and coefficient links are
            // found through servicesend and sensors, so those tables must still hold their rows at
            // that point; the setting table is not touched.
            Exec(@"
DELETE FROM datagps WHERE Mobitel_ID BETWEEN 8200 AND 8299;
DELETE FROM telnumbers WHERE TelNumber_ID IN (SELECT telMobitel FROM servicesend WHERE ID BETWEEN 8200 AND 8299);
DELETE FROM servicesend WHERE ID BETWEEN 8200 AND 8299;
DELETE FROM internalmobitelconfig WHERE ID BETWEEN 8200 AND 8299;
DELETE FROM relationalgorithms WHERE SensorID IN (SELECT id FROM sensors WHERE mobitel_id BETWEEN 8200 AND 8299);
DELETE FROM sensorcoefficient WHERE Sensor_id IN (SELECT id FROM sensors WHERE mobitel_id BETWEEN 8200 AND 8299);
DELETE FROM sensors WHERE mobitel_id BETWEEN 8200 AND 8299;
DELETE FROM mobitels_rotate_bands WHERE Mobitel_ID BETWEEN 8200 AND 8299;
DELETE FROM vehicle WHERE Mobitel_id BETWEEN 8200 AND 8299;
DELETE FROM mobitels WHERE Mobitel_ID BETWEEN 8200 AND 8299;
DELETE FROM users_acs_objects WHERE Id_role = 8200;");
        }
    }
}
