/*
 * Drives the desktop client's start-up paths against a live test database: the connection and
 * schema checks, the login form, the settings mode opened from the main form, the users page, the
 * error form and installing alert sounds. Each test gets a new instance, so the constructor calls
 * Db.Use before every test. Forms are opened and shown in-process, and their controls are found by
 * name with Controls.Find. Ui.ClosingModals runs an action and returns the modal windows it
 * closed, so its result is counted or compared with expected names. Rows that a test inserts are
 * deleted by that test.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TrackControl;
using TrackControl.General;
using TrackControl.General.Core;
using TrackControl.General.DatabaseDriver;
using TrackControl.MySqlDal;
using TrackControl.Tuning;
using Xunit;

namespace ClientStart.Tests
{
    /// <summary>
    /// Tests in the "db" collection do not run in parallel with each other, which matters because
    /// they share one database and the process-wide singletons.
    /// </summary>
    [Collection("db")]
    public class StartTests
    {
        public StartTests() { Db.Use(); }

        /// <summary>
        /// Validates the administrator with password "123" and installs that user base as the
        /// current user, so forms opened later see an administrator.
        /// </summary>
        private static void loginAdmin()
        {
            UserBase ub = new UserBase();
            Assert.True(ub.Validate(UserBaseProvider.GetUserID("admin"), "123"));
            Singleton<UserBaseCurrent>.Instance.SetUserBase(ub);
        }

        [Fact]
        public void ServerAndSchemaChecksPass()
        {
            // The connection check and the check that the newer database objects exist must both
            // pass against the test database.
            Assert.True(new DriverDb(Db.ConnectionString, true).CheckConnection());
            Assert.True(new TestNewDataBaseObjects(new DbCommon(Db.ConnectionString)).TestIsExistNewObjects());
        }

        [Fact]
        public void LoginRefusesAWrongPasswordAndLetsTheAdministratorIn()
        {
            using (Login login = new Login(true))
            {
                login.SetStrConnect(Db.ConnectionString);
                login.Show();
                // Controls.Find with true searches every nested control; indexing [0] throws if
                // the control is not there.
                ComboBox users = (ComboBox)login.Controls.Find("_usersBox", true)[0];
                TextBox pass = (TextBox)login.Controls.Find("_passBox", true)[0];
                users.SelectedIndex = users.Items.IndexOf("admin");

                pass.Text = "wrong";
                // A wrong password must open exactly one modal, which is closed, and must leave
                // the dialog result other than OK.
                Assert.Single(Ui.ClosingModals(() => login.AcceptButton.PerformClick()));
                Assert.NotEqual(DialogResult.OK, login.DialogResult);

                pass.Text = "123";
                // With the right password no modal is expected; the dialog closes with OK and the
                // current user becomes the administrator.
                login.AcceptButton.PerformClick();
                Assert.Equal(DialogResult.OK, login.DialogResult);
                Assert.Equal("admin", Singleton<UserBaseCurrent>.Instance.Name);
                Assert.True(Singleton<UserBaseCurrent>.Instance.Admin);
            }
        }

        [Fact]
        public void MainFormOpensTheSettingsModeAndLeavesIt()
        {
            loginAdmin();
            // the notifier runs only with an active rule
            Db.Exec("INSERT INTO ntf_main (Title, IsActive) VALUES ('clientstart rule', 1)");
            // The notifier is started before the main form so that the settings mode has a running
            // notifier to stop.
            Singleton<AppController>.Instance.RunNotifier();
            MainForm main = new MainForm();
            main.Show();
            // The second top-level menu's first entry opens the settings mode.
            ToolStripMenuItem services = (ToolStripMenuItem)main.MainMenuStrip.Items[1];
            services.DropDownItems[0].PerformClick();

            // settings stop the notifier; the users page lists the administrator
            Assert.False(Singleton<AppModel>.Instance.Notifier.IsActive);
            TuningForm tuning = main.Controls.Find("TuningForm", true).OfType<TuningForm>().Single();
            DataGridView grid = (DataGridView)tuning.Controls.Find("_grid", true)[0];
            Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => "admin".Equals(r.Cells[0].Value));

            // Closing the main form must start the notifier again; the test then stops it and
            // deletes its rule so later tests start without either.
            main.Close();
            Assert.True(Singleton<AppModel>.Instance.Notifier.IsActive);
            Singleton<AppController>.Instance.StopNotifier();
            Db.Exec("DELETE FROM ntf_main WHERE Title = 'clientstart rule'");
        }

        /// <summary>
        /// Makes the cell current, starts editing with its text selected, writes the text into the
        /// editing control and commits it to the cell with EndEdit.
        /// </summary>
        private static void type(DataGridView grid, DataGridViewCell cell, string text)
        {
            grid.CurrentCell = cell;
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
        }

        /// <summary>
        /// The item must be enabled first, so a disabled button fails the test instead of its click
        /// being ignored.
        /// </summary>
        private static void click(ToolStripItem item)
        {
            Assert.True(item.Enabled);
            item.PerformClick();
        }

        [Fact]
        public void UsersPageAddsSavesAndDeletesAUser()
        {
            loginAdmin();
            MainForm main = new MainForm();
            try
            {
                main.Show();
                ((ToolStripMenuItem)main.MainMenuStrip.Items[1]).DropDownItems[0].PerformClick();
                TuningForm tuning = main.Controls.Find("TuningForm", true).OfType<TuningForm>().Single();
                DataGridView grid = (DataGridView)tuning.Controls.Find("_grid", true)[0];
                BindingNavigator nav = (BindingNavigator)tuning.Controls.Find("_navigator", true)[0];
                Button save = (Button)tuning.Controls.Find("_saveBtn", true)[0];

                // The new row's password cell shows an empty string, which is the state the first
                // save must refuse.
                click(nav.Items["bindingNavigatorAddNewItem"]);
                DataGridViewRow row = grid.CurrentRow;
                Assert.Equal("", row.Cells[1].FormattedValue);
                type(grid, row.Cells[0], "h10user");
                // no password yet: PasswordNeeded
                Assert.Single(Ui.ClosingModals(save.PerformClick));
                // GetUserID returns -1 here because the refused save stored no user.
                Assert.Equal(-1, UserBaseProvider.GetUserID("h10user"));

                type(grid, row.Cells[1], "pw");
                // The third column is a check box cell: setting its editing value to true and
                // marking the cell dirty lets EndEdit commit it, and the assert on Admin below
                // shows it makes the saved user an administrator.
                grid.CurrentCell = row.Cells[2];
                grid.BeginEdit(true);
                ((IDataGridViewEditingCell)grid.CurrentCell).EditingCellFormattedValue = true;
                grid.NotifyCurrentCellDirty(true);
                grid.EndEdit();
                // A complete row saves with no modal, and the stored password "pw" then validates.
                Assert.Empty(Ui.ClosingModals(save.PerformClick));
                UserBase ub = new UserBase();
                Assert.True(ub.Validate(UserBaseProvider.GetUserID("h10user"), "pw"));
                Assert.True(ub.Admin);

                // The row to delete is looked up again by its name in the first cell.
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => "h10user".Equals(r.Cells[0].Value)).Cells[0];
                click(nav.Items["bindingNavigatorDeleteItem"]);
                Assert.Equal(-1, UserBaseProvider.GetUserID("h10user"));
                Assert.DoesNotContain(grid.Rows.Cast<DataGridViewRow>(), r => "h10user".Equals(r.Cells[0].Value));
            }
            finally
            {
                // The form is closed and the user row deleted even when an assertion above failed.
                main.Close();
                Db.Exec("DELETE FROM users_list WHERE Name = 'h10user'");
            }
        }

        [Fact]
        public void UnexpectedErrorIsShown()
        {
            // ShowException must open exactly one modal, the error form.
            Assert.Equal(new[] { "ErrorInfoForm" }, Ui.ClosingModals(() => AppController.ShowException(new InvalidOperationException("test"))));
        }

        [Fact]
        public void AlertSoundsAreInstalledAndRemoved()
        {
            // The sounds go to a fixed folder under the temp path, and a notification row supplies
            // the sound name.
            string folder = Path.Combine(Path.GetTempPath(), "clientstart-sounds");
            Db.Exec("INSERT INTO ntf_main (SoundName) VALUES ('clientstart_alarm')");
            try
            {
                EventTracker.Helper.InstallSounds(folder);
                // InstallSounds must write a non-empty .wav named after each sound name;
                // UninstallSounds must remove it again.
                Assert.True(new FileInfo(Path.Combine(folder, "clientstart_alarm.wav")).Length > 0);
                EventTracker.Helper.UninstallSounds(folder);
                Assert.False(File.Exists(Path.Combine(folder, "clientstart_alarm.wav")));
            }
            finally
            {
                Db.Exec("DELETE FROM ntf_main WHERE SoundName = 'clientstart_alarm'");
            }
        }
    }
}
