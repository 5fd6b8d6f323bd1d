using System;
using System.Collections.Generic;
using System.Net.Sockets;
using RW_Log;


namespace TransitServisLib
{
  /// <summary>
  /// Класс контроллер уровня транспорта (сокета)
  /// Контроллер уровня транспорта присваиновает уникальный ID открываемому сокету, 
  /// обрабатывает ошибки транспортного уровня, принимает пакеты от сокета
  /// и передает их в очередь определенного сокета
  /// </summary>
  public class GPRSTranspLevelCtrl : ControlClass
  {
    #region Event's
    private IncompletePacket incomplitePack = new IncompletePacket();

    // ссылка на обработчик события 
    // отдает входящие пакеты, обработанные контроллером в сторону TransitServer 
    private IncomPacketFromSrv packFromSrvHandler;

    // ссылка на обработчик события 
    private ConnectedStateEventHandler connectedStateHandler;

    // ссылка на обработчик события 
    private MessageErrorEventHandler errorOfLevelHandler;

    #endregion

    #region Properties
    /// <summary>
    ///  "событие" добавить или удалить свой метод для обработки входящих пакетов
    /// </summary>
    public event IncomPacketFromSrv packFromSrv
    {
      add { lock (this) { packFromSrvHandler += value; } }
      remove { lock (this) { packFromSrvHandler -= value; } }
    }

    /// <summary>
    ///  "событие" добавить или удалить свой метод для обработки изменения состояния
    /// </summary>
    public event ConnectedStateEventHandler сonnectedState
    {
      add { lock (this) { connectedStateHandler += value; } }
      remove { lock (this) { connectedStateHandler -= value; } }
    }


    /// <summary>
    ///  "событие" добавить или удалить свой метод для передачи ошибок
    ///  на верхний уровень для дальнейшей обработки
    /// </summary>
    public event MessageErrorEventHandler errorOfLevel
    {
      add { lock (this) { errorOfLevelHandler += value; } }
      remove { lock (this) { errorOfLevelHandler -= value; } }
    }
    #endregion

    #region Constr-r
    /// <summary>
    /// Конструктор            
    /// </summary>
    public GPRSTranspLevelCtrl()
      : base(false)
    {
      sockCl = new SocketCLClass();
      sockCl.IncomMessage += new SocketCLClass.IncomingMessageEventHandler(EnqueueToParser);
      sockCl.сonnectedStateMsg += new ConnectedStateEventHandler(ConnStateMsg);
      sockCl.messageError += new MessageErrorEventHandler(ErrorFromTrLevel);
    }
    #endregion

    /// <summary>
    /// Обработчик сообщения об ошибке от уровня транспорта 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ErrorFromTrLevel(object sender, MessageErrorEventArgs e)
    {
      if (errorOfLevelHandler != null)
      {
        errorOfLevelHandler(sender, e);
      }
    }

    /// <summary>
    /// Обработчик изменения состояния
    /// </summary>
    /// <param name="con_state"></param>
    private void ConnStateMsg(ConnectedStateEvArg con_state)
    {
      if (connectedStateHandler != null)
      {
        connectedStateHandler(con_state);
      }
    }

    /// <summary>
    /// Обработчик передачи входящих пакетов наверх,
    /// для обработки
    /// </summary>
    /// <param name="pk"></param>
    private void OnPackFromSrv(IPacket pk)
    {
      if (packFromSrvHandler != null)
      {
        packFromSrvHandler(pk);
      }
    }

    /// <summary>
    /// Помещает входящие данные в очередь
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="connection"></param>
    internal void EnqueueToParser(object obj, ConnectionInfo connection)
    {
      // вызываем метод, который определяет тип пакета, разбирает его,
      // и передает в обработчик пакета
      IncomToParser(connection);
    }

    /// <summary>
    /// Определяет тип пакета, вызывает обработчик пакета "HandlingOfPack"
    /// </summary>
    /// <param name="conn"></param>
    /// <returns></returns>
    internal void IncomToParser(ConnectionInfo conn)
    {
      byte[] data;
      do
      {
        int header_pos = 0;

        data = conn.DeQueueIncomPack();

        if (data != null)
        {
          // A non-empty remainder means the previous chunk ended mid-packet, so the saved bytes
          // are put in front of the new chunk before parsing starts again at offset 0.
          if (conn.incompl_pack.Len > 0)
          {
            byte[] pack = conn.incompl_pack.AddHeadOfPacket(data);

            // выявляем заголовок пакета 
            ExtractPacket(conn, pack, header_pos);
          }
          else
          {
            // выявляем заголовок пакета 
            ExtractPacket(conn, data, header_pos);
          }
        }
        else
        {
          // удаляем данный обэкт из списка задач выполняемых потоком
          taskList.Remove(conn);
        }
      } while (data != null);
    }

    /// <summary>
    /// Определяет тип пакета. 
    /// Записывает пакет в буфер документа.
    /// Очищает буфер.
    /// </summary>
    /// <param name="conn"></param>
    /// <param name="data"></param>
    protected void ExtractPacket(ConnectionInfo conn, byte[] data, int pos)
    {
      // header_pos is passed by ref to PacketIdentifyNew, so after the call it may point past the
      // header, and that position is what the packet handler receives.
      int header_pos = pos;

      try
      {
        // выявляем заголовок пакета 
        IPacket pk = Packet.PacketIdentifyNew(data, ref header_pos);
        
        if (pk != null)
        {
          // обработка пакета 
          HandlingOfPack(pk, conn, data, header_pos);
        }
        else
        {
          // бросаем ошибку
          throw new Exception("PacketIdentifyNew: Не определен заголовок пакета");
        }
      }
      catch (Exception ex)
      {
        // A failure here propagates to the caller of IncomToParser, so one bad chunk stops
        // draining the rest of the queue for this pass.
        throw ex;
      }
    }

    /// <summary>
    /// Разбирает пакет,
    /// если обнаружнен неполный пакет сохраняем в буфер.
    /// </summary>
    /// <param name="pk"></param>
    internal void HandlingOfPack(IPacket pk, ConnectionInfo conn, byte[] bytes, int header_pos)
    {
      // The return value is taken as the packet length measured from header_pos; -1 is the only
      // value treated as a structure error.
      int pos = pk.DisassemblePacket(bytes, header_pos);

      // -1 ошибка в структуре пакета, а именно требуемая длинна пакета больше чем сам пакет.
      if (pos != -1)
      {
        // m_pos is the absolute end of this packet in the buffer, e.g. header_pos 20 and length 16
        // give m_pos 36.
        int m_pos = pos + header_pos;

        if (m_pos <= bytes.Length)
        {
          OnPackFromSrv(pk);

          // Parsing continues only when more than 8 bytes follow the packet; a shorter tail is
          // kept as an incomplete packet instead of being parsed.
          if ((m_pos + 8) < bytes.Length)
          {
            // повторить выявление пакета
            ExtractPacket(conn, bytes, m_pos);
          }
          else if (m_pos != bytes.Length)
          {
            conn.incompl_pack.PutBufIncompletePack(bytes, m_pos);
          }
        }
        else
        {
          // The declared length runs past the buffer, so everything from this packet's start waits
          // for the next chunk.
          conn.incompl_pack.PutBufIncompletePack(bytes, header_pos);
        }
      }
      else
      {
        // Вывести сообщение об ошибке
        throw new Exception("Ошибка обработки в DisassemblePacket");
      }
    }

    /// <summary>
    /// Cоздание Listener
    /// </summary> 
    /// <param name="port">Порт</param>  
    /// <returns>Признак успешного создания</returns> 
    public bool ServerStart(string ip_address, int port)
    {      
      return base.ServerStart(ip_address, port);
    }

    /// <summary>
    /// Завершение работы
    /// Закрытие всех сокетов а также listener'а
    /// </summary>
    public void ServerStop()
    {
      base.ServerStop();
    }

    /// <summary>
    /// Создание соединения с указанным сервером
    /// </summary>
    /// <param name="ip_address">Адрес сервера (ip адрес или имя)</param>
    /// <param name="port">Порт</param>
    /// <returns>признак успешного подключения</returns>
    public bool ConnectToServer(string ip_address, int port)
    {
      bool rez = false;
      clientConn = sockCl.SetupClientConnect(ip_address, port);

      if (clientConn != null)
      {
        rez = true;
      }

      return rez;
    }

    /// <summary>
    /// закрытие соединения с сервером
    /// </summary>
    public void CloseConnection()
    {
      sockCl.CloseSocket(clientConn);
    }

    public ConnectionInfo clientConn;

    /// <summary>
    /// Отправка данных на сервер
    /// </summary>
    /// <param name="data">данные</param>
    /// <returns>значение идентификатора соединения</returns>
    public int SendData(byte[] data)
    {
      // The value returned to the caller is read before the send, so it is the number that goes
      // out with this packet.
      int num_pack = Numb_packet_out;

      sockCl.Send(clientConn, data);

      return num_pack;
    }

    /// <summary>
    /// Отправка данных аутентификации на сервер.
    /// Передача существующих данных аутентификации.
    /// </summary>
    /// <param name="login">логин</param>
    /// <param name="password">пароль</param>
    public int Authentication(string login, string password)
    {
      PacketAuth pac = new PacketAuth(login, password);
      
      sockCl.Send(clientConn, pac.AssemblePacket());

      // Always returns 0, unlike the other send methods, which return the outgoing packet number.
      return 0;
    }

    /// <summary>
    /// Отправка на сервер запроса дополнительных данных
    /// </summary>
    /// <param name="id_lanralin">ID телетрека</param>
    /// <param name="startNum">право диапазона пакетов</param>
    /// <param name="endNum">левая диапазона пакетов</param>
    /// <returns></returns>
    public int SendQuery(string id_lanralin, int startNum, int endNum)
    {
      int num_pack = Numb_packet_out;

      // The range bounds are widened to long for the packet format; the method keeps int
      // parameters.
      byte[] query = PacketSendQuery.AssemblePacket(id_lanralin, (long)startNum, (long)endNum, num_pack);

      sockCl.Send(clientConn, query);

      return num_pack;
    }

    /// <summary>
    /// Отправка на сервер команд
    /// </summary>
    /// <param name="id_lanralin"></param>
    /// <param name="id_cmdInClDB"></param>
    /// <param name="cmd"></param>
    /// <returns></returns>
    public int SendCommand(string id_lanralin, int id_cmdInClDB, byte[] cmd)
    {
      int num_pack = Numb_packet_out;

      byte[] query = new PacketSendCommand().AssemblePacket(num_pack, id_lanralin, id_cmdInClDB, cmd);

      sockCl.Send(clientConn, query);

      return num_pack;
    }

    /// <summary>
    /// Отправка на сервер кода ответа и номера входящего пакета
    /// </summary>
    /// <param name="answCod">код ответа</param>
    /// <param name="numIncomPack">номер входящего пакета</param>
    /// <returns></returns>
    public int SendAckExtendCl(int answCod, int numIncomPack)
    {
      int num_pack = Numb_packet_out;

      byte[] query = new PacketAckExCl().AssemblePacket(answCod, numIncomPack, num_pack);
      sockCl.Send(clientConn, query);

      return num_pack;
    }
  }
}
