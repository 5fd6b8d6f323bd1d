/*
 * Builds and parses an information packet that carries either one raw byte structure or a
 * serialized list of NewPacketFromTT packets, chosen by an ID of -1. The layout, in
 * ATR_LENGTH-sized slots, is: the PACK_INFO header, the Int32 total length, the Int32 message ID,
 * the ASCII login, the Int64 packet ID, and the payload from slot 6 on. DisassemblePacket returns
 * the total length, which the transport controller adds to the header position to find the next
 * packet or to keep an unfinished tail in the connection's incomplete-packet buffer.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace TransitServisLib
{
  /// <summary>
  /// класс инф. структура
  /// </summary>
  public class PacketInfo:Packet
  {
    #region конструкторы

    /// <summary>
    /// конструктор пакета
    /// </summary>
    public PacketInfo()
    {
    }

    /// <summary>
    /// конструктор пакета
    /// </summary>
    /// <param name="msg_id">ID пакета</param>
    /// <param name="loginTT">ID телетрека</param>
    public PacketInfo(int msg_id, string loginTT, Int64 id_pack, byte[] inf_struct, List<NewPacketFromTT> lst)
    {
      message_id = msg_id;
      log_lanralin = loginTT;
      id_packet = id_pack;
      packet = inf_struct;
      lstNewBin = lst;
    }
    #endregion конструкторы


    private string log_lanralin;


    /// <summary>
    /// ID транспортного средства
    /// </summary>
    public string LoginTT
    {
      get { return log_lanralin; }
      set { log_lanralin = value; }
    }

    public List<NewPacketFromTT> lstNewBin;

    
    private Int64 id_packet;
    /// <summary>
    /// ID (номер) пакета
    /// </summary>
    public Int64 ID_Packet
    {
      get { return id_packet; }
      set { id_packet = value; }
    }

    private byte[] packet;
    /// <summary>
    /// Пакет
    /// </summary>
    public byte[] Packet
    {
      get { return packet; }
      set { packet = value; }
    }


    /// <summary>
    /// собираем структуру
    /// </summary>
    /// <returns></returns>
    public override byte[] AssemblePacket()
    {
      byte[] pack = null;
      byte[] curr_pac = null;

      // List mode is taken only when both the ID is -1 and no raw payload is set. Otherwise the
      // raw payload is used.
      if (id_packet == -1 && packet == null)
      {
        if (lstNewBin == null)
        {
          throw new ArgumentOutOfRangeException("Не задан список lstNewBin");
        }

        BinaryFormatter bf = new BinaryFormatter();
        MemoryStream ms = new MemoryStream();

        bf.Serialize(ms, lstNewBin);

        // GetBuffer can return a buffer longer than what was written, so only ms.Length bytes are
        // copied out.
        byte[] serializedOutput = ms.GetBuffer();

        curr_pac = new byte[ms.Length];

        Array.Copy(serializedOutput, 0, curr_pac, 0, curr_pac.Length);

        pack = new byte[ATR_LENGTH * 6 + curr_pac.Length];
      }
      else
      {
        pack = new byte[ATR_LENGTH * 6 + packet.Length];

        curr_pac = packet;
      } 


      PACK_INFO.CopyTo(pack, 0);
      // The stored length counts the whole packet, header slots included, and it is read back as
      // pack_size. For a 7-byte payload this is ATR_LENGTH*6+7.
      BitConverter.GetBytes(pack.Length).CopyTo(pack, ATR_LENGTH);
      BitConverter.GetBytes(message_id).CopyTo(pack, ATR_LENGTH * 2);
      // The parser reads exactly ATR_LENGTH bytes back, so a shorter login returns padded with
      // '\0' characters.
      Encoding.ASCII.GetBytes(log_lanralin).CopyTo(pack, ATR_LENGTH * 3);
      BitConverter.GetBytes(id_packet).CopyTo(pack, ATR_LENGTH * 4);
      Array.Copy(curr_pac, 0, pack, ATR_LENGTH * 6, curr_pac.Length);

      return pack;
    }

    /// <summary>
    /// разбираем структуру
    /// </summary>
    /// <param name="incomPack">входящий пакет</param>
    public override int DisassemblePacket(byte[] incomPack, int header_pos)
    {
      int pack_size = -1;
      BinaryFormatter ReceivefromStream = new BinaryFormatter();
      ReceivefromStream.Binder = new NewPacketListBinder();
      MemoryStream mem = new MemoryStream();
      try
      {
        // если определили тип пакета.
        pack_size = BitConverter.ToInt32(incomPack, ATR_LENGTH + header_pos);

        // When the declared length runs past the buffer, no fields are read but pack_size is still
        // returned. For example, with header_pos 10 and pack_size 60 in a 50-byte buffer, the
        // caller sees 70 > 50 and saves bytes from 10 on as incomplete.
        if ((header_pos + pack_size) <= incomPack.Length)
        {
          message_id = BitConverter.ToInt32(incomPack, ATR_LENGTH * 2 + header_pos);
          log_lanralin = Encoding.ASCII.GetString(incomPack, ATR_LENGTH * 3 + header_pos, ATR_LENGTH);
          id_packet = BitConverter.ToInt64(incomPack, ATR_LENGTH * 4 + header_pos);

          if (id_packet == -1) 
          {
            // In list mode everything from the payload offset to the end of the buffer is handed
            // to the deserializer.
            mem.Write(incomPack, ATR_LENGTH * 6 + header_pos, incomPack.Length - (ATR_LENGTH * 6 + header_pos));
            mem.Position = 0;

            // The binder set above restricts which types this call can create.
            lstNewBin = (List<NewPacketFromTT>)ReceivefromStream.Deserialize(mem);
          }
          else
          {
            // The raw payload length is the declared total minus the six header slots, mirroring
            // how AssemblePacket computes the length.
            int size = pack_size - ATR_LENGTH * 6;
            byte[] pack = new byte[size];

            Array.Copy(incomPack, ATR_LENGTH * 6 + header_pos, pack, 0, size);

            packet = pack;
          }
        }
      }
      catch (Exception ex)
      {
        MessageErrorEventArgs mea = new MessageErrorEventArgs();
        mea.Message = ex.Message + ex.StackTrace;
        mea.DTime = DateTime.Now;

        // Any read or deserialization failure returns -1, and the transport controller turns -1
        // into an exception.
        return -1;
      }

      return pack_size;
    }

    /// <summary>
    /// Допускает при разборе только список пакетов NewPacketFromTT
    /// </summary>
    private sealed class NewPacketListBinder : SerializationBinder
    {
      /// <summary>
      /// Types are matched by name only; the assembly name is not checked.
      /// </summary>
      public override Type BindToType(string assemblyName, string typeName)
      {
        string itemName = typeof(NewPacketFromTT).FullName;

        if (typeName == itemName)
        {
          return typeof(NewPacketFromTT);
        }

        // This matches the standard name format of the generic List type, whose element type sits
        // inside double brackets followed by a comma and its assembly.
        if (typeName.StartsWith("System.Collections.Generic.List`1[[" + itemName + ",", StringComparison.Ordinal))
        {
          return typeof(List<NewPacketFromTT>);
        }

        // Every other type name fails the parse, which DisassemblePacket catches and reports as
        // -1.
        throw new SerializationException("Недопустимый тип в пакете: " + typeName);
      }
    }
  }
}
