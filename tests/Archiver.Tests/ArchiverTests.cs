using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ionic.Zip;
using Kernel.Cfg;
using Kernel.DataSet;
using Kernel.Services;
using Xunit;

namespace Archiver.Tests
{
    [Collection("db")]
    public class ArchiverTests : IDisposable
    {
        private readonly ArchiverFixture _fx;

        public ArchiverTests(ArchiverFixture fx)
        {
            _fx = fx;
            _fx.Enter();
        }

        public void Dispose()
        {
            ArchiverFixture.Cleanup();
            _fx.Leave();
        }

        private static string ArchiveFile(int id)
        {
            return Path.Combine(SettingsMngr.Settings.ArchivePath, (string)DSManager.DSManagerInst.ArchivesTable.Select("ID=" + id).Single()["Name"]);
        }

        /// <summary>
        /// Job 1: old valid rows go to the zip, invalid ones to a replayable .nvld, both leave the
        /// table, and the archive is registered with its detail row.
        /// </summary>
        [Fact]
        public void DataArchiver_ArchivesOldRowsAndRegistersArchive()
        {
            ArchiverFixture.AddMobitel(9000);
            ArchiverFixture.AddPoint(9000, new DateTime(2001, 3, 1, 0, 0, 0), 0);
            ArchiverFixture.AddPoint(9000, new DateTime(2001, 3, 1, 10, 0, 0), 1);
            ArchiverFixture.AddPoint(9000, new DateTime(2001, 3, 2, 10, 0, 0), 1);
            ArchiverFixture.AddPoint(9000, DateTime.Now, 1);
            var form = new FakeMainForm();

            int arc = _fx.RunArchiver(form);

            Assert.True(form.Done, string.Join("\n", form.Messages));
            // Errors of the optimization are only written to the list.
            Assert.DoesNotContain(form.Messages, m => m.StartsWith("ОШИБКА"));
            Assert.True(1L == ArchiverFixture.Count(9000), string.Join("\n", form.Messages));
            Assert.Equal(new DateTime(2001, 3, 2, 10, 0, 0), DSManager.DSManagerInst.GetDetailsArc(arc).Single(d => d.MobitelId == 9000).EndTime);
            string dir = Path.Combine(_fx.WorkDir, "unzipped");
            using (ZipFile zip = ZipFile.Read(ArchiveFile(arc)))
                zip.ExtractAll(dir, ExtractExistingFileAction.OverwriteSilently);
            ScriptService.ExecuteScriptFromFile(Directory.GetFiles(dir, "*.nvld").Single());
            Assert.Equal(2L, ArchiverFixture.Count(9000));
        }

        /// <summary>
        /// A script statement may go on over several lines, and one line may hold two statements.
        /// </summary>
        [Fact]
        public void ScriptService_RunsStatementsSplitOverLinesAndSharedOnALine()
        {
            string script = Path.Combine(_fx.WorkDir, "split.sql");
            File.WriteAllText(script,
                "INSERT INTO datagps (Mobitel_ID, LogID) VALUES (9004, 1); INSERT INTO datagps (Mobitel_ID, LogID) VALUES (9004, 2);\r\n" +
                "DELETE FROM datagps\r\n" +
                "WHERE Mobitel_ID = 9004 AND LogID = 1;\r\n");

            ScriptService.ExecuteScriptFromFile(script);

            Assert.Equal(1L, ArchiverFixture.Count(9004));
        }

        /// <summary>
        /// Periods of restored archives stay out of the next dump, also when a tracker has two of
        /// them (each adds its own pair of SQL parameters).
        /// </summary>
        [Fact]
        public void DataArchiver_LeavesOutPeriodsOfTwoRestoredArchives()
        {
            ArchiverFixture.AddMobitel(9003);
            var form = new FakeMainForm();
            ArchiverFixture.AddPoint(9003, new DateTime(2001, 1, 10), 1);
            int first = _fx.RunArchiver(form);
            ArchiverFixture.AddPoint(9003, new DateTime(2001, 2, 10), 1);
            int second = _fx.RunArchiver(form);
            DSManager.DSManagerInst.UpdateRestoredField(first, 1);
            DSManager.DSManagerInst.UpdateRestoredField(second, 1);
            ArchiverFixture.AddPoint(9003, new DateTime(2001, 1, 10), 1);
            ArchiverFixture.AddPoint(9003, new DateTime(2001, 3, 10), 1);

            form = new FakeMainForm();
            int third = _fx.RunArchiver(form);

            Assert.True(form.Done, string.Join("\n", form.Messages));
            var detail = DSManager.DSManagerInst.GetDetailsArc(third).Single(d => d.MobitelId == 9003);
            Assert.Equal(new DateTime(2001, 3, 10), detail.BeginTime);
            Assert.Equal(new DateTime(2001, 3, 10), detail.EndTime);
        }
    }

    [Collection("db")]
    public class ArchiveAdminTests : IDisposable
    {
        private readonly ArchiverFixture _fx;

        public ArchiveAdminTests(ArchiverFixture fx)
        {
            _fx = fx;
            _fx.Enter();
            _window = fx.Window;
        }

        public void Dispose()
        {
            ArchiverFixture.Cleanup();
            _fx.Leave();
        }

        private readonly ArchiveAdmin.MainForm _window;

        private T Find<T>(string name) where T : Control
        {
            return (T)_window.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Selects the archive's row in the grid and presses the button, as the user does.
        /// </summary>
        private void Press(string grid, string button, int arc)
        {
            if (!_window.Visible)
                _window.Show();
            Application.DoEvents();
            DataGridView dgv = Find<DataGridView>(grid);
            dgv.ClearSelection();
            dgv.Rows.Cast<DataGridViewRow>().Single(r => Equals(r.Cells["clID" + (grid == "dgvRestored" ? "R" : "")].Value, arc)).Selected = true;
            Find<Button>(button).PerformClick();
            Application.DoEvents();
        }

        private int Archive(int mobitel)
        {
            ArchiverFixture.AddMobitel(mobitel);
            ArchiverFixture.AddPoint(mobitel, new DateTime(2001, 4, 1), 1);
            ArchiverFixture.AddPoint(mobitel, new DateTime(2001, 4, 2), 1);
            int arc = _fx.RunArchiver(new FakeMainForm());
            Assert.Equal(0L, ArchiverFixture.Count(mobitel));
            return arc;
        }

        private static short Restored(int arc)
        {
            return Convert.ToInt16(DSManager.DSManagerInst.ArchivesTable.Select("ID=" + arc).Single()["Restored"]);
        }

        /// <summary>
        /// Job 2: restore from the ArchiveAdmin window brings the rows back and marks the archive.
        /// </summary>
        [Fact]
        public void ArchiveAdmin_RestoresSelectedArchive()
        {
            int arc = Archive(9010);

            Press("dgvArchives", "btnRestore", arc);

            Assert.Equal(2L, ArchiverFixture.Count(9010));
            Assert.Equal(1, Restored(arc));
        }

        /// <summary>
        /// Job 3: delete restored data removes the archive's rows again and clears the mark.
        /// </summary>
        [Fact]
        public void ArchiveAdmin_DeletesRestoredData()
        {
            int arc = Archive(9011);
            Press("dgvArchives", "btnRestore", arc);
            ArchiverFixture.AddPoint(9011, new DateTime(2001, 5, 1), 1);

            Press("dgvRestored", "btnDelete", arc);

            Assert.Equal(1L, ArchiverFixture.Count(9011));
            Assert.Equal(0, Restored(arc));
            // Reached only when the table optimization after the deletion went through.
            Assert.Equal("Обработка завершена", Find<StatusStrip>("statusStrip").Items["lblStatus"].Text);
        }
    }
}
