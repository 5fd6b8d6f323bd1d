using System;
using System.Collections.Generic;
using System.Threading;
using TransitServisLib;
namespace DataTransferLib
{
    /// <summary>
    /// Обработчик данных на транспортном уровне
    /// </summary>
    public class HandlerBase
    {
        /// <summary>
        /// Макимально-возможное значение порядкового номера выходящего пакета
        /// </summary>
        const int MAX_PACKET_NAMBER = 2147482647;
        /// <summary>
        /// Cчетчик порядкового номера выходящего пакета
        /// </summary>
        static int numb_packet;
        /// <summary>
        /// Уникальный порядковый номер выходного пакета.
        /// </summary>
        protected int Numb_packet_out
        {
            // The counter is static, so every handler instance in the process draws from one
            // sequence and numbers stay unique across instances.
            get
            {
                // The check and the reset are not atomic with the increment. Two threads may both
                // reset, or increment past the limit before one of them resets.
                if (numb_packet > MAX_PACKET_NAMBER)
                {
                    numb_packet = 0;
                }
                // The first value returned after a reset is 1, so zero is never handed out as a
                // packet number.
                return Interlocked.Increment(ref numb_packet);
            }
        }
        /// <summary>
        /// Список подключений
        /// </summary>
        protected List<ConnectionInfo> taskList = new List<ConnectionInfo>();


        /// <summary>
        /// Интерфейс, обрабатывающий порты как сервер
        /// </summary>
        public SocketInteraction sockServerClass;

        public HandlerBase()
        {

        }

        /// <summary>
        /// Метод отправки данных по подключению в сторону устройства
        /// </summary>
        /// <param name="connect"> Сессия устройства </param>
        /// <param name="data"> Передаваемые данные </param>
        public void SendData(ConnectionInfo connect, byte[] data)
        {
            // Requires sockServerClass to be assigned. HandlerBase leaves it null, and only the
            // derived constructors set it.
            this.sockServerClass.Send(connect, data);
        }


        /// <summary>
        /// Sends over the outgoing client connection. When no connection exists the data is dropped
        /// silently, with no error and no return value.
        /// </summary>
        public void SendData(byte[] data)
        {
            if (this.sockServerClass.Cl_Connection != null)
            {
                this.sockServerClass.Send(this.sockServerClass.Cl_Connection, data);
            }
        }
        /// <summary>
        /// Запускает на сервере принятие входящих запросов и подключение клиентов
        /// </summary>
        /// <param name="address">адрес принимающего клиентов сервера</param>
        /// <param name="sock_port">порт принимающего клиентов сервера</param>
        /// <param name="type">тип</param>
        /// <returns>фактическое состояние запуска</returns>
        public bool ServerStart(string address, int sock_port, Type type, bool isKeepAliveOn)
        {
            bool result = false;
            // Keep-alive is enabled only after the listening socket is set up. If setup fails,
            // nothing is started and false is returned.
            if (this.sockServerClass.SetupServerSocket(address, sock_port))
            {
                if (isKeepAliveOn)
                {
                    this.sockServerClass.KeepAliveOn();
                }
                this.sockServerClass.bEndOfAcceptConn = false;

                this.sockServerClass.AsynchronousAcceptConnections(type);
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Like the keep-alive overload, this one clears bEndOfAcceptConn, so it can restart
        /// accepting after ServerStop has set the flag.
        /// </summary>
        public bool ServerStart(string address, int sock_port, Type type)
        {
            bool result = false;
            if (this.sockServerClass.SetupServerSocket(address, sock_port))
            {                
                this.sockServerClass.AsynchronousAcceptConnections(type);
                // The flag is cleared after AsynchronousAcceptConnections has already been
                // started.
                this.sockServerClass.bEndOfAcceptConn = false;
                result = true;
            }

            return result;
        }
       
        /// <summary>
        /// Останавливает сервер, завершает прослушку портов
        /// </summary>
        public void ServerStop()
        {
            // The stop flag is raised before the socket is closed, so an accept callback woken by
            // the close can see the flag and stop.
            this.sockServerClass.bEndOfAcceptConn = true;
            this.sockServerClass.CloseServer();
        }
        /// <summary>
        /// Метод разрывает с устройством сокетное подключение
        /// </summary>
        /// <param name="connection"> Сессия устройства </param>
        public void CloseSocket(ConnectionInfo connection)
        {
            this.sockServerClass.CloseSocket(connection);
        }
        /// <summary>
        /// Установить соединение по адресу и порту
        /// </summary>
        /// <param name="ip_address">ip address or DNS name</param>
        /// <param name="port">Numeric port</param>
        /// <returns></returns>
        public bool ConnectToServer(string ip_address, int port)
        {
            bool result = false;
            // Success means only that SetupClientConnect returned a non-null connection.
            if (this.sockServerClass.SetupClientConnect(ip_address, port) != null)
            {
                result = true;
            }

            return result;
        }
        public void CloseConnection()
        {
            // Closes whatever Cl_Connection currently holds, which may be null if no connection
            // was made.
            this.sockServerClass.CloseSocket(this.sockServerClass.Cl_Connection);
        }

        /// <summary>
        /// Задействован при авторизации пользователя на сервере
        /// </summary>
        /// <param name="login">Логин</param>
        /// <param name="password">Пароль</param>
        public int Authentication(string login, string password)
        {
            // Always returns 0. The send result is not reported to the caller.
            PacketAuth pkAuth = new PacketAuth(login, password);
            this.sockServerClass.Send(this.sockServerClass.Cl_Connection, pkAuth.AssemblePacket());
            return 0;
        }
        /// <summary>
        /// Авторизация по сессии. Задействован при авторизации телетрека.
        /// </summary>
        /// <param name="login">Логин телетрека</param>
        /// <param name="password">Пароль телетрека</param>
        /// <param name="bForTest"></param>
        public int Authentication(string login, string password, bool bForTest)
        {
            //Отсылка запроса на авторизацию
            PacketAuthTT pk = new PacketAuthTT(login, password);
            // bForTest is not read. This overload differs from the other only in building a
            // PacketAuthTT.
            this.sockServerClass.Send(this.sockServerClass.Cl_Connection, pk.AssemblePacket());
            return 0;
        }
        /// <summary>
        /// Запрос информации из БД Вторичной обработки. Задействован при "дозакачке" в БД $. 
        /// </summary>
        /// <param name="id_lanralin">Id из БД: Lanralins. id_lanralin_extern</param>
        /// <param name="startNum">Начальный порядковый номер входного пакета, по которому Инф. из ВО должна взята в БД $ ID_InputPacket</param>
        /// <param name="endNum">	Конечный порядковый номер входного пакета, по которому Инф. из ВО должна взята в БД $</param>
        /// <returns>Номер запроса</returns>
        public int SendQuery(string id_lanralin, Int64 startNum, Int64 endNum)
        {
            // The number is taken before the packet is built so that the caller gets the same
            // number that goes into the query and can match the reply to it.
            int numQuery = this.Numb_packet_out;
            //Формирование пакета запроса
            byte[] pk = PacketSendQuery.AssemblePacket(id_lanralin, startNum, endNum, numQuery);
            this.sockServerClass.Send(this.sockServerClass.Cl_Connection, pk);
            return numQuery;
        }
        /// <summary>
        /// Отправка команда на телетрек
        /// </summary>
        /// <param name="loginTT">Логин телетрека</param>
        /// <param name="id_cmdInClDB">Id из БД Вторичной обработки. Commands_to_ + номер сервера. ID_Command</param>
        /// <param name="cmd">Собственно команда основного формата</param>
        /// <returns>Собственный порядковый номер</returns>
        public int SendCommand(string loginTT, int id_cmdInClDB, byte[] cmd)
        {
            // The returned number is the one embedded in the packet, and it identifies this
            // command in later replies.
            int numer = this.Numb_packet_out;
            //Формирование пакета с командой
            byte[] pk = (new PacketSendCommand()).AssemblePacket(numer, loginTT, id_cmdInClDB, cmd);
            this.sockServerClass.Send(this.sockServerClass.Cl_Connection, pk);
            return numer;
        }
        /// <summary>
        /// Исходящее квитирование для проверки
        /// </summary>
        /// <param name="answCod">Код получения</param>
        /// <param name="numIncomPack">Номер пакета, на который отвечаем</param>
        /// <returns>Собственный порядковый номер</returns>
        public int SendAckExtendCl(int answCod, int numIncomPack)
        {
            // The acknowledgment gets its own outgoing number, while numIncomPack refers to the
            // packet being answered.
            int numer = this.Numb_packet_out;
            //Формирование квитка
            byte[] pk = (new PacketAckExCl()).AssemblePacket(answCod, numIncomPack, numer);
            this.sockServerClass.Send(this.sockServerClass.Cl_Connection, pk);
            return numer;
        }
    }
}
