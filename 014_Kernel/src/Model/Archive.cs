using System.Collections.Generic;
using System.Xml.Serialization;

namespace Kernel.Model
{
  /// <summary>
  /// Класс архива.
  /// </summary>
  [System.Serializable]
  public class Archive
  {
    #region Fields

    /// <summary>
    /// Псевдоним архива.
    /// </summary>
    private string _name;

    /// <summary>
    /// Дата создания архива.
    /// </summary>
    private System.DateTime _creationTime;

    /// <summary>
    /// Минимальная дата записи архива.
    /// </summary>
    private System.DateTime _beginTime;

    /// <summary>
    /// Максимальная дата записи архива.
    /// </summary>
    private System.DateTime _endTime;

    /// <summary>
    /// Флаг, определяющий, был ли архив восстановлен.
    /// </summary>
    private bool _restored;

    /// <summary>
    /// Флаг, определяющий, была ли удалена информация об архиве.
    /// </summary>
    private bool _lost;

    /// <summary>
    /// Список объектов с описанием пакетов данных архивных файлов.
    /// </summary>
    private List<ArcDetail> _arcDetails;

    #endregion

    #region Properties

    /// <summary>
    /// Возвращает и устанавливает псевдоним архива.
    /// </summary>
    [XmlAttribute("Name")]
    public string Name
    {
      // Stored as an XML attribute, so the name must be a value XmlSerializer can write as text.
      get { return _name; }
      set { _name = value; }
    }

    /// <summary>
    /// Возвращает и устанавливает дату создания архива.
    /// </summary>
    [XmlAttribute("CreationTime")]
    public System.DateTime CreationTime
    {
      get { return _creationTime; }
      set { _creationTime = value; }
    }

    /// <summary>
    /// Возвращает и устанавливает минимальную дату записи архива.
    /// </summary>
    [XmlAttribute("BeginTime")]
    public System.DateTime BeginTime
    {
      get { return _beginTime; }
      set { _beginTime = value; }
    }

    /// <summary>
    /// Возвращает и устанавливает максимальную дату записи архива.
    /// </summary>
    [XmlAttribute("EndTime")]
    public System.DateTime EndTime
    {
      get { return _endTime; }
      set { _endTime = value; }
    }

    /// <summary>
    /// Возвращает и устанавливает флаг, определяющий, был ли архив восстановлен.
    /// </summary>
    [XmlAttribute("Restored")]
    public bool Restored
    {
      get { return _restored; }
      set { _restored = value; }
    }

    /// <summary>
    /// Возвращает и устанавливает флаг, определяющий, была ли удалена информация об архиве.
    /// </summary>
    [XmlAttribute("Lost")]
    public bool Lost
    {
      get { return _lost; }
      set { _lost = value; }
    }

    /// <summary>
    /// Возвращает и устанавливает список объектов с описанием пакетов данных архивных файлов.
    /// </summary>
    public List<ArcDetail> ArcDetails
    {
      // ArcDetails carries no XmlAttribute, so XmlSerializer writes it as a child element holding
      // one element per packet.
      get { return _arcDetails; }
      set { _arcDetails = value; }
    }
    #endregion

    #region Constructor

    /// <summary>
    /// Стандартный конструктор класса.
    /// </summary>
    public Archive()
    {
    }

    /// <summary>
    /// Конструктор с аргументами, их присвоением полям.
    /// </summary>
    /// <param name="name">Псевдоним архива</param>
    /// <param name="creationTime">Дата создания архива</param>
    /// <param name="beginTime">Минимальная дата записи архива</param>
    /// <param name="endTime">Максимальная дата записи архива</param>
    /// <param name="restored">Флаг, определяющий, был ли архив восстановлен</param>
    /// <param name="lost">Флаг, определяющий, была ли удалена информация об архиве</param>
    /// <param name="arcDetails">Список объектов с описанием пакетов данных архивных файлов</param>
    public Archive(string name,
                   System.DateTime creationTime,
                   System.DateTime beginTime,
                   System.DateTime endTime,
                   bool restored,
                   bool lost,
                   List<ArcDetail> arcDetails)
    {
      _name = name;
      _creationTime = creationTime;
      _beginTime = beginTime;
      _endTime = endTime;
      _restored = restored;
      _lost = lost;
      // The list is stored by reference, so later changes to the caller's list show up in the
      // archive.
      _arcDetails = arcDetails;
    }

    #endregion
  }
}
