namespace TransitServisLib
{
	/// <summary>
	/// Типы пакетов протокола сервера (значения совпадают с PKType)
	/// </summary>
	public enum TypePacket : int
	{
		EMPTY = 0,			// заголовок не найден
		AUTH = 1,			// %AuC аутентификация на сервере
		ACK_EX_SR = 2,		// %AcS подтверждение от сервера
		ACK_EX_CL = 3,		// %AcC подтверждение от клиента
		INFO = 4,			// %PkI информационный пакет
		SEND_COMMAND = 5,	// %SnC команда для контроллера
		SEND_QUERY = 6,		// %SeQ запрос
		RESULT = 7,			// %ReS ответ на запрос
		ANSW_COMMAND = 8	// %AnC ответ на команду
	}
}
