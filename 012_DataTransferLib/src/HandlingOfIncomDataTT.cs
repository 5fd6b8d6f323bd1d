using System;
using TransitServisLib;

namespace DataTransferLib
{
    /// <summary>
    /// Обработчик данных от терминалов
    /// </summary>
    public class HandlingOfIncomDataTT : HandlerBase 
    {
        private event IncomNewPacket newPackFromLanralin;
        private event ConnectedStateEventHandler сonnectionState;
        private event MessageErrorEventHandler error;      
  
        public event IncomNewPacket packFromLanralin
        {
            add
            {
                this.newPackFromLanralin += value;
            }
            remove
            {
                this.newPackFromLanralin -= value;
            }
        }

        public event ConnectedStateEventHandler сonnectedState
        {
            add
            {
                this.сonnectionState += value;
            }
            remove
            {
                this.сonnectionState -= value;
            }
        }

        public event MessageErrorEventHandler errorOfLevel
        {
            add
            {
                this.error += value;
            }
            remove
            {
                this.error -= value;
            }
        }
		
		/// <summary>
		/// This constructor does not create sockServerClass or subscribe to it. A handler built
		/// with it has a null socket layer.
		/// </summary>
		public HandlingOfIncomDataTT(bool bForTest)
		{
		}

        protected void ErrorFromTrLevel(object sender, MessageErrorEventArgs e)
        {
            if (this.error != null)
            {
                this.error(sender, e);
            }
        }

        /// <summary>
        /// Базовый конструктор
        /// </summary>
        public HandlingOfIncomDataTT()
        {
            // Only the parameterless constructor wires the socket events.
            this.sockServerClass = new SocketInteraction();
            this.sockServerClass.IncomMessage += EnqueueToParser;
            this.sockServerClass.сonnectedStateMsg += this.ConnStateMsg;
            this.sockServerClass.messageError += this.ErrorFromTrLevel;
        }

        /// <summary>
        /// В этот метод сокетный уровень запродывает события, связанные с подключением/отключением терминала.
        /// </summary>
        /// <param name="con_state"></param>
        protected void ConnStateMsg(ConnectedStateEvArg con_state)
        {
            if (this.сonnectionState != null)
            {
                this.сonnectionState(con_state);
            }
        }

        /// <summary>
        /// Метод запускает событие входящего пакета
        /// </summary>
        /// <param name="pk">принятый пакет</param>
        /// <param name="sender">удаленное устройство</param>
        protected void OnPackFromLanralin(ConnectionInfo sender, IPacket pk)
        {
            if (this.newPackFromLanralin != null)
            {
                this.newPackFromLanralin(sender, pk);
            }
        }

        /// <summary>
        /// Метод, запускающий парсинг поступающих пакетов
        /// </summary>
        /// <param name="obj">сессия терминала</param>
        protected virtual void EnqueueToParser(object obj, ConnectionInfo connection)
        {
            IncomToParser(connection);
        }

        /// <summary>
        /// Метод, производящий первоначальный парсинг пакетов. Проверка заголовка и помещение пакета во внутреннюю очередь сессии
        /// </summary>
        /// <param name="obj"></param>
        protected virtual void IncomToParser(ConnectionInfo conn)
        {
            byte[] data;

            do
            {
                // Unlike the client handler, draining to null does not remove the session from any
                // list.
                int pos = 0;	// Позиция заголовка очередного пакета
                 
                // Получаем один пакет
                data = conn.DeQueueIncomPack();

                if (data != null)
                {
                    // Проверка на наличие в начале структуры остатков неполных пакетов
                    if (conn.incompl_pack.Len > 0)
                    {
                        // Запускаем парсинг потока данных
                        byte[] result = conn.incompl_pack.AddHeadOfPacket(data);
                        DetectPacket(conn, result, pos);
                    }
                    else
                    {
                        // Запускаем парсинг потока данных
                        DetectPacket(conn, data, pos);
                    }
                }
            } while (data != null);
        }

        /// <summary>
        /// Парсинг пакетов, входящих в поток
        /// </summary>
        /// <param name="data">Nосстановленный поток с возможными неполными пакетами</param>
        /// <param name="pos"> Позиция заголовка очередного пакета </param>
        protected virtual void DetectPacket(ConnectionInfo conn, byte[] data, int pos)
        {
            int header_pos = pos;	// Позиция заголовка обрабатываемого пакета

            // PacketIdentify may move header_pos forward to the header it finds.
            IPacket pk = PacketTT.PacketIdentify(data, ref header_pos);
            if (pk != null)
            {
                this.HandlingOfPack(pk, conn, data, header_pos);
            }
            else if (data.Length - header_pos >= 4)
            {
                new Exception( String.Format("Принят набор байт, не отвечающих протоколу: {0}", System.Text.Encoding.ASCII.GetString(data)));
            }
            // Если данные неполные, запоминаем для следующего раза
            else
            {
                // Fewer than 4 bytes from pos are kept as a possible start of a packet.
                conn.incompl_pack.PutBufIncompletePack(data, header_pos);
            }
        }
        
        /// <summary>
        /// Метод, обрабатывающий пакет, извлеченный из потока.
        /// </summary>
        /// <param name="pk">извлеченный пакет</param>
        /// <param name="sender">удаленное устройство</param>
        /// <param name="bytes">входящая в пакет последовательность</param>
        /// <param name="header_pos">Позиция заголовка обрабатываемого пакета</param>
        protected void HandlingOfPack(IPacket pk, ConnectionInfo conn, byte[] bytes, int header_pos)
        {
            // A return of -1 is ignored here with no exception, unlike in the client handler.
            int size = pk.DisassemblePacket(bytes, header_pos);
            if (size != -1)
            {
                if (size + header_pos <= bytes.Length)
                {                    
                    pk.PacketSize = size;
                    // Bytes after the packet are parsed as the next part of the stream.
                    OnPackFromLanralin(conn, pk);
                    if (size > 0 && size + header_pos < bytes.Length)
                    {
                        DetectPacket(conn, bytes, header_pos + size);
                    }
                }
                else
                {
                    RW_Log.ExecuteLogging.Log("BPLevelTT", string.Format("HandlingOfPack: Неполный пакет. Размер {0} байт.  Поток : {1}", bytes.Length, System.Threading.Thread.CurrentThread.GetHashCode()));
                    // When the packet is incomplete, the bytes from the header onward are saved
                    // until more data arrives.
                    conn.incompl_pack.PutBufIncompletePack(bytes, header_pos);
                }
            }            
        }     
    }
}
