/*
 * Frames and unframes transport-level packets sent over a SocketCLClass connection. The socket
 * object reports that a connection has data through EnqueueToParser. EnqueueToParser starts at
 * most one thread-pool worker per connection. That worker, IncomPoint, drains the connection's
 * queue, joins any leftover partial bytes and passes each buffer to Parser. Parser identifies each
 * packet, answers acknowledgements, raises the confirmation, undelivered-count and info events,
 * and recurses over the rest of the buffer. A trailing partial packet is saved on the connection.
 * Outgoing packets take numbers from a counter shared by all instances, and RFTranspLevelCtrl
 * wires its own socket object and republishes the protected events and methods as public ones.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Runtime.CompilerServices;

namespace TransitServisLib
{
    /// <summary>
    /// Класс распаковщи, формирующий транспортные пакеты
    /// </summary>
    public class RFTranspLevelCtrl : ControlClass
    {
        /// <summary>
        /// These private delegate fields back the four public events. Each is raised from a handler
        /// that the constructor subscribes to the base class or socket events.
        /// </summary>
        private DisassemblePacketEventHandler unwrapDataHandler;
        private СonfirmPacketEventHandler confirmPkHandler;
        private ConnectedStateEventHandler cnnStateHandler;
        private MessageErrorEventHandler errMsgHandler;

        public event DisassemblePacketEventHandler unwrapData
        {
            // Synchronized locks this instance, so concurrent add and remove calls on these events
            // do not lose a subscriber while the delegate is recombined.
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { unwrapDataHandler += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { unwrapDataHandler -= value; }
        }

        public event СonfirmPacketEventHandler confirm_pk
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { confirmPkHandler += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { confirmPkHandler -= value; }
        }

        public event ConnectedStateEventHandler cnn_state
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { cnnStateHandler += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { cnnStateHandler -= value; }
        }

        public event MessageErrorEventHandler err_msg
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { errMsgHandler += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { errMsgHandler -= value; }
        }

        /// <summary>
        /// ControlClass(bool) has an empty body and leaves sockCl null, so this constructor must
        /// create and wire the socket object itself.
        /// </summary>
        public RFTranspLevelCtrl():base(false)
        {
            sockCl = new SocketCLClass();
            // Incoming data goes to the inherited EnqueueToParser, so parsing follows the same
            // worker path as in a plain ControlClass.
            sockCl.IncomMessage += new SocketCLClass.IncomingMessageEventHandler(EnqueueToParser);
            sockCl.сonnectedStateMsg += new ConnectedStateEventHandler(ConnStateMsg);
            // Only socket-level errors reach err_msg through this subscription. Parser reports its
            // own failures through the base class's private error delegate, and this class does
            // not subscribe to that delegate.
            sockCl.messageError += new MessageErrorEventHandler(ErrorFromTrLevel);
            // Parser raises these protected events on its worker thread, so unwrapData and
            // confirm_pk handlers run on a thread-pool thread, not on the caller's thread.
            this.unpack_data += new ControlClass.DisassemblePacketEventHandler(RFTrLevUnpackData);
            this.сonfirm_packet += new ControlClass.СonfirmPacketEventHandler(RFTrLevConfirmPacket);
        }

        private void RFTrLevConfirmPacket(int id_packet_in)
        {
            if (confirmPkHandler != null)
                confirmPkHandler(id_packet_in);
        }

        private void RFTrLevUnpackData(ConnectionInfo conn)
        {
            if (unwrapDataHandler != null)
                unwrapDataHandler(conn);
        }

        private void ConnStateMsg(ConnectedStateEvArg con_state)
        {
            if (cnnStateHandler != null) cnnStateHandler(con_state);
        }

        private void ErrorFromTrLevel(object sender, MessageErrorEventArgs e)
        {
            if (errMsgHandler != null) errMsgHandler(sender, e);
        }

        /// <summary>
        /// These are public pass-throughs to the protected base methods. SendData returns the
        /// packet number taken from the shared counter.
        /// </summary>
        public int SendData(ConnectionInfo cnn, byte[] bytes)
        {
            return base.SendData(cnn, bytes);
        }


        public void SendAll(byte[] data)
        {
            base.SendAll(data);
        }


        public bool ServerStart(string address, int sock_port)
        {
            return base.ServerStart(address, sock_port);
        }


        public void ServerStop()
        {
            base.ServerStop();
        }
    }

    /// <summary>
    /// Класс обработки сообщений на транспортном уровне
    /// </summary>
    public class ControlClass
    {
        /// <summary>
        /// The counter is static, so packet numbers are unique across every ControlClass instance
        /// in the process, not per connection.
        /// </summary>
        private static int numb_packet;
        /// <summary>
        /// Порядковый номер для формируемого пакета
        /// </summary>
        protected int Numb_packet_out
        {
            get
            { 
                // The counter wraps before it reaches int.MaxValue. Once the value passes
                // 2147482647 it is reset to 0, and the next number handed out is 1.
                if (ControlClass.numb_packet > 2147482647)
                    ControlClass.numb_packet = 0;
                // Each read of this property consumes a number, so two reads give two different
                // values.
                return  Interlocked.Increment(ref ControlClass.numb_packet);
            }
        }
        
        /// <summary>
        /// Сокет-клиент ОКО
        /// </summary>
        protected SocketCLClass sockCl;
        
        /// <summary>
        /// Обработчик события получения подтверждения
        /// </summary>
        /// <param name="id_packet_in">ID пакета</param>
        public delegate void СonfirmPacketEventHandler(int id_packet_in);
        private СonfirmPacketEventHandler confirm_packet;
        protected event СonfirmPacketEventHandler сonfirm_packet
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { confirm_packet += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { confirm_packet -= value; }
        }

        public delegate void DisassemblePacketEventHandler(ConnectionInfo conn);
        private DisassemblePacketEventHandler disassemblePacketInfo;
        protected event DisassemblePacketEventHandler unpack_data
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { disassemblePacketInfo += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { disassemblePacketInfo -= value; }
        }

        private MessageErrorEventHandler messageError;
        protected event MessageErrorEventHandler error
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { messageError += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { messageError -= value; }
        }

        private ConnectedStateEventHandler connectedStateHandler;
        protected event ConnectedStateEventHandler сonnectedStateMsg
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { connectedStateHandler += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { connectedStateHandler -= value; }
        }

        /// <summary>
        /// These internal events are raised through the protected On... helpers so that derived
        /// classes can fire them. Of these events, Parser here raises only the undelivered count.
        /// </summary>
        internal delegate void ConnectControlEventHandler(int time);
        private ConnectControlEventHandler connectCtrlHandler;
        internal event ConnectControlEventHandler connect_ctrl
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { connectCtrlHandler += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { connectCtrlHandler -= value; }
        }

        internal delegate void CountUnDelivPacketEventHandler(Int64 count_packet);
        private CountUnDelivPacketEventHandler countUnDelivPacketHandler;
        internal event CountUnDelivPacketEventHandler сountUnDelivPacket
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { countUnDelivPacketHandler += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { countUnDelivPacketHandler -= value; }
        }

        internal delegate void KvitirComClEventHandler(int id_com);
        private KvitirComClEventHandler kvitirComClHandler;
        internal event KvitirComClEventHandler kvitirComCl
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { kvitirComClHandler += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { kvitirComClHandler -= value; }
        }

        internal delegate void DisassemblePacketResultEventHandler(byte[] pk);
        private DisassemblePacketResultEventHandler packetResultHandler;
        internal event DisassemblePacketResultEventHandler packetResult
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { packetResultHandler += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { packetResultHandler -= value; }
        }

        internal delegate void DisassemblePacketCommandEventHandler(int id_com, int id_teletr, string command);
        private DisassemblePacketCommandEventHandler packetCommandHandler;
        internal event DisassemblePacketCommandEventHandler packetCommand
        {
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            add { packetCommandHandler += value; }
            [MethodImplAttribute(MethodImplOptions.Synchronized)]
            remove { packetCommandHandler -= value; }
        }

        protected void OnDisassemblePacketCommand(int id_com, int id_teletr, string command)
        {
            if (packetCommandHandler != null) packetCommandHandler(id_com, id_teletr, command);
        }

        protected void OnDisassemblPacketResult(byte[] pk)
        {
            if (packetResultHandler != null) packetResultHandler(pk);
        }

        protected void OnСountUnDelivPack(Int64 count_packet)
        {
            if (countUnDelivPacketHandler != null) countUnDelivPacketHandler(count_packet);
        }

        protected void OnKvitirComCl(int id_com_cl)
        {
            if (kvitirComClHandler != null) kvitirComClHandler(id_com_cl);
        }

        protected void OnConnect_ctrl(int time)
        {
            // The argument is overwritten, so subscribers always receive 2000 whatever the caller
            // passes.
            time = 2000;
            if (connectCtrlHandler != null) connectCtrlHandler(time);
        }

        #region Методы запускающие события из внутреннего объекта

        protected void OnConfirm_packet(int id_packet_in)
        {
            if (confirm_packet != null) confirm_packet(id_packet_in);
        }

        protected void OnDisassemblPacketInfo(ConnectionInfo con)
        {
            if (disassemblePacketInfo != null) disassemblePacketInfo(con);
        }
        #endregion

        /// <summary>
        /// This lock guards taskList and keeps an empty dequeue and the removal from taskList as
        /// one step. EnqueueToParser and IncomPoint both take it, which keeps to one worker per
        /// connection.
        /// </summary>
        protected object locker = new object();

        #region Обработка принятых пакетов в отдельном потоке
        /// <summary>
        /// Holds the connections that have a worker draining their queue right now. List.Contains
        /// checks membership, so ConnectionInfo equality decides what counts as the same
        /// connection.
        /// </summary>
        protected List<ConnectionInfo> taskList = new List<ConnectionInfo>();
        private object obj = new object();

        /// <summary>
        /// Создаем пул потоков для каждого соединения
        /// </summary>
        protected virtual void EnqueueToParser(object obj, ConnectionInfo conn)
        {
            // The payload is read later by IncomPoint from the connection's own queue, so this
            // method only schedules work.
            lock (locker)
            {
                // If a worker is already draining this connection, nothing new is queued; that
                // worker picks up the new data. A single thread therefore parses one connection's
                // packets in order.
                if (!taskList.Contains(conn))
                {
                    taskList.Add(conn);//Добавляем выполняемый сокет в список
                    ThreadPool.QueueUserWorkItem(IncomPoint, conn);
                }
            }
        }


        /// <summary>
        /// Обработка поступающих пакетов из сокета
        /// </summary>
        /// <param name="state">объект состояния потока - полученный пакет</param>
        protected virtual void IncomPoint(object state)
        {
            // Drains the connection's queue until it is empty, then removes the connection so the
            // next data starts a new worker. The empty read and the removal are one step under the
            // lock EnqueueToParser takes, so data queued in between is not left without a worker.
            ConnectionInfo conn = (ConnectionInfo)state;
            byte[] data;
            do
            {
                // Each dequeued buffer is parsed from its start, and Parser moves forward through
                // chained packets itself.
                int pos = 0;
                lock (locker)
                {
                    data = conn.DeQueueIncomPack();
                    if (data == null)
                        taskList.Remove(conn);//Удаляем сокет, так как данных нет
                }
                if (data != null)
                {
                    // A partial packet left by the previous Parser call is joined with the new
                    // bytes through AddHeadOfPacket, and the combined buffer is parsed from
                    // position 0.
                    if (conn.incompl_pack.Len > 0)
                    {
                        byte[] comb_data = conn.incompl_pack.AddHeadOfPacket(data);
                        Parser(conn, comb_data, pos);
                    }
                    else
                    {
                        Parser(conn, data, pos);
                    }
                }
            } while (data != null);
        }
        #endregion

        /// <summary>
        /// Wires the socket object for standalone use. Arriving data goes to the worker queue,
        /// socket errors go to the same error delegate that Parser uses, and state changes go to
        /// the protected сonnectedStateMsg event.
        /// </summary>
        public ControlClass()
        {
            sockCl = new SocketCLClass();
            this.sockCl.IncomMessage += new SocketCLClass.IncomingMessageEventHandler(EnqueueToParser);
            this.sockCl.messageError += new MessageErrorEventHandler(MessageError);
            sockCl.сonnectedStateMsg += new ConnectedStateEventHandler(SockCl_сonnectedStateMsg);
        }

        /// <summary>
        /// Leaves sockCl null and subscribes nothing. A derived class that uses this constructor,
        /// such as RFTranspLevelCtrl, must create and wire sockCl itself.
        /// </summary>
        public ControlClass(bool flag)
        {
        }

        /// <summary>
        /// Обработчик сообщений о состоянии подключения внуреннего сокетного объекта
        /// </summary>
        /// <param name="con_state">Состояние подключения</param>
        private void SockCl_сonnectedStateMsg(ConnectedStateEvArg con_state)
        {
            if (connectedStateHandler != null) connectedStateHandler(con_state);
        }

        #region Распаковывает сообщения

        private void Reconnect(int time)
        {
            // The time argument is not used; a positive ConState from the peer simply closes the
            // client connection.
            this.sockCl.CloseClient();//Закрываем подключение
        }

        /// <summary>
        /// Инассемблирует пришедшие сообщения
        /// </summary>
        /// <param name="connect">Соединение</param>
        /// <param name="data">Данные</param>
        /// <param name="pos">Начало данных</param>
        protected virtual void Parser(ConnectionInfo connect, byte[] data, int pos)
        {
            ConnectionInfo conn = connect;
            byte[] dt = data;
            int start = pos;
            try
            {
                // PacketIdentify returns the packet type and may move start by reference. After
                // that call, start is the packet's header position for DisassemblePacket and the
                // point kept when the packet is incomplete.
                switch (Packet.PacketIdentify(dt, ref start))
                {
                    // Type 2 is a server acknowledgement. Its DisassemblePacket returns 24, the
                    // packet's size counted from start.
                    case 2:
                        PacketAckExSr ackServ = new PacketAckExSr();
                        int offset = ackServ.DisassemblePacket(dt, start);
                        if (offset != -1)
                        {
                            // Turns the size into an absolute end position. Example with start 0
                            // and size 24: a 24-byte buffer ends exactly. A 50-byte buffer has 24
                            // + 8 < 50, so parsing recurses at 24. A 30-byte buffer keeps its last
                            // 6 bytes as incomplete. A 20-byte buffer fails the next check, and
                            // the whole packet from 0 is kept.
                            offset += start;//Смещение пакета
                            if (offset <= dt.Length)
                            {
                                if (ackServ.IDLastPack > 0)
                                    OnСountUnDelivPack(ackServ.IDLastPack); 
                                // Reports the peer's MessageID_In through OnConfirm_packet.
                                if (ackServ.MessageID_In > 0)
                                
                                    OnConfirm_packet(ackServ.MessageID_In); 

                                // A positive MessageID asks for an acknowledgement, and a client
                                // acknowledgement carrying that id is sent back at once.
                                if (ackServ.MessageID > 0)
                                {
                                    PacketAckExCl ackCl = new PacketAckExCl();
                                    byte[] au_pk = ackCl.AssemblePacket(0,ackServ.MessageID,0);
                                    this.sockCl.Send(conn, au_pk);
                                }

                                if (ackServ.ConState > 0)
                                {
                                    Reconnect(ackServ.ConState);//Отправляем клиента на переподключение
                                }

                                // Recursion needs more than 8 bytes after this packet. With 1 to 8
                                // trailing bytes, those bytes are kept on the connection and
                                // joined with the next data. Each chained packet adds one level of
                                // recursion.
                                if (((int)offset + 8) < dt.Length)
                                {
                                    Parser(conn, dt, offset);
                                }
                                else if (offset == dt.Length)
                                {
                                    break;
                                }
                                else
                                {
                                    conn.incompl_pack.PutBufIncompletePack(dt, offset);
                                    break;
                                }
                            }
                            else
                            {
                                // The packet runs past the end of the buffer, so everything from
                                // its header on is kept for the next arrival.
                                conn.incompl_pack.PutBufIncompletePack(dt, start);
                                break;
                            }
                        }
                        else
                        {
                            // A failed disassembly drops the rest of this buffer: nothing is kept
                            // as incomplete, and parsing of the buffer stops.
                            offset = 1;
                            break;
                        }
                        break;
                    // Type 3 is a client acknowledgement, with the same end-position and remainder
                    // handling as type 2.
                    case 3:
                        PacketAckExCl ackclient = new PacketAckExCl();
                        offset = ackclient.DisassemblePacket(dt, start);
                        if (offset != -1)
                        {
                            offset += start;//Смещение пакета
                            if (offset <= dt.Length)
                            {
                                if (ackclient.MessageID > 0)
                                {
                                    PacketAckExSr ackSr = new PacketAckExSr();
                                    // The reply is a server acknowledgement whose MessageID_In is
                                    // the client's MessageID. When the peer receives it, its type
                                    // 2 branch raises the confirmation for that id.
                                    byte[] au_pk = ackSr.AssemblePacket(0, 0, ackclient.MessageID,0);
                                    this.sockCl.Send(conn, au_pk);
                                }
                                if (ackclient.MessageID_In > 0)
                                    OnConfirm_packet(ackclient.MessageID_In);
                                
                                if (((int)offset + 8) < dt.Length)
                                {
                                    Parser(conn, dt, offset);
                                }
                                else if (offset == dt.Length)
                                {
                                    break;
                                }
                                else
                                {
                                    conn.incompl_pack.PutBufIncompletePack(dt, offset);
                                    break;
                                }
                            }
                            else
                            {
                                conn.incompl_pack.PutBufIncompletePack(dt, start);
                                break;
                            }
                        }
                        else
                        {
                            offset = 1;
                            break;
                        }
                        break;
                    // Type 4 is an information packet that carries application data.
                    case 4:
                        PacketInfo pk = new PacketInfo();
                        offset = pk.DisassemblePacket(dt, start);
                        if (offset != -1)
                        {
                            offset += start;
                            if (offset <= dt.Length)
                            {
                                //Пересохраняем результат работы, как пакет Информационный, пришлый с нижнего уровня
                                conn.EnQUnpackedMsg(pk.Packet);
                                // The payload is queued on the connection before the event is
                                // raised, so unpack_data handlers read it from conn.
                                OnDisassemblPacketInfo(conn);
                                // A zero MessageID needs no acknowledgement.
                                if (pk.MessageID != 0)
                                {
                                    //Создаем ответ, клиенту
                                    PacketAckExCl ackInfo = new PacketAckExCl();
                                    byte[] au_pk = ackInfo.AssemblePacket(0, pk.MessageID, 0);
                                    this.sockCl.Send(conn, au_pk);
                                }

                                if (((int)offset + 8) < dt.Length)
                                {
                                    Parser(conn, dt, offset);
                                }
                                else if (offset == dt.Length)
                                {
                                    break;
                                }
                                else
                                {
                                    conn.incompl_pack.PutBufIncompletePack(dt, offset);
                                    break;
                                }
                            }
                            else
                            {
                                conn.incompl_pack.PutBufIncompletePack(dt, start);
                                break;
                            }
                        }
                        else
                        {
                            offset = 1;
                            break;
                        }
                        break;
                    // Type 1 is accepted and ignored. Nothing after it in the buffer is parsed,
                    // and nothing is kept.
                    case 1:
                        break;
                    default:
                        {
                            // An unknown type ends parsing of this buffer through the catch below.
                            throw new Exception("Пакет не распознан");
                        }
                }
            }
            catch (Exception ex)
            {
                // Any exception is turned into an error event carrying the message and local time.
                // This includes exceptions thrown by an event subscriber or by a send. Bytes not
                // yet parsed are dropped.
                MessageErrorEventArgs evArg = new MessageErrorEventArgs();
                evArg.Message = ex.Message;
                evArg.DTime = DateTime.Now;
                MessageError(this, evArg);
            }
        }

        private void MessageError(object sender, MessageErrorEventArgs e)
        {
            if (messageError != null) messageError(sender, e);
        }
        #endregion

        #region Обработка вызовов из производных классов

        /// <summary>
        /// Запуск сервера
        /// </summary>
        /// <returns></returns>
        protected virtual bool ServerStart(string address, int sock_port)
        {
            bool b = false;
            // Accepting starts only after the server socket is set up; if setup fails, the method
            // returns false and accepts nothing.
            if (this.sockCl.SetupServerSocket(address, sock_port))
            {
                this.sockCl.AsynchronousAcceptConnections();
                b = true;
            }
            return b;
        }

        protected virtual ConnectionInfo ConnectToServer(string ip_address, int port)
        {
            ConnectionInfo cnn = this.sockCl.SetupClientConnect(ip_address, port);
            return cnn;
        }

        /// <summary>
        /// Отправка данных клиенту
        /// </summary>
        /// <param name="connect"></param>
        /// <param name="data"></param>
        protected virtual int SendData(ConnectionInfo connect, byte[] data)
        {
            // Takes a fresh number from the shared counter and wraps the data in a PacketInfo with
            // that number. The number is returned so the caller can relate it to ids later
            // reported by the confirmation event.
            int id_pack = this.Numb_packet_out;
            PacketInfo pkgTT = new PacketInfo(id_pack, "", 0, data, null);
            byte[] transPackege_t = pkgTT.AssemblePacket();
            this.sockCl.Send(connect, transPackege_t);
            return id_pack;
        }

        /// <summary>
        /// Отправка данных всем клиентам
        /// </summary>
        /// <param name="data"></param>
        protected void SendAll(byte[] data)
        {
            // Broadcasts with id 0 and does not take a number from the counter.
            PacketInfo pkgTT = new PacketInfo(0, "", 0, data, null);
            byte[] transPackege_t = pkgTT.AssemblePacket();
            this.sockCl.SendAllClients(transPackege_t);
        }

        protected virtual void ServerStop()
        {
            this.sockCl.CloseServer();
        }

        protected void ClientDisconnect()
        {
            this.sockCl.CloseClient();
        }
        #endregion
    }
}
