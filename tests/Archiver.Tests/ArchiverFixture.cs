using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using Kernel.Cfg;
using Kernel.DataSet;
using MySql.Data.MySqlClient;
using Xunit;

namespace Archiver.Tests
{
    /// <summary>
    /// Working folder with a copy of the shipped empty arc.dat, settings pointed at TC_MYSQL,
    /// archives kept three years back (boundary 2002-01-01), test rows of mobitels 9000-9099.
    /// </summary>
    public class ArchiverFixture : IDisposable
    {
        public static readonly string ConnStr = Environment.GetEnvironmentVariable("TC_MYSQL") ??
            "server=127.0.0.1;port=3306;database=trackcontrol;user id=tc;password=tc;";
        public static readonly DateTime Boundary = new DateTime(2002, 1, 1);
        public readonly string WorkDir = Path.Combine(Path.GetTempPath(), "archiver-tests-" + Guid.NewGuid().ToString("N"));
        private readonly string _oldDir = Environment.CurrentDirectory;

        public ArchiverFixture()
        {
            Directory.CreateDirectory(WorkDir);
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(ArchiverFixture).Assembly.Location), "arc.dat"), Path.Combine(WorkDir, "arc.dat"));
            Enter();
            var b = new MySqlConnectionStringBuilder(ConnStr);
            Settings s = SettingsMngr.Settings;
            s.ServerName = b.Server;
            s.Port = (ushort)b.Port;
            s.DataBase = b.Database;
            s.User = b.UserID;
            s.Password = b.Password;
            s.ArchivePath = Path.Combine(WorkDir, "Archives");
            s.DataLifeTime = (ushort)(DateTime.Today - Boundary).TotalDays;
            Kernel.Services.LogService.Init(Path.Combine(WorkDir, "test.log"));
            Cleanup();
        }

        public void Enter() { Environment.CurrentDirectory = WorkDir; }

        public void Leave() { Environment.CurrentDirectory = _oldDir; }

        private ArchiveAdmin.MainForm _window;

        /// <summary>
        /// One ArchiveAdmin window for the run: its Load opens ArchiveAdmin.log, which stays open.
        /// </summary>
        public ArchiveAdmin.MainForm Window
        {
            get { return _window ?? (_window = new ArchiveAdmin.MainForm()); }
        }

        public void Dispose()
        {
            if (_window != null)
                _window.Dispose();
            Cleanup();
            Leave();
            try { Directory.Delete(WorkDir, true); } catch { }
        }

        public static void Cleanup()
        {
            Exec("DELETE FROM datagps WHERE Mobitel_ID BETWEEN 9000 AND 9099");
            Exec("DELETE FROM mobitels WHERE Mobitel_ID BETWEEN 9000 AND 9099");
        }

        public static object Exec(string sql, params object[] args)
        {
            using (var c = new MySqlConnection(ConnStr))
            using (var cmd = new MySqlCommand(sql, c))
            {
                for (int i = 0; i < args.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, args[i]);
                c.Open();
                return cmd.ExecuteScalar();
            }
        }

        public static void AddMobitel(int id)
        {
            Exec("INSERT INTO mobitels (Mobitel_ID, Name) VALUES (@p0, @p1)", id, "test" + id);
        }

        public static void AddPoint(int mobitel, DateTime time, int valid)
        {
            Exec("INSERT INTO datagps (Mobitel_ID, UnixTime, Latitude, Longitude, Valid) VALUES (@p0, UNIX_TIMESTAMP(@p1), 1, 2, @p2)",
                mobitel, time, valid);
        }

        public static long Count(int mobitel)
        {
            return Convert.ToInt64(Exec("SELECT COUNT(*) FROM datagps WHERE Mobitel_ID = @p0", mobitel));
        }

        /// <summary>
        /// Runs the archiver as MainForm does (on the DSManager instance); the archive name is
        /// taken to the second, so two runs are a second apart. Returns the ID of the new register row.
        /// </summary>
        public int RunArchiver(FakeMainForm form)
        {
            Thread.Sleep(1100);
            new DataArchiver.Archiver(DSManager.DSManagerInst, form).DoArchive();
            return (int)DSManager.DSManagerInst.ArchivesTable.Select("", "ID DESC").First()["ID"];
        }
    }

    [CollectionDefinition("db")]
    public class DbCollection : ICollectionFixture<ArchiverFixture> { }

    /// <summary>
    /// The archiver's window as the Archiver sees it: the list of messages and the end signal.
    /// </summary>
    public class FakeMainForm : DataArchiver.IMainForm
    {
        public readonly List<string> Messages = new List<string>();
        public bool Done;

        public void WriteMessage(string Message) { Messages.Add(Message); }
        public void LockForm() { }
        public void UnLockForm() { }
        public void ArchiverServiceWorkDone() { Done = true; }
    }
}
