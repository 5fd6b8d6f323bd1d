/*
 * Checks the event log tab with two vehicles: each grid row names its own vehicle and the chart
 * gets curves. A later load of a period with no points empties the grid and the chart and resets
 * the fuel tab's status.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Reports2.Tests
{
    /// <summary>The tab "Журнал событий" of the Reports mode (022 EventLogPanel).</summary>
    [Collection("db")]
    public class EventLogTests : ReportsTabs
    {
        [Fact]
        public void LogOfTwoVehiclesNamesEachRowsVehicleAndALoadWithoutPointsClearsItAndTheChart()
        {
            foreach (int mobitel in new[] { 8306, 8307 })
            {
                Db.AddTracker(mobitel);
                // Two points a minute apart at 20 knots, so each tracker has LogIDs 1 and 2; the
                // UPDATE below marks LogID 1 of both.
                Db.AddTrack(mobitel, Db.Day.AddHours(10), new[] { 0, 20 }, new[] { 60, 20 });
            }
            // 0x80 board power, analysed by default
            Db.Exec("UPDATE datagps SET Events = 128 WHERE Mobitel_ID BETWEEN 8306 AND 8307 AND LogID = 1");
            // Load also asserts that no modal window opens.
            Load(Db.Day, Db.Day.AddDays(1), 8306, 8307);
            Control log = Mode.Vehicles.Parent.Controls.Find("EventLogPanel", true).Single();
            ((ToolStrip)log.Controls["_tools"]).Items["_buildBtn"].PerformClick();
            DataGridView grid = (DataGridView)log.Controls["_grid"];
            Assert.Equal(new[] { "AA8306 \"Make Model\"", "AA8307 \"Make Model\"" },
                grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["Vehicle"].Value).OrderBy(v => v));
            Assert.True(Mode.Graph.Curves.Count > 0);
            // The fuel tab is run with no level sensor, so its total fueling shows "0".
            ReportsOnFuelExpenses.FuelExpensesControlDutDay fuel = Tab<ReportsOnFuelExpenses.FuelExpensesControlDutDay>();
            Run(fuel);
            Assert.Equal("0", StatusText(fuel, "lblTotalFuelAdd"));

            // Five days later there are no points, so the load opens exactly one modal box, which
            // Ui closes.
            Mode.From.Value = Db.Day.AddDays(5);
            Mode.To.Value = Db.Day.AddDays(6);
            Assert.Single(Ui.ActingOnModal<Form>(() => Mode.LoadButton.PerformClick(), null));
            Assert.Equal(0, grid.Rows.Count);
            Assert.Empty(Mode.Graph.Curves);
            // After the empty load the fuel status goes back to "---" without a new run.
            Assert.Equal("---", StatusText(fuel, "lblTotalFuelAdd"));
        }
    }
}
