using System;

namespace TransitServisLib
{
  /// <summary>
  /// Класс Пакета RE_TT
  /// </summary>
  public class PacketResponseTT:PacketTT
  {


    private byte cod_answ;

    /// <summary>
    /// код ответа
    /// </summary>
    public byte Cod_answ
    {
      get { return cod_answ; }
      // Values other than 0 and 1 are ignored and the old code is kept.
      set { if ((value == 0) || (value == 1))  cod_answ = value; }
    }

    /// <summary>
    /// собирает пакет
    /// RE                код ответа
    /// </summary>
    /// <param name="cod">код ответа</param>
    /// <returns>пакет</returns>
    public byte[] AssemblePacket(bool cod)
    {
      byte[] pack = new byte[ATR_LENGTH + 1];

      RESP_TT.CopyTo(pack, 0);
      // BitConverter encodes a bool as one byte, 1 or 0, which fits the single extra byte.
      BitConverter.GetBytes(cod).CopyTo(pack, ATR_LENGTH);

      return pack;
    }

    /// <summary>
    /// разбирает пакет
    /// RE                код ответа
    /// </summary>
    /// <param name="incomPack">пакет</param>
    /// <returns>размер обработанного пакета</returns>
    public override int DisassemblePacket(byte[] incomPack, int header_pos)
    {
      // The packet is always 5 bytes: four for the header, then the answer code.
      int pos = 5;

      try
      {
        // Reading past the end throws and is reported as -1.
        cod_answ = incomPack[header_pos + 4];
      }
      catch (Exception ex)
      {
        MessageErrorEventArgs mea = new MessageErrorEventArgs();
        mea.Message = ex.Message;
        mea.DTime = DateTime.Now;

        return -1;
      }

      return pos;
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
  }
}
