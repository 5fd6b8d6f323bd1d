namespace TransitServisLib
{
    using System;
    using System.Net.Sockets;
    using System.Collections.Generic;

    /// <summary>Свойства сессии(соединения с клиентом)</summary>
    public class ConnectionInfo
    {
        #region Static Fields

        /// <summary>
        /// Read when each instance is created, so a change affects only connections created
        /// afterwards.
        /// </summary>
        private static int BufferSize = 8192;

        #endregion
        /// <summary>Сокет</summary>
        public volatile Socket socket;

        /// <summary>Соединение помечено к закрытию</summary>
        public volatile bool bMarkToClose;

        /// <summary>Массив принимаемых от клиента буфер входящих пакетов</summary>
        protected volatile byte[] incomingMessage = new byte[BufferSize];

        #region Fields

        /// <summary>Неполный пакет</summary>
        public IncompletePacket incompl_pack = new IncompletePacket();

        //Буфер входящих пакетов
        /// <summary>Неполный принятый, в прошлый раз пакет</summary>
        internal volatile byte[] remainderOfPacket = new byte[0];

        /// <summary>Блокировка для инструкций синхронизации</summary>
        private object locker = new object();
        private object obj = new object();
		/// <summary>
		/// Each queue has its own lock object, so work on one queue never waits on the other.
		/// </summary>
		private Queue<byte[]> queueIncomPack = new Queue<byte[]>(); //входящий пакет
		private Queue<byte[]> qUnpackedMsg = new Queue<byte[]>(); //распарсенный пакет
		/// <summary>
		/// Starts at creation time, so a new connection counts as having just received a packet.
		/// Its accessors take no lock.
		/// </summary>
		private DateTime timeIncomLastPack = DateTime.Now;  //время последнего распарсенного входящего пакета

		/// <summary>Получает или задает входящий(принятый от клиента) массив байт</summary>
		public byte[] IncomMsgBuff 
		{
			get { return incomingMessage; }
			set { incomingMessage = value; }
		}

		/// <summary>
		/// Returns null when the queue is empty. An enqueued null cannot be told apart from an
		/// empty queue.
		/// </summary>
		public byte[] DeQueueIncomPack()
		{
			lock (locker)
			{
				if (queueIncomPack.Count != 0)
				{				
					return queueIncomPack.Dequeue();
				}
				return null;
			}
		}

		public void EnQueueIncomPack(byte[] bytes)
		{
			lock (locker)
			{
				queueIncomPack.Enqueue(bytes);
            }
        }

        /// <summary>Вытащить элемент из очереди</summary>
		public byte[] DeQUnpackedMsg()
		{
			lock (obj)
			{
				if (qUnpackedMsg.Count != 0)
				{				
					return qUnpackedMsg.Dequeue();
				}
				return null;
			}
		}

        /// <summary>Положить элемент в очередь</summary>
		public void EnQUnpackedMsg(byte[] bytes)
		{
			lock (obj)
			{
				qUnpackedMsg.Enqueue(bytes);
			}
		}

        /// <summary>Время прихода последнего пакета</summary>
        public DateTime TimeIncomLastPack
        {
			get { return timeIncomLastPack; }
			set { timeIncomLastPack = value; }
		}

        #endregion
    }
}
