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

        public void Dispose() { Db.Clean(); }

        [Fact]
        public void ASpeedAboveTheMaximumIsLoggedOnce()
        {
            NoticeItem rule = Db.SpeedRule("ntf test monitor", false);
            Db.Online(20);      // 37 km/h
            Db.Online(50);      // 92.6 km/h
            int changes = 0;
            MethodInvoker changed = delegate { changes++; };
            NoticeMonitoring.LogChanged += changed;
            NoticeMonitoring monitor = new NoticeMonitoring();
            try
            {
                Assert.True(monitor.Start());
                Assert.True(monitor.IsActive);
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
            NoticeProvider.UpdateActivity(rule.Id, 0);
            NoticeMonitoring monitor = new NoticeMonitoring();
            Assert.Single(Ui.ClosingModals(() => Assert.False(monitor.Start())));
            Assert.False(monitor.IsActive);
        }
    }
}
