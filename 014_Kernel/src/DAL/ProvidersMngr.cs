namespace Kernel.DAL
{
  /// <summary>
  /// Класс объектов, работающих с таблицами базы данных.
  /// </summary>
  class ProvidersMngr
  {
    /// <summary>
    /// Объект класса работы со значениями полей таблицы datagps базы данных.
    /// </summary>
    public static Providers.DataGpsProvider DataGpsProvider = new Providers.DataGpsProvider();

    /// <summary>
    /// Объект класса работы со значениями полей таблицы script базы данных.
    /// </summary>
    public static Providers.ScriptProvider ScriptProvider = new Providers.ScriptProvider();

    /// <summary>
    /// Объект класса работы со значениями полей таблицы lanralin базы данных.
    /// </summary>
    public static Providers.LanralinProvider LanralinProvider = new Providers.LanralinProvider();
  }
}
