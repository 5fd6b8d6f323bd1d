/*
 * Gives the tests one MySQL connection string, plus helpers that build and remove rows for
 * trackers 8000 to 8099 and for names that start with 'cd-'. Use points the client's static
 * connection settings at the test database and cleans first. AddTracker and AddPoint insert
 * through Exec, which runs several statements at once with positional parameters. Clean deletes
 * all of those rows.
 */
using System;
using MySql.Data.MySqlClient;
using TrackControl.General;
using TrackControl.General.DatabaseDriver;

namespace ClientData.Tests
{
    /// <summary>The test database (env TC_MYSQL) and the rows of trackers 8000-8099.</summary>
    internal static class Db
    {
        /// <summary>
        /// MySql.Data 6.9 can not read MariaDB's procedure metadata (utf8mb3), so procedures are called
        /// with their parameters in order, as the client's own connection string does.
        /// </summary>
        public static readonly string ConnectionString =
            (Environment.GetEnvironmentVariable("TC_MYSQL")
            ?? "server=127.0.0.1;port=3306;database=trackcontrol;user id=tc;password=tc;").TrimEnd(';') + ";Use Procedure Bodies=false;";

        /// <summary>
        /// The calendar day on which the fixed timestamps in the SQL below fall; AddPoint times
        /// count from 10:00 of that day.
        /// </summary>
        public static readonly DateTime Day = new DateTime(2026, 1, 10);

        public static void Use()
        {
            new DriverDb(ConnectionString, true).Dispose();
            // These are static settings read by the code under test, so every later ConnectMySQL
            // and local-cache connection goes to the test database.
            ConnectMySQL.ConnectionString = ConnectionString;
            LocalCache.DataSetManager.ConnectionString = ConnectionString;
            // Cleaning on entry means each test starts without tracker 8000-8099 or 'cd-' rows
            // left from earlier.
            Clean();
        }

        /// <summary>Runs the SQL with its values as parameters @p0, @p1, ...</summary>
        public static object Exec(string sql, params object[] values)
        {
            using (var conn = new MySqlConnection(ConnectionString))
            using (var cmd = new MySqlCommand(sql, conn))
            {
                // Values bind by position, so values[0] is @p0; a statement can use one value many
                // times, as AddTracker does with the tracker id.
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                conn.Open();
                // Returns the first column of the first row, or null when the statements return no
                // rows.
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>Tracker id with its service record, config, phone, track colour, vehicle, group, driver, sensor.</summary>
        public static void AddTracker(int id)
        {
            // The statements run in this order because LAST_INSERT_ID carries ids forward: the
            // phone number's id goes into servicesend, and the team inserted just before the
            // vehicle becomes its Team_id. The driver is found instead by its family name, taking
            // the highest id.
            Exec(@"
INSERT INTO telnumbers (TelNumber) VALUES (CONCAT('+', @p0));
INSERT INTO servicesend (ID, telMobitel) VALUES (@p0, LAST_INSERT_ID());
INSERT INTO internalmobitelconfig (ID, devIdShort) VALUES (@p0, @p0);
INSERT INTO mobitels (Mobitel_ID, Name, Descr, servicesend_id, InternalMobitelConfig_ID, LastInsertTime)
  VALUES (@p0, CONCAT('cd-', @p0), 'client data', @p0, @p0, UNIX_TIMESTAMP('2026-01-10 12:00:00'));
INSERT INTO `lines` (Mobitel_ID, Color) VALUES (@p0, 255);
INSERT INTO driver (Name, Family, Category, Permis, Identifier) VALUES ('Ivan', CONCAT('cd-driver-', @p0), 'B', 'P1', @p0);
INSERT INTO team (Name, Descr) VALUES (CONCAT('cd-team-', @p0), 'group');
INSERT INTO vehicle (MakeCar, CarModel, NumberPlate, Team_id, driver_id, Mobitel_id) VALUES ('Make', 'Model', CONCAT('AA', @p0), LAST_INSERT_ID(),
  (SELECT MAX(id) FROM driver WHERE Family = CONCAT('cd-driver-', @p0)), @p0);
INSERT INTO sensors (mobitel_id, Name, Description, StartBit, Length, NameUnit, K, B, S) VALUES (@p0, 'fuel', 'cd', 0, 8, 'l', 0.5, 2, 1);", id);
        }

        /// <summary>A GPS point (Valid 1 unless given) at Day + minutes, coordinates in degrees, speed in knots.</summary>
        public static void AddPoint(string table, int mobitel, int logId, int minutes, double lat, double lng, int speed,
            uint events, int valid = 1)
        {
            // Only the table name is concatenated into the SQL. Coordinates are stored as degrees
            // times 600000, so 30.0 becomes 18000000, and the time is 10:00 plus minutes times 60
            // seconds.
            Exec(@"INSERT INTO " + table + @" (Mobitel_ID, LogID, UnixTime, Latitude, Longitude, Altitude, Direction, Speed, Valid, Sensor1, Sensor8, Events)
VALUES (@p0, @p1, UNIX_TIMESTAMP('2026-01-10 10:00:00') + @p2 * 60, @p3, @p4, 100, 64, @p5, @p6, 1, 2, @p7)",
                mobitel, logId, minutes, (int)Math.Round(lat * 600000), (int)Math.Round(lng * 600000), speed, valid, events);
        }

        public static void Clean()
        {
            // Rows are deleted before the rows their subqueries select from: telnumbers before
            // servicesend, Transition and State before sensors, and points and report_pass_zones
            // before zones.
            Exec(@"
DELETE FROM datagps WHERE Mobitel_ID BETWEEN 8000 AND 8099;
DELETE FROM online WHERE Mobitel_ID BETWEEN 8000 AND 8099;
DELETE FROM telnumbers WHERE TelNumber_ID IN (SELECT telMobitel FROM servicesend WHERE ID BETWEEN 8000 AND 8099);
DELETE FROM servicesend WHERE ID BETWEEN 8000 AND 8099;
DELETE FROM internalmobitelconfig WHERE ID BETWEEN 8000 AND 8099;
DELETE FROM `lines` WHERE Mobitel_ID BETWEEN 8000 AND 8099;
DELETE FROM Transition WHERE SensorId IN (SELECT id FROM sensors WHERE mobitel_id BETWEEN 8000 AND 8099);
DELETE FROM State WHERE SensorId IN (SELECT id FROM sensors WHERE mobitel_id BETWEEN 8000 AND 8099);
DELETE FROM sensors WHERE mobitel_id BETWEEN 8000 AND 8099;
DELETE FROM vehicle WHERE Mobitel_id BETWEEN 8000 AND 8099;
DELETE FROM team WHERE Name LIKE 'cd-%';
DELETE FROM driver WHERE Family LIKE 'cd-%';
DELETE FROM mobitels WHERE Mobitel_ID BETWEEN 8000 AND 8099;
DELETE FROM points WHERE Zone_ID IN (SELECT Zone_ID FROM zones WHERE Name LIKE 'cd-%');
DELETE FROM report_pass_zones WHERE ZoneID IN (SELECT Zone_ID FROM zones WHERE Name LIKE 'cd-%');
DELETE FROM zones WHERE Name LIKE 'cd-%';
DELETE FROM zonesgroup WHERE Title LIKE 'cd-%';");
        }
    }
}
