/*
 * Builds and parses a command packet addressed to a login. The layout, in ATR_LENGTH-sized slots,
 * is: the PACK_SN_COM header, the Int32 total length, the Int32 message ID, the ASCII login, the
 * Int32 client-database command ID, and the command bytes from slot 5 to the end.
 * GPRSTranspLevelCtrl.SendCommand uses the four-argument AssemblePacket with its outgoing packet
 * number as the message ID. The parameterless form instead uses the values stored by the
 * four-argument constructor, so it needs that constructor or the setters first.
 */
using System;

namespace TransitServisLib
{
  /// <summary>
  /// Класс Пакета Запрос дополнительных данных
  /// </summary>
  public class PacketSendCommand : Packet
  {
    /// <summary>
    /// Конструктор Пакета Запрос дополнительных данных
    /// </summary>
    public PacketSendCommand()
    {

    }

    /// <summary>
    /// Конструктор Пакета Запрос данных
    /// </summary>
    /// <param name="message_id"></param>
    /// <param name="logTT"></param>
    /// <param name="id_comCl"></param>
    /// <param name="com_text"></param>
    public PacketSendCommand(int message_id, string logTT, int id_comCl, byte[] com_text)
    {
      MessageID = message_id;
      loginTT = logTT;
      idCmdInClDB = id_comCl;
      comtext = com_text;
    }

    private string loginTT;

    public string LoginTT
    {
      get { return loginTT; }
      set { loginTT = value; }
    }

    private int idCmdInClDB;

    public int IDCmdInClDB
    {
      get { return idCmdInClDB; }
      set { idCmdInClDB = value; }
    }

    private byte[] comtext;

    public byte[] ComText
    {
      get { return comtext; }
      set { comtext = value; }
    }

    /// <summary>
    /// собираем структуру
    /// </summary>
    /// <param name="message_id"></param>
    /// <param name="loginTT"></param>
    /// <param name="id_comCl"></param>
    /// <param name="com_text"></param>
    /// <returns></returns>
    public byte[] AssemblePacket(int message_id, string loginTT, int id_comCl, byte[] com_text)
    {
      // The total length is five header slots plus the command bytes. For a 7-byte command this is
      // ATR_LENGTH*5+7.
      byte[] pack = new byte[ATR_LENGTH * 5 + com_text.Length];

      PACK_SN_COM.CopyTo(pack, 0);

      BitConverter.GetBytes(pack.Length).CopyTo(pack, ATR_LENGTH * 1);
      BitConverter.GetBytes(message_id).CopyTo(pack, ATR_LENGTH * 2);

      // The login is written as ASCII at slot 3. The command ID written next occupies slot 4.
      System.Text.Encoding.ASCII.GetBytes(loginTT).CopyTo(pack, ATR_LENGTH * 3);
      BitConverter.GetBytes(id_comCl).CopyTo(pack, ATR_LENGTH * 4);
      com_text.CopyTo(pack, ATR_LENGTH * 5);


      return pack;
    }

    /// <summary>
    /// собираем структуру
    /// </summary>
    /// <returns></returns>
    public override byte[] AssemblePacket()
    {
      byte[] pack = new byte[ATR_LENGTH * 5 + comtext.Length];

      PACK_SN_COM.CopyTo(pack, 0);

      BitConverter.GetBytes(pack.Length).CopyTo(pack, ATR_LENGTH * 1);
      BitConverter.GetBytes(message_id).CopyTo(pack, ATR_LENGTH * 2);
      
      System.Text.Encoding.ASCII.GetBytes(loginTT).CopyTo(pack, ATR_LENGTH * 3);

      BitConverter.GetBytes(idCmdInClDB).CopyTo(pack, ATR_LENGTH * 4);
      comtext.CopyTo(pack, ATR_LENGTH * 5);

      return pack;
    }

    /// <summary>
    /// разбираем структуру
    /// </summary>
    /// <param name="incomPack">входящий пакет</param>
    public override int DisassemblePacket(byte[] incomPack, int pos)
    {
      // The -1 default only reaches the caller through the catch, since pack_size is overwritten
      // as soon as the length is read.
      int pack_size = -1;

      try
      {
        // если определили тип пакета.
        pack_size = BitConverter.ToInt32(incomPack, ATR_LENGTH + pos);

        // If the declared packet extends past the buffer, nothing more is read but the full length
        // is still returned, so the transport controller stores the tail as an incomplete packet
        // and waits for more data.
        if ((pos + pack_size) <= incomPack.Length)
        {
          MessageID = BitConverter.ToInt32(incomPack, ATR_LENGTH * 2 + pos); ;
          // Exactly ATR_LENGTH bytes are decoded, so a shorter login comes back padded with '\0'
          // characters.
          loginTT = System.Text.Encoding.ASCII.GetString(incomPack, ATR_LENGTH * 3 + pos, ATR_LENGTH);

          idCmdInClDB = BitConverter.ToInt32(incomPack, ATR_LENGTH * 4 + pos);



          // The command length is recovered by subtracting the five header slots. For example,
          // ATR_LENGTH*5+7 gives back 7. A declared length below five slots makes this negative,
          // the array allocation throws, and the catch returns -1.
          int com_text_len = pack_size - ATR_LENGTH * 5;
          byte[] com_text = new byte[com_text_len];

          Array.Copy(incomPack, ATR_LENGTH * 5 + pos, com_text, 0, com_text_len);

          ComText = com_text;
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
