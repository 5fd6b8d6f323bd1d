using System;
using MySql.Data.MySqlClient;
using TrackControl.General;
using TrackControl.General.DatabaseDriver;

namespace Monitoring.Tests
{
    /// <summary>The test database (env TC_MYSQL) and the rows of trackers 6000-6099, zones and groups named 'mon-%'.</summary>
    internal static class Db
    {
        public static readonly string ConnectionString =
            (Environment.GetEnvironmentVariable("TC_MYSQL")
            ?? "server=127.0.0.1;port=3306;database=trackcontrol;user id=tc;password=tc;").TrimEnd(';') + ";Use Procedure Bodies=false;";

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
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                conn.Open();
                return cmd.ExecuteScalar();
            }
        }

        public static void Clean()
        {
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
