namespace TransitServisLib
{
  /// <summary>
  /// класс контейнер входящих данных [пакет, id_tt]
  /// </summary>
  public class ConteinerIncData
  {

    /// <summary>
    /// Конструктор
    /// </summary>
    /// <param name="incData">входящий пакет</param>
    public ConteinerIncData(object obj, IPacket incData)
    {
      // sender is whatever object raised the data, kept so handlers can tell sources apart.
      sender = obj;
      packet = incData;
    }

    public IPacket packet;
    public object sender;
  }
}
