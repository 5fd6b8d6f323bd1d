/*
 * Sets up the client's database access for tests, using the connection string from TC_MYSQL or a
 * local default.
 */
using System;
using TrackControl.General;
using TrackControl.General.DatabaseDriver;

namespace ClientStart.Tests
{
    /// <summary>Points the client's database driver at the test database (env TC_MYSQL).</summary>
    internal static class Db
    {
        public static readonly string ConnectionString =
            Environment.GetEnvironmentVariable("TC_MYSQL")
            ?? "server=127.0.0.1;port=3306;database=trackcontrol;user id=tc;password=tc;";

        public static void Use()
        {
            // The driver is built with the test connection string and disposed at once, so only
            // its constructor's effect is kept; ConnectMySQL then gets the same string.
            new DriverDb(ConnectionString, true).Dispose();
            ConnectMySQL.ConnectionString = ConnectionString;
        }

        public static void Exec(string sql)
        {
            // Exec opens a driver created without arguments and runs one statement with no
            // parameters.
            using (DriverDb db = new DriverDb())
            {
                db.ConnectDb();
                db.ExecuteNonQueryCommand(sql);
            }
        }
    }
}
