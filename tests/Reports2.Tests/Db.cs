/*
 * Sets up and empties the test database for the report tests. Use points the application's
 * connection settings at the test server and cleans it, and the Add helpers then insert trackers,
 * sensors, GPS points and zones as parameterised SQL through Exec. AddTrack keeps each tracker's
 * last latitude in lastLat, so a second track of the same tracker carries on north from where the
 * first ended. Clean empties that map and deletes every row tied to trackers 8300-8399 or to zones
 * named 'rp2-%'; tests call Use before inserting anything.
 */
using System;
using MySql.Data.MySqlClient;
using TrackControl.General;
using TrackControl.General.DatabaseDriver;

namespace Reports2.Tests
{
    /// <summary>The test database (env TC_MYSQL), trackers 8300-8399 and zones named 'rp2-%'.</summary>
    internal static class Db
    {
        /// <summary>
        /// Trailing semicolons are trimmed so that the appended option always forms one well-formed
        /// pair: "a=b;" becomes "a=b;Use Procedure Bodies=false;".
        /// </summary>
        public static readonly string ConnectionString =
            (Environment.GetEnvironmentVariable("TC_MYSQL")
            ?? "server=127.0.0.1;port=3306;database=trackcontrol;user id=tc;password=tc;").TrimEnd(';') + ";Use Procedure Bodies=false;";

        /// <summary>
        /// The base day of every track and report period; tests shift it with AddHours and AddDays.
        /// </summary>
        public static readonly DateTime Day = new DateTime(2026, 2, 10);

        public static void Use()
        {
            new DriverDb(ConnectionString, true).Dispose();
            // The application's own data access and the local cache are given the same string the
            // helpers write with, so reports read the rows the tests insert.
            ConnectMySQL.ConnectionString = ConnectionString;
            LocalCache.DataSetManager.ConnectionString = ConnectionString;
            // Cleaning at the start removes rows left behind by an earlier run that stopped before
            // its Dispose, so the fixed tracker ids can be inserted again.
            Clean();
        }

        /// <summary>Runs the SQL with its values as parameters @p0, @p1, ...</summary>
        public static object Exec(string sql, params object[] values)
        {
            // Each call opens and disposes its own connection, so the connection-scoped
            // LAST_INSERT_ID only works inside a single Exec.
            using (var conn = new MySqlConnection(ConnectionString))
            using (var cmd = new MySqlCommand(sql, conn))
            {
                // Parameters are named by position, and the SQL may use one several times;
                // AddTracker uses @p0 for every id column.
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                conn.Open();
                // Returns the first column of the first row of the first result set; for SQL that
                // only inserts or deletes, ExecuteScalar gives null.
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>Tracker with its service record and a vehicle (plate AA id, settings row 1).</summary>
        public static void AddTracker(int id)
        {
            // The statements run in order on one connection: LAST_INSERT_ID after the telnumbers
            // insert links servicesend to that number. The plate 'AA' + id plus "Make Model"
            // builds the list text that ReportsTabs.Open checks.
            Exec(@"
INSERT INTO telnumbers (TelNumber) VALUES (CONCAT('+', @p0));
INSERT INTO servicesend (ID, telMobitel) VALUES (@p0, LAST_INSERT_ID());
INSERT INTO internalmobitelconfig (ID, devIdShort) VALUES (@p0, @p0);
INSERT INTO mobitels (Mobitel_ID, Name, Descr, servicesend_id, InternalMobitelConfig_ID, LastInsertTime)
  VALUES (@p0, CONCAT('rp2-', @p0), 'reports 2', @p0, @p0, UNIX_TIMESTAMP('2026-02-11 12:00:00'));
INSERT INTO vehicle (MakeCar, CarModel, NumberPlate, setting_id, driver_id, Mobitel_id) VALUES ('Make', 'Model', CONCAT('AA', @p0), 1, 1, @p0);", id);
        }

        /// <summary>A sensor of the tracker linked to an algorithm; returns its id.</summary>
        public static int AddSensor(int mobitel, string name, int startBit, int length, int algorithm)
        {
            // The insert and SELECT LAST_INSERT_ID() share one Exec, because the id is only
            // visible on the connection that inserted the row.
            int id = Convert.ToInt32(Exec(@"INSERT INTO sensors (mobitel_id, Name, Description, StartBit, Length, NameUnit, K, B, S)
VALUES (@p0, @p1, 'rp2', @p2, @p3, 'u', 1, 0, 0); SELECT LAST_INSERT_ID();", mobitel, name, startBit, length));
            Exec("INSERT INTO relationalgorithms (AlgorithmID, SensorID) VALUES (@p0, @p1)", algorithm, id);
            return id;
        }

        /// <summary>
        /// Valid points from start: seconds after it, speed in knots, Sensor8 and Sensor7 (bits 0-7 and 8-15 of the
        /// sensor word); the track runs north with the distance the speed gives, from latitude 50 or where the tracker's last track ended.
        /// </summary>
        public static void AddTrack(int mobitel, DateTime start, params int[][] points)
        {
            // A tracker with no earlier track starts at latitude 50; otherwise it continues from
            // the latitude its last track ended at.
            double lat;
            if (!lastLat.TryGetValue(mobitel, out lat))
                lat = 50.0;
            // Starting from the first point's own second gives that point no distance; an empty
            // points array throws here.
            int prevSecond = points[0][0];
            // LogIDs continue after the tracker's existing rows: a second track after a 41-point
            // one starts at 42.
            int logId = Convert.ToInt32(Exec("SELECT COUNT(*) FROM datagps WHERE Mobitel_ID = @p0", mobitel));
            for (int i = 0; i < points.Length; i++)
            {
                int second = points[i][0], knots = points[i][1];
                // Knots times 1.852 give km/h, times elapsed hours give km, divided by 111.2 km
                // per degree give degrees. Twenty knots over 60 s adds 20*1.852*60/3600/111.2 ≈
                // 0.00555 degrees, and each point's speed covers the interval that ends at it.
                lat += knots * 1.852 * (second - prevSecond) / 3600.0 / 111.2;
                prevSecond = second;
                // Coordinates are stored as degrees times 600000, rounded, with longitude fixed at
                // 30. Points with only two values get 0 for both sensor words.
                Exec(@"INSERT INTO datagps (Mobitel_ID, LogID, UnixTime, Latitude, Longitude, Altitude, Direction, Speed, Valid, Sensor8, Sensor7)
VALUES (@p0, @p1, UNIX_TIMESTAMP(@p2) + @p3, @p4, @p5, 100, 0, @p6, 1, @p7, @p8)",
                    mobitel, ++logId, start, second, (int)Math.Round(lat * 600000), 30 * 600000, knots,
                    points[i].Length > 2 ? points[i][2] : 0, points[i].Length > 3 ? points[i][3] : 0);
            }
            // Saving the end latitude lets the next AddTrack for this tracker continue from here.
            lastLat[mobitel] = lat;
        }

        /// <summary>A square zone (root group) around the point, side 2 * half degrees; returns its id.</summary>
        public static int AddZone(string name, double lat, double lng, double half)
        {
            // The zone goes into group 1, and the same Exec returns its new id.
            int id = Convert.ToInt32(Exec("INSERT INTO zones (Name, ZonesGroupId) VALUES (@p0, 1); SELECT LAST_INSERT_ID();", name));
            // Corners are added in order around the square: (-,-), (-,+), (+,+), (+,-). With half
            // 0.01 each side spans 0.02 degrees.
            foreach (double[] p in new[] { new[] { -1.0, -1.0 }, new[] { -1.0, 1.0 }, new[] { 1.0, 1.0 }, new[] { 1.0, -1.0 } })
                Exec("INSERT INTO points (Latitude, Longitude, Zone_ID) VALUES (@p0, @p1, @p2)",
                    (int)Math.Round((lat + p[0] * half) * 600000), (int)Math.Round((lng + p[1] * half) * 600000), id);
            return id;
        }

        /// <summary>
        /// Keyed by tracker id and static, so it lasts across tests in the process until Clean
        /// clears it.
        /// </summary>
        private static readonly System.Collections.Generic.Dictionary<int, double> lastLat = new System.Collections.Generic.Dictionary<int, double>();

        public static void Clean()
        {
            lastLat.Clear();
            // Child rows are deleted before the rows their subqueries read: telnumbers before
            // servicesend, relationalgorithms and sensorcoefficient before sensors, and
            // report_pass_zones and points before zones. Deleting a parent first would leave those
            // subqueries finding nothing.
            Exec(@"
DELETE FROM datagps WHERE Mobitel_ID BETWEEN 8300 AND 8399;
DELETE FROM telnumbers WHERE TelNumber_ID IN (SELECT telMobitel FROM servicesend WHERE ID BETWEEN 8300 AND 8399);
DELETE FROM servicesend WHERE ID BETWEEN 8300 AND 8399;
DELETE FROM internalmobitelconfig WHERE ID BETWEEN 8300 AND 8399;
DELETE FROM relationalgorithms WHERE SensorID IN (SELECT id FROM sensors WHERE mobitel_id BETWEEN 8300 AND 8399);
DELETE FROM sensorcoefficient WHERE Sensor_id IN (SELECT id FROM sensors WHERE mobitel_id BETWEEN 8300 AND 8399);
DELETE FROM sensors WHERE mobitel_id BETWEEN 8300 AND 8399;
DELETE FROM vehicle WHERE Mobitel_id BETWEEN 8300 AND 8399;
DELETE FROM mobitels WHERE Mobitel_ID BETWEEN 8300 AND 8399;
DELETE FROM report_pass_zones WHERE ZoneID IN (SELECT Zone_ID FROM zones WHERE Name LIKE 'rp2-%');
DELETE FROM points WHERE Zone_ID IN (SELECT Zone_ID FROM zones WHERE Name LIKE 'rp2-%');
DELETE FROM zones WHERE Name LIKE 'rp2-%';");
        }
    }
}
