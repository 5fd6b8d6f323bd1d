using System;
using TransitServisLib;

namespace DataTransferLib
{
    /// <summary>
    /// Базовый - обработчик входящих пакетов
    /// </summary>
    public class HandlingOfIncomDataCl:HandlerBase
    {
        /// <summary>
        /// Private events are exposed through explicit add/remove accessors, so only this class can
        /// raise them.
        /// </summary>
        private event IncomNewPacket newPackFromClient;
        private event ConnectedStateEventHandler сonnectionState;
        private event MessageErrorEventHandler error;

        public event IncomNewPacket packFromClients
        {
            add
            {
                this.newPackFromClient += value;
            }
            remove
            {
                this.newPackFromClient -= value;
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
        /// В этот метод сокетный уровень пробрасывает ошибки
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ErrorFromTrLevel(object sender, MessageErrorEventArgs e)
        {
            if (this.error != null)
            {
                this.error(sender, e);
            }
        }

        /// <summary>
        /// Базовый конструктор
        /// </summary>
        public HandlingOfIncomDataCl()
        {
            // Subscriptions are made in the constructor, so incoming data starts flowing to
            // EnqueueToParser as soon as the socket layer raises events.
            this.sockServerClass = new SocketInteraction();
            this.sockServerClass.IncomMessage += EnqueueToParser;
            this.sockServerClass.сonnectedStateMsg += this.ConnStateMsg;
            this.sockServerClass.messageError += this.ErrorFromTrLevel;
        }

        /// <summary>
        /// В этот метод сокетный уровень запродывает события, связанные с подключением/отключением клиентов.
        /// </summary>
        /// <param name="con_state"> Аргументы события </param>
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
        /// <param name="sender"> Сессия устройства </param>
        /// <param name="pk"> Пакет </param>
        private void OnPackFromClients(ConnectionInfo sender, IPacket pk)
        {
            if (this.newPackFromClient != null)
            {
                this.newPackFromClient(sender, pk);
            }
        }

        /// <summary>
        /// Подготовка непарсенных пакетов
        ///Метод запускает парсинг пакетов (выделение из входящего потока данных пакетов) 
        /// </summary>
        /// <param name="obj"> Сессия </param>
        protected void EnqueueToParser(object obj, ConnectionInfo connection)
        {
            // Despite the name, nothing is queued. Parsing runs synchronously on the thread that
            // raised IncomMessage.
            IncomToParser(connection);
        }

        /// <summary>
        /// Парсинг пакетов
        /// </summary>
        /// <param name="obj"> Сессия </param>
        internal void IncomToParser(ConnectionInfo conn)
        {
            byte[] data;

            // Drains the session's incoming queue completely in one call, processing one received
            // buffer per pass.
            do
            {
                int pos = 0;	// Позиция заголовка очередного пакета

                // Получаем один пакет
                data = conn.DeQueueIncomPack();

                // Leftover bytes from an incomplete packet are prepended to the new buffer, so a
                // packet split across reads is parsed as a whole.
                if (data != null)
                {
                    // Проверка на наличие в начале структуры остатков неполных пакетов
                    if (conn.incompl_pack.Len > 0)
                    {
                        // Запускаем парсинг потока данных
                        byte[] result = conn.incompl_pack.AddHeadOfPacket(data);
                        ExtractPacket(conn, result, pos);
                    }
                    else
                    {
                        // Запускаем парсинг потока данных
                        ExtractPacket(conn, data, pos);
                    }
                }
                else
                {
                    // A null dequeue ends the loop and also removes the session from taskList, so
                    // this runs once on every drain, not only on disconnect.
                    this.taskList.Remove(conn);
                }
            } while (data != null);
        }
        /// <summary>
        /// Парсинг пакета
        /// </summary>
        /// <param name="data">Поток</param>
        /// <param name="pos"> Позиция заголовка очередного пакета </param>
        protected void ExtractPacket(ConnectionInfo conn, byte[] data, int pos)
        {
            int header_pos = pos;
            try
            {                
                // PacketIdentifyNew may move header_pos forward to the header it finds. Parsing
                // continues from that position, not from pos.
                IPacket pk = Packet.PacketIdentifyNew(data, ref header_pos);
                if (pk != null)
                {
                    this.HandlingOfPack(pk, conn, data, header_pos);
                }
            }

            catch (Exception ex)
            {
                // Rethrowing with "throw ex" resets the stack trace to this line.
                throw ex;
            }
        }
        
        /// <summary>
        /// Метод, обрабатывающий пакет, извлеченный из потока.
        /// </summary>
        /// <param name="pk">извлеченный пакет</param>
        /// <param name="sender">удаленное устройство</param>
        /// <param name="bytes">входящая в пакет последовательность</param>
        /// <param name="header_pos">Позиция заголовка обрабатываемого пакета</param>
        protected virtual void HandlingOfPack(IPacket pk, ConnectionInfo conn, byte[] bytes, int header_pos)
        {
            // A return of -1 means the packet could not be disassembled, and an exception is
            // thrown instead of buffering the data.
            int size = pk.DisassemblePacket(bytes, header_pos);
            if (size != -1)
            {
                int next_pos = size + header_pos;
                // The whole packet must fit in the buffer. Otherwise the bytes from the header
                // onward are saved to wait for the rest.
                if (next_pos <= bytes.Length)
                {
                    pk.PacketSize = size;
                    this.OnPackFromClients(conn, pk);
                    // Recursion continues only when more than 8 bytes remain. For example, with
                    // 100 bytes and next_pos 90, 10 remain, so parsing recurses. With next_pos 95,
                    // 5 remain, so they are buffered as an incomplete packet.
                    if (next_pos + 8 < bytes.Length)
                    {
                        // Each packet in one buffer adds a recursion level, so stack depth grows
                        // with the number of packets in the buffer.
                        this.ExtractPacket(conn, bytes, next_pos);
                    }
                    else if (next_pos != bytes.Length)
                    {
                        // Fewer than 9 trailing bytes are kept as the start of the next packet.
                        // When next_pos equals the length, nothing is kept.
                        conn.incompl_pack.PutBufIncompletePack(bytes, next_pos);

                    }
                }
                else
                {
                    conn.incompl_pack.PutBufIncompletePack(bytes, header_pos);
                }
            }
            else
            {
                throw new Exception("Ошибка обработки в DisassemblePacket");
            }
        }
    }
}
