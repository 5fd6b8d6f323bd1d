/*
 * Maintains the client connection to the transit server and turns its packets into messages for
 * the main controller. Connect opens the link and subscribes to transport error and
 * connection-state events; InnerStop removes those subscriptions and closes the link. Each
 * incoming packet is counted, logged and posted to the controller as an ERecvCSPacket message,
 * with a HandleCmdParamObject holding the packet as its parameters. Each Send* method calls the
 * matching transport method and then RegisterSendPacket, which records the packet ID, type and
 * arguments as the last sent command. When the transport reports a lost socket or an error, the
 * connected flag is cleared and eventSrvNotAvailable is raised.
 */
namespace RALRIRO.TDataMngrLib.Communication
{
    using System;
    using TransitServisLib;

    using RALRIRO.SrvKernel;
    using RALRIRO.SrvKernel.ErrorHandling;
    using RALRIRO.SrvKernel.Logging;
    using RALRIRO.SrvKernel.SrvSystem.Messages;
    using SrvInteractForClientLib;
    using RALRIRO.SrvKernel.Communication;
    using RALRIRO.SrvKernel.Util;
    using RALRIRO.SrvKernel.SrvCommand.Sending;

    internal class Communicator : BaseCommunicator, ITCommunicator
    {
        /// <summary>
        /// {0} receives the server host, {1} the record count computed in
        /// WriteInfoMessageAboutPacket and {2} the packet's type name, so the "length" and "command
        /// identifier" slots hold those values.
        /// </summary>
        protected const string RECEIVE_DATA_INFO = "Получен пакет от {0}, длина пакета {1}, идентификатор команды {2}";

        /// <summary>
        /// Static, so one lock object is shared by every Communicator instance; it guards only the
        /// LastSentCommand property.
        /// </summary>
        private static volatile object syncLastSentCommandObject = new Object();

        private volatile GPRSTransportLevel transportLevelMngr = null;
        private ITMainController iTMainController = null;

        /// Для методов, которые вызываются в контексте основного цикла и HandleCommand - признак доступности сервера
        private volatile bool connected = false;
        /// <summary>
        /// Written directly, without the lock, by InnerStart and RegisterSendPacket; the
        /// LastSentCommand property reads and writes it under syncLastSentCommandObject.
        /// </summary>
        private OnlineSendCommandInfo lastSentCommand;

        /// <summary>
        /// The delegate is stored so that InnerStop can detach the same instance that InnerStart
        /// attached to packFromSrv.
        /// </summary>
        private TransitServisLib.IncomPacketFromSrv incomPacketFromSrvEvent;

        public OnlineSendCommandInfo LastSentCommand
        {
            set
            {
                lock (syncLastSentCommandObject)
                {
                    lastSentCommand = value;
                }
            }

            get
            {
                lock (syncLastSentCommandObject)
                {
                    return lastSentCommand;
                }
            }
        }

        /// <summary>
        /// Raised through SendEventSrvNotAvailable when a transport error or state change marks the
        /// server as unreachable.
        /// </summary>
        internal event RALRIRO.SrvKernel.SimpleEventDelegate eventSrvNotAvailable;

        public Communicator(HandleCommandDelegate mCtrlCommandHandler, ITMainController tMainController)
            : base(mCtrlCommandHandler)
        {
            this.iTMainController = tMainController;
        }

        protected override BasePacketStatistics CreatePacketStatistics()
        {
            return new PacketStatistics();
        }

        // Handler для события получения нового пакета от сервера
        private void OnIncomPacketFromSrv(IPacket pk)
        {
            // Runs on the thread that raises packFromSrv, and only counts, logs and posts the
            // packet; all further processing happens wherever the controller consumes the posted
            // message.
            statistics.IncrementReceivePacketCount();
            WriteInfoMessageAboutPacket(pk);

            HandleCmdParamObject msgSpec = new HandleCmdParamObject();
            // Packets that arrive over this client connection carry no connection context, so
            // anything built from this message receives null as its ConnectionInfo.
            msgSpec.ConnectionCtx = null;
            msgSpec.Packet = pk;

            // The controller passed to the constructor must also implement IMsgDispatcher, or the
            // cast in the Post call throws InvalidCastException.
            MessageSpec msg = new MessageSpec()
            {
                msgType = (MessageType)HndCtrlMessages.ERecvCSPacket,
                Params = msgSpec
            };

            // По завершению время жизни структуры, сформированной в Communicator, заканчивается.
            // Работу с ней, в том числе, например, создание объекта по структуре команды 
            // выполняется в DataManager
            ((IMsgDispatcher)iTMainController).Post(msg);
        }

        /// <summary>
        /// Counts the records in a packet for the log line. Example: a PacketResult with 3 entries
        /// in res_query logs 3, a PacketInfo whose lstNewBin is null logs 1, and any other packet
        /// type logs 0.
        /// </summary>
        private void WriteInfoMessageAboutPacket(IPacket pk)
        {
            int dataPacketRecordCount = 0;
            string pktTypeName = pk.GetType().Name;

            // Types are matched by name rather than with "is", so a subclass of PacketInfo or
            // PacketResult has a different name and falls through with a count of 0.
            if (pktTypeName == typeof(PacketInfo).Name)
            {
                if (((PacketInfo)pk).lstNewBin != null)
                {
                    dataPacketRecordCount = ((PacketInfo)pk).lstNewBin.Count;
                }
                else
                {
                    dataPacketRecordCount = 1;
                }
            }
            else if (pktTypeName == typeof(PacketResult).Name)
            {
                // res_query has no null check here, unlike lstNewBin above.
                dataPacketRecordCount = ((PacketResult)pk).res_query.Count;
            }

            WriteInfo("-->", String.Format(RECEIVE_DATA_INFO, TSettings.ServerHost,
                            Convert.ToString(dataPacketRecordCount), pktTypeName));
        }

        protected override void CreateTransportLevelObject()
        {
            // The only place that assigns a transport object; Connect and the Send* methods
            // dereference transportLevelMngr, so it must be set before they run.
            transportLevelMngr = new GPRSTransportLevel();
        }

        protected override void InnerStart()
        {
            // -1 marks "no packet sent yet", the same ID that SendAuthentication records.
            lastSentCommand.PacketID = -1;
            lastSentCommand.Parameters = null;

            incomPacketFromSrvEvent = new IncomPacketFromSrv(OnIncomPacketFromSrv);
            transportLevelMngr.packFromSrv += incomPacketFromSrvEvent;
        }

        private string GetIpAddress()
        {
            // If resolution fails and ErrorHandler.Handle returns, serverIP keeps this initial
            // value and that value is passed to ConnectToServer.
            string serverIP = "";

            if (TcpIP.Resolve(TSettings.ServerHost, false, ref serverIP))
            {
                Logger.Write(String.Format(
                   "Ресолвинг успешно завершен. IP адрес сервера: {0} .", serverIP));
            }
            else
            {
                ErrorHandler.Handle(
                    new ApplicationException(
                        String.Format("TDM_21. Не удается найти (выполнить ресолвинг) сервера {0}.",
                        TSettings.ServerHost)));
            }

            return serverIP;
        }

        public bool Connect()
        {
            try
            {
                // Started before the connection attempt; if the attempt throws, connected is
                // false, so the event subscriptions below are never made.
                base.Start();

                // Задание в ServerHost - ДНС-имени сервера разрешается в С#-методе.
                connected = transportLevelMngr.ConnectToServer(
                   GetIpAddress(), TSettings.ServerPort);

                // Error and state handlers are attached only after a successful connect, and
                // InnerStop detaches them under the same condition.
                if (connected)
                {
                    transportLevelMngr.errorOfLevel += transportErrorEvent;
                    transportLevelMngr.сonnectedState += connectStateEvent;
                    RemoteInteractionLib.RepositOfStat.ConnectionCount++;
                }
            }
            catch (Exception e)
            {
                // A failed connection attempt is reported to ErrorHandler and leaves the method
                // returning false instead of throwing.
                connected = false;
                ErrorHandler.Handle(e);
            }

            return connected;
        }

        protected override void InnerStop()
        {
            // When the link was never connected, nothing is detached and CloseConnection is not
            // called; the transport reference is still dropped below.
            if (transportLevelMngr != null && connected)
            {
                transportLevelMngr.errorOfLevel -= transportErrorEvent;
                transportLevelMngr.сonnectedState -= connectStateEvent;
                transportLevelMngr.packFromSrv -= incomPacketFromSrvEvent;
                // The stored delegates are cleared after detaching so the transport holds no
                // reference back into this object through them.
                transportErrorEvent = null;
                connectStateEvent = null;
                incomPacketFromSrvEvent = null;

                try
                {
                    transportLevelMngr.CloseConnection();
                }
                catch (Exception e)
                {
                    ErrorHandler.Handle(e);
                }
            }

            // Cleared unconditionally, so the object must be recreated through
            // CreateTransportLevelObject before any further use.
            transportLevelMngr = null;
        }

        public void SendAuthentication(string login, string password)
        {
            try
            {
                transportLevelMngr.Authentication(login, password);
                // The Authentication call provides no packet ID to record, so -1 is registered
                // instead.
                RegisterSendPacket(-1,
                        PKType.Authentication, login, password);
                WriteInfo("<--", String.Format("Отправлен пакет аутентификации серверу {0}.", TSettings.ServerHost));
            }
            catch (Exception e)
            {
                ErrorHandler.Handle(e);
            }
        }

        public void SendAckExtendCl(int answCode, int srvProtocolPacketID)
        {
            try
            {
                // The transport's returned packet ID is what RegisterSendPacket stores, so a later
                // reply can be matched to this send.
                int packet = transportLevelMngr.SendAckExtendCl(answCode, srvProtocolPacketID);
                RegisterSendPacket(packet,
                        PKType.ACK_EX_CL, answCode, srvProtocolPacketID);
                WriteInfo("<--", String.Format("Отправлен пакет ACK_EX_CL серверу {0} с кодом ответа {1} в ответ на пакет {2}.",
                    TSettings.ServerHost, answCode, srvProtocolPacketID));
            }
            catch (Exception e)
            {
                ErrorHandler.Handle(e);
            }
        }

        public void SendCommand(string lanralinID, int commandID, byte[] command)
        {
            try
            {
                int packet = transportLevelMngr.SendCommand(lanralinID, commandID, command);
                RegisterSendPacket(packet,
                        PKType.SendCommand, lanralinID, commandID, command);
                WriteInfo("<--", String.Format("Отправлена команда через сервер {0} для телетрека {1} (ID в БД  {2}).",
                    TSettings.ServerHost, lanralinID, commandID));
            }
            catch (Exception e)
            {
                ErrorHandler.Handle(e);
            }
        }

        public void SendQuery(string lanralinID, long beginPacketID, long endPacketID)
        {
            try
            {
                int packet = transportLevelMngr.SendQuery(lanralinID, beginPacketID, endPacketID);
                RegisterSendPacket(packet,
                        PKType.Query, lanralinID, beginPacketID, endPacketID);
                WriteInfo("<--", String.Format("Отправлен запрос серверу {0} по пропускам телетрека {1} с ID пакета {2} по {3}.",
                    TSettings.ServerHost, lanralinID, beginPacketID, endPacketID));
            }
            catch (Exception e)
            {
                ErrorHandler.Handle(e);
            }
        }

        /// <summary>
        /// Overwrites the previous record each time, so only the most recent send is kept;
        /// parameters are stored in the order the caller passed them.
        /// </summary>
        private void RegisterSendPacket(int packetID, PKType packetType, params object[] parameters)
        {
            lastSentCommand.PacketID = packetID;
            lastSentCommand.PacketType = packetType;
            lastSentCommand.Parameters = parameters;
            statistics.IncrementSendPacketCount();
        }

        protected override void InnerSend(RALRIRO.SrvKernel.SrvCommand.Sending.SendingInfo response)
        {
            // Generic sending is rejected on purpose; each packet kind has its own typed Send
            // method above.
            throw new ApplicationException(
                "TDM_12. Метод Send не используется в данной реализации. Вместо него следует использовать методы отправки созднные для каждого пакета в отдельности.");
        }

        protected override void HandleConnectStateChanged(ConnectedStateEvArg con_state)
        {
            // Raises eventSrvNotAvailable on every disconnected state change, even if connected
            // was already false.
            if (!con_state.conn.socket.Connected)
            {
                connected = false;
                SendEventSrvNotAvailable();
            }
        }

        protected override void HandleTransportError(Object sender, MessageErrorEventArgs ex)
        {
            if (ex.Message.Contains("Пакет не распознан"))
            {
                statistics.IncrementReceiveErrorPacketCount();
            }

            // The check on connected makes repeated transport errors raise eventSrvNotAvailable
            // only once, on the change from connected to disconnected. Unrecognized packets are
            // counted even when the link stays up.
            if (connected)
            {
                connected = false;
                SendEventSrvNotAvailable();
            }
        }

        private void SendEventSrvNotAvailable()
        {
            if (eventSrvNotAvailable != null)
            {
                eventSrvNotAvailable();
            }
        }
    }
}
