using System;


namespace TransitServisLib
{
  /// <summary>
  /// Класс аргумент события
  /// для событий обработки ошибок модуля
  /// </summary>
  public class MessageErrorEventArgs: EventArgs
  {
    // содержание сообщения
    private string m_message;

    // код ошибки
    private int errorCode;
    
    // время и дата события
    private DateTime d_time;

    // ip адрес локального узла  
    private string m_ip;

    // идентификатор источника сообщения
    private string m_login;

      /// <summary>
      /// All fields start at their defaults; callers fill only the properties they need.
      /// </summary>
      public MessageErrorEventArgs()
    {

    }



    /// <summary>
    /// Свойство содержит текст сообщения
    /// </summary>
    public string Message
    {
      get { return m_message; }
      set { m_message = value; }
    }

    /// <summary>
    /// Свойство содержит код ошибки
    /// </summary>
    public int ErrorCode
    {
      get { return errorCode; }
      set { errorCode = value; }
    }

    /// <summary>
    /// Свойство содержит дату и время события
    /// </summary>
    public DateTime DTime
    {
      get { return d_time; }
      set { d_time = value; }
    }
    
    /// <summary>
    /// Свойство содержит локальный IP адрес
    /// </summary>
    public string IPaddress
    {
      get {return m_ip;}
      set { m_ip= value; }
    }

    /// <summary>
    ///  Свойство содержит идентификатор источника сообщения
    /// </summary>
    public string Login
    {
      get { return m_login; }
      set { m_login = value; }
    }
  }
}
