/*
 * Prepares the shared test database and provides the helpers the tests seed and read it with. Use
 * registers the EF provider, sets the connection string for the application's data code and
 * removes leftover test rows. Login then fills the application singletons the module reads:
 * current user, driver, vehicles model and zones manager. Exec runs each statement on its own
 * short-lived connection.
 */
using System;
using System.Data;
using System.Data.Common;
using MySql.Data.MySqlClient;
using TrackControl;
using TrackControl.General;
using TrackControl.General.Core;
using TrackControl.General.DatabaseDriver;
using TrackControl.MySqlDal;
using TrackControl.Vehicles;
using TrackControl.Zones;

namespace MotorDepot.Tests
{
    /// <summary>
    /// The test database (env TC_MYSQL) and the module's test rows: users, orders, waybills named 'md-%',
    /// trackers 5000-5099. The EF provider is registered as TrackControl.exe.config registers it.
    /// </summary>
    internal static class Db
    {
        /// <summary>
        /// TrimEnd avoids a doubled separator: "...password=tc;" becomes "...password=tc" before
        /// ";Use Procedure Bodies=false;" is appended.
        /// </summary>
        public static readonly string ConnectionString =
            (Environment.GetEnvironmentVariable("TC_MYSQL")
            ?? "server=127.0.0.1;port=3306;database=trackcontrol;user id=tc;password=tc;").TrimEnd(';') + ";Use Procedure Bodies=false;";

        /// <summary>
        /// The provider must be registered and the connection string set before Clean runs or any
        /// test opens the module.
        /// </summary>
        public static void Use()
        {
            RegisterProvider();
            // The driver is created and disposed at once; only the effect of its construction is
            // kept.
            new DriverDb(ConnectionString, true).Dispose();
            ConnectMySQL.ConnectionString = ConnectionString;
            Clean();
        }

        // The system.data/DbProviderFactories entry of 027_TrackControl/App.config (the test runner has its own config).
        private static void RegisterProvider()
        {
            // The returned table is unused; the call is made so the static provider table read
            // next is already loaded.
            DataTable table = DbProviderFactories.GetFactoryClasses();
            var field = typeof(DbProviderFactories).GetField("_providerTable", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
            DataTable providers = (DataTable)field.GetValue(null);
            // Rows.Find searches by the table's key; an existing row for this invariant name is
            // removed so the Add below does not clash with it.
            DataRow old = providers.Rows.Find("MySql.Data.MySqlClient");
            if (old != null) providers.Rows.Remove(old);
            // Values go in column order: name, description, invariant name, and the factory's
            // assembly-qualified type.
            providers.Rows.Add("MySQL", "MySQL for EF4", "MySql.Data.MySqlClient", "MySqlEntity.MySqlEntityFactory, MySqlEntity");
        }

        public static object Exec(string sql, params object[] values)
        {
            using (var conn = new MySqlConnection(ConnectionString))
            using (var cmd = new MySqlCommand(sql, conn))
            {
                // For example Exec("... @p0 ... @p1", role, ent) binds role to @p0 and ent to @p1.
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                conn.Open();
                // In "INSERT ...; SELECT LAST_INSERT_ID();" only the SELECT yields rows, so its
                // value is what comes back.
                return cmd.ExecuteScalar();
            }
        }

        public static void Clean()
        {
            // Child rows such as logs, order lines, role grants and user grants are deleted before
            // their orders, roles and users. The final UPDATE clears the block user on every
            // remaining order.
            Exec(@"
DELETE FROM md_log WHERE IdWayBill IN (SELECT Id FROM md_waybill WHERE Remark LIKE 'md-%') OR IdOrder IN (SELECT Id FROM md_order WHERE Remark LIKE 'md-%') OR ParamMessage LIKE 'md-%';
DELETE FROM md_ordert WHERE IdOrder IN (SELECT Id FROM md_order WHERE Remark LIKE 'md-%');
DELETE FROM users_actions_log WHERE TextLog LIKE '%md-%';
DELETE FROM md_order WHERE Remark LIKE 'md-%';
DELETE FROM md_waybill WHERE Remark LIKE 'md-%';
DELETE FROM md_cargo WHERE Name LIKE 'md-%';
DELETE FROM md_object WHERE Name LIKE 'md-%';
DELETE FROM md_acs_roles_objects WHERE IdRole IN (SELECT Id FROM md_acs_roles WHERE Name LIKE 'md-%');
DELETE FROM md_acs_users WHERE IdUser IN (SELECT Id FROM users_list WHERE Name LIKE 'md-%');
DELETE FROM md_acs_roles WHERE Name LIKE 'md-%';
DELETE FROM md_enterprise WHERE Name LIKE 'md-%';
DELETE FROM users_list WHERE Name LIKE 'md-%';
DELETE FROM vehicle WHERE Mobitel_id BETWEEN 5000 AND 5099;
DELETE FROM mobitels WHERE Mobitel_ID BETWEEN 5000 AND 5099;
DELETE FROM zones WHERE Name LIKE 'md-%';
UPDATE md_order SET BlockUserId = 0;");
        }

        /// <summary>Tracker id with its vehicle (number plate MD id); returns the vehicle id.</summary>
        public static int AddVehicle(int id)
        {
            // For id 5001 the tracker is named md-5001 and the plate becomes MD5001, the text the
            // document tests pick from the vehicle lists.
            Exec("INSERT INTO mobitels (Mobitel_ID, Name) VALUES (@p0, CONCAT('md-', @p0))", id);
            return Convert.ToInt32(Exec("INSERT INTO vehicle (MakeCar, CarModel, NumberPlate, Mobitel_id) VALUES ('md', 'car', CONCAT('MD', @p0), @p0); SELECT LAST_INSERT_ID();", id));
        }

        /// <summary>What Program does after login: the user, the database driver, vehicles and zones.</summary>
        public static void Login(string name, string password)
        {
            UserBase ub = new UserBase();
            // A failed validation throws with the user's name, so the test stops before any window
            // opens.
            if (!ub.Validate(UserBaseProvider.GetUserID(name), password)) throw new InvalidOperationException("login " + name);
            Singleton<UserBaseCurrent>.Instance.SetUserBase(ub);
            Singleton<AppModel>.Instance.DbCommon = new DriverDb(ConnectionString, true);
            DbCommon db = new DbCommon(ConnectionString);
            Singleton<AppModel>.Instance.VehiclesModel = new VehiclesModel(new TrackControl.MySqlDal.VehicleProvider(db), new DriverProvider(db));
            Singleton<AppModel>.Instance.ZonesManager = new ZonesManager(new ZonesProvider(db), new ZoneGroupsProvider(db));
        }

        /// <summary>A user of the program (not administrator) with password 123; returns its id.</summary>
        public static int AddUser(string name)
        {
            // The password is stored as the SHA-256 hash of the UTF-8 bytes of "123".
            var hash = UserBaseProviderHash("123");
            return Convert.ToInt32(Exec("INSERT INTO users_list (Name, Password, Admin) VALUES (@p0, @p1, 0); SELECT LAST_INSERT_ID();", name, hash));
        }

        private static byte[] UserBaseProviderHash(string password)
        {
            using (var sha = System.Security.Cryptography.SHA256.Create())
                return sha.ComputeHash(System.Text.Encoding.UTF8.GetBytes(password));
        }
    }
}
