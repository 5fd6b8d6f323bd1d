/*
 * Sets up and removes the fixed rows that the notification tests rely on, and gives those tests
 * small SQL helpers. Use first clears leftovers and points the program's MySQL access at the same
 * connection string. It then inserts tracker 1600 with its vehicle and sensor; Vehicle2 adds the
 * 1601 set on top, so it belongs after Use. Clean removes rule data before vehicles, first by the
 * test title prefix and then any conditions or vehicle links whose rule row is gone. Each helper
 * opens its own connection through Exec, so no connection state carries over between calls.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using TrackControl.General;
using TrackControl.General.DatabaseDriver;
using TrackControl.Notification;

namespace Notification.Tests
{
    /// <summary>The test database (env TC_MYSQL); test vehicle: tracker 1600 "AA1600", its sensor 1600 (Vehicle2: 1601 "AA1601", sensor 1601); rules titled "ntf test ...".</summary>
    internal static class Db
    {
        public const int Mobitel = 1600;
        public const int Sensor = 1600;
        public const string Plate = "AA1600";

        /// <summary>
        /// TrimEnd drops a trailing separator before the option is appended, so "...password=tc;"
        /// becomes "...password=tc;Use Procedure Bodies=false;" with one semicolon. A value written
        /// without the trailing semicolon gives the same result.
        /// </summary>
        public static readonly string ConnectionString =
            (Environment.GetEnvironmentVariable("TC_MYSQL")
            ?? "server=127.0.0.1;port=3306;database=trackcontrol;user id=tc;password=tc;").TrimEnd(';') + ";Use Procedure Bodies=false;";

        public static void Use()
        {
            new DriverDb(ConnectionString, true).Dispose();
            ConnectMySQL.ConnectionString = ConnectionString;
            // Clean runs first so that rows left by an interrupted run do not collide with the
            // fixed ids 1600 inserted next.
            Clean();
            Exec("INSERT INTO mobitels (Mobitel_ID, Name) VALUES (@p0, 'ntf test')", Mobitel);
            Exec("INSERT INTO vehicle (MakeCar, CarModel, NumberPlate, Mobitel_id) VALUES ('Make', 'Model', @p0, @p1)", Plate, Mobitel);
            Exec("INSERT INTO sensors (id, mobitel_id, Name, StartBit, Length) VALUES (@p0, @p1, 'ntf fuel', 0, 8)", Sensor, Mobitel);
        }

        /// <summary>A second vehicle, tracker 1601 "AA1601", with its sensor 1601.</summary>
        public static void Vehicle2()
        {
            Exec("INSERT INTO mobitels (Mobitel_ID, Name) VALUES (@p0, 'ntf test')", Mobitel + 1);
            Exec("INSERT INTO vehicle (MakeCar, CarModel, NumberPlate, Mobitel_id) VALUES ('Make', 'Model', 'AA1601', @p0)", Mobitel + 1);
            Exec("INSERT INTO sensors (id, mobitel_id, Name, StartBit, Length) VALUES (@p0, @p1, 'ntf fuel 2', 0, 8)", Sensor + 1, Mobitel + 1);
        }

        public static void Clean()
        {
            // Log rows go first, matched either by a test rule or by the test tracker, before the
            // rules they refer to are deleted.
            Exec("DELETE FROM ntf_log WHERE Id_main IN (SELECT Id FROM ntf_main WHERE Title LIKE 'ntf test%') OR Mobitel_id = @p0", Mobitel);
            Exec("DELETE FROM ntf_mobitels WHERE Id_main IN (SELECT Id FROM ntf_main WHERE Title LIKE 'ntf test%')");
            Exec("DELETE FROM ntf_events WHERE Id_main IN (SELECT Id FROM ntf_main WHERE Title LIKE 'ntf test%')");
            Exec("DELETE FROM ntf_main WHERE Title LIKE 'ntf test%'");
            // a deleted rule leaves its vehicles and conditions (NoticeProvider.DeleteRecord removes the main row only)
            Exec("DELETE FROM ntf_mobitels WHERE Id_main NOT IN (SELECT Id FROM ntf_main)");
            Exec("DELETE FROM ntf_events WHERE Id_main NOT IN (SELECT Id FROM ntf_main)");
            Exec("DELETE FROM online WHERE Mobitel_ID = @p0", Mobitel);
            // The addition happens in SQL, so @p0 + 1 also covers the second vehicle, 1601, with
            // one parameter.
            Exec("DELETE FROM sensors WHERE mobitel_id IN (@p0, @p0 + 1)", Mobitel);
            Exec("DELETE FROM vehicle WHERE Mobitel_id IN (@p0, @p0 + 1)", Mobitel);
            Exec("DELETE FROM mobitels WHERE Mobitel_ID IN (@p0, @p0 + 1)", Mobitel);
            Exec("DELETE FROM parameters WHERE Number IN (1, 2, 3)");
        }

        /// <summary>Runs the SQL with its values as parameters @p0, @p1, ...</summary>
        public static object Exec(string sql, params object[] values)
        {
            using (var conn = new MySqlConnection(ConnectionString))
            using (var cmd = new MySqlCommand(sql, conn))
            {
                // Parameters are named by position: the first value binds to @p0, the second to
                // @p1, and so on.
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                conn.Open();
                // ExecuteScalar returns the first column of the first row, so a trailing SELECT
                // LAST_INSERT_ID() yields the new id, while a plain INSERT, UPDATE or DELETE
                // yields null.
                return cmd.ExecuteScalar();
            }
        }

        public static int Count(string sql, params object[] values)
        {
            // Convert.ToInt32 turns a null scalar into 0, so a query with no rows counts as 0;
            // callers also use this to read a single Id.
            return Convert.ToInt32(Exec(sql, values));
        }

        /// <summary>An active speed rule (maximum 60 km/h) on the test vehicle, saved as the wizard saves it.</summary>
        public static NoticeItem SpeedRule(string title, bool popup)
        {
            NoticeItem ni = new NoticeItem();
            ni.Title = title;
            ni.IsActive = true;
            ni.IsPopup = popup;
            ni.SoundName = "Alarm";
            ni.TimeForControl = 12;
            ni.AddVehicle(Mobitel);
            ni.AddSubItem(new NoticeSpeed(ni, 0, 60));
            // A failed save throws at once, so a test never continues with a rule that was not
            // written.
            if (!ni.Save()) throw new InvalidOperationException("rule not saved");
            return ni;
        }

        /// <summary>An online point of the test vehicle a minute ago; speed in knots as the tracker sends it.</summary>
        public static void Online(int knots)
        {
            // UNIX_TIMESTAMP() - 60 dates the point one minute before the database server's
            // current time.
            Exec("INSERT INTO online (Mobitel_ID, LogID, UnixTime, Latitude, Longitude, Speed, Valid) " +
                 "VALUES (@p0, 1, UNIX_TIMESTAMP() - 60, 30000000, 18000000, @p1, 1)", Mobitel, knots);
        }

        public static T Open<T>() where T : Form
        {
            // Returns null when no form of that type is open.
            return Application.OpenForms.OfType<T>().FirstOrDefault();
        }
    }
}
