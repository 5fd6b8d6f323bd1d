/// <summary>
/// Типы пакетов
/// </summary>
public enum PKType  : int 
{
	PACK_AUTH = 1,	//1 :: аутентификация на сервере
	ACK_EX_SR = 2,	//2 :: подтверждение выполнения команды ATES 
	ACK_EX_CL = 3,	//3 :: подтверждение выполнения команды клиентом 
	PACK_INFO = 4,	
	PACK_SN_COM =5,	//5 :: пакет с командой для контроллера
	PACK_SN_QU = 6, //6 :: пакет запроса 
	PACK_RES_QU = 7,//7 :: ответ на запрос
	PACK_ANSW_COM =8,	//8 :: ответ на команду
	// Имена, под которыми менеджер данных регистрирует отправленные пакеты и свои команды вставки
	Authentication = PACK_AUTH,
	SendCommand = PACK_SN_COM,
	Query = PACK_SN_QU,
	SendDataBase = 9,	//9 :: вставка данных GPS, пришедших online
	InsertGPSDataArr = 10	//10 :: вставка данных GPS, пришедших по запросу
}

namespace TransitServisLib
{
	/// <summary>
	/// Типы пакетов телетрека
	/// </summary>
	public enum TeletrPKType : int
	{
		/// <summary>
		/// Uses the same numbers as PKType with different meanings, so a value cast between the two
		/// enums changes its meaning.
		/// </summary>
		PACK_AUTH = 1,
		PACK_MBIN = 2,
		PACK_PK_MBIN = 3,
		PACK_CMD_REQUEST = 4,
		PACK_RESPONSE = 5,
		PACK_A1 = 6,
		PACK_BIN = 7,
		PACK_ACK = 8
	}
}
