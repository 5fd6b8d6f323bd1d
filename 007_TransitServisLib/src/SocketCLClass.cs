/*
 * Wraps TCP sockets for either role: as a client it connects to one server and keeps that link in
 * cl_connection, and as a server it binds a listening socket and accepts connections
 * asynchronously. Each connection then runs the same receive loop. ReceiveCallback copies every
 * received chunk into the connection's queue, raises IncomMessage so a subscriber can dequeue it,
 * and posts the next receive on the same buffer. Sending is synchronous. Errors are reported
 * through messageError, and lost or closed connections through сonnectedStateMsg with a false
 * state.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Net;
using System.Diagnostics;
using RW_Log;
using System.IO;
using System.Threading;
using System.Runtime.CompilerServices;

namespace TransitServisLib
{
    public class SocketCLClass
    {
        public delegate void IncomingMessageEventHandler(object obj, ConnectionInfo e);

        public delegate void OutMessageEventHandler(string ip_address, byte[] sendMsg); 
        public event IncomingMessageEventHandler IncomMessage;
        public event OutMessageEventHandler OutMessage;        
        /// <summary>
        /// Connections that SendAllClients writes to and CloseServer closes. CloseSocket removes
        /// single entries, and SetupClientConnect clears the list when it replaces a connected
        /// client.
        /// </summary>
        protected List<ConnectionInfo> connSockList = new List<ConnectionInfo>();
        protected Socket serverSocket;
        protected object locker = new object();
        protected ConnectionInfo cl_connection;
        /// <summary>
        /// Applied to the client socket's ReceiveBufferSize after it connects. Receives themselves
        /// read into ConnectionInfo.IncomMsgBuff, 1024 bytes by default.
        /// </summary>
        private int sockReceiveBufferSize = 1024;
        private int clientInfoBufferSize = 1024;

        #region Properties

        public ConnectionInfo Cl_Connection
        {
            get { return cl_connection; }
        }

        public int SockReceiveBufferSize
        {
            get { return sockReceiveBufferSize; }
            set { sockReceiveBufferSize = value; }
        }

        public int ClientInfoBufferSize
        {
            get { return clientInfoBufferSize; }
            set { clientInfoBufferSize = value; }
        }
        #endregion

        #region Exceptions

        public event MessageErrorEventHandler messageError;

        /// <summary>
        /// The obj argument is not forwarded; subscribers get this instance as the sender.
        /// </summary>
        protected void OnIncomMessage(object obj, ConnectionInfo e)
        {
            IncomingMessageEventHandler handler = IncomMessage;

            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected void OnOutMessage(string ip_address, byte[] sendMsg)
        {
            if (OutMessage != null)
            {
                OutMessage(ip_address, sendMsg);
            }

        }

        protected void OnMessageError(MessageErrorEventArgs e)
        {
            if (messageError != null)
            {
                messageError(this, e);
            }
        }

        #endregion

        #region Connect state Message

        public event ConnectedStateEventHandler сonnectedStateMsg;

        protected void OnConnectedStateMsg(bool state, string msg, ConnectionInfo conn)
        {
            if (сonnectedStateMsg != null)
            {
                ConnectedStateEvArg e = new ConnectedStateEvArg();
                e.B_State = state;
                e.Message = msg;
                e.conn = conn;
                сonnectedStateMsg(e);
            }
        }

        #endregion


        #region Client

        /// <summary>
        /// If the list is non-empty and the previous client link is still connected, closes it
        /// first. Then opens a new IPv4 TCP connection synchronously and starts the receive loop on
        /// it. Returns the new connection, or null on failure. A failure is reported through
        /// сonnectedStateMsg; non-socket errors, such as a bad address string, are also reported
        /// through messageError.
        /// </summary>
        public ConnectionInfo SetupClientConnect(string address, int port)
        {
            ConnectionInfo conn = null;
            try
            {
                if (connSockList.Count > 0 && cl_connection.socket.Connected) { cl_connection.socket.Close(); connSockList.Clear(); }
                cl_connection = new ConnectionInfo();
                IPAddress ipAddress = IPAddress.Parse(address);
                IPEndPoint endpoint = new IPEndPoint(ipAddress, port);
                cl_connection.socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                cl_connection.socket.Connect(endpoint);
                cl_connection.socket.ReceiveBufferSize = sockReceiveBufferSize;
                cl_connection.socket.BeginReceive(cl_connection.IncomMsgBuff, 0, cl_connection.IncomMsgBuff.Length, 0, new AsyncCallback(ReceiveCallback), cl_connection);
                conn = cl_connection;
            }

            catch (SocketException ex)
            {
                OnConnectedStateMsg(false, ex.Message, cl_connection);
            }
            catch (Exception ex)
            {
                OnConnectedStateMsg(false, "Ошибка соединения клиента с сервером", cl_connection);
                SendErrMessage(cl_connection, ex);
            }

            return conn;
        }
        #endregion

        #region Server
        /// <summary>
        /// Binds and listens with a backlog of 1000 but does not accept yet, so
        /// AsynchronousAcceptConnections must be called afterwards. Returns false and raises
        /// messageError if parsing, binding or listening fails.
        /// </summary>
        public bool SetupServerSocket(string ip_address, int port)
        {
            bool setup = false;
            try
            {
                IPAddress ipAddress = IPAddress.Parse(ip_address);
                IPEndPoint endpoint = new IPEndPoint(ipAddress, port);

                serverSocket = new Socket(endpoint.Address.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                serverSocket.Bind(endpoint);
                serverSocket.Listen(1000);
                setup = true;
            }
            catch (Exception ex)
            {
                SendErrMessage(null, ex);
            }
            return setup;
        }
        #endregion

        #region Methods socket

        /// <summary>
        /// Posts one asynchronous accept. Each completion in AsyncAcceptCallback posts the next, so
        /// a single call keeps the server accepting.
        /// </summary>
        public virtual void AsynchronousAcceptConnections()
        {
            try
            {
                serverSocket.BeginAccept(new AsyncCallback(AsyncAcceptCallback), (object)null);
            }
            catch (Exception e)
            {
                SendErrMessage(null, e);
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread for each incoming client: it takes the socket, announces it
        /// and starts its receive loop. Once CloseServer has closed and nulled serverSocket,
        /// EndAccept fails; the catch then sees the null and does not re-post, which ends the
        /// accept chain.
        /// </summary>
        public virtual void AsyncAcceptCallback(IAsyncResult result)
        {
            ConnectionInfo currentConnection = new ConnectionInfo();

            try
            {
                
                currentConnection.socket = serverSocket.EndAccept(result);

                OnConnectedStateMsg(true, "Установленно соединение с новым клиентом", currentConnection);

                currentConnection.socket.BeginReceive(
                    currentConnection.IncomMsgBuff, 0, currentConnection.IncomMsgBuff.Length,
                    0, new AsyncCallback(ReceiveCallback), currentConnection);

                // The next accept is posted only after the receive has started; if anything before
                // it throws, the catch reports the error, closes the accepted socket and posts it again.
                serverSocket.BeginAccept(new AsyncCallback(AsyncAcceptCallback), (object)null);

            }
            catch(Exception ex)
            {
                // CloseSocket copes with a socket that was never assigned and still raises the
                // disconnected event for this connection.
                CloseSocket(currentConnection);
                SendErrMessage(currentConnection, ex);
                if (serverSocket != null)
                {
                    AsynchronousAcceptConnections();
                }
            }
        }

        /// <summary>
        /// Completes one receive for the connection passed as async state. A positive count is
        /// copied into an array of exactly that size, queued and announced. The next receive is
        /// posted only after the handlers return, so one connection's chunks are handled one at a
        /// time and in order. A count of zero means the peer shut down, and the connection is
        /// closed.
        /// </summary>
        protected void ReceiveCallback(IAsyncResult result)
        {
            ConnectionInfo currentConnection = (ConnectionInfo)result.AsyncState;

            try
            {
                if (currentConnection.socket != null && currentConnection.socket.Connected)
                {

                    // Считывание кол-ва поступивших байтов

                    int bytes = currentConnection.socket.EndReceive(result);

                    if (bytes > 0)
                    {

                        #region BlockingProcessCode

                        // Объявление byte массива с необходимым количеством байтов для приема от клиета
                        byte[] msgIncom = new byte[bytes];
                        // Копирование считанных байтов в массив приема
                        Array.Copy(currentConnection.IncomMsgBuff, msgIncom, bytes);

                        // The queue holds raw TCP reads, not whole packets: one read may carry
                        // part of a packet or several packets, which is why packet parsing scans
                        // for markers.
                        currentConnection.EnQueueIncomPack(msgIncom);
 
                        OnIncomMessage(this, currentConnection);

                        Array.Clear(currentConnection.IncomMsgBuff, 0, currentConnection.IncomMsgBuff.Length);

                        currentConnection.socket.BeginReceive(currentConnection.IncomMsgBuff, 0, currentConnection.IncomMsgBuff.Length,
                            SocketFlags.None, new AsyncCallback(ReceiveCallback), currentConnection);

                        #endregion
                    }
                    else
                    {
                        // Вызываем закрытие сокета
                        CloseSocket(currentConnection);
                    }
                    
                }
            }
            catch (SocketException ex)
            {
                
                // Only a reset by the peer closes the connection here. Other socket errors are
                // just reported, and no further receive is posted for this connection.
                if (ex.ErrorCode == (int)SocketError.ConnectionReset)
                {
                    CloseSocket(currentConnection);
                }

                SendErrMessage(currentConnection, ex);
            }
            catch (Exception ex)
            {
                CloseSocket(currentConnection);
                SendErrMessage(currentConnection, ex);
            }

        }

        /// <summary>
        /// Sends synchronously on the caller's thread. A socket that is already disconnected is
        /// logged and closed. Any send error closes the connection and raises messageError. A null
        /// socket is skipped without a message.
        /// </summary>
        public void Send(ConnectionInfo connection, byte[] byteData)
        {
            try
            {

                if (connection.socket != null)
                {
                    if (connection.socket.Connected)
                    {
                        connection.socket.Send(byteData);
                    }
                    else
                    {
                        RW_Log.ExecuteLogging.Log("BPLevelTT", string.Format("Метод SocketCLClass.Send: сокет уже закрыт. HashCode: {0}.", connection.socket.GetHashCode()));
                        CloseSocket(connection);
                    }
                }

            }catch(Exception ex)
            {
                CloseSocket(connection);
                SendErrMessage(connection, ex);
            }

        }

        protected void SendCallback(IAsyncResult ar)
        {
            ConnectionInfo currentConnectionInfo = (ConnectionInfo)ar.AsyncState;

            if (currentConnectionInfo.socket != null && currentConnectionInfo.socket.Connected)
            {
                try
                {

                    currentConnectionInfo.socket.EndSend(ar);
                }
                catch (Exception e)
                {
                    CloseSocket(currentConnectionInfo);
                    SendErrMessage(currentConnectionInfo, e);
                }

            }
            else
            {
                CloseSocket(currentConnectionInfo);
            }

        }

        /// <summary>
        /// Writes the same bytes synchronously to each connected entry of connSockList. Unlike
        /// Send, it catches nothing, so a failing socket ends the loop and the exception reaches
        /// the caller.
        /// </summary>
        public void SendAllClients(byte[] bytes)
        {
            

            foreach (ConnectionInfo connection in connSockList)
            {
                if (connection.socket != null && connection.socket.Connected)
                {
                    connection.socket.Send(bytes, bytes.Length, SocketFlags.None);
                }
            }
        }

        /// <summary>
        /// Closes the socket if it is still connected and removes the connection from connSockList.
        /// It then raises сonnectedStateMsg with state false in every case, including a null
        /// connection or one already closed, so the event can fire more than once for the same
        /// connection.
        /// </summary>
        public void CloseSocket(ConnectionInfo connection)
        {
            try
            {
                if (connection != null)
                {
                    if (connection.socket != null && connection.socket.Connected)
                    {
                        
                        ExecuteLogging.Log("BPLevelTT", string.Format("  Закрываем socket. LocalEndPoint: {0}; RemoteEndPoint: {1}; HashCode: {2}", connection.socket.LocalEndPoint, connection.socket.RemoteEndPoint, connection.socket.GetHashCode()));
                        connection.socket.Close();
                    }
                
                    connSockList.Remove(connection);
                }
            }
            catch (SocketException ex)
            {
                ExecuteLogging.Log("BPLevelTT", string.Format("  Сбой при закрытии socket socketException: {0}", ex.Message));
            }
            catch (Exception ex)
            {
                ExecuteLogging.Log("BPLevelTT", string.Format("  Сбой при закрытии socket exception: {0}", ex.Message));
            }
            OnConnectedStateMsg(false, "Разрыв соединения ", connection);


        }

        /// <summary>
        /// Both branches raise the disconnected state; the message says whether there was a client
        /// socket to close.
        /// </summary>
        public void CloseClient()
        {
            if (cl_connection != null && cl_connection.socket != null)
            {
                
                cl_connection.socket.Close();
                OnConnectedStateMsg(false, string.Format("Разрыв соединения с сервером. Время: {0}", DateTime.Now), cl_connection);
            }
            else
            {
                OnConnectedStateMsg(false, string.Format("Cоединение с сервером отсутствует. Время: {0}", DateTime.Now), cl_connection);
            }
            

            
        }

        /// <summary>
        /// Closes every connected client socket, empties the list, then closes and nulls the
        /// listening socket. The null is what stops AsyncAcceptCallback from posting another
        /// accept. No сonnectedStateMsg is raised for the clients closed here.
        /// </summary>
        public void CloseServer()
        {
            
            if (serverSocket != null)
            {
                foreach (ConnectionInfo conn in connSockList)
                {
                    if (conn != null && conn.socket.Connected)
                    {
                        conn.socket.Close();
                    }
                    
                }


                connSockList.Clear();
                serverSocket.Close();
                serverSocket = null;
                System.GC.Collect();


                RW_Log.ExecuteLogging.Log("BPLevelTT", string.Format("CloseServer() Сокет сервера закрыт. Поток: {0}", Thread.CurrentThread.GetHashCode()));
            }
        }

        /// <summary>
        /// Packs the exception message with its stack trace, the current time and, for socket
        /// errors, the ErrorCode into MessageErrorEventArgs, then raises messageError.
        /// </summary>
        public void SendErrMessage(ConnectionInfo cn, Exception e)
        {
            MessageErrorEventArgs msgerr = new MessageErrorEventArgs();
            if (e is SocketException)
            {
                SocketException se = (SocketException)e;
                msgerr.ErrorCode = se.ErrorCode;
            }
            msgerr.Message = string.Format("{0} \r\n {1}", e.Message, e.StackTrace);
            msgerr.DTime = DateTime.Now;
            OnMessageError(msgerr);
        }

        /// <summary>
        /// Tests the link without consuming data: it switches the socket to non-blocking, sends
        /// zero bytes and peeks one byte. Success, or native error 10035 (no data waiting yet),
        /// counts as connected; any other socket error returns false. The original blocking mode is
        /// restored in finally, and exceptions other than SocketException still propagate.
        /// </summary>
        public static bool IsRealConnected(Socket socket)
        {

            bool blockingState = socket.Blocking;
            bool isSocketCorrect = false;
            
            try
            {
                
                byte[] tmpPackByteA = new byte[1];
                socket.Blocking = false;
                socket.Send(tmpPackByteA, 0, SocketFlags.None);
                // When data is waiting this call only peeks at one byte, so it still
                // reaches the receive loop.
                socket.Receive(tmpPackByteA, 1, SocketFlags.Peek);
                
                isSocketCorrect = true;
                
            }
            catch (SocketException ex)
            {
               if(ex.NativeErrorCode.Equals(10035))
                {
                    isSocketCorrect = true;//WSAEWOULDBLOCK
                }
            }
            finally
            {
                socket.Blocking = blockingState;
            }
            
            return isSocketCorrect;

        }


        #endregion
    }

}
