namespace TransitServisLib
{
  /// <summary>
  /// Класс Пакета Запрос состояния от посылки к ТТ. 
  /// </summary>
  public class PacketCmdRequestTT: PacketTT
  {

    /// <summary>
    /// собираем структуру
    /// </summary>
    /// <returns></returns>
    public override byte[] AssemblePacket()
    {
      // Returns the shared CMD_RE_TT array itself, so a caller that changes the result changes it
      // for every later call.
      return CMD_RE_TT;
    }

    /// <summary>
    /// разбираем структуру
    /// </summary>
    /// <param name="incomPack">входящий пакет</param>
    public override int DisassemblePacket(byte[] incomPack, int header_pos)
    {
      // Always reports a length of 1 and reads nothing from the input.
      return 1;
    }

    /// <summary>
    /// Конструктор Пакета Запрос состояния от посылки к ТТ. 
    /// </summary>
    public PacketCmdRequestTT()
    {
    }
  }
}
