using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using RALRIRO.A1;
using RALRIRO.A1.Entity;
using RALRIRO.SrvKernel;
using RALRIRO.SrvKernel.A1Handler;
using RALRIRO.SrvKernel.DataManagement;
using RALRIRO.SrvKernel.DataManagement.SrvDBCommand;
using RALRIRO.SrvKernel.Logging;
using RALRIRO.SrvKernel.SrvSystem.Messages;
using RALRIRO.TDataMngrLib;
using Xunit;

namespace DataManager.Tests
{
    [Collection("db")]
    public class ServiceTests : IDisposable
    {
        /// <summary>
        /// The GUID in "N" format gives each test instance its own folder, so records and log files
        /// never mix between tests.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "dm-tests-" + Guid.NewGuid().ToString("N"));

        public ServiceTests()
        {
            Directory.CreateDirectory(dir);
            // The service's connection string is set before Clean, which uses the tests' own
            // connection.
            SrvSettings.ConnectionString = Db.ConnectionString;
            Db.Clean();
        }

        public void Dispose()
        {
            Db.Clean();
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Builds one record line with the time 1700000000 + logId and fixed values; for example,
        /// Record("7001", 2) gives "7001 2 1700000002 33000000 22000000 40 90 15 8 1 2 3 4 5 6 7 8
        /// 0". In the online check below, flags 8 is stored with Valid 1 and flags 0 with Valid 0.
        /// </summary>
        private static string Record(string login, int logId, int flags = 8)
        {
            return String.Format("{0} {1} {2} 33000000 22000000 40 90 15 {3} 1 2 3 4 5 6 7 8 0", login, logId, 1700000000 + logId, flags);
        }

        /// <summary>
        /// Rereads the whole file every 200 ms until the text is found at or after index from, or
        /// the time runs out, in which case it returns false.
        /// </summary>
        private static bool WaitFor(string file, string text, int seconds, int from = 0)
        {
            for (DateTime end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end; Thread.Sleep(200))
            {
                if (File.Exists(file) && File.ReadAllText(file).IndexOf(text, from) >= 0)
                    return true;
            }
            return false;
        }

        /// <summary>The stand-in server as its own process (so it can be killed), once it listens.</summary>
        private static Process StartServer(string records)
        {
            // The server listens on the port that ServiceInit holds in A2 for service type 3.
            int port = Convert.ToInt32(Db.Scalar("SELECT A2 FROM ServiceInit WHERE ServiceType_ID = 3"));
            string exe = Path.Combine(Path.GetDirectoryName(typeof(ServiceTests).Assembly.Location), "TransitServer.exe");
            Process server = Process.Start(new ProcessStartInfo("mono", String.Format("\"{0}\" {1} \"{2}\"", exe, port, records)) { UseShellExecute = false });
            // Up to 50 connection attempts 100 ms apart (about 5 seconds); the process is returned
            // even if it never accepted a connection.
            for (int i = 0; i < 50; i++, Thread.Sleep(100))
            {
                try { using (new TcpClient("127.0.0.1", port)) break; }
                catch (SocketException) { }
            }
            return server;
        }

        private static void Kill(Process server)
        {
            // The process is killed only if it is still running, then given up to 5 seconds to
            // exit.
            if (!server.HasExited)
                server.Kill();
            server.WaitForExit(5000);
        }

        /// <summary>
        /// Start against the stand-in server (port of ServiceInit): catch-up of 7001, lost ranges of 7002
        /// (one filled, one empty and deleted), a command to 7001 sent and acknowledged, an online record,
        /// and the stop that flushes the buffer into datagps.
        /// </summary>
        [Fact]
        public void ServiceCycleStoresCatchUpLostAndOnlineDataAndSendsCommands()
        {
            string records = Path.Combine(dir, "records.txt");
            File.WriteAllLines(records, new[] { Record("7001", 1), Record("7001", 2), Record("7002", 1), Record("7002", 2) });
            // 7001 starts at LastPacketID 0 and 7002 at 4, and 7002 gets two lost ranges, (2, 4)
            // and (4, 10).
            Db.Scalar("INSERT INTO mobitels (Mobitel_ID, Name, DevIdShort, LastPacketID) VALUES (7001, 't', '7001', 0), (7002, 't', '7002', 4)");
            Db.Scalar("INSERT INTO datagpslost_on VALUES (7002, 2, 4), (7002, 4, 10)");
            // A driver message is queued for 7001; isSend must be 1 once the test is over.
            Db.Scalar("INSERT INTO messages (Mobitel_ID, Command_ID, Params) VALUES (7001, @p0, 'Text=Hello')", (int)CommandDescriptor.MessageToDriver);
            Process server = StartServer(records);
            string log = Path.Combine(dir, "service.log");
            Logger.Start(log, 1);
            TSettings.LoadSettings();

            IMainController controller = new TMainController(null);
            controller.Start();
            try
            {
                // Once the log shows the online state, a third 7001 record is appended and the log
                // must show a PacketInfo line.
                Assert.True(WaitFor(log, "состояние ReceiveOnlineGpsData", 30));
                File.AppendAllText(records, Record("7001", 3) + Environment.NewLine);
                Assert.True(WaitFor(log, "PacketInfo", 30));
            }
            finally
            {
                controller.Stop();
                Kill(server);
            }

            // The database checks come after the finally block, so they see what the controller's
            // Stop left behind; 7001 must end with packets 1, 2 and 5 and LastPacketID 5.
            Assert.Equal("1,2,5", Db.Scalar("SELECT GROUP_CONCAT(SrvPacketID ORDER BY SrvPacketID) FROM datagps WHERE Mobitel_ID = 7001"));
            Assert.Equal("3", Db.Scalar("SELECT GROUP_CONCAT(SrvPacketID) FROM datagps WHERE Mobitel_ID = 7002"));
            Assert.Equal(5L, Convert.ToInt64(Db.Scalar("SELECT LastPacketID FROM mobitels WHERE Mobitel_ID = 7001")));
            // Both lost ranges of 7002 must be gone, and the only packet stored for 7002 must be
            // 3.
            Assert.Equal(0L, Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM datagpslost_on WHERE Mobitel_ID = 7002")));
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("SELECT isSend FROM messages WHERE Mobitel_ID = 7001")));
        }

        /// <summary>
        /// The stand-in server is killed and started again: the watchdog reconnects and the cycle resumes
        /// (the online record received before the loss is stored once); statistics go to the log; the
        /// settings refresh reloads the trackers.
        /// </summary>
        [Fact]
        public void CycleResumesAfterTheServerComesBackAndRefreshReloadsTrackers()
        {
            string records = Path.Combine(dir, "records.txt");
            File.WriteAllLines(records, new[] { Record("7004", 1) });
            Db.Scalar("INSERT INTO mobitels (Mobitel_ID, Name, DevIdShort) VALUES (7004, 't', '7004')");
            Process server = StartServer(records);
            string log = Path.Combine(dir, "service.log");
            Logger.Start(log, 1);
            TSettings.LoadSettings();

            // Kept as TMainController because Post is needed below; Stop is called through
            // IMainController in the finally block.
            TMainController controller = new TMainController(null);
            controller.Start();
            try
            {
                Assert.True(WaitFor(log, "состояние ReceiveOnlineGpsData", 30));
                File.AppendAllText(records, Record("7004", 2) + Environment.NewLine);
                Assert.True(WaitFor(log, "PacketInfo", 30));

                // The log length before the kill lets the later waits match only lines written
                // after it.
                int mark = File.ReadAllText(log).Length;
                Kill(server);
                // After the kill a statistics line must appear, and after the restart the online
                // state must come back within 60 seconds.
                Assert.True(WaitFor(log, "Статистика", 30, mark));
                server = StartServer(records);
                Assert.True(WaitFor(log, "состояние ReceiveOnlineGpsData", 60, mark));

                // Tracker 7005 is added after start; posting the refresh message must make the
                // service log its DevIdShort.
                Db.Scalar("INSERT INTO mobitels (Mobitel_ID, Name, DevIdShort) VALUES (7005, 't', '7005')");
                controller.Post(new MessageSpec { msgType = MessageType.CTRL_REFRESH_SETTINGS });
                Assert.True(WaitFor(log, "DevIdShort: 7005", 30));
            }
            finally
            {
                ((IMainController)controller).Stop();
                Kill(server);
            }

            // Record 2 arrived before the loss, and it must be stored only once.
            Assert.Equal("1,2", Db.Scalar("SELECT GROUP_CONCAT(SrvPacketID ORDER BY SrvPacketID) FROM datagps WHERE Mobitel_ID = 7004"));
        }

        /// <summary>
        /// While the service runs, the database's event moves appended records into datagps and online (same
        /// DataGps_ID, same values) within one state cycle; an invalid record keeps Valid = 0; online keeps the
        /// tracker's last day only (record 1 is older).
        /// </summary>
        [Fact]
        public void AppendedRecordsReachDatagpsAndOnlineWhileTheServiceRuns()
        {
            string records = Path.Combine(dir, "records.txt");
            // Record 1 has the time 1699900000, which is 100002 seconds before record 2, so it
            // falls outside the day that online keeps.
            File.WriteAllLines(records, new[] { "7006 1 1699900000 33000000 22000000 40 90 15 8 1 2 3 4 5 6 7 8 0" });
            Db.Scalar("INSERT INTO mobitels (Mobitel_ID, Name, DevIdShort) VALUES (7006, 't', '7006')");
            Process server = StartServer(records);
            string log = Path.Combine(dir, "service.log");
            Logger.Start(log, 1);
            TSettings.LoadSettings();

            IMainController controller = new TMainController(null);
            controller.Start();
            try
            {
                Assert.True(WaitFor(log, "состояние ReceiveOnlineGpsData", 30));
                File.AppendAllText(records, Record("7006", 2) + Environment.NewLine + Record("7006", 3, 0) + Environment.NewLine);
                string inOnline = "SELECT GROUP_CONCAT(LogID ORDER BY LogID) FROM online WHERE Mobitel_ID = 7006";
                // Polls every 500 ms for up to 90 seconds until online holds exactly LogIDs 2 and
                // 3.
                for (DateTime end = DateTime.Now.AddSeconds(90); DateTime.Now < end && !"2,3".Equals(Db.Scalar(inOnline)); )
                    Thread.Sleep(500);

                Assert.Equal("2,3", Db.Scalar(inOnline));
                Assert.Equal("1,2,3", Db.Scalar("SELECT GROUP_CONCAT(LogID ORDER BY LogID) FROM datagps WHERE Mobitel_ID = 7006"));
                // The join on DataGps_ID, LogID and Valid requires each online row to match its
                // datagps row; the rows are listed by LogID and separated by '|'.
                Assert.Equal("1700000002 33000000 22000000 40 90 15 1 1 2 3 4 5 6 7 8 0|1700000003 33000000 22000000 40 90 15 0 1 2 3 4 5 6 7 8 0",
                    Db.Scalar(@"SELECT GROUP_CONCAT(CONCAT_WS(' ', o.UnixTime, o.Latitude, o.Longitude, o.Speed, o.Direction, o.Altitude, o.Valid,
                        o.Sensor1, o.Sensor2, o.Sensor3, o.Sensor4, o.Sensor5, o.Sensor6, o.Sensor7, o.Sensor8, o.Events) ORDER BY o.LogID SEPARATOR '|')
                      FROM online o JOIN datagps d ON d.DataGps_ID = o.DataGps_ID AND d.LogID = o.LogID AND d.Valid = o.Valid
                      WHERE o.Mobitel_ID = 7006"));
            }
            finally
            {
                controller.Stop();
                Kill(server);
            }
        }

        /// <summary>
        /// A data manager whose two command factories return null, enough to build a MsgHandler
        /// without any buffer commands.
        /// </summary>
        private class TestDataManager : BaseDataManager
        {
            protected override ISrvDbCommand GetInsertDataInBufferDBCommand() { return null; }
            protected override ISrvDbCommand GetTransferBufferDBCommand() { return null; }
        }

        [Fact]
        public void TrackerAnswerIsDecodedAndStored()
        {
            Db.Scalar("INSERT INTO mobitels (Mobitel_ID, Name, DevIdShort) VALUES (7003, 't', '7003')");
            IdConfig answer = new IdConfig { CommandID = CommandDescriptor.IdConfigAnswer, MessageID = 7, ShortID = "7003", DevIdLong = "LONG7003" };
            Encoder.EncodeMessage(answer);

            // The answer's encoded frame is handled as an incoming message; the 42 passed here
            // must show up as the stored row's Out_ID.
            new MsgHandler(new TestDataManager()).HandleIncomingMessage(answer.Source, 0, 42);

            Assert.Equal((int)CommandDescriptor.IdConfigAnswer,
                Convert.ToInt32(Db.Scalar("SELECT Command_ID FROM messages WHERE Mobitel_ID = 7003 AND Direction = 1 AND Out_ID = 42")));
        }
    }
}
