using System;

namespace TransitServisLib {

  /// <summary>
  /// Класс Пакета, добавляемый в очередь к транспортному средству
  /// предназначен для отсылки с сервера на ТТ
  /// </summary>
  [Serializable]
  public class NewPacketFromTT
  {
    /// <summary>
    /// This constructor leaves the id at 0; only the three-argument form sets it.
    /// </summary>
    public NewPacketFromTT(string loginTT, byte[] pk) 
    {
      log_lanralin = loginTT;
      packet = pk;
    }


    public NewPacketFromTT(Int64 id_pk, string loginTT, byte[] pk)
    {
      id_packet = id_pk;
      log_lanralin = loginTT;
      packet = pk;
    }

    private Int64 id_packet;
    /// <summary>
    /// ID (номер) в базе данных
    /// </summary>
    public Int64 ID_packet
    {
      get { return id_packet; }
      set { id_packet = value; }
    }

    private string log_lanralin;

    /// <summary>
    /// Логин телетрека
    /// </summary>
    public string LoginTT
    {
      get { return log_lanralin; }
      set { log_lanralin = value; }
    }

    private byte[] packet;
    /// <summary>
    /// пакет
    /// </summary>
    public byte[] Packet
    {
      get { return packet; }
      set { packet = value; }
    }
  }

  /// <summary>
  /// Adds the command id in the client database to a packet for a tracker.
  /// </summary>
  public class NewA1 : NewPacketFromTT
  {
    public NewA1(string loginTT, byte[] pk, int id_cmdInClDB)
      : base(loginTT, pk)
    {
      id_cmdInClientDB = id_cmdInClDB;
    }

    private int id_cmdInClientDB;

    public int Id_cmdInClientDB
    {
      get { return id_cmdInClientDB; }
      set { id_cmdInClientDB = value; }
    }
  }
}
