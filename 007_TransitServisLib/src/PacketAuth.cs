using System;

namespace TransitServisLib
{
  /// <summary>
  /// класс пакета Аутентификации 
  /// </summary>
  public class PacketAuth : Packet
  {
    /// <summary>
    /// конструктор пакета
    /// </summary>
    public PacketAuth()
    { }

    /// <summary>
    /// конструктор пакета
    /// </summary>
    /// <param name="log">Логин</param>
    /// <param name="pass">Пароль</param>
    public PacketAuth(string log, string pass)
    {
      login = log;
      password = pass;
    }


    private string login;

    /// <summary>
    /// свойство  - Логин
    /// </summary>
    public string Login
    {
      get { return login; }
      set { login = value; }
    }

    private string password;

    /// <summary>
    /// свойство  - Пароль
    /// </summary>
    public string Password
    {
      get { return password; }
      set { password = value; }
    }



    /// <summary>
    /// собрать пакет.
    /// структура пакета:
    ///total_len + "0x00" +
    ///login     + "0x00" +
    ///password  + "0x00"
    /// </summary>
    /// <param name="login">логин</param>
    /// <param name="pass">пароль</param>
    /// <returns>сформированный пакет</returns>
    public byte[] AssemblePacket(string login, string pass)
    {
      byte[] login_b = System.Text.Encoding.ASCII.GetBytes(login);
      Array.Resize<byte>(ref login_b, login_b.Length + NUL_SIMB.Length);

      byte[] password_b = System.Text.Encoding.ASCII.GetBytes(pass);
      Array.Resize<byte>(ref password_b, password_b.Length + NUL_SIMB.Length);

      // Two header slots, id and total length, then login and password, each followed by
      // NUL_SIMB.Length zero bytes added by the resize.
      byte[] pack = new byte[ATR_LENGTH * 2 + login_b.Length + password_b.Length];

      PACK_AUTH.CopyTo(pack, 0);

      // помещаем размер пакета
      BitConverter.GetBytes(pack.Length).CopyTo(pack, ATR_LENGTH);

      // помещаем логин после заголовка, нонделения ID и размера пакета
      login_b.CopyTo(pack, ATR_LENGTH * 2);
      
      // помещаем пароль после логина.
      password_b.CopyTo(pack, ATR_LENGTH * 2 + login_b.Length);

      return pack;
    }

    /// <summary>
    /// собрать пакет.
    /// структура пакета:
    /// 0x0F +  "0x00" +
    /// total_len + "0x00" +
    /// login     + "0x00" +
    /// password  + "0x00"
    /// </summary>
    /// <returns>пакет</returns>
    public override byte[] AssemblePacket()
    {
      byte[] login_b = System.Text.Encoding.ASCII.GetBytes(login);
      Array.Resize<byte>(ref login_b, login_b.Length + NUL_SIMB.Length);

      byte[] password_b = System.Text.Encoding.ASCII.GetBytes(password);
      Array.Resize<byte>(ref password_b, password_b.Length + NUL_SIMB.Length);

      byte[] pack = new byte[ATR_LENGTH * 2 + login_b.Length + password_b.Length];

      PACK_AUTH.CopyTo(pack, 0);

      // помещаем размер пакета
      BitConverter.GetBytes(pack.Length).CopyTo(pack, ATR_LENGTH);

      // помещаем логин после заголовка, нонделения ID и размера пакета
      login_b.CopyTo(pack, ATR_LENGTH * 2);

      // помещаем пароль после логина.
      password_b.CopyTo(pack, ATR_LENGTH * 2 + login_b.Length);

      return pack;

    }

    /// <summary>
    /// Разбирает пакет
    /// структура пакета:
    /// packet_id + "0x00" +
    /// total_len + "0x00" +
    /// login     + "0x00" +
    /// password  + "0x00"
    /// </summary>
    /// <param name="incomPack">Входящий пакет</param>
    public override int DisassemblePacket(byte[] incomPack, int header_pos)
    {
      int pack_size = -1;

      try
      {
        // если определили тип пакета.
        pack_size = BitConverter.ToInt32(incomPack, ATR_LENGTH + header_pos);

        // Unlike the other packet types, this compares pack_size with the buffer length and
        // ignores header_pos.
        if (pack_size <= incomPack.Length)
        {
          int login_end = FindBytes(incomPack, NUL_SIMB, ATR_LENGTH * 2 + header_pos);

          login = System.Text.Encoding.ASCII.GetString(incomPack, ATR_LENGTH * 2 + header_pos, login_end - (ATR_LENGTH * 2 + header_pos));

          // login_end is already an absolute position in incomPack.
          int password_end = FindBytes(incomPack, NUL_SIMB, login_end + NUL_SIMB.Length);

          password =
            System.Text.Encoding.ASCII.GetString(incomPack,
            login_end + NUL_SIMB.Length,
            password_end - (login_end + NUL_SIMB.Length));
        }
        else
        {
          // Thrown only to be caught below and turned into -1.
          throw new Exception("Нарушена структура пакета");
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
