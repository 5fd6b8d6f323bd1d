using System;
using System.Threading;
using System.Collections.Generic;
using RW_Log;
using TransitServisLib;

namespace DataTransferLib
{
    /// <summary>
    /// Контроллер бизнес-процессов. Связывает единой логикой обработчики транспортного уровня, уровня протокола, а также методы загрузки и выгрузки данных в базы данных через веб-сервисы
    /// </summary>
    public class BPControllerTT : IDisposable
    {
        #region Конструкторы
        /// <summary>
        ///  Контроллер бизнес-процессов. Связывает единой логикой обработчики транспортного уровня, уровня протокола, а также методы загрузки и выгрузки данных в базы данных через веб-сервисы
        /// </summary>
        public BPControllerTT()
        {

        }

        /// <summary>
        /// Контроллер бизнес-процессов-  Часть для ТТ протокола GR
        /// </summary>
        /// <param name="countOfWorkerThread"> Количество потоков-обработчиков очереди задач </param>
        /// <param name="bForTest">Является ли обработчик тестовым в СЗТ - true </param>
        public BPControllerTT(int countOfWorkerThread, bool bForTest)
        {
            //Создание потоков, обрабатывающих очередь задач, сформированную раннее во входном потоке
            workers = new System.Threading.Thread[countOfWorkerThread];

            // Workers are background threads, so they do not keep the process alive. Dispose still
            // joins them for an orderly stop.
            for (int i = 0; i < countOfWorkerThread; i++)
            {
                workers[i] = new System.Threading.Thread(new ThreadStart(Consume));
                workers[i].IsBackground = true;
                workers[i].Start();
            }
        }
        #endregion

        public event IncomNewPacketFromTT newPacketFromTT
        {
            add
            {
                this.incomNewPacketFromTT += value;
            }
            remove
            {
                this.incomNewPacketFromTT -= value;
            }
        }

        public event CmdTransmissionDelegate newA1FromTT
        {
            add
            {
                this.newA1 += value;
            }
            remove
            {
                this.newA1 -= value;
            }
        }

        /// <summary>
        /// Очередь входящих в систему задач
        /// </summary>
        protected Queue<ConteinerIncData> taskQueue = new Queue<ConteinerIncData>();

        /// <summary>
        /// Активные соединения. Ключом словаря является порядковый номер lanralin в базе данных
        /// </summary>
        protected SortedList<Int32, BO_Lanralin> lstActiveConnTT = new SortedList<int, BO_Lanralin>();

        /// <summary>
        /// Reaching this length only sets the overload flag and logs. The item is still enqueued,
        /// so the queue is not hard-bounded.
        /// </summary>
        public const int QUEUE_LENGTH_LIMIT = 5000;

        /// <summary>
        /// Интервал неактивности в мсек., после которого сессия принудительно закрывается
        /// </summary>
        protected int deltaLastPack = 60000;
        public int DeltaIncomLastPack
        {
            get { return this.deltaLastPack; }
            set { this.deltaLastPack = value; }
        }

        /// <summary>
        /// Событие, возникающее при входящем внутрисистемном сообщении.
        /// </summary>
        private event IncomNewPacketFromTT incomNewPacketFromTT;

        private event CmdTransmissionDelegate newA1;

        /// <summary>
        /// The static locks and flags are shared by all BPControllerTT instances. Disposing one
        /// instance sets bEndOfWork for every instance.
        /// </summary>
        protected volatile static object activeConnobj = new object();
        protected volatile static object locker = new object();

        // Признак, что пакетов в очереди больше, чем может обработать система. Таким образом, система считает себя перегруженной.
        protected volatile static bool bOverloadTaskQueue = false;

        // Признак окончания работы системы
        protected volatile static bool bEndOfWork = false;

        public HandlingOfIncomDataTT handler;
        protected Thread[] workers;
        protected IOnLineClient iClient;

        /// <summary>
        /// Преобразует массив байт в строку
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        private string BinToStr(byte[] bytes)
        {
            // Assumes at least 6 bytes. A shorter array makes Array.Copy throw.
            byte[] mass = new byte[6];
            System.Array.Copy(bytes, 0, mass, 0, 6);
            string result = System.Text.Encoding.ASCII.GetString(mass);
            for (int i = 6; i < bytes.Length; i++)
            {
                int q = bytes[i];
                // Bytes after the first six are written as decimal numbers, each followed by a
                // space.
                result += string.Format("{0} ", q);
            }
            return result;
            
        }

        /// <summary>
        /// Деструктор
        /// </summary>
        public void Dispose()
        {
            // The flag is set before EndOfWork, so workers that wake up afterwards exit rather
            // than take new work.
            bEndOfWork = true;
            this.EndOfWork();
            
            // Enqueues a container with a null sender. This wakes waiting workers, and a worker
            // that dequeues it breaks out of its loop.
            this.IncomDataFromTT(null, null);
            foreach (Thread item in this.workers ?? new Thread[0])
            {
                // Join waits for every worker. A worker stuck in a long handler delays Dispose
                // until that handler finishes.
                item.Join();
            }
        }

        /// <summary>
        /// В этот метод возвращаются ошибки с сокетного уровня, с уровня транспортного. Единственный место, где обрабатывается ошибка - запись в лог
        /// </summary>
        /// <param name="sender">источник сообщения</param>
        /// <param name="e">аргументы</param>
        protected void ErrorFromTrLevel(object sender, MessageErrorEventArgs e)
        {
            ExecuteLogging.Log("Error_", string.Format("{0} {1}", e.Message, e.Login));
        }

        #region Обработка входящих задач
        /// <summary>
        /// Метод-потребитель пакетов из очереди тех, которые уже обработаны транспортным уровнем
        /// </summary>
        protected void Consume()
        {
            while (!bEndOfWork)
            {
                try
                {
                    ConteinerIncData conteiner;
                    // The lock is released before processing, so handlers run concurrently on all
                    // workers and packets from one terminal can be handled out of order.
                    lock (locker)
                    {
                        // Пока нечего обрабатывать, засыпаем
                        while (this.taskQueue.Count == 0)
                        {
                            Monitor.Wait(locker);

                            // Waiting workers check the stop flag on each wake-up, so PulseAll
                            // during Dispose releases them even when the queue is empty.
                            if (bEndOfWork)
                            {
                                return;
                            }
                        }
                        conteiner = this.taskQueue.Dequeue();
                    }
                    // Условие выхода из потока
                    if (conteiner.sender == null)
                    {
                        // A null sender is the shutdown marker and ends only the thread that
                        // dequeued it. The others exit on bEndOfWork.
                        break;
                    }
                    else if (conteiner.packet == null)
                    {
                        // A container with a sender but no packet is a request to check idle
                        // sessions, not a data packet.
                        this.ControlEndOfSession();
                    }
                    else
                    {
                        this.ParserIncomData(conteiner);
                    }

                }
                catch (Exception ex)
                {
                    // Exceptions are logged and the loop goes on, so one bad packet does not stop
                    // the worker.
                    ExecuteLogging.Log("Error_", string.Format("Ошибка в потоке-обработчике очереди сообщений телетреков \r\n {0} \r\n {1}", ex.Message, ex.StackTrace));
                }
            }
        }

        /// <summary>
        /// Метод-поставщик пакетов
        /// </summary>
        /// <param name="sender">Инициализатор событий</param>
        /// <param name="data">Контейнер входящих данных</param>
        public virtual void IncomDataFromTT(object sender, IPacket data)
        {
            lock (locker)
            {
                if (this.taskQueue.Count >= QUEUE_LENGTH_LIMIT)
                {
                    ExecuteLogging.Log("Queue", string.Format("Длина очереди задач: {0} Поток {1}", this.taskQueue.Count, Thread.CurrentThread.GetHashCode()));
                    // The flag reflects the queue length at the last enqueue. Authorization
                    // requests are refused while it is set.
                    bOverloadTaskQueue = true;
                }
                else
                {
                    bOverloadTaskQueue = false;
                }

                this.taskQueue.Enqueue(new ConteinerIncData(sender, data));
                // PulseAll wakes every waiting worker, but only those that find items proceed. The
                // rest go back to waiting.
                Monitor.PulseAll(locker);
            }
        }
        /// <summary>
        /// Метод, запускающий входящее сообщение, проанализированное протоколом
        /// </summary>
        /// <param name="pk">Непосредственно пакет</param>
        protected void OnNewPacketFromTT(List<int> owners, NewPacketFromTT newPk)
        {
            if (this.incomNewPacketFromTT != null)
            {
                this.incomNewPacketFromTT(owners, newPk);
            }
        }

       

        protected void OnNewA1FromTT(int target, int idCmd)
        {
            if (this.newA1 != null)
            {
                this.newA1(target, idCmd);
            }
        }
        #endregion

        /// <summary>
        /// Метод, вызываемый при отсоединении устройства. После отработки метод должен уничтожить сессию устройства.
        /// </summary>
        /// <param name="con_state">состояние устройства</param>
        protected virtual void DisconectOfLanralin(ConnectedStateEvArg con_state)
        {
            throw new NotImplementedException("Метод DisconectOfLanralin класса BPControllerTT должен быть перекрыт наследниками.");
        }

        /// <summary>
        /// Метод, проверяющий сеансы соединений терминалов с нашим сервером
        /// </summary>
        protected virtual void ControlEndOfSession()
        {
            try
            {
                // Count is read without taking activeConnobj.
                if (lstActiveConnTT.Count != 0)
                {
                    List<BO_Lanralin> lst = new List<BO_Lanralin>();
                    // Candidates are collected under the lock and closed after it is released, so
                    // CloseConnection may take the lock or change the list without conflict.
                    lock (activeConnobj)
                    {
                        foreach (BO_Lanralin ques_TT in this.lstActiveConnTT.Values)
                        {
                            // For example, with the default of 60000 ms, a session whose last
                            // packet came more than a minute ago is closed.
                            if (ques_TT.TimeIncomLastPack.AddMilliseconds(this.deltaLastPack) < DateTime.Now)
                            {
                                lst.Add(ques_TT);
                            }
                        }
                    }

                    if (lst.Count != 0)
                    {
                        ExecuteLogging.Log("BPLevelTT", "TimerControl: Есть кандидаты на удаление");
                        for (int i = 0; i < lst.Count; i++)
                        {
                            this.CloseConnection(lst[i]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ExecuteLogging.Log("BPLevelTT", string.Format("ControlEndOfSession {0} \r\n {1}", ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Метод, вызывающий в методах наследниках выгрузку пакетов в БД
        /// </summary>
        protected virtual void EndOfWork()
        {
            throw new NotImplementedException("Метод EndOfWork класса BPControllerTT должен быть перекрыт наследниками.");
        }

        /// <summary>
        /// Метод, закрывающий сессию указанного терминала на входящие подключения, подключения исходящие вторичным клиентом, завершает сессию терминала в СЗТ.
        /// </summary>
        /// <param name="sender">идентификаторы закрываемых сессий</param>
        protected virtual void CloseConnection(BO_Lanralin sender)
        {
            throw new NotImplementedException("Метод CloseConnection класса BPControllerTT должен быть перекрыт наследниками.");
        }

        /// <summary>
        /// Метод, перенаправляющий различные протокольные пакеты на соответсвующие обработчики.
        /// </summary>
        /// <param name="obj">проанализированный пакет протокола</param>
        protected void ParserIncomData(object obj)
        {
            ConteinerIncData conteiner = obj as ConteinerIncData;
            IPacket packet = conteiner.packet;
            BO_Lanralin sender = (BO_Lanralin)conteiner.sender;

            // The activity time is updated before dispatch, even for packets that fail later, so
            // any received packet keeps the session alive.
            sender.TimeIncomLastPack = DateTime.Now;
            this.SetStatCapacity(packet, sender);

            // Dispatch matches on the runtime type name as a string, so renaming a packet class
            // silently sends it to the default branch.
            switch (packet.GetType().Name)
            {
                case "PacketAuthTT":
                case "PacketAuthExtendTT":
                    {
                        try
                        {
                            PacketAuthTT pk_AuthTT;
                            // The derived type is checked first. Both branches give a PacketAuthTT
                            // reference.
                            if (packet as PacketAuthExtendTT != null)
                            {
                                pk_AuthTT = (PacketAuthExtendTT)packet;
                            }
                            else
                            {
                                pk_AuthTT = (PacketAuthTT)packet;
                            }

                            ExecuteLogging.Log("BPLevelTT", string.Format("bEndOfWork = {0}", bEndOfWork));
                            // Under overload or shutdown, new authorizations are turned away by
                            // closing the connection instead of registering it.
                            if (!bOverloadTaskQueue && !bEndOfWork)
                            {
                                this.NewConnection(sender, pk_AuthTT.Login, pk_AuthTT.Password);
                            }
                            else
                            {
                                this.CloseConnection(sender);
                            }
                        }
                        catch (Exception ex)
                        {
                            ExecuteLogging.Log("Error_", string.Format("{0} \r\n {1}", ex.Message, ex.StackTrace));
                        }
                        break;
                    }
                case "PacketMultiBinTT":
                case "PacketPKMultiBin":
                    {
                        // The cast is outside the try, so a failed cast escapes to Consume. This
                        // happens if PacketPKMultiBin does not derive from PacketMultiBinTT.
                        PacketMultiBinTT pk_multiBin = (PacketMultiBinTT)packet;
                        try
                        {
                            this.IncomNewMBin(sender, pk_multiBin);
                            this.SetStatLastPacketTime(sender);
                            // The acknowledgment is sent only after the data has been handled. If
                            // handling throws, no acknowledgment is sent.
                            this.SendAck(sender, false);
                        }
                        catch (Exception ex)
                        {
                            ExecuteLogging.Log("Error_", string.Format("{0} \r\n {1}", ex.Message, ex.StackTrace));
                        }
                        break;
                    }
                case "PacketCmdRequestTT":
                    {
                        try
                        {
                            this.IncomCmdRequst(sender);
                        }
                        catch (Exception ex)
                        {
                            ExecuteLogging.Log("Error_", string.Format("{0} \r\n {1}", ex.Message, ex.StackTrace));
                        }
                        break;
                    }
                case "PacketResponseTT":
                    {
                        try
                        {
                            PacketResponseTT pk_response = (PacketResponseTT)packet;
                            this.IncomResponse(sender, pk_response);
                        }
                        catch (Exception ex)
                        {
                            ExecuteLogging.Log("Error_", string.Format("{0} \r\n {1}", ex.Message, ex.StackTrace));
                        }
                        break;
                    }
                case "PacketA1TT":
                    {
                        try
                        {
                            PacketA1TT pk_A1 = (PacketA1TT)packet;
                            this.AnswOnA1(sender, pk_A1);
                        }
                        catch (Exception ex)
                        {
                            ExecuteLogging.Log("Error_", string.Format("{0} \r\n {1}", ex.Message, ex.StackTrace));
                        }
                        break;
                    }
                case "PacketBinTT":
                    {
                        try
                        {
                            PacketBinTT pk_Bin = (PacketBinTT)packet;
                            this.IncomNewBin(sender, pk_Bin.Packet);
                            this.SetStatLastPacketTime(sender);
                            this.SendAck(sender, false);
                        }
                        catch (Exception ex)
                        {
                            ExecuteLogging.Log("Error_", string.Format("{0} \r\n {1}", ex.Message, ex.StackTrace));
                        }
                        break;
                    }
                default:
                    {
                        // Unknown packet types throw, and Consume logs the exception.
                        throw new Exception("Пакет не распознан");
                    }
            }
        }

        /// <summary>
        /// Установка оперативных параметров
        /// </summary>
        /// <param name="sender"></param>
        protected virtual void SetStatLastPacketTime(BO_Lanralin sender)
        {
        }

        protected virtual void SetStatCapacity(IPacket packet, BO_Lanralin sender)
        { 
        }

        /// <summary>
        /// Метод, вызываемый при подключении терминала к серверу. На этом этапе также должны быть сформированы все служебные коллекции, связанные с терминалом.
        /// </summary>
        /// <param name="sender">сессия подключившегося терминала</param>
        /// <param name="login">логин из входящего пакета</param>
        /// <param name="password">пароль из входящего пакета</param>
        protected virtual void NewConnection(BO_Lanralin sender, string login, string password)
        {
            throw new NotImplementedException("Метод NewConnection класса BPControllerTT должен быть перекрыт наследниками.");
        }

        /// <summary>
        /// Метод, вызываемый, когда на сервер поступает пакет типа ОСНОВНОЙ
        /// </summary>
        /// <param name="pk_bin">Входящий пакет</param>
        /// <param name="sender">терминал, с которого приходит сообщение</param>
        protected virtual void IncomNewBin(BO_Lanralin sender, byte[] pk_bin)
        {
            throw new NotImplementedException("Метод IncomNewBin класса BPControllerTT должен быть перекрыт наследниками.");
        }

        /// <summary>
        /// Метод, вызываемый, когда на сервер поступает пакет типа МУЛЬТИБИН
        /// </summary>
        /// <param name="pk_m_bin">Входящий пакет</param>
        /// <param name="sender">терминал, с которого приходит сообщение</param>
        protected virtual bool IncomNewMBin(BO_Lanralin sender, PacketMultiBinTT pk_m_bin)
        {
            throw new NotImplementedException("Метод IncomNewMBin класса BPControllerTT должен быть перекрыт наследниками.");
        }

        /// <summary>
        /// Метод, вызываемый, когда на сервер поступает пакет типа ЗАПРОС КОМАНДЫ
        /// </summary>
        /// <param name="sender">терминал, с которого приходит сообщение</param>
        protected virtual void IncomCmdRequst(BO_Lanralin sender)
        {
            throw new NotImplementedException("Метод IncomCmdRequst класса BPControllerTT должен быть перекрыт наследниками.");
        }

        /// <summary>
        /// Метод, вызываемый, когда на сервер поступает пакет типа ОТВЕТ
        /// </summary>
        /// <param name="pk_response">Входящий пакет</param>
        /// <param name="sender">терминал, с которого приходит сообщение</param>
        protected virtual void IncomResponse(BO_Lanralin sender, PacketResponseTT pk_response)
        {
            throw new NotImplementedException("Метод IncomResponse класса BPControllerTT должен быть перекрыт наследниками.");
        }

        /// <summary>
        /// Метод, вызываемый, когда на сервер поступает пакет типа A1
        /// </summary>
        /// <param name="pk_A1">Входящий пакет</param>
        /// <param name="sender">терминал, с которого приходит сообщение</param>
        protected virtual void AnswOnA1(BO_Lanralin sender, PacketA1TT pk_A1)
        {
            throw new NotImplementedException("Метод AnswOnA1 класса BPControllerTT должен быть перекрыт наследниками.");
        }

        /// <summary>
        /// Метод, вызываемый для формирования и отправки квитирования на пришедший пакет
        /// </summary>
        /// <param name="sender">терминал, с которого приходит сообщение</param>
        /// <param name="isError">корректное ли сообщение</param>
        protected virtual void SendAck(BO_Lanralin sender, bool isError)
        {
            throw new NotImplementedException("Метод SendAck класса BPControllerTT должен быть перекрыт наследниками.");
        }
    }
}
