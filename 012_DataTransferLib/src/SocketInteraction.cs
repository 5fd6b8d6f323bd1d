/*
 * Accepts terminal connections on serverSocket and reads from them asynchronously.
 * AsynchronousAcceptConnections starts the accept loop with a Type. For each client,
 * AsyncAcceptCallback creates a ConnectionInfo of that Type, starts ReceiveCallbackTT on it and
 * re-arms accept unless bEndOfAcceptConn is set. ReceiveCallbackTT adds the connection to
 * connSockList on its first completed read, queues each chunk and calls OnIncomMessage. It keeps
 * reading until a zero-byte read or an exception closes the connection. The receive path and the
 * accept error path share lck, so a connection marked to close is not read again.
 */
using RW_Log;
using System;
using System.Net.Sockets;
using System.Threading;
using TransitServisLib;

namespace DataTransferLib
{
	public class SocketInteraction: TransitServisLib.SocketCLClass
	{
        /// <summary>
        /// Kept in a field so the periodic connection-count check stays referenced while this
        /// object lives.
        /// </summary>
        private System.Threading.Timer ctrl;
        private IAsyncResult iptr;
        /// <summary>
        /// When true, AsyncAcceptCallback stops re-arming BeginAccept and does not log generic
        /// accept errors.
        /// </summary>
        public bool bEndOfAcceptConn;
        /// <summary>Блокировка закрытия соединений терминалов</summary>
        private object lck = new object();

        //  Метод инициализует объект слежения за состоянием входящих соединений
        private void TimerCtrl(Object state)
        {
            ExecuteLogging.Log("BPLevelTT", String.Format("Проверка SocketInteraction. Открытых соединений: {0}", connSockList.Count));
        }

        public void ControllOfAccept()
        {
            // First check runs after 60000 ms, then every 60000 ms.
            ctrl = new System.Threading.Timer(TimerCtrl, null, 60 * 1000, 60 * 1000);
        }
       

		public SocketInteraction()
		{}

		public bool KeepAliveOn()
		{
			// Returns false until serverSocket exists; the option applies to the listening socket
			// only.
			if (serverSocket == null) return false;
			serverSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, true);
			return true;
		}

		public bool LingerOptionsOn(bool isOn, int tm)
		{
			if(serverSocket==null) return false;
			// Per LingerOption, tm is the linger time in seconds.
			LingerOption lingerOption = new LingerOption (isOn, tm);  
			serverSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Linger, lingerOption);
			return true;
		}

		/// <summary>Прием данных от терминала: как ReceiveCallback, но соединение ведется в списке
		/// connSockList и не читается после пометки bMarkToClose</summary>
		protected void ReceiveCallbackTT(IAsyncResult result)
		{
			// AsyncState is the ConnectionInfo passed to BeginReceive.
			ConnectionInfo connection = (ConnectionInfo)result.AsyncState;
			try
			{
				int bytes;
				// Holding lck makes the close-flag check and EndReceive atomic with the close in
				// AsyncAcceptCallback, which sets bMarkToClose and closes under the same lock.
				lock (lck)
				{
					if (connection.bMarkToClose || connection.socket == null)
						return;
					// Contains keeps each later callback from adding the same connection again.
					if (!connSockList.Contains(connection))
						connSockList.Add(connection);
					bytes = connection.socket.EndReceive(result);
				}
				// Zero bytes means the remote side shut down.
				if (bytes > 0)
				{
					byte[] msgIncom = new byte[bytes];
					// Only the received bytes are copied, e.g. a 10-byte read yields a 10-byte
					// array, because IncomMsgBuff is reused by the next read.
					Array.Copy(connection.IncomMsgBuff, msgIncom, bytes);
					connection.EnQueueIncomPack(msgIncom);
					OnIncomMessage(this, connection);
					// The next read starts only after the chunk is queued, so each connection has
					// one pending receive and chunks stay in order.
					connection.socket.BeginReceive(connection.IncomMsgBuff, 0, connection.IncomMsgBuff.Length, SocketFlags.None, new AsyncCallback(ReceiveCallbackTT), connection);
				}
				else
				{
					CloseSocket(connection);
				}
			}
			catch (Exception ex)
			{
				CloseSocket(connection);
				SendErrMessage(connection, ex);
			}
		}

		/// <summary>Метод асинхронного приема входящих соединений</summary>
		public void AsynchronousAcceptConnections(Type t)
		{
		    try
			{
                // t must be a ConnectionInfo type with a parameterless constructor; otherwise
                // creation or the cast throws in the callback, which the generic catch handles
                // before accept is re-armed.
                iptr = serverSocket.BeginAccept(new AsyncCallback(AsyncAcceptCallback), t);
            }
            catch (Exception expt)
            {
                ExecuteLogging.Log("BPLevelTT", String.Format("{0} \r\n {1}", expt.Message, expt.StackTrace));

            }
		}

        ///<summary>Обработчик асинхронного приема входящих соединений</summary>
        public override void AsyncAcceptCallback(IAsyncResult result)
		{
			Type objt = (Type)result.AsyncState;
			ConnectionInfo connection = null;
		    
		    try
			{
                //  здесь возникает исключение ObjectDisposedExceprion(закрыт объект-наблюдатель),
				//  который пытается получить новое соединение
				object obj = Activator.CreateInstance(objt);
				connection = (ConnectionInfo)obj;
				//  поступившее соединение
				connection.socket = serverSocket.EndAccept(result);
				ExecuteLogging.Log("BPLevelTT", String.Format(">>> Попытка соединения socket {0}(HashCode:{1}), удаленный адрес: {2}.", 
                   connection.socket.LocalEndPoint, connection.socket.GetHashCode(), connection.socket.RemoteEndPoint));
				// запуск триггера для приема данных из соединения
				connection.socket.BeginReceive(connection.IncomMsgBuff, 0, connection.IncomMsgBuff.Length, SocketFlags.None, new AsyncCallback(ReceiveCallbackTT), connection);
			}
			catch (ObjectDisposedException e)
			{
                // Set bEndOfAcceptConn before closing serverSocket so the finally block stops
                // re-arming accept.
                ExecuteLogging.Log("BPLevelTT", String.Format("Объект-socket сервера закрыт. {0} {1}", e.Message, e.StackTrace));
            }
            catch (SocketException e)
			{
                ExecuteLogging.Log("BPLevelTT", String.Format("КРИТИЧЕСКАЯ ОШИБКА во время приема входящих соединений \r\n{0} {1} {2}\r\n", e.Message, e.StackTrace, e.ErrorCode));
                ExecuteLogging.Log("BPLevelTT", "Перезапуск метода приема входящих соединений....");
                // Only an accepted socket that is still connected is closed here.
                if (connection != null && connection.socket != null && connection.socket.Connected)
                {
                    ExecuteLogging.Log("BPLevelTT", String.Format("  Закрываем socket: {0}(HashCode:{1})", connection.socket.LocalEndPoint, connection.socket.GetHashCode()));
					// With bMarkToClose set under lck, a pending ReceiveCallbackTT returns without
					// calling EndReceive.
					lock (lck)
					{
                        connection.bMarkToClose = true;
                        connection.socket.Close();
                        connection = null;
                   }
                }
            }
            catch (Exception exp)
			{
				// Generic errors are logged only while accepting is still active.
				if (!bEndOfAcceptConn)
                    ExecuteLogging.Log("BPLevelTT", String.Format("КРИТИЧЕСКАЯ ОШИБКА во время приема входящих соединений \r\n{0} {1}", exp.Message, exp.StackTrace));
			}
			finally
			{
                //  если соединение с клиентом прервано, то возникает исключение ObjectDisposedException и метод выходит, если прекращение режима прослушки
			    if (!bEndOfAcceptConn)
                    serverSocket.BeginAccept(new AsyncCallback(AsyncAcceptCallback), objt);
                else
                    ExecuteLogging.Log("BPLevelTT", "Остановка метода приема входящих соединений....");
			}
		}
	}
}
