using System;
using System.Xml.Serialization;

namespace Kernel.Model
{
  /// <summary>
  /// Класс описания пакета данных архивного файла.
  /// </summary>
  [Serializable()]
  public class ArcDetail
  {
    #region Fields
    
    /// <summary>
    /// Идентификатор телетрека.
    /// </summary>
    private int _mobitelId;

    /// <summary>
    /// Дата и время начала пакета данных.
    /// </summary>
    private DateTime _beginTime;

    /// <summary>
    /// Дата и время окончания пакета данных.
    /// </summary>
    private DateTime _endTime;

    #endregion

    #region Properties

    /// <summary>
    /// Возвращает и устанавливает идентификатор телетрека.
    /// </summary>
    [XmlAttribute("MobitelId")]
    public int MobitelId
    {
      // Together with BeginTime and EndTime, this defines the range that DeleteValidDataByUnixtime
      // removes.
      get { return _mobitelId; }
      set { _mobitelId = value; }
    }
    
    /// <summary>
    /// Возвращает и устанавливает дату и время начала пакета данных.
    /// </summary>
    [XmlAttribute("BeginTime")]
    public DateTime BeginTime
    {
      get { return _beginTime; }
      set { _beginTime = value; }
    }

    /// <summary>
    /// Возвращает и устанавливает дату и время окончания пакета данных.
    /// </summary>
    [XmlAttribute("EndTime")]
    public DateTime EndTime
    {
      get { return _endTime; }
      set { _endTime = value; }
    }
    #endregion

    #region Constructor

    /// <summary>
    /// Стандартный конструктор класса.
    /// </summary>
    public ArcDetail() { }

    /// <summary>
    /// Конструктор с аргументами, их присвоением полям.
    /// </summary>
    /// <param name="mobitelId">Идентификатор телетрека</param>
    /// <param name="beginTime">Дата и время начала пакета данных</param>
    /// <param name="endTime">Дата и время окончания пакета данных</param>
    public ArcDetail(int mobitelId, DateTime beginTime, DateTime endTime)
    {
      _mobitelId = mobitelId;
      _beginTime = beginTime;
      _endTime = endTime;
    }
    #endregion
  }
}
