/*
 * Prepares the shared MySQL test database and the program's global state for settings tests. Use
 * points static connection strings at the database, adds the encrypted "CS" connection string to
 * the configuration when it is missing, clears earlier test rows, logs in as admin and builds the
 * vehicle and zone models. Exec and Count run one-shot parameterised SQL. Test rows are keyed to
 * trackers 5000-5099 or names starting 'set-', and Clean removes rows with those keys.
 */
using System;
using System.Configuration;
using System.Reflection;
using MySql.Data.MySqlClient;
using TrackControl;
using TrackControl.General;
using TrackControl.General.Core;
using TrackControl.General.DatabaseDriver;
using TrackControl.MySqlDal;
using TrackControl.Vehicles;
using TrackControl.Zones;

namespace Settings.Tests
{
    /// <summary>The test database (env TC_MYSQL); rows of trackers 5000-5099, drivers, teams, settings, groups, zones and algorithms named 'set-%'.</summary>
    internal static class Db
    {
        /// <summary>
        /// A trailing semicolon is trimmed before the option is appended, so both forms of the
        /// variable give the same string.
        /// </summary>
        public static readonly string ConnectionString =
            (Environment.GetEnvironmentVariable("TC_MYSQL")
            ?? "server=127.0.0.1;port=3306;database=trackcontrol;user id=tc;password=tc;").TrimEnd(';') + ";Use Procedure Bodies=false;";

        /// <summary>Points the program at the test database as Program does after login, the encrypted "CS" included.</summary>
        public static void Use()
        {
            new DriverDb(ConnectionString, true).Dispose();
            ConnectMySQL.ConnectionString = ConnectionString;
            LocalCache.DataSetManager.ConnectionString = ConnectionString;
            ConnectionStringSettingsCollection settings = ConfigurationManager.ConnectionStrings;
            // Only added once per process; a later Use finds "CS" and keeps it.
            if (settings["CS"] == null)
            {
                // the runner's configuration is read-only and has no "CS": the program's own config carries it
                typeof(ConfigurationElement).GetField("readOnly", BindingFlags.Instance | BindingFlags.NonPublic)
                    .SetValue(settings, false);
                settings.Add(new ConnectionStringSettings("CS", Crypto.GetEncryptConnectionString(ConnectionString)));
            }
            // Cleaning runs before login and model loading, so those see no rows left by an
            // earlier run.
            Clean();
            UserBase ub = new UserBase();
            // A failed admin login throws here, so each test constructor stops before touching the
            // window.
            if (!ub.Validate(UserBaseProvider.GetUserID("admin"), "123")) throw new InvalidOperationException("admin login");
            Singleton<UserBaseCurrent>.Instance.SetUserBase(ub);
            Singleton<AppModel>.Instance.DbCommon = new DriverDb(ConnectionString, true);
            Models();
        }

        /// <summary>Vehicles, drivers and zones as Program sets them after login.</summary>
        public static void Models()
        {
            // Each call builds new providers and models, so rows inserted since the last call
            // become visible; tests call it again after inserting.
            DbCommon db = new DbCommon(ConnectionString);
            Singleton<AppModel>.Instance.VehiclesModel = new VehiclesModel(new VehicleProvider(db), new DriverProvider(db));
            Singleton<AppModel>.Instance.ZonesManager = new ZonesManager(new ZonesProvider(db), new ZoneGroupsProvider(db));
        }

        /// <summary>Runs the SQL with its values as parameters @p0, @p1, ...</summary>
        public static object Exec(string sql, params object[] values)
        {
            using (var conn = new MySqlConnection(ConnectionString))
            using (var cmd = new MySqlCommand(sql, conn))
            {
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                conn.Open();
                // ExecuteScalar gives the first column of the first row returned, or null when no
                // statement returns rows.
                return cmd.ExecuteScalar();
            }
        }

        public static long Count(string sql, params object[] values)
        {
            // COUNT(*) comes back as a 64-bit value, hence long.
            return Convert.ToInt64(Exec(sql, values));
        }

        /// <summary>Tracker id with its vehicle (number plate SET id).</summary>
        public static void AddVehicle(int id)
        {
            // Id 5001 gives tracker "set-5001" and plate "SET5001", the text AccessTests looks for
            // in its tree.
            Exec(@"
INSERT INTO mobitels (Mobitel_ID, Name) VALUES (@p0, CONCAT('set-', @p0));
INSERT INTO vehicle (MakeCar, CarModel, NumberPlate, Mobitel_id) VALUES ('Make', 'Model', CONCAT('SET', @p0), @p0);", id);
        }

        public static void Clean()
        {
            // Rows that point at sensors are deleted before the sensors, points before zones,
            // zones before groups and access objects before their roles.
            Exec(@"
DELETE FROM sensorcoefficient WHERE Sensor_id IN (SELECT id FROM sensors WHERE mobitel_id BETWEEN 5000 AND 5099);
DELETE FROM relationalgorithms WHERE SensorID IN (SELECT id FROM sensors WHERE mobitel_id BETWEEN 5000 AND 5099);
DELETE FROM Transition WHERE SensorId IN (SELECT id FROM sensors WHERE mobitel_id BETWEEN 5000 AND 5099);
DELETE FROM State WHERE SensorId IN (SELECT id FROM sensors WHERE mobitel_id BETWEEN 5000 AND 5099);
DELETE FROM sensors WHERE mobitel_id BETWEEN 5000 AND 5099;
DELETE FROM vehicle WHERE Mobitel_id BETWEEN 5000 AND 5099;
DELETE FROM team WHERE Name LIKE 'set-%';
DELETE FROM setting WHERE Name LIKE 'set-%';
DELETE FROM datagps WHERE Mobitel_ID BETWEEN 5000 AND 5099;
DELETE FROM servicesend WHERE ID BETWEEN 5000 AND 5099;
DELETE FROM mobitels WHERE Mobitel_ID BETWEEN 5000 AND 5099;
DELETE FROM sensoralgorithms WHERE Name LIKE 'set-%';
DELETE FROM driver WHERE Family LIKE 'set-%' OR Name LIKE 'set-%';
DELETE FROM points WHERE Zone_ID IN (SELECT Zone_ID FROM zones WHERE Name LIKE 'set-%');
DELETE FROM zones WHERE Name LIKE 'set-%';
DELETE FROM zonesgroup WHERE Title LIKE 'set-%';
DELETE FROM users_acs_objects WHERE Id_role IN (SELECT Id FROM users_acs_roles WHERE Name LIKE 'set-%');
DELETE FROM users_acs_roles WHERE Name LIKE 'set-%';");
        }
    }
}
