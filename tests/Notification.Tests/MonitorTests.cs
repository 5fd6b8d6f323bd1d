/*
 * Exercises the notification monitor with speed and zone rules and online points written into the
 * database. Each test creates its rule through Db helpers or through the wizard, starts a
 * NoticeMonitoring, and reads ntf_log or the open popup. The tests expect Start to process the
 * existing online rows before it returns. Dispose removes zone 1600 and its points after every
 * test.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using TrackControl.Notification;
using Xunit;

namespace Notification.Tests
{
    [Collection("db")]
    public class MonitorTests : IDisposable
    {
        public MonitorTests() { Db.Use(); }

        /// <summary>
        /// xUnit calls Dispose after each test, whether the test passed or failed.
        /// </summary>
        public void Dispose()
        {
            Db.Clean();
            Db.Exec("DELETE FROM points WHERE Zone_ID = 1600");
            Db.Exec("DELETE FROM zones WHERE Zone_ID = 1600");
        }

        [Fact]
        public void ASpeedAboveTheMaximumIsLoggedOnce()
        {
            NoticeItem rule = Db.SpeedRule("ntf test monitor", false);
            Db.Online(20);      // 37 km/h
            Db.Online(50);      // 92.6 km/h
            int changes = 0;
            MethodInvoker changed = delegate { changes++; };
            // LogChanged is static, so the handler is detached in finally to keep other tests from
            // counting it.
            NoticeMonitoring.LogChanged += changed;
            NoticeMonitoring monitor = new NoticeMonitoring();
            try
            {
                Assert.True(monitor.Start());
                Assert.True(monitor.IsActive);
                // Of the two points, only the 92.6 km/h one is above the rule's maximum, so one
                // row is logged.
                Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM ntf_log WHERE Id_main = @p0 AND Mobitel_id = @p1 AND Speed > 92", rule.Id, Db.Mobitel));
                Assert.Equal(1, changes);
                monitor.Stop();
                Assert.False(monitor.IsActive);

                // a new monitor reads the same online rows again: the hit is in the log already
                monitor = new NoticeMonitoring();
                Assert.True(monitor.Start());
                Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM ntf_log WHERE Id_main = @p0", rule.Id));
            }
            finally
            {
                monitor.Stop();
                NoticeMonitoring.LogChanged -= changed;
            }
        }

        [Fact]
        public void AZoneRuleMadeInTheWizardLogsTheEntry()
        {
            // The zone is the square 49.9-50.1 by 29.9-30.1, so 50, 30 is inside it and 49, 29 is
            // outside.
            Db.Exec("INSERT INTO zones (Zone_ID, Name, ZonesGroupId) VALUES (1600, 'ntf zone', 1)");
            foreach (double[] p in new[] { new[] { 49.9, 29.9 }, new[] { 50.1, 29.9 }, new[] { 50.1, 30.1 }, new[] { 49.9, 30.1 } })
                Db.Exec("INSERT INTO points (Zone_ID, Latitude, Longitude) VALUES (1600, @p0, @p1)", (int)(p[0] * 600000), (int)(p[1] * 600000));
            using (NoticeWizard w = new NoticeWizard(new NoticeItem()))
            {
                w.Show();
                WizardTests.Choose(w.grSelectType, (int)NoticeSubItemTypes.ZoneControl);
                w.sbNext.PerformClick();
                WizardTests.Select(w.gvVehicles, "TID", Db.Mobitel);
                w.sbNext.PerformClick();
                // The wizard skips from the vehicle page to page 4, keeping the crossing type and
                // entry check chosen in the designer.
                Assert.Equal(4, w.PageIndex);   // crossing, entry: the designer's choices
                WizardTests.Select(w.gvZones, "Zone_ID", 1600);
                w.sbNext.PerformClick();
                w.teTitle.Text = "ntf test zone";
                w.sbFinish.PerformClick();
            }
            // inside without a point before, outside, inside: one entry
            foreach (int[] p in new[] { new[] { 50, 30 }, new[] { 49, 29 }, new[] { 50, 30 } })
                Db.Exec("INSERT INTO online (Mobitel_ID, UnixTime, Latitude, Longitude, Speed, Valid) VALUES (@p0, UNIX_TIMESTAMP() - 60, @p1, @p2, 10, 1)",
                    Db.Mobitel, p[0] * 600000, p[1] * 600000);
            NoticeMonitoring monitor = new NoticeMonitoring();
            Assert.True(monitor.Start());
            monitor.Stop();
            // Lat = 50 shows that the log stores the position in degrees.
            Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM ntf_log WHERE Zone_id = 1600 AND Lat = 50"));
        }

        [Fact]
        public void APopupRuleShowsTheVehicleAndTheSpeed()
        {
            Db.SpeedRule("ntf test popup", true);
            Db.Online(50);
            NoticeMonitoring monitor = new NoticeMonitoring();
            try
            {
                Assert.True(monitor.Start());
                MessageNotice popup = Db.Open<MessageNotice>();
                Assert.NotNull(popup);
                string text = ((MemoEdit)popup.Controls.Find("meMess", true)[0]).Text;
                Assert.Contains(Db.Plate, text);
                // The popup shows the speed in km/h, 50 × 1.852, formatted with the current
                // culture.
                Assert.Contains((50 * 1.852f).ToString(), text);
                Assert.Equal("ntf test popup", popup.Text);
                popup.Close();
            }
            finally
            {
                monitor.Stop();
            }
        }

        [Fact]
        public void WithNoActiveRuleTheMonitorStaysOff()
        {
            NoticeItem rule = Db.SpeedRule("ntf test inactive", false);
            // With activity 0 the rule is inactive, so no rule is active.
            NoticeProvider.UpdateActivity(rule.Id, 0);
            NoticeMonitoring monitor = new NoticeMonitoring();
            // Start shows exactly one modal message and returns false.
            Assert.Single(Ui.ClosingModals(() => Assert.False(monitor.Start())));
            Assert.False(monitor.IsActive);
        }
    }
}
