using System;
using System.Text;

namespace TransitServisLib
{
  /// <summary>
  /// Класс Пакета A1_TT
  /// </summary>
  public class PacketA1TT : PacketTT
  {
    static readonly int A1_DATA_SIZE = 144;
    static readonly int EMAIL_SIZE = 13;


    /// <summary>
    /// Конструктор Пакета A1_TT
    /// </summary>
    public PacketA1TT()
    {

    }



    private int id_lanralin;

    /// <summary>
    /// идентификатор телетрека
    /// </summary>
    public int ID_Lanralin
    {
      get { return id_lanralin; }
      set { id_lanralin = value; }
    }

    private byte[] comtext;

    /// <summary>
    /// коммуникационный SMS текст для пользователя
    /// </summary>
    public byte[] ComText
    {
      get { return comtext; }
      set { comtext = value; }
    }


    public int id_cmd;

    public int id_cmd_cl;

    /// <summary>
    /// Email
    /// </summary>
    private string e_mail;
    public string E_Mail
    {
      get { return e_mail; }
      set { e_mail = value; }
    }

    /// <summary>
    /// собирает пакет
    /// </summary>
    /// <param name="e_mail">e-mail аккаунт для пользователя</param>
    /// <param name="com_text">коммуникационный SMS текст для пользователя</param>
    /// <returns>пакет</returns>
    public byte[] AssemblePacket(string e_mail, byte[] com_text)
    {
      // Layout: EMAIL_SIZE bytes of e-mail, then the A1 attribute, then A1_DATA_SIZE bytes of
      // text.
      byte[] pack = new byte[EMAIL_SIZE + A1_ATR_LENGTH + A1_DATA_SIZE];

      if (e_mail == "")
      {
        Array.Copy(new byte[EMAIL_SIZE], pack, EMAIL_SIZE);
      }
      else
      {
        // An e-mail longer than EMAIL_SIZE is cut to EMAIL_SIZE bytes.
        byte[] mail = Encoding.ASCII.GetBytes(e_mail);
        Array.Copy(mail, 0, pack, 0, Math.Min(mail.Length, EMAIL_SIZE));
      }

      Array.Copy(A1_TT, 0, pack, EMAIL_SIZE, A1_ATR_LENGTH);
      // com_text longer than A1_DATA_SIZE throws, and a shorter one leaves zeros at the end.
      Array.Copy(com_text, 0, pack, EMAIL_SIZE + A1_ATR_LENGTH, com_text.Length);

      return pack;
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
      int pos = -1;

      // The length check ignores header_pos and uses a fixed 3 in place of A1_ATR_LENGTH.
      if (incomPack.Length >= (EMAIL_SIZE + 3 + A1_DATA_SIZE))
      {
        // The length is the whole buffer length, not counted from header_pos, so the caller puts
        // the end past the buffer when header_pos > 0.
        pos = incomPack.Length;
        PacketSize = pos;

        comtext = incomPack;
      }

      return pos;
    }
  }
}
