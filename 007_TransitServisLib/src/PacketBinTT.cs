using System;
using System.Text;

namespace TransitServisLib
{
  /// <summary>
  /// Класс Пакета BIN_TT
  /// </summary>
  public class PacketBinTT: PacketTT
  {
    /// <summary>
    /// Конструктор Пакета BIN_TT
    /// </summary>
    public PacketBinTT()
    {

    }




    private string id_lanralin;

    /// <summary>
    /// адрес (логин) телетрека
    /// </summary>
    public string ID_Lanralin
    {
      get { return id_lanralin; }
      set  { id_lanralin = value; }
    }



    private int id_packet;
    /// <summary>
    /// ID пакета
    /// </summary>
    public int ID_Packet
    {
      get { return id_packet; }
      set { id_packet = value; }
    }

    private byte[] packet = new byte[BIN_LENGTH];
    /// <summary>
    /// бинарный пакет
    /// </summary>
    public byte[] Packet   
    {
      get { return packet; }
      set { packet = value; }
    }

    /// <summary>
    /// собирает пакет
    /// </summary>
    /// <param name="message_id">ID пакета</param>
    /// <param name="id_teletr">идентификатор телетрека</param>
    /// <returns>пакет</returns>
    public byte[] AssemblePacket(int message_id, int id_teletr, int id_packet, byte[] inf_struct)
    {
      // Returns a fixed ASCII string no matter what arguments are given.
      byte[] pack = Encoding.ASCII.GetBytes("12345AAAAAAAAAAAAAAAAAAAAAAAAAAA");

      return pack;
    }

    /// <summary>
    /// разбирает пакет
    /// </summary>
    /// <param name="incomPack">входящий пакет</param>
    /// <returns>код идентификатора сообщения</returns>
    public int DisassemblePacket(byte[] incomPack)
    {

      return BIN_LENGTH;
    }

    /// <summary>
    /// собирает пакет 
    /// NA
    /// </summary>
    /// <returns></returns>
    public override byte[] AssemblePacket()
    {
      byte[] pack = new byte[0];

      return pack;
    }

    /// <summary>
    /// разбирает пакет
    /// </summary>
    /// <param name="incomPack">пакет</param>
    /// <returns>размер обработанного пакета</returns>
    public override int DisassemblePacket(byte[] incomPack, int header_pos)
    {
      // pos is everything from the header to the end of the buffer, so this type takes up the rest
      // of the chunk.
      int pos = incomPack.Length - header_pos;

      // A tail shorter than BIN_LENGTH gives -1.
      if (pos >= BIN_LENGTH)
      {
        Array.Copy(incomPack, header_pos, packet, 0, BIN_LENGTH);
      }
      else
      {
        pos = -1;
      }
      return pos;
    }
  }
}
