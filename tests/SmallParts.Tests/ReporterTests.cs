/*
 * Checks Reporter against a live MySQL database by seeding one tracker with chained rows,
 * inserting GPS points, and comparing the reported distance and stop and motion times. The
 * constructor clears leftovers and then seeds the rows; Dispose deletes them again after each
 * test.
 */
using System;
using MySql.Data.MySqlClient;
using TrackControl.SrvRepLib;
using TrackControl.SrvRepLib.Exceptions;
using Xunit;

namespace SmallParts.Tests
{
    /// <summary>030 Reporter over the test database (env TC_MYSQL); tracker 5101, id "R511".</summary>
    [Collection("db")]
    public class ReporterTests : IDisposable
    {
        /// <summary>The dataview procedure is called with its parameters in order (MySql.Data 6.9 on MariaDB).</summary>
        static readonly string Cs = (Environment.GetEnvironmentVariable("TC_MYSQL")
            ?? "server=127.0.0.1;port=3306;database=trackcontrol;user id=tc;password=tc").TrimEnd(';') + ";Use Procedure Bodies=false;";

        /// <summary>
        /// Every point and every report window is an offset from this instant.
        /// </summary>
        static readonly DateTime Begin = new DateTime(2026, 2, 1, 10, 0, 0);

        static void Exec(string sql, params object[] values)
        {
            using (var conn = new MySqlConnection(Cs))
            using (var cmd = new MySqlCommand(sql, conn))
            {
                // Values bind by position to @p0, @p1 and so on, matching the placeholders in the
                // SQL text.
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>A point at Begin + minutes, latitude in degrees (longitude 30), speed in knots.</summary>
        static void Point(int logId, int minutes, double lat, int speed, int valid = 1)
        {
            // Coordinates are stored as degrees times 600000, so latitude 50.01 becomes 30006000
            // and the fixed 18000000 is longitude 30.
            Exec(@"INSERT INTO datagps (Mobitel_ID, LogID, UnixTime, Latitude, Longitude, Speed, Valid)
VALUES (5101, @p0, UNIX_TIMESTAMP(@p1), @p2, 18000000, @p3, @p4)", logId, Begin.AddMinutes(minutes), (int)Math.Round(lat * 600000), speed, valid);
        }

        public ReporterTests()
        {
            // Deleting first removes rows that a failed earlier run left behind, so the inserts do
            // not collide.
            Dispose();
            Exec(@"
INSERT INTO servicesend (ID) VALUES (5101);
INSERT INTO internalmobitelconfig (ID, devIdShort) VALUES (5101, 'R511');
INSERT INTO mobitels (Mobitel_ID, Name, servicesend_id, InternalMobitelConfig_ID) VALUES (5101, 'reporter', 5101, 5101);
INSERT INTO vehicle (MakeCar, CarModel, NumberPlate, Mobitel_id, VehicleComment) VALUES ('Make', 'Model', 'AA5101', 5101, 'bus 12');");
        }

        public void Dispose()
        {
            // The deletes run in reverse order of the inserts: points and vehicle first, service
            // row last.
            Exec(@"
DELETE FROM datagps WHERE Mobitel_ID = 5101;
DELETE FROM vehicle WHERE Mobitel_id = 5101;
DELETE FROM mobitels WHERE Mobitel_ID = 5101;
DELETE FROM internalmobitelconfig WHERE ID = 5101;
DELETE FROM servicesend WHERE ID = 5101;");
        }

        [Fact]
        public void PathAndTimesOfValidPoints()
        {
            Point(1, 0, 50.00, 0);      // stop until the next point
            Point(2, 1, 50.01, 20);
            Point(3, 3, 50.02, 20);
            Point(4, 4, 50.03, 0);      // stop to the end
            // This point sits about 111 km away, so if it were counted the distance would leave
            // the range asserted below.
            Point(5, 6, 51.00, 20, 0);  // invalid: left out
            Point(6, 10, 50.03, 0);

            IReporter reporter = new Reporter(Cs);
            DateTime end = Begin.AddMinutes(10);
            // Three steps of 0.01 degree of latitude at 50 degrees, 1.112 km each.
            Assert.InRange(reporter.GetKilometrage("R511", Begin, end), 3.30f, 3.37f);
            // The totals match counting each gap by the speed of the point that opens it, skipping
            // the invalid point. Stops are 0 to 1 and 4 to 10, which is 7 minutes; motion is 1 to
            // 4, which is 3 minutes.
            Assert.Equal(TimeSpan.FromMinutes(7), reporter.GetTotalStopsTime("R511", Begin, end));
            Assert.Equal(TimeSpan.FromMinutes(3), reporter.GetTotalMotionTime("R511", Begin, end));
        }

        [Fact]
        public void UnknownOrMalformedIdThrows()
        {
            Reporter reporter = new Reporter(Cs);
            // "Q999" has the same shape as the seeded id but no tracker uses it.
            Assert.Throws<LanralinNotFoundException>(() => reporter.GetKilometrage("Q999", Begin, Begin.AddHours(1)));
            // "R5111" is one character longer than the seeded "R511", and it raises a different
            // exception than an id that is simply unknown.
            Assert.Throws<ArgumentException>(() => reporter.GetTotalMotionTime("R5111", Begin, Begin.AddHours(1)));
        }
    }
}
