namespace RALRIRO.A1.Entity 
{
	/// <summary>
	/// Values 0 to 10 name the data fields; their numeric values are fixed here explicitly.
	/// </summary>
	public enum DataGpsWhatSend
	{
		/// <summary>
		/// Время, дата.
		/// </summary>
		TIME				= 0,

		/// <summary>
		/// Широта.
		/// </summary>
		LATITUDE			= 1,

		/// <summary>
		/// Долгота.
		/// </summary>
		LONGITUDE			= 2,

		/// <summary>
		/// Высота.
		/// </summary>
		ALTITUDE			= 3,

		/// <summary>
		/// Направление.
		/// </summary>
		DIRECTION			= 4,

		/// <summary>
		/// Скорость.
		/// </summary>
		SPEED				= 5,

		/// <summary>
		/// Логический идентификатор.
		/// </summary>
		LOGID				= 6,

		/// <summary>
		/// Флаги для Truck.
		/// </summary>
		FLAGS				= 7,

		/// <summary>
		/// Событие.
		/// </summary>
		EVENTS				= 8,

		/// <summary>
		/// Состояние датчиков.
		/// </summary>
		SENSORS				= 9,

		/// <summary>
		/// Счётчики.
		/// </summary>
		COUNTERS			= 10
	};
}
