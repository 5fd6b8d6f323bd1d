namespace RALRIRO.A1 
{
	/// <summary>
	/// Описание посылки.
	/// </summary>
	public enum CommandDescriptor
	{
		/// <summary>
		/// Неизвестная команда.
		/// </summary>
		Unknown = 0x00,

		/// <summary>
		/// Тест готовности коммутатора.
		/// </summary>
		Ping = 0x08,

		/// <summary>
		/// Запись параметров SMS в коммутатор.
		/// </summary>
		SMSConfigSet = 0x0B,     

		/// <summary>
		/// Подтверждение принятия SMS-параметров.
		/// </summary>
		SMSConfigConfirm = 0x15,   

		/// <summary>
		/// Запрос параметров SMS настроек.
		/// </summary>
		SMSConfigQuery = 0x1F,    

		/// <summary>
		/// Ответ со значениями SMS настроек.
		/// </summary>
		SMSConfigAnswer = 0x29,   

		/// <summary>
		/// Запись пользовательских номеров для коммуникации с GSM.
		/// </summary>
		PhoneConfigSet = 0x0C,    

		/// <summary>
		/// Подтверждение принятия конфигурации телефонных номеров GSM.
		/// </summary>
		PhoneConfigConfirm = 0x16,   

		/// <summary>
		/// Запрос конфигурации телефонных номеров GSM.
		/// </summary>
		PhoneConfigQuery = 0x20,   

		/// <summary>
		/// Ответ конфигурацией телефонных номеров GSM.
		/// </summary>
		PhoneConfigAnswer = 0x2A,   

		/// <summary>
		/// Запись конфигурации событий.
		/// </summary>
		EventConfigSet = 0x0D,  

		/// <summary>
		/// Подтверждение принятия конфигурации событий.
		/// </summary>
		EventConfigConfirm = 0x17,  

		/// <summary>
		/// Запрос конфигурации событий.
		/// </summary>
		EventConfigQuery = 0x21,   

		/// <summary>
		/// Ответ с конфигурацией событий.
		/// </summary>
		EventConfigAnswer = 0x2B,

		/// <summary>
		/// Запись уникальных параметров.
		/// </summary>
        UniqueConfigSet = 0x0E,

		/// <summary>
		/// Подтверждение принятия уникальных параметров.
		/// </summary>
		UniqueConfigConfirm = 0x18,

		/// <summary>
		/// Запрос уникальных параметров.
		/// </summary>
		UniqueConfigQuery = 0x22,

		/// <summary>
		/// Ответ с уникальными параметрами.
		/// </summary>
		UniqueConfigAnswer = 0x2C,

		/// <summary>
		/// Запись настроек блока идентификаторов абонентов.
		/// </summary>
        IdConfigSet = 0x11,

		/// <summary>
		/// Подтверждение принятия настроек блока идентификаторов абонентов.
		/// </summary>
		IdConfigConfirm = 0x1B,

		/// <summary>
		/// Запрос настроек блока идентификаторов абонентов.
		/// </summary>
		IdConfigQuery = 0x25,

		/// <summary>
		/// Ответ с настройками блока идентификаторов абонентов.
		/// </summary>
		IdConfigAnswer = 0x2F,

		/// <summary>
		/// Запись конфигурации зон.
		/// </summary>
		ZoneConfigSet = 0x0F,   

		/// <summary>
		/// Подтверждение приема конфигурации зон.
		/// </summary>
		ZoneConfigConfirm = 0x19,  

		/// <summary>
		/// Запрос GPS или GSM данных.
		/// </summary>
		DataGpsQuery = 0x24,

		/// <summary>
		/// Ответ GPS или GSM данными.
		/// </summary>
		DataGpsAnswer = 0x2E,

		/// <summary>
		/// Автоматическая отправка GPS или GSM данных.
		/// </summary>
		DataGpsAuto = 0x31,      

		/// <summary>
		/// Отправка сообщения водителю.
		/// </summary>
		MessageToDriver = 0x0A,  

		/// <summary>
		/// Запись параметров GPRS базовой конфигурации.
		/// </summary>
		GprsBaseConfigSet = 0x32,

		/// <summary>
		/// Подтверждение приема параметров GPRS базовой конфигурации.
		/// </summary>
		GprsBaseConfigConfirm = 0x3C,

		/// <summary>
		/// Запрос параметров GPRS базовой конфигурации.
		/// </summary>
		GprsBaseConfigQuery = 0x46,

		/// <summary>
		/// Ответ с параметрами GPRS базовой конфигурации.
		/// </summary>
		GprsBaseConfigAnswer = 0x50,

		/// <summary>
		/// Запись параметров подключения к провайдеру GPRS.
		/// </summary>
		GprsProviderConfigSet = 0x36,

		/// <summary>
		/// Подтверждение приема параметров подключения к провайдеру GPRS.
		/// </summary>
		GprsProviderConfigConfirm = 0x40,

		/// <summary>
		/// Запрос параметров подключения к провайдеру GPRS.
		/// </summary>
		GprsProviderConfigQuery = 0x4A,

		/// <summary>
		/// Ответ с параметрами подключения к провайдеру GPRS.
		/// </summary>
		GprsProviderConfigAnswer = 0x54,

		/// <summary>
		/// Запись параметров подключения к серверу GPRS-почты.
		/// </summary>
		GprsEmailConfigSet = 0x33,

		/// <summary>
		/// Подтверждение приема параметров подключения к серверу GPRS-почты.
		/// </summary>
		GprsEmailConfigConfirm = 0x3D,

		/// <summary>
		/// Запрос параметров подключения к серверу GPRS-почты.
		/// </summary>
		GprsEmailConfigQuery = 0x47,

		/// <summary>
		/// Ответ с параметрами подключения к серверу GPRS-почты.
		/// </summary>
		GprsEmailConfigAnswer = 0x51,

		/// <summary>
		/// Запись параметров подключения к GPRS серверу.
		/// </summary>
		GprsSocketConfigSet = 0x34,

		/// <summary>
		/// Подтверждение приема параметров подключения к GPRS серверу.
		/// </summary>
		GprsSocketConfigConfirm = 0x3E,

		/// <summary>
		/// Запрос параметров подключения к GPRS серверу.
		/// </summary>
		GprsSocketConfigQuery = 0x48,

		/// <summary>
		/// Ответ с параметрами подключения к GPRS серверу.
		/// </summary>
		GprsSocketConfigAnswer = 0x52,

		/// <summary>
		/// Запись параметров подключения к FTP серверу.
		/// </summary>
		GprsFtpConfigSet = 0x35,

		/// <summary>
		/// Подтверждение приема параметров подключения к FTP серверу.
		/// </summary>
		GprsFtpConfigConfirm = 0x3F,

		/// <summary>
		/// Запрос параметров подключения к FTP серверу.
		/// </summary>
		GprsFtpConfigQuery = 0x49,

		/// <summary>
		/// Ответ с параметрами подключения к FTP серверу.
		/// </summary>
		GprsFtpConfigAnswer = 0x53,

		// Имена, под которыми Decoder разбирает посылки телетрека (подтверждение или ответ).
		SMSADDRSEND = SMSConfigConfirm,
		SMSADDRREQ = SMSConfigAnswer,
		PHONESEND = PhoneConfigConfirm,
		PHONEREQ = PhoneConfigAnswer,
		EVENTSEND = EventConfigConfirm,
		EVENTREQ = EventConfigAnswer,
		UNIQUESEND = UniqueConfigConfirm,
		UNIQUEREQ = UniqueConfigAnswer,
		IDSEND = IdConfigConfirm,
		IDREQ = IdConfigAnswer,
		ZONERESPONSE = ZoneConfigConfirm,
		DATAGPSREQ = DataGpsAnswer,
		DATAGPSSEND = DataGpsAuto,
		GPRSCONFIGSEND = GprsBaseConfigConfirm,
		GPRSCONFIGREQ = GprsBaseConfigAnswer,
		GPRSEMAILSEND = GprsEmailConfigConfirm,
		GPRSEMAILREQ = GprsEmailConfigAnswer,
		GPRSFTPSEND = GprsFtpConfigConfirm,
		GPRSFTPREQ = GprsFtpConfigAnswer,
		GPRSSOCKETSEND = GprsSocketConfigConfirm,
		GPRSSOCKETREQ = GprsSocketConfigAnswer,
		GPRSPROVIDERSEND = GprsProviderConfigConfirm,
		GPRSPROVIDERREQ = GprsProviderConfigAnswer,

		/// <summary>
		/// Зоновая конфигурация (запись конфигурации зон).
		/// </summary>
		MC_ZoneConfig = ZoneConfigSet
	}
}
