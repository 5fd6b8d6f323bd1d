/*
 * Gives the tests one MySQL database and small helpers for it. Use points the application's static
 * connection settings at it and empties it. Exec, Rows and Id each run parameterised SQL on a new
 * connection. Clean removes every row the tests create, found by the 'agr-' name prefix or the
 * tracker range 8000-8099. The test classes call Use from their constructors, so every test starts
 * from the same state.
 */
using System;
using MySql.Data.MySqlClient;
using TrackControl.General;
using TrackControl.General.DatabaseDriver;

namespace Agro.Tests
{
    /// <summary>The test database (env TC_MYSQL); test rows are named 'agr-%', trackers 8000-8099.</summary>
    internal static class Db
    {
        /// <summary>
        /// Trailing semicolons are trimmed before the option is appended, so "a=1;" and "a=1" both
        /// become "a=1;Use Procedure Bodies=false;" with exactly one separator.
        /// </summary>
        public static readonly string ConnectionString =
            (Environment.GetEnvironmentVariable("TC_MYSQL")
            ?? "server=127.0.0.1;port=3306;database=trackcontrol;user id=tc;password=tc;").TrimEnd(';') + ";Use Procedure Bodies=false;";

        public static void Use()
        {
            new DriverDb(ConnectionString, true).Dispose();
            // Both static settings are replaced so that code reading them connects to the test
            // database.
            ConnectMySQL.ConnectionString = ConnectionString;
            LocalCache.DataSetManager.ConnectionString = ConnectionString;
            // Cleaning here as well removes rows left by a run that stopped before its own Clean.
            Clean();
        }

        /// <summary>Runs the SQL with its values as parameters @p0, @p1, ...; returns the first value.</summary>
        public static object Exec(string sql, params object[] values)
        {
            using (var conn = new MySqlConnection(ConnectionString))
            using (var cmd = new MySqlCommand(sql, conn))
            {
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                conn.Open();
                return cmd.ExecuteScalar();
            }
        }

        public static System.Collections.Generic.List<object[]> Rows(string sql, params object[] values)
        {
            var rows = new System.Collections.Generic.List<object[]>();
            using (var conn = new MySqlConnection(ConnectionString))
            using (var cmd = new MySqlCommand(sql, conn))
            {
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                conn.Open();
                using (var reader = cmd.ExecuteReader())
                    while (reader.Read())
                    {
                        object[] row = new object[reader.FieldCount];
                        reader.GetValues(row);
                        rows.Add(row);
                    }
            }
            return rows;
        }

        public static int Id(string sql, params object[] values)
        {
            // The INSERT returns no result set, so the first value ExecuteScalar gets comes from
            // the appended SELECT. Both statements run on one connection, which LAST_INSERT_ID
            // needs because it is kept per connection. For example, an insert that creates row 42
            // returns 42.
            return Convert.ToInt32(Exec(sql + "; SELECT LAST_INSERT_ID()", values));
        }

        public static void Clean()
        {
            // Rows are found through sensors, zones and agro_fieldgroupe before those tables are
            // emptied further down. In the reverse order the matching relationalgorithms, points
            // and agro_field rows would be left in place.
            Exec(@"
DELETE FROM agro_ordert WHERE Comment LIKE 'agr-%';
DELETE FROM agro_order WHERE Comment LIKE 'agr-%';
DELETE FROM agro_work WHERE Name LIKE 'agr-%';
DELETE FROM agro_agregat WHERE Name LIKE 'agr-%';
DELETE FROM driver WHERE Family LIKE 'agr-%';
DELETE FROM datagps WHERE Mobitel_ID BETWEEN 8000 AND 8099;
DELETE FROM relationalgorithms WHERE SensorID IN (SELECT id FROM sensors WHERE mobitel_id BETWEEN 8000 AND 8099);
DELETE FROM sensors WHERE mobitel_id BETWEEN 8000 AND 8099;
DELETE FROM points WHERE Zone_ID IN (SELECT Zone_ID FROM zones WHERE Name LIKE 'agr-%');
DELETE FROM vehicle WHERE Mobitel_id BETWEEN 8000 AND 8099;
DELETE FROM team WHERE Name LIKE 'agr-%';
DELETE FROM mobitels WHERE Mobitel_ID BETWEEN 8000 AND 8099;
DELETE FROM agro_pricet WHERE Comment LIKE 'agr-%' OR Id_mobitel BETWEEN 8000 AND 8099;
DELETE FROM agro_price WHERE Name LIKE 'agr-%';
DELETE FROM agro_unit WHERE Name LIKE 'agr-%';
DELETE FROM agro_field WHERE Id_main IN (SELECT Id FROM agro_fieldgroupe WHERE Name LIKE 'agr-%') OR Name LIKE 'agr-%';
DELETE FROM agro_fieldgroupe WHERE Name LIKE 'agr-%';
DELETE FROM zones WHERE Name LIKE 'agr-%';
DELETE FROM zonesgroup WHERE Title LIKE 'agr-%';");
        }
    }
}
