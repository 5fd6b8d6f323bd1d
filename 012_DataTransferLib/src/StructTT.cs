using TransitServisLib;

namespace DataTransferLib
{
	/// <summary>
	/// Receives a code byte together with the A1 data bytes.
	/// </summary>
	internal delegate void ReturnAnswerOnA1(byte cod, byte[] a1);
    /// <summary>
    /// Passes the target id and the command id.
    /// </summary>
    public delegate void CmdTransmissionDelegate(int id_taget, int id_сmd);
    /// <summary>Сетевой интерфейс клиентской части ПО</summary>
	public interface IOnLineClient
	{
        /// <summary>Метод аутентификации</summary>
        /// <param name="login">логин</param>
        /// <param name="password">пароль</param>
		bool AuthenticationTeletr(string login, string password);
	}
}
