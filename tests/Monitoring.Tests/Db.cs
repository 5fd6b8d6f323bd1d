/*
 * Helpers for the monitoring tests on a live database. Use points the client's database driver,
 * ConnectMySQL and the local data set cache at the test database, then removes old test rows. Exec
 * runs parameterized SQL, and the Add methods insert a tracker with its vehicle and team, or an
 * online point. Clean removes every row these helpers or the tests create, matched by the tracker
 * range or the 'mon-' name prefix.
 */
using System;
using MySql.Data.MySqlClient;
using TrackControl.General;
using TrackControl.General.DatabaseDriver;

namespace Monitoring.Tests
{
    /// <summary>The test database (env TC_MYSQL) and the rows of trackers 6000-6099, zones and groups named 'mon-%'.</summary>
    internal static class Db
    {
        /// <summary>
        /// Only a null TC_MYSQL falls back to the default; a trailing ';' is trimmed before the
        /// option is appended.
        /// </summary>
        public static readonly string ConnectionString =
            (Environment.GetEnvironmentVariable("TC_MYSQL")
            ?? "server=127.0.0.1;port=3306;database=trackcontrol;user id=tc;password=tc;").TrimEnd(';') + ";Use Procedure Bodies=false;";

        public static void Use()
        {
            new DriverDb(ConnectionString, true).Dispose();
            ConnectMySQL.ConnectionString = ConnectionString;
            LocalCache.DataSetManager.ConnectionString = ConnectionString;
            // Cleaning at each Use removes rows left behind by a test that failed before its own
            // cleanup.
            Clean();
        }

        /// <summary>Runs the SQL with its values as parameters @p0, @p1, ...</summary>
        public static object Exec(string sql, params object[] values)
        {
            // Parameters are added before the connection opens. For a batch of inserts
            // ExecuteScalar has no row to return, and callers ignore the result.
            using (var conn = new MySqlConnection(ConnectionString))
            using (var cmd = new MySqlCommand(sql, conn))
            {
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                conn.Open();
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>Tracker id with its vehicle (number plate AA id) in group 'mon-team'.</summary>
        public static void AddVehicle(int id)
        {
            // LAST_INSERT_ID() after the team insert gives that team's new id, so each call adds
            // its own 'mon-team' row and links the vehicle to it; for id 6000 the tracker is named
            // 'mon-6000' and the plate is 'AA6000'.
            Exec(@"
INSERT INTO mobitels (Mobitel_ID, Name) VALUES (@p0, CONCAT('mon-', @p0));
INSERT INTO team (Name, Descr) VALUES ('mon-team', '');
INSERT INTO vehicle (MakeCar, CarModel, NumberPlate, Team_id, Mobitel_id) VALUES ('Make', 'Model', CONCAT('AA', @p0), LAST_INSERT_ID(), @p0);", id);
        }

        /// <summary>An online point (valid) a minute after the last, coordinates in degrees, speed in knots, sensors as one number.</summary>
        public static void AddOnline(int mobitel, int logId, double lat, double lng, int speed, ulong sensors = 0)
        {
            // UnixTime is now − 600 + logId × 60, so logId 1 is nine minutes old and logId 3
            // seven. Degrees are multiplied by 600000 and rounded, so 48.10 becomes 28860000. The
            // sensors number is split into bytes, most significant first, so 0x0102 gives Sensor7
            // = 1 and Sensor8 = 2.
            Exec(@"INSERT INTO online (Mobitel_ID, LogID, UnixTime, Latitude, Longitude, Speed, Valid,
  Sensor1, Sensor2, Sensor3, Sensor4, Sensor5, Sensor6, Sensor7, Sensor8)
VALUES (@p0, @p1, UNIX_TIMESTAMP() - 600 + @p1 * 60, @p2, @p3, @p4, 1,
  (@p5 >> 56) & 255, (@p5 >> 48) & 255, (@p5 >> 40) & 255, (@p5 >> 32) & 255, (@p5 >> 24) & 255, (@p5 >> 16) & 255, (@p5 >> 8) & 255, @p5 & 255)",
                mobitel, logId, (int)Math.Round(lat * 600000), (int)Math.Round(lng * 600000), speed, sensors);
        }

        public static void Clean()
        {
            // Dependent rows are deleted first: the coefficients, algorithms and states before
            // their sensors, vehicles before teams and trackers, and points before their zones.
            Exec(@"
DELETE FROM online WHERE Mobitel_ID BETWEEN 6000 AND 6099;
DELETE FROM sensorcoefficient WHERE Sensor_id IN (SELECT id FROM sensors WHERE mobitel_id BETWEEN 6000 AND 6099);
DELETE FROM relationalgorithms WHERE SensorID IN (SELECT id FROM sensors WHERE mobitel_id BETWEEN 6000 AND 6099);
DELETE FROM State WHERE SensorId IN (SELECT id FROM sensors WHERE mobitel_id BETWEEN 6000 AND 6099);
DELETE FROM sensors WHERE mobitel_id BETWEEN 6000 AND 6099;
DELETE FROM vehicle WHERE Mobitel_id BETWEEN 6000 AND 6099;
DELETE FROM team WHERE Name LIKE 'mon-%';
DELETE FROM driver WHERE Family LIKE 'mon-%';
DELETE FROM mobitels WHERE Mobitel_ID BETWEEN 6000 AND 6099;
DELETE FROM points WHERE Zone_ID IN (SELECT Zone_ID FROM zones WHERE Name LIKE 'mon-%');
DELETE FROM zones WHERE Name LIKE 'mon-%';
DELETE FROM zonesgroup WHERE Title LIKE 'mon-%';");
        }
    }
}
