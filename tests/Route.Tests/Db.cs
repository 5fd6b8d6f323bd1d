/*
 * Prepares the shared MySQL test database for route tests through one-shot parameterised commands,
 * each on its own short-lived connection. Use points the program's static connection strings at
 * the database and then wipes earlier test rows, so it must run before any Add helper. The Add
 * helpers write trackers, GPS points, a level sensor and zones, keyed to tracker ids 8300-8319 or
 * to names starting 'rt-'. Clean deletes rows with those keys, parents after the rows that point
 * at them, and resets the route settings.
 */
using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using TrackControl.General;
using TrackControl.General.DatabaseDriver;

namespace Route.Tests
{
    /// <summary>The test database (env TC_MYSQL); test rows: trackers 8300-8319, templates and zones named 'rt-%'.</summary>
    internal static class Db
    {
        /// <summary>
        /// A trailing semicolon is trimmed before the extra option is appended, so "a=1;" and "a=1"
        /// both become "a=1;Use Procedure Bodies=false;".
        /// </summary>
        public static readonly string ConnectionString =
            (Environment.GetEnvironmentVariable("TC_MYSQL")
            ?? "server=127.0.0.1;port=3306;database=trackcontrol;user id=tc;password=tc;").TrimEnd(';') + ";Use Procedure Bodies=false;";

        public static readonly DateTime Day = new DateTime(2026, 3, 2);

        /// <summary>
        /// Ends with Clean, so rows left by an earlier or failed run are gone before a test adds
        /// its own.
        /// </summary>
        public static void Use()
        {
            new DriverDb(ConnectionString, true).Dispose();
            ConnectMySQL.ConnectionString = ConnectionString;
            LocalCache.DataSetManager.ConnectionString = ConnectionString;
            Clean();
        }

        /// <summary>Runs the SQL with its values as parameters @p0, @p1, ...; returns the first value.</summary>
        public static object Exec(string sql, params object[] values)
        {
            using (var conn = new MySqlConnection(ConnectionString))
            using (var cmd = new MySqlCommand(sql, conn))
            {
                // The n-th value binds to @pn, so a value used twice in the SQL is passed once, as
                // AddTracker does with @p0.
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                conn.Open();
                // ExecuteScalar gives the first column of the first row returned; statements that
                // return no rows, like INSERTs before a SELECT, contribute nothing to it.
                return cmd.ExecuteScalar();
            }
        }

        public static List<object[]> Rows(string sql, params object[] values)
        {
            var rows = new List<object[]>();
            using (var conn = new MySqlConnection(ConnectionString))
            using (var cmd = new MySqlCommand(sql, conn))
            {
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                conn.Open();
                using (var reader = cmd.ExecuteReader())
                    while (reader.Read())
                    {
                        // Rows hold raw column values in select order, with DBNull for NULLs.
                        object[] row = new object[reader.FieldCount];
                        reader.GetValues(row);
                        rows.Add(row);
                    }
            }
            return rows;
        }

        public static int Id(string sql, params object[] values)
        {
            // The appended SELECT runs on the same connection, so LAST_INSERT_ID is the id of the
            // row just inserted; a null result would convert to 0.
            return Convert.ToInt32(Exec(sql + "; SELECT LAST_INSERT_ID()", values));
        }

        /// <summary>A tracker with its vehicle 'RT&lt;id&gt;' and driver 'rt-driver-&lt;id&gt;'.</summary>
        public static void AddTracker(int id)
        {
            // Statement order matters: servicesend takes the telnumbers id and vehicle takes the
            // driver id through LAST_INSERT_ID of the insert just before. For id 8305 this gives
            // number "+8305", tracker "rt-8305", driver family "rt-driver-8305" and plate
            // "RT8305".
            Exec(@"
INSERT INTO telnumbers (TelNumber) VALUES (CONCAT('+', @p0));
INSERT INTO servicesend (ID, telMobitel) VALUES (@p0, LAST_INSERT_ID());
INSERT INTO `lines` (Mobitel_ID, Color) VALUES (@p0, 255);
INSERT INTO internalmobitelconfig (ID, devIdShort) VALUES (@p0, @p0);
INSERT INTO mobitels (Mobitel_ID, Name, Descr, servicesend_id, InternalMobitelConfig_ID) VALUES (@p0, CONCAT('rt-', @p0), 'route', @p0, @p0);
INSERT INTO driver (Name, Family, Category, Permis, Identifier) VALUES ('Petr', CONCAT('rt-driver-', @p0), 'B', 'P1', @p0);
INSERT INTO vehicle (MakeCar, CarModel, NumberPlate, driver_id, Mobitel_id) VALUES ('Make', 'Model', CONCAT('RT', @p0), LAST_INSERT_ID(), @p0);", id);
        }

        /// <summary>A valid GPS point at Day 10:00 + minutes, coordinates in degrees, speed in knots.</summary>
        public static void AddPoint(int mobitel, int logId, int minutes, double lat, double lng, int speed, int sensor8 = 0)
        {
            // UnixTime is UNIX_TIMESTAMP of Day at 10:00 plus minutes times 60 seconds. Degrees
            // are stored times 600000 and rounded, so latitude 50.45 becomes 30270000.
            Exec(@"INSERT INTO datagps (Mobitel_ID, LogID, UnixTime, Latitude, Longitude, Altitude, Direction, Speed, Valid, Sensor1, Sensor8, Events)
VALUES (@p0, @p1, UNIX_TIMESTAMP(@p2) + @p3 * 60, @p4, @p5, 100, 0, @p6, 1, 0, @p7, 0)",
                mobitel, logId, Day.AddHours(10), minutes, (int)Math.Round(lat * 600000), (int)Math.Round(lng * 600000), speed, sensor8);
        }

        /// <summary>A fuel level sensor (algorithm 15) in the lowest byte of the sensor word (Sensor8), 1 l a unit.</summary>
        public static void AddLevelSensor(int mobitel)
        {
            // Bits 0 to 7 of Sensor8 with K 1 and B 0, so a raw value of 40 reads as 40 l; the new
            // sensor id links it to algorithm 15 below.
            int id = Convert.ToInt32(Exec(@"INSERT INTO sensors (mobitel_id, Name, Description, StartBit, Length, NameUnit, K, B, S)
VALUES (@p0, 'rt-level', 'rt', 0, 8, 'l', 1, 0, 0); SELECT LAST_INSERT_ID();", mobitel));
            Exec("INSERT INTO relationalgorithms (AlgorithmID, SensorID) VALUES (15, @p0)", id);
        }

        /// <summary>A square zone from (lat, lng) to (lat + size, lng + size) degrees; returns its id.</summary>
        public static int AddZone(string name, double lat, double lng, double size)
        {
            // Zones go into group 1; the group is not created here.
            int zone = Id("INSERT INTO zones (Name, ZonesGroupId) VALUES (@p0, 1)", name);
            // The four corners in ring order around the square; unlike AddPoint, the cast below
            // truncates instead of rounding.
            double[][] corners = { new[] { lat, lng }, new[] { lat + size, lng }, new[] { lat + size, lng + size }, new[] { lat, lng + size } };
            foreach (double[] p in corners)
                Exec("INSERT INTO points (Zone_ID, Latitude, Longitude) VALUES (@p0, @p1, @p2)", zone, (int)(p[0] * 600000), (int)(p[1] * 600000));
            return zone;
        }

        public static void Clean()
        {
            // Order matters: samples are found through test routes before those routes are
            // deleted, relations before sensors, telephone numbers through servicesend before
            // servicesend, and points before their zones. The last statement restores route
            // settings row 1 to radius 1000 and delay 5, so tests that change them do not affect
            // each other.
            Exec(@"
DELETE FROM rt_sample WHERE Name LIKE 'rt-%' OR Id IN (SELECT Id_sample FROM rt_route WHERE Id_mobitel BETWEEN 8300 AND 8319);
DELETE FROM rt_samplet WHERE Id_main NOT IN (SELECT Id FROM rt_sample);
DELETE FROM rt_route WHERE Id_mobitel BETWEEN 8300 AND 8319;
DELETE FROM datagps WHERE Mobitel_ID BETWEEN 8300 AND 8319;
DELETE FROM relationalgorithms WHERE SensorID IN (SELECT id FROM sensors WHERE mobitel_id BETWEEN 8300 AND 8319);
DELETE FROM sensors WHERE mobitel_id BETWEEN 8300 AND 8319;
DELETE FROM vehicle WHERE Mobitel_id BETWEEN 8300 AND 8319;
DELETE FROM driver WHERE Family LIKE 'rt-%';
DELETE FROM mobitels WHERE Mobitel_ID BETWEEN 8300 AND 8319;
DELETE FROM internalmobitelconfig WHERE ID BETWEEN 8300 AND 8319;
DELETE FROM telnumbers WHERE TelNumber_ID IN (SELECT telMobitel FROM servicesend WHERE ID BETWEEN 8300 AND 8319);
DELETE FROM servicesend WHERE ID BETWEEN 8300 AND 8319;
DELETE FROM `lines` WHERE Mobitel_ID BETWEEN 8300 AND 8319;
DELETE FROM points WHERE Zone_ID IN (SELECT Zone_ID FROM zones WHERE Name LIKE 'rt-%');
DELETE FROM zones WHERE Name LIKE 'rt-%';
UPDATE rt_setting SET RouteRadius = 1000, RouteDelayForIdent = 5 WHERE Id = 1;");
        }
    }
}
