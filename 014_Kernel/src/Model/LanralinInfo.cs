using System;
using System.Collections.Generic;

namespace Kernel.Model
{
  /// <summary>
  /// Класс указанного телетрека.
  /// </summary>
  public class LanralinInfo
  {
    #region Fields

    /// <summary>
    /// Идентификатор телетрека.
    /// </summary>
    private int _mobitelId;

    /// <summary>
    /// Имя телетрека.
    /// </summary>
    private string _name;

    /// <summary>
    /// Дата и время начала анализируемого периода.
    /// </summary>
    private DateTime _beginTime;

    /// <summary>
    /// Дата и время окончания анализируемого периода.
    /// </summary>
    private DateTime _endTime;

    /// <summary>
    /// Идентификатор последней записи пакета данных.
    /// </summary>
    private int _endDataGpsId;

    /// <summary>
    /// Список объектов с описанием фильтра дополнительных условий, управляющих выборкой
    /// данных из таблицы поиска просмотра архива по периоду.
    /// </summary>
    private List<AdditionalTimeFilter> _additionalTimeFilters;

    #endregion

    #region Properties

    /// <summary>
    /// Возвращает идентификатор телетрека.
    /// </summary>
    public int MobitelId
    {
      get { return _mobitelId; }
    }

    /// <summary>
    /// Возвращает имя телетрека.
    /// </summary>
    public string Name
    {
      get { return _name; }
    }

    /// <summary>
    /// Возвращает и устанавливает дату и время начала анализируемого периода.
    /// </summary>
    public DateTime BeginTime
    {
      get { return _beginTime; }
      set { _beginTime = value; }
    }
    
    /// <summary>
    /// Возвращает дату и время окончания анализируемого периода.
    /// </summary>
    public DateTime EndTime
    {
      get { return _endTime; }
      set { _endTime = value; }
    }
    
    /// <summary>
    /// Возвращает идентификатор последней записи пакета данных.
    /// </summary>
    public int EndDataGpsId
    {
      get { return _endDataGpsId; }
      set { _endDataGpsId = value; }
    }
    
    /// <summary>
    /// Возвращает флаг наличия валидных данных (не пустые значения даты и времени начала и
    /// окончания анализируемого периода, значение идентификатора пакета данных > -1).
    /// </summary>
    public bool HasValidData
    {
      get
      {
        // Each value counts as unset while it still holds its constructor default:
        // DateTime.MinValue for the times and -1 for the id.
        return _beginTime != DateTime.MinValue && _endTime != DateTime.MinValue && _endDataGpsId != -1;
      }
    }

    /// <summary>
    /// Возвращает список объектов с описанием фильтра дополнительных условий, управляющих выборкой
    /// данных из таблицы поиска просмотра архива по периоду.
    /// </summary>
    public IEnumerable<AdditionalTimeFilter> AdditionalTimeFilters
    {
      // The list is exposed as IEnumerable so new filters go through AddTimeFilter only.
      get { return _additionalTimeFilters; }
    }

    #endregion

    #region Public methods

    /// <summary>
    /// Добавляет в список объектов с описанием фильтра дополнительных условий один объект.
    /// </summary>
    /// <param name="filter">Объект с описанием фильтра дополнительных условий</param>
    public void AddTimeFilter(AdditionalTimeFilter filter)
    {
      // The list is never null, since both constructors create it, and duplicate filters are not
      // rejected.
      _additionalTimeFilters.Add(filter);
    }

    #endregion

    #region Constructor

    /// <summary>
    /// Конструктор с аргументами, их присвоением полям и созданием списка объектов с
    /// описанием фильтра дополнительных условий, управляющих выборкой данных из таблицы
    /// поиска просмотра архива по периоду.
    /// </summary>
    /// <param name="mobitelId">Идентификатор телетрека</param>
    /// <param name="name">Имя телетрека</param>
    public LanralinInfo(int mobitelId, string name)
    {
      _mobitelId = mobitelId;
      _name = name;
      // MinValue and -1 mark the period as not yet known; FillLanralinDataStatistics replaces
      // them when matching records exist.
      _beginTime = DateTime.MinValue;
      _endTime = DateTime.MinValue;
      _endDataGpsId = -1;
      _additionalTimeFilters = new List<AdditionalTimeFilter>();
    }

    /// <summary>
    /// Конструктор с аргументами, их присвоением полям.
    /// </summary>
    /// <param name="mobitelId">Идентификатор телетрека</param>
    /// <param name="name">Имя телетрека</param>
    /// <param name="beginTime">Дата и время начала анализируемого периода</param>
    /// <param name="endTime">Дата и время окончания анализируемого периода</param>
    /// <param name="endDataGpsId">Идентификатор последней записи пакета данных</param>
    public LanralinInfo(int mobitelId, string name, DateTime beginTime,
                         DateTime endTime, int endDataGpsId)
    {
      _mobitelId = mobitelId;
      _name = name;
      _beginTime = beginTime;
      _endTime = endTime;
      _endDataGpsId = endDataGpsId;
      // Starting from an empty filter list means no extra conditions are added to the queries.
      _additionalTimeFilters = new List<AdditionalTimeFilter>();
    }
    #endregion
  }
}
