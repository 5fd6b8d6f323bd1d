/*
 * Loads two GPS points of a test vehicle in the reports window and builds its event log. The event
 * types to analyse are set in the setup window, whose apply step must write the settings file.
 * Building the log must then give two rows, the first at the first point's time. The settings file
 * is deleted before and after, and test rows are cleaned up.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TrackControl;
using TrackControl.General;
using TrackControl.General.Core;
using Xunit;

namespace Settings.Tests
{
    [Collection("db")]
    public class TtEventsTests
    {
        public TtEventsTests() { Db.Use(); }

        [Fact]
        public void EventLogOfTheLoadedPointsHasOneRowPerEnabledEventType()
        {
            // Today at 01:00 local time; the second point is one minute later.
            DateTime time = DateTime.Today.AddHours(1);
            Db.Exec(@"INSERT INTO servicesend (ID) VALUES (5002);
INSERT INTO mobitels (Mobitel_ID, Name, servicesend_id) VALUES (5002, 'set-5002', 5002);
INSERT INTO vehicle (MakeCar, CarModel, NumberPlate, Mobitel_id, driver_id) VALUES ('Make', 'Model', 'SET5002', 5002, 1);
INSERT INTO datagps (Mobitel_ID, LogID, UnixTime, Latitude, Longitude, Speed, Valid, Events) VALUES
 (5002, 1, UNIX_TIMESTAMP(@p0), 30000000, 18000000, 0, 1, 384),
 (5002, 2, UNIX_TIMESTAMP(@p1), 30000600, 18000000, 10, 1, 0);", time, time.AddMinutes(1));
            // Cleared before the window opens, so the points are loaded by the load button below.
            Singleton<AppModel>.Instance.DataSet = null;
            string settings = Path.Combine(Globals.APP_DATA, "TtEventList.xml");
            // Deleted so the later File.Exists check can only pass if applying the setup writes
            // the file.
            if (File.Exists(settings)) File.Delete(settings);
            MainForm main = Ui.Main();
            try
            {
                ((ToolStripMenuItem)main.MainMenuStrip.Items[0]).DropDownItems[1].PerformClick();
                CheckedListBox vehicles = Ui.Find<CheckedListBox>(main, "vehicles");
                // FindIndex gives -1 when no item mentions SET5002, and SetItemChecked then
                // throws.
                int index = vehicles.Items.Cast<object>().ToList().FindIndex(v => v.ToString().Contains("SET5002"));
                vehicles.SetItemChecked(index, true);
                Ui.Tool(main, "reportsTools", "load").PerformClick();

                Control log = Ui.Find<Control>(main, "EventLogPanel");
                Ui.Modal<Form>(() => Ui.Tool(log, "_tools", "_setupBtn").PerformClick(), form =>
                {
                    // 0x80 board power and 0x100 reserve power are analysed, the others not
                    DataGridView types = Ui.Find<DataGridView>(form, "_grid");
                    foreach (DataGridViewRow row in types.Rows)
                    {
                        // Each row's event type is identified by the Mask column of its bound data
                        // row.
                        uint mask = (uint)((DataRowView)row.DataBoundItem)["Mask"];
                        // The cell is made current before its value is set.
                        types.CurrentCell = row.Cells["Analyse"];
                        row.Cells["Analyse"].Value = mask == 0x80 || mask == 0x100 || mask == 0x20;
                    }
                    Ui.Find<Button>(form, "_applyBtn").PerformClick();
                });
                Assert.True(File.Exists(settings));

                Ui.Tool(log, "_tools", "_buildBtn").PerformClick();
                DataGridView grid = Ui.Find<DataGridView>(log, "_grid");
                // Two rows are expected for the two loaded points.
                Assert.Equal(2, grid.Rows.Count);
                // Row 0 holds the earlier point.
                Assert.Equal(time, (DateTime)grid.Rows[0].Cells["Time"].Value);
            }
            finally
            {
                main.Close();
                Db.Clean();
                if (File.Exists(settings)) File.Delete(settings);
            }
        }
    }
}
