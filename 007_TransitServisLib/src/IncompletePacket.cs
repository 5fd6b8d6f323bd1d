using System;

namespace TransitServisLib
{
  public class IncompletePacket
  {
    /// <summary>
    /// Chunks this size or larger are not joined; the remainder is dropped and an empty array is
    /// returned.
    /// </summary>
    protected static int max_size = 10000000;


    /// <summary>
    /// данные из недозагруженных пакетов
    /// </summary>
    protected byte[] remainderOfPacket = new byte[0];

    /// <summary>
    /// размер неполного пакета
    /// </summary>
    public int Len
    {
      get { return remainderOfPacket.Length; }
    }

    /// <summary>
    /// Добавляет заголовок пакета,
    /// если на входе принят неполный пакет.
    /// </summary>
    /// <param name="pack">пакет без заголовка</param>
    /// <returns></returns>
    public byte[] AddHeadOfPacket(byte[] pack)
    {
      byte[] pack_n;

      if (pack.Length < max_size)
      {
        pack_n = new byte[Len + pack.Length];

        // первая часть пакета
        // копируем в этот новый массив данные из старого буфера - "неполные пакеты"
        Array.Copy(RemOfPac, 0, pack_n, 0, this.Len);

        // вторая часть пакета
        // добавляем в конец пакета недостающие данные из нового пакета
        Array.Copy(pack, 0, pack_n, this.Len, pack.Length);
      }
      else
      {
        pack_n = new byte[0];
      }

      // The buffer is cleared on both paths, so a saved remainder is used only once.
      CleanupRemeinderBuf();

      return pack_n;
    }

    /// <summary>
    /// очистка буфера "неполных пакетов"
    /// </summary>
    protected void CleanupRemeinderBuf()
    {
      Array.Resize<byte>(ref remainderOfPacket, 0);
    }

    /// <summary>
    /// сохранение в буфер данных входящих, неполных пакетов.
    /// </summary>
    /// <param name="data">пакет</param>
    /// <param name="pos">позиция незавершенного пакета</param>
    public void PutBufIncompletePack(byte[] data, int pos)
    {
      // прежде чем записать, очистить буфер
      CleanupRemeinderBuf();

      // записать неполный пакет
      Array.Resize<byte>(ref remainderOfPacket, data.Length - pos);
      Array.Copy(data, pos, remainderOfPacket, 0, Len);
    }

    #region Свойства

    /// <summary>
    /// Буфер для временного хранения 
    /// неполных пакетов
    /// </summary>
    private byte[] RemOfPac
    {
      get { return remainderOfPacket; }
      set { remainderOfPacket = value; }
    }
    #endregion
  }
}
