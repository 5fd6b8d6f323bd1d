/*
 * Event argument for a connection-state change, carrying a text message, a boolean state flag and
 * the connection it concerns.
 */
using System;

namespace TransitServisLib
{
  /// <summary>
  /// Класс аргумент события "Изменение состояние подключения"
  /// </summary>
  public class ConnectedStateEvArg : System.EventArgs
  {

    private string message;

    public string Message
    {
      get { return message; }
      set { message = value; }
    }

    private bool b_state;

    public bool B_State
    {
      get { return b_state; }
      set { b_state = value; }
    }

    public ConnectionInfo conn;
  }
}
