using System;
using System.Data;
using System.IO;
using System.Threading;
using RALRIRO.A1;
using RALRIRO.A1.Entity;
using RALRIRO.SrvKernel;
using RALRIRO.SrvKernel.A1Handler;
using RALRIRO.SrvKernel.DataManagement;
using RALRIRO.SrvKernel.DataManagement.SrvDBCommand;
using RALRIRO.SrvKernel.Logging;
using RALRIRO.TDataMngrLib;
using Xunit;

namespace DataManager.Tests
{
    [Collection("db")]
    public class ServiceTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "dm-tests-" + Guid.NewGuid().ToString("N"));

        public ServiceTests()
        {
            Directory.CreateDirectory(dir);
            SrvSettings.ConnectionString = Db.ConnectionString;
            Db.Clean();
        }

        public void Dispose()
        {
            Db.Clean();
            Directory.Delete(dir, true);
        }

        private static string Record(string login, int logId)
        {
            return String.Format("{0} {1} {2} 33000000 22000000 40 90 15 8 1 2 3 4 5 6 7 8 0", login, logId, 1700000000 + logId);
        }

        private static bool WaitFor(string file, string text, int seconds)
        {
            for (DateTime end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end; Thread.Sleep(200))
            {
                if (File.Exists(file) && File.ReadAllText(file).Contains(text))
                    return true;
            }
            return false;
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
            Db.Scalar("INSERT INTO mobitels (Mobitel_ID, Name, DevIdShort, LastPacketID) VALUES (7001, 't', '7001', 0), (7002, 't', '7002', 4)");
            Db.Scalar("INSERT INTO datagpslost_on VALUES (7002, 2, 4), (7002, 4, 10)");
            Db.Scalar("INSERT INTO messages (Mobitel_ID, Command_ID, Params) VALUES (7001, @p0, 'Text=Hello')", (int)CommandDescriptor.MessageToDriver);
            int port = Convert.ToInt32(Db.Scalar("SELECT A2 FROM ServiceInit WHERE ServiceType_ID = 3"));

            Thread server = new Thread(() => TransitServer.Program.Main(new[] { port.ToString(), records }));
            server.IsBackground = true;
            server.Start();
            string log = Path.Combine(dir, "service.log");
            Logger.Start(log, 1);
            TSettings.LoadSettings();

            IMainController controller = new TMainController(null);
            controller.Start();
            try
            {
                Assert.True(WaitFor(log, "состояние ReceiveOnlineGpsData", 30));
                File.AppendAllText(records, Record("7001", 3) + Environment.NewLine);
                Assert.True(WaitFor(log, "PacketInfo", 30));
            }
            finally
            {
                controller.Stop();
            }

            Assert.Equal("1,2,5", Db.Scalar("SELECT GROUP_CONCAT(SrvPacketID ORDER BY SrvPacketID) FROM datagps WHERE Mobitel_ID = 7001"));
            Assert.Equal("3", Db.Scalar("SELECT GROUP_CONCAT(SrvPacketID) FROM datagps WHERE Mobitel_ID = 7002"));
            Assert.Equal(5L, Convert.ToInt64(Db.Scalar("SELECT LastPacketID FROM mobitels WHERE Mobitel_ID = 7001")));
            Assert.Equal(0L, Convert.ToInt64(Db.Scalar("SELECT COUNT(*) FROM datagpslost_on WHERE Mobitel_ID = 7002")));
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("SELECT isSend FROM messages WHERE Mobitel_ID = 7001")));
        }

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

            new MsgHandler(new TestDataManager()).HandleIncomingMessage(answer.Source, 0, 42);

            Assert.Equal((int)CommandDescriptor.IdConfigAnswer,
                Convert.ToInt32(Db.Scalar("SELECT Command_ID FROM messages WHERE Mobitel_ID = 7003 AND Direction = 1 AND Out_ID = 42")));
        }
    }
}
