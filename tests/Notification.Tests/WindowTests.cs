/*
 * Drives the notification windows through their buttons and menu items, as a user would, and
 * checks both the grids and the ntf_main and ntf_log tables behind them. xUnit builds a new
 * instance for every test, so the constructor and Dispose bracket each one. The "db" collection
 * keeps these tests from running in parallel with other classes of that collection. Buttons live
 * on tab pages, so Tab selects a button's page before it is clicked. RowOf finds a rule's grid row
 * by its Id rather than by a fixed index.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TrackControl;
using TrackControl.General;
using TrackControl.General.Core;
using TrackControl.MySqlDal;
using TrackControl.Notification;
using Xunit;

namespace Notification.Tests
{
    [Collection("db")]
    public class WindowTests : IDisposable
    {
        public WindowTests() { Db.Use(); }

        public void Dispose() { Db.Clean(); }

        /// <summary>Brings the tab of the button forward, as a click on the tab does.</summary>
        private static void Tab(Control button)
        {
            ((TabControl)button.Parent.Parent).SelectedTab = (TabPage)button.Parent;
        }

        /// <summary>
        /// Walks the rules grid and reads the Id from the data row bound to each grid row. It
        /// returns the first matching index, or -1 when no row carries that Id, which is how the
        /// delete step proves the rule has left the grid.
        /// </summary>
        private static int RowOf(NoticesForm form, int id)
        {
            foreach (DataGridViewRow row in form.gvNotices.Grid.Rows)
                if (Convert.ToInt32(form.gvNotices.GetDataRow(row.Index)["Id"]) == id) return row.Index;
            return -1;
        }

        [Fact]
        public void DeletingARuleRemovesItAndClearingTheLogEmptiesIt()
        {
            NoticeItem rule = Db.SpeedRule("ntf test window", false);
            Db.Online(50);
            NoticeMonitoring monitor = new NoticeMonitoring();
            // The using block disposes the form even when an assertion throws, and the form is
            // built around the same monitor the test starts and checks below.
            using (NoticesForm form = new NoticesForm(monitor))
            {
                form.Show();
                Assert.True(monitor.Start());   // logs the hit and refreshes the open log
                // Exactly one log row is expected, from the single hit the start produced.
                Assert.Single(form.gvLog.Grid.Rows.Cast<DataGridViewRow>());
                Tab(form.sbRead);
                // Selecting the log row is what fills the location grid, and the count check right
                // after depends on this selection.
                form.gvLog.Grid.Rows[0].Selected = true;
                Assert.Equal(1, form.dgvLocation.Rows.Count);     // its place, through the relation "Местоположение"
                form.sbRead.PerformClick();
                Assert.Equal(1, Db.Count("SELECT IsRead FROM ntf_log WHERE Id_main = @p0", rule.Id));

                Tab(form.sbActive);
                // Clearing first leaves only the rule's row selected when the active button is
                // clicked.
                form.gvNotices.Grid.ClearSelection();
                form.gvNotices.Grid.Rows[RowOf(form, rule.Id)].Selected = true;
                // the running monitor restarts without the rule: with no active rule it says so and stays off
                Assert.Single(Ui.ClosingModals(() => form.sbActive.PerformClick()));
                Assert.Equal(0, Db.Count("SELECT IsActive FROM ntf_main WHERE Id = @p0", rule.Id));
                Assert.False(monitor.IsActive);
                // The index is looked up again instead of reused, and the row is reselected before
                // the delete button acts on it.
                form.gvNotices.Grid.Rows[RowOf(form, rule.Id)].Selected = true;
                form.sbDelete.PerformClick();
                Assert.Equal(-1, RowOf(form, rule.Id));
                Assert.Equal(0, Db.Count("SELECT COUNT(*) FROM ntf_main WHERE Id = @p0", rule.Id));

                // Clearing the log must empty both the grid and the whole ntf_log table, not just
                // this rule's rows.
                Tab(form.sbClearLog);
                form.sbClearLog.PerformClick();
                Assert.Empty(form.gvLog.Grid.Rows.Cast<DataGridViewRow>());
                Assert.Equal(0, Db.Count("SELECT COUNT(*) FROM ntf_log"));
                // The location grid must not show an AllowNew column after the log is cleared.
                Assert.Null(form.dgvLocation.Columns["AllowNew"]);
                form.Close();
            }
            monitor.Stop();
        }

        [Fact]
        public void EachLogRowShowsItsOwnPlace()
        {
            NoticeItem rule = Db.SpeedRule("ntf test places", false);
            // Two log rows of one rule each get their own Location, so a location grid that kept
            // the first row's place would fail the second check.
            foreach (string place in new[] { "ntf place 1", "ntf place 2" })
                Db.Exec("INSERT INTO ntf_log (DateEvent, DateWrite, Mobitel_id, Id_main, Location) VALUES (NOW(), NOW(), @p0, @p1, @p2)", Db.Mobitel, rule.Id, place);
            // A null monitor opens the form with no running monitor behind it.
            using (NoticesForm form = new NoticesForm(null))
            {
                form.Show();
                Tab(form.sbRead);
                // Rows are clicked in the order 1 then 0, so the location grid has to follow each
                // new selection rather than only the first row loaded.
                foreach (int row in new[] { 1, 0 })
                {
                    Ui.Click(form.gvLog.Grid, row);
                    object id = form.gvLog.GetDataRow(row)["Id"];
                    // The shown place must equal the Location stored for that very log row's Id.
                    Assert.Equal(Db.Exec("SELECT Location FROM ntf_log WHERE Id = @p0", id), form.dgvLocation.Rows[0].Cells["Location"].Value);
                }
                form.Close();
            }
        }

        [Fact]
        public void TheLogOpensAfterARuleWithLogRowsIsDeleted()
        {
            NoticeItem rule = Db.SpeedRule("ntf test deleted", false);
            NoticeItem kept = Db.SpeedRule("ntf test kept", false);
            // Both rules get a log row before one rule is deleted, so the log must still load and
            // list the kept rule's row alone.
            foreach (NoticeItem ni in new[] { rule, kept })
                Db.Exec("INSERT INTO ntf_log (DateEvent, DateWrite, Mobitel_id, Id_main, Location) VALUES (NOW(), NOW(), @p0, @p1, 'ntf place')", Db.Mobitel, ni.Id);
            Assert.True(NoticeProvider.DeleteRecord(rule.Id));
            using (NoticesForm form = new NoticesForm(null))
            {
                form.Show();
                Assert.Equal(new[] { kept.Id }, form.gvLog.Grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToInt32(form.gvLog.GetDataRow(r.Index)["Id_main"])));
                form.Close();
            }
        }

        [Fact]
        public void AStoredPeriodBecomesTheMonitorsInterval()
        {
            using (NoticesForm form = new NoticesForm(null))
            {
                form.Show();
                // The period box starts at 5 before anything is saved.
                Assert.Equal("5", form.teTimePeriod.Text);
                Tab(form.sbSaveSettings);
                form.teTimePeriod.Text = "1";
                form.teTimeForDelete.Text = "48";
                form.sbSaveSettings.PerformClick();
                form.Close();
            }
            // A new NoticeSetItem reads the saved deletion time back, which shows that the save
            // reached storage.
            Assert.Equal(48, new NoticeSetItem().TimeForDelete);

            NoticeItem rule = Db.SpeedRule("ntf test period", false);
            NoticeMonitoring monitor = new NoticeMonitoring();
            try
            {
                Assert.True(monitor.Start());
                Db.Online(50);
                // Polls for at most 3 seconds and lets window messages run between tries, so a
                // timer driven by the message loop can fire. With the saved period of 1, a check
                // must happen within that window.
                DateTime until = DateTime.Now.AddSeconds(3);
                while (DateTime.Now < until && Db.Count("SELECT COUNT(*) FROM ntf_log WHERE Id_main = @p0", rule.Id) == 0)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
                // Exactly one row must exist once the wait ends.
                Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM ntf_log WHERE Id_main = @p0", rule.Id));
            }
            finally
            {
                monitor.Stop();
            }
        }

        [Fact]
        public void TheMainWindowSwitchStartsAndStopsTheMonitor()
        {
            UserBase ub = new UserBase();
            // Logs in as the admin user and makes it current; MainForm is only built after this.
            Assert.True(ub.Validate(UserBaseProvider.GetUserID("admin"), "123"));
            Singleton<UserBaseCurrent>.Instance.SetUserBase(ub);
            Db.SpeedRule("ntf test main", false);
            MainForm main = new MainForm();
            try
            {
                main.Show();
                // Items[0] is the first top menu, which holds the notifications switch.
                ToolStripMenuItem mode = (ToolStripMenuItem)main.MainMenuStrip.Items[0];
                ToolStripMenuItem notifications = mode.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == "Уведомления");
                // Each click flips the app-wide notifier and the item's check mark together.
                notifications.PerformClick();
                Assert.True(Singleton<AppModel>.Instance.Notifier.IsActive);
                Assert.True(notifications.Checked);
                notifications.PerformClick();
                Assert.False(Singleton<AppModel>.Instance.Notifier.IsActive);
                Assert.False(notifications.Checked);

                ToolStripMenuItem services = (ToolStripMenuItem)main.MainMenuStrip.Items[1];
                ToolStripMenuItem rules = services.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == "Уведомления: правила и журнал");
                // The rules item is expected to yield NoticesForm and nothing else.
                Assert.Equal(new[] { "NoticesForm" }, Ui.ClosingModals(() => rules.PerformClick()));
            }
            finally
            {
                // The notifier is stopped through the controller even if an assertion failed, so
                // it cannot keep running into later tests.
                Singleton<AppController>.Instance.StopNotifier();
                main.Close();
            }
        }
    }
}
