using System;

namespace TransitServisLib
{
  /// <summary>
  /// Класс пакета доп. состояния от клиента
  /// </summary>
  public class PacketAckExCl : Packet
  {
    /// <summary>
    /// Конструктор пакета доп. состояния от клиента
    /// </summary>
    public PacketAckExCl()
    {

    }

    /// <summary>
    /// код состояния клиента
    /// </summary>
    private int con_state;

    public int ConState
    {
      get { return con_state; }
      set { con_state = value; }
    }

    /// <summary>
    /// ID входящего сообщения
    /// </summary>
    private int message_id_in;

    public int MessageID_In
    {
      get { return message_id_in; }
      set { message_id_in = value; }
    }

    /// <summary>
    /// собираем структуру
    /// </summary>
    /// <param name="con_state">код состояния клиента</param>
    /// <param name="message_id_in">ID входящего сообщения</param>
    /// <param name="message_id">ID исходящего сообщения</param>
    /// <returns></returns>
    public byte[] AssemblePacket(int con_state, int message_id_in, int message_id)
    {
      // Four fixed slots: id, state code, incoming message id, outgoing message id.
      byte[] pack = new byte[ATR_LENGTH * 4];


      ACK_EX_CL.CopyTo(pack, 0);
      BitConverter.GetBytes(con_state).CopyTo(pack, ATR_LENGTH * 1);
      BitConverter.GetBytes(message_id_in).CopyTo(pack, ATR_LENGTH * 2);
      BitConverter.GetBytes(message_id).CopyTo(pack, ATR_LENGTH * 3);

      return pack;
    }

    /// <summary>
    /// собираем структуру
    /// </summary>
    /// <returns></returns>
    public override byte[] AssemblePacket()
    {
      byte[] pack = new byte[ATR_LENGTH * 4];


      ACK_EX_CL.CopyTo(pack, 0);
      BitConverter.GetBytes(con_state).CopyTo(pack, ATR_LENGTH * 1);
      BitConverter.GetBytes(message_id_in).CopyTo(pack, ATR_LENGTH * 2);
      BitConverter.GetBytes(message_id).CopyTo(pack, ATR_LENGTH * 3);

      return pack;
    }

    /// <summary>
    /// разбираем структуру
    /// </summary>
    /// <param name="incomPack">входящий пакет</param>
    public override int DisassemblePacket(byte[] incomPack, int header_pos)
    {
      // Returned also while the buffer is still too short, so the caller keeps the packet as
      // incomplete.
      int pack_size = 16;

      try
      {
        // если определили тип пакета.
        if ((header_pos + 16) <= incomPack.Length)
        {
          ConState = BitConverter.ToInt32(incomPack, ATR_LENGTH + header_pos);
          MessageID_In = BitConverter.ToInt32(incomPack, ATR_LENGTH * 2 + header_pos);
          MessageID = BitConverter.ToInt32(incomPack, ATR_LENGTH * 3 + header_pos);
        }
      }
      catch (Exception ex)
      {
        MessageErrorEventArgs mea = new MessageErrorEventArgs();
        mea.Message = ex.Message;
        mea.DTime = DateTime.Now;

        return -1;
      }

      return pack_size;
    }

  }
}
