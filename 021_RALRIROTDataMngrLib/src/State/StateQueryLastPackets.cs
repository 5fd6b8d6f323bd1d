/*
 * Asks the server for the packets each device is missing, then stores the returned GPS records.
 * InnerRun walks the device configurations; for each device whose last stored packet ID is below
 * LastSrvPacketID, it sends a range query and blocks on waitEvent until HandleCommand signals that
 * a reply has arrived or the timeout expires. HandleCommand checks that a PacketResult belongs to
 * the device just queried and runs InsertQueryDataGpsCommand on its records. A timeout or a reply
 * for the wrong device ends the loop. The remaining devices are left for a later run.
 */
namespace RALRIRO.TDataMngrLib.State
{
    using System;
    using System.Text;

    using RALRIRO.TDataMngrLib.DataManagement;
    using RALRIRO.TDataMngrLib.Communication;
    using RALRIRO.SrvKernel.ErrorHandling;
    using RALRIRO.SrvKernel.Proxy;
    using RALRIRO.SrvKernel.SrvSystem.Messages;
    using TransitServisLib;
    using RALRIRO.SrvKernel.Logging;
    using RALRIRO.TDataMngrLib.TSrvCommand;

    internal class StateQueryLastPackets : AbstractCtrlState
    {
        private DataManager dataManager;

        /// <summary>
        /// Static lock shared by all instances; it keeps SendQuery and HandlePacketResult from
        /// overlapping, so currentLostDataRange and currentDevIdShort cannot change while a reply
        /// is being matched against them.
        /// </summary>
        private static volatile object syncObject = new object();

        private long lastSrvPacketID;

        private LostDataRange currentLostDataRange;

        private string currentDevIdShort;

        /// <summary>
        /// Interlocked keeps 64-bit reads and writes atomic, because the value may be set from a
        /// different thread than the one running InnerRun.
        /// </summary>
        public long LastSrvPacketID
        {
            get
            {
                return System.Threading.Interlocked.Read(ref lastSrvPacketID);
            }
            set
            {
                System.Threading.Interlocked.Exchange(ref lastSrvPacketID, value);
            }
        }

        public StateQueryLastPackets(IMsgDispatcher iMsgDispatcher, ITCommunicator communicator, DataManager dataManager)
            : base(iMsgDispatcher, communicator)
        {
            this.dataManager = dataManager;
        }

        protected override TControllerState GetStateName()
        {
            return TControllerState.QueryLastPackets;
        }

        protected override void InnerRun()
        {
            foreach (MobitelCfg mobitelCfgRow in dataManager.GetMobitelsCfg())
            {
                // Example: LastSrvPacketID 500 and a device LastPacketID 420 send a query for 420
                // to 500; a device already at 500 or higher is skipped.
                if (LastSrvPacketID > mobitelCfgRow.LastPacketID)
                {
                    // shouldStop, which HandlePacketResult sets on a mismatch, is checked only
                    // before sending to a device that needs a query.
                    if (shouldStop)
                    {
                        break;
                    }

                    lock (syncObject)
                    {
                        SendQuery(mobitelCfgRow);
                    }

                    // WaitOne's integer argument is in milliseconds, so SrvAnswerTimeout is read
                    // as a millisecond count.
                    waitEvent.WaitOne(TSettings.SrvAnswerTimeout, false);

                    // With no reply in time, the remaining devices are not queried in this run.
                    if (!answerReceived)
                    {
                        WriteTimeoutError();
                        break;
                    }
                }
            }
        }

        private void SendQuery(MobitelCfg mobitelCfgRow)
        {
            // Cleared before sending so that only a reply arriving after this query counts.
            answerReceived = false;

            currentLostDataRange.MobitelID = mobitelCfgRow.MobitelID;
            currentLostDataRange.BeginSrvPacketID = mobitelCfgRow.LastPacketID;
            currentLostDataRange.EndSrvPacketID = LastSrvPacketID;

            currentDevIdShort = mobitelCfgRow.DevIdShort;

            communicator.SendQuery(mobitelCfgRow.DevIdShort, mobitelCfgRow.LastPacketID, this.LastSrvPacketID);
        }

        public override void HandleCommand(Object parameters)
        {
            // parameters must be the HandleCmdParamObject shape that Communicator posts for
            // received packets; any other type makes this cast throw.
            HandleCmdParamObject hndParams = (HandleCmdParamObject)parameters;
            string pktTypeName = hndParams.Packet.GetType().Name;
            // Any packet type counts as an answer, so an unexpected type still lets InnerRun
            // continue to the next device after logging an error.
            answerReceived = true;

            if (pktTypeName == typeof(PacketResult).Name)
            {
                lock (syncObject)
                {
                    HandlePacketResult(hndParams.Packet as PacketResult, hndParams.ConnectionCtx);
                }
            }
            else
            {
                WriteErrorCommand(pktTypeName);
            }

            if (waitEvent != null)
            {
                waitEvent.Set();
            }
        }

        private void HandlePacketResult(PacketResult packet, ConnectionInfo connectionContext)
        {
            // The bytes of MessageID, read as ASCII, identify the device the reply belongs to;
            // they must equal the DevIdShort string that was queried.
            string packetDevIdShort = Encoding.ASCII.GetString(BitConverter.GetBytes(packet.MessageID));
            WriteDebugSendQueryAnswer(packetDevIdShort);

            if (packetDevIdShort == currentDevIdShort)
            {
                // An empty result creates no command, so nothing is inserted for that device.
                if (packet.res_query.Count > 0)
                {
                    RALRIRO.SrvKernel.SrvCommand.ISrvCommand command =
                        new InsertQueryDataGpsCommand(dataManager, connectionContext,
                                                packet.res_query,
                                                currentLostDataRange.MobitelID, currentDevIdShort);
                    command.Execute();
                }
            }
            else
            {
                ErrorHandler.Handle(
                    new ApplicationException(
                        String.Format("TDM_16. Рассинхронизация: на запрос вернуть последние пакеты телетрека {0} (диапазон с {1} по {2}) пришли данные телетрека {3}",
                        currentDevIdShort, currentLostDataRange.BeginSrvPacketID, currentLostDataRange.EndSrvPacketID, packetDevIdShort)));

                // Stops InnerRun before the next query, because later replies can no longer be
                // matched reliably.
                shouldStop = true;
            }
        }
    }
}
