/*
 * Checks that the implement sensor report, run for one implement over 10:00 to 11:00, ends each
 * vehicle's span with a closing row at 11:00 that carries that vehicle's own sensor start bit,
 * on/off state and read identifier. Two trackers are set up whose implement sensors start at
 * different bits. One sees identifier 5 for five minutes and the other sees 0. The theory runs
 * once with each tracker as the one with the plough.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;

namespace Agro.Tests
{
    /// <summary>
    /// Tests in the "db" collection do not run in parallel with each other, so they can share one
    /// database.
    /// </summary>
    [Collection("db")]
    public class SensorReportTests
    {
        public SensorReportTests() { Db.Use(); }

        private static readonly DateTime Day = new DateTime(2026, 5, 14);

        /// <summary>Tracker with an implement identifier sensor (algorithm 14) of 8 bits from startBit.</summary>
        private static void Tracker(int mobitel, int startBit)
        {
            Db.Exec("INSERT INTO mobitels (Mobitel_ID, Name) VALUES (@p0, 'agr-tracker')", mobitel);
            int sensor = Db.Id("INSERT INTO sensors (mobitel_id, Name, StartBit, Length) VALUES (@p0, 'agr-implement', @p1, 8)", mobitel, startBit);
            Db.Exec("INSERT INTO relationalgorithms (AlgorithmID, SensorID) VALUES (14, @p0)", sensor);
        }

        [Theory]
        [InlineData(8001)]
        [InlineData(8002)]
        public void ClosingRowOfEachVehicleCarriesItsOwnStartBitAndState(int withPlough)
        {
            int agr = Db.Id("INSERT INTO agro_agregat (Name, Identifier) VALUES ('agr-plough', 5)");
            Tracker(8001, 0);
            Tracker(8002, 8);
            // one tracker has the plough (identifier 5 in its own byte) all the time, the other no implement
            for (int m = 0; m < 5; m++)
            {
                Db.Exec("INSERT INTO datagps (Mobitel_ID, UnixTime, Valid, Sensor8) VALUES (8001, UNIX_TIMESTAMP(@p0), 1, @p1)", Day.AddHours(10).AddMinutes(m), withPlough == 8001 ? 5 : 0);
                Db.Exec("INSERT INTO datagps (Mobitel_ID, UnixTime, Valid, Sensor7) VALUES (8002, UNIX_TIMESTAMP(@p0), 1, @p1)", Day.AddHours(10).AddMinutes(m), withPlough == 8002 ? 5 : 0);
            }

            RepSensorAgr rep = new RepSensorAgr(agr, Day.AddHours(10), Day.AddHours(11), ReportsList.AGR_SENSOR_AGR);
            rep.ChangeStatusEvent += s => { };
            rep.ChangeProgressBar += v => { };
            // Only rows stamped exactly at the report's end, 11:00, are kept.
            DataRow[] closing = rep.GetReport().Rows.Cast<DataRow>().Where(r => (DateTime)r["TimeEvent"] == Day.AddHours(11)).ToArray();

            // The closing rows are expected in vehicle order, 8001 before 8002.
            Assert.Equal(new[] { 8001, 8002 }, closing.Select(r => (int)r["Mobitel_ID"]));
            Assert.Equal(new[] { 0, 8 }, closing.Select(r => (int)r["StartBit"]));
            Assert.Equal(new[] { withPlough == 8001 ? 1 : 0, withPlough == 8002 ? 1 : 0 }, closing.Select(r => (int)r["State"]));
            Assert.Equal(new[] { withPlough == 8001 ? 5 : 0, withPlough == 8002 ? 5 : 0 }, closing.Select(r => (int)r["Identifier"]));
            // withPlough 8002 gives index 1, the closing row of the second tracker.
            Assert.Equal(agr, (int)closing[withPlough - 8001]["SensorInBase_Id"]);
        }
    }
}
