/*
 * Gives the service tests their connection string, a one-shot query helper and the removal of test
 * tracker rows.
 */
using System;
using MySql.Data.MySqlClient;

namespace DataManager.Tests
{
    /// <summary>
    /// Test database (env TC_MYSQL); the service's procedures are called without reading their bodies.
    /// </summary>
    static class Db
    {
        public static string ConnectionString
        {
            get
            {
                string cs = Environment.GetEnvironmentVariable("TC_MYSQL");
                if (String.IsNullOrEmpty(cs))
                    cs = "server=127.0.0.1;port=3306;database=trackcontrol;user id=tc;password=tc;";
                // A trailing ';' is trimmed before the option is appended; for example "a=1;b=2;"
                // becomes "a=1;b=2;Use Procedure Bodies=false;". An empty TC_MYSQL counts as
                // unset.
                return cs.TrimEnd(';') + ";Use Procedure Bodies=false;";
            }
        }

        public static object Scalar(string sql, params object[] parameters)
        {
            using (MySqlConnection connection = new MySqlConnection(ConnectionString))
            {
                connection.Open();
                MySqlCommand command = new MySqlCommand(sql, connection);
                for (int i = 0; i < parameters.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, parameters[i]);
                return command.ExecuteScalar();
            }
        }

        /// <summary>Removes the rows of this project's test trackers (7000-7099).</summary>
        public static void Clean()
        {
            // mobitels comes last in the list, after the tables whose rows refer to a tracker id.
            foreach (string table in new[] { "datagps", "online", "datagpsbuffer_on", "datagpslost_on", "messages", "mobitels" })
                Scalar("DELETE FROM " + table + " WHERE Mobitel_ID BETWEEN 7000 AND 7099");
        }
    }
}
