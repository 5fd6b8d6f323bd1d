/*
 * Holds one TCP connection's socket, the buffer its receives are read into, and a queue of
 * received byte chunks. The queue is guarded by a lock, so a receive thread can enqueue copies
 * while another thread dequeues them in arrival order.
 */
using System;
using System.Collections;
using RW_Log;
using System.Net.Sockets;

namespace TransitServisLib
{
    #region Класс описывающий входящее подключение
    public class ConnectionInfo
    {
        public Socket socket;
        public byte[] IncomMsgBuff;

        private readonly Queue IncomPackages;
        private readonly object locker = new Object();

        public ConnectionInfo(int iMessageBufferSize = 1024)
        {
            IncomMsgBuff = new byte[iMessageBufferSize];
            IncomPackages = new Queue();
        }

        public void EnQueueIncomPack(byte[] pack)
        {
            lock (locker)
            {
                IncomPackages.Enqueue(pack);

            }
        }

        /// <summary>
        /// Returns null instead of throwing when the queue is empty.
        /// </summary>
        public byte[] DeQueueIncomPacket()
        {
            byte[] arpack = null;

            lock (locker)
            {
                if (IncomPackages.Count > 0)
                {
                    arpack = (byte[])IncomPackages.Dequeue();
                }
                    
            }

            return arpack;
        }
    }
        
#endregion

}
