using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TrackControl.General
{
    #region Перечисления

	public enum TuningStatus { Ok, NotSaved, Troubles, NewAdded }

	/// <summary>
	/// The numeric values are explicit and should be kept when names are added or changed.
	/// </summary>
	public enum UserLogTypes {
		TOTAL = 0,
		AGRO = 1,
		ROUTE = 2,
		MD_ORDER = 3,
		MD_DICTIONARY = 4,
		AGRO_PLAN = 5,
		CheckZone = 6,
		AGRO_FieldTc = 7,
		Settings = 8,
		SensorCalibration = 9,
		AgroAgregatCalibration = 10,
		// Motor depot journal (025): order and dictionary changes under the names it writes them with, order states.
		Order_Edit = MD_ORDER,
		Dictionary_Edit = MD_DICTIONARY,
		OrderState = 11
	}

	/// <summary>
	/// Тип логического сенсора
	/// </summary>
	public enum LogicSensorStates
	{
		Off = 0,
		On = 1,
		Absence = 2
	}

	/// <summary>
	/// Типы меток
	/// </summary>
	/// <summary>
	/// Вид сервера БД (= DriverDb.TypeDataBaseUsing)
	/// </summary>
	public enum TypeDataBase
	{
		COMMON_SQL = DatabaseDriver.DriverDb.MySqlUse,
		POWER_BUILDER = DatabaseDriver.DriverDb.MssqlUse
	}

	public enum MarkerType
	{
		/// <summary>
		/// Values start at 1, so a default zero is not a valid marker type.
		/// </summary>
		Moving = 1, //Движение 
		Stop = 2, //Стоит без зажигания
		Parking = 3, //Стоянка 
		Alarm = 4, //Тревога 
		Custom = 5, //Пользовательская 
		Report = 6, //Отображается в отчете
		Fueling = 7, //Заправка топлива
		RFID = 8, //Считыватель RFID
		Pin = 9, // Подняли измерительный пробник
		Finish = 10, // Точка завершения отчета
		BallGreen = 11, //Контрольная точка маршрута
		ParkingLong = 12, //Время стоянки больше 15 мин
		DistancePoint = 13, //Метка измерения пройденного расстояния
		AreaPoint = 14, //Метка обработки участка
		MdExecGo = 15, //Выполнение начато
		MdExecStop = 16, //Выполнение закончено
		MdWaitGo = 17, //Ожидание начато
		MdWaitStop = 18, //Ожидание закончено
		/// <summary>
		/// The ArrowVid values 19 to 26 step through headings in 45 degree increments, as their
		/// names show; ArrowVidStop follows them.
		/// </summary>
		ArrowVid0 = 19,
		ArrowVid45 = 20,
		ArrowVid90 = 21,
		ArrowVid135 = 22,
		ArrowVid180 = 23,
		ArrowVid225 = 24,
		ArrowVid270 = 25,
		ArrowVid315 = 26,
		ArrowVidStop = 27,
		MdRepareGo = 28,
		MdRepareStop = 29,
		MdDinnerGo = 30,
		MdDinnerStop = 31,
		SensorLevel = 32, // Событие датчика (превышение уровня) в отчете
		// Motor depot vehicles by state (025 MapDrawController): 1 moving, 3 standing.
		Red1 = 33, Red3 = 34, Green1 = 35, Green3 = 36, Orange1 = 37,
		Orange3 = 38, Violet1 = 39, Violet3 = 40, Yellow1 = 41, Yellow3 = 42
    }

	/// <summary>
	/// Values start at 1; zero matches no object type.
	/// </summary>
	public enum UserAccessObjectsTypes
	{
		Vehicles = 1,
		CheckZones = 2,
		ReportsList = 3,
        DictionariesMd = 4,
        DocumentsMd = 5,
        ModulesList = 6
    }

    public enum TrackControlModules
    {
        Agro = 1,
        Route = 2,
        Notifications = 3,
        MotoDeport = 4
    }

	#endregion
	
	#region Интерфейсы

	/// <summary>
	/// Интерфейс аутентификации
	/// </summary>
	public interface IAuthProvider 
	{
		/// <summary>
		/// Необходима ли авторизация пользователя для входа?
		/// </summary>
		/// <returns></returns>
		bool IsAuthorizationNeeded();

		bool IsValidLogin(string login, string password);
    }

    /// <summary>
    /// Вид страницы с инструментами для настройки
    /// </summary>
    public interface ITuning
    {
        string Caption { get; }
        Image Icon { get; }
        Control View { get; }
        void Advise();
        void Release();
    }

    /// <summary>
    /// Вид узла меню
    /// </summary>
    public interface IMode
    {
        void Advise(IMainView main);
        void Unadvise();
        void RestoreLayout();
        void SaveLayout();
    }

	/// <summary>
	/// Вид пункта отчетов
	/// </summary>
	public interface IReportItem
	{
		/// <summary>
		/// Raised as report generation progresses, passing a status text and a number.
		/// </summary>
		event Action<string, int> ChangeStatus;

		UserControl DataViewer { get; }
		string Caption { get; }
		Control ParentDataViewer { set; }
		Image LargeImage { get; }
		Image SmallImage { get; }
		
		/// <summary>
		/// Запуск создания отчета
		/// </summary>
		/// <param name="begin">Дата и время начала</param>
		/// <param name="end">Дата и время окончания</param>
		void Run(DateTime begin, DateTime end);

		// проверка наличия данных отчета для экспорта
		bool IsHasData { get; }

		/// <summary>
		/// Экспорт отчета в Excel
		/// </summary>
		void ExportToExcel();


	}

    /// <summary>
    /// Вид главной формы
    /// </summary>
    public interface IMainView
    {
        void SetView(Control view);
    }

    /// <summary>
    /// IsNew separates entities not yet stored from those with an assigned Id.
    /// </summary>
    public interface IEntity
    {
        int Id { get; set; }

        bool IsNew { get; }
    }

    public interface IEntityPcb
    {
        int ID { get; }

        string Name { get; }
    }

    /// <summary>
    /// The covariant out parameter lets a finder of a derived entity type be used as a finder of
    /// its base type.
    /// </summary>
    public interface IEntityFinder<out T> where T : IEntity
    {
        T GetById(int id);
    }

    /// <summary>
    /// Методы для работы с деревом целевых объектов
    /// </summary>
    public interface ITreeModel<T> : IEntityFinder<T> where T : IEntity
    {
        T Current { get; }

        IList<T> Checked { get; }

        IList<T> GetAll();
    }

    /// <summary>
    /// Интерфейс для работы с геопозициями
    /// </summary>
    public interface IGeoLocator
    {
        /// <summary>
        /// Получить описание местоположения
        /// </summary>
        /// <param name="point">Координаты</param>
        /// <returns></returns>
        string GetLocationInfo(PointLatLng point);
	    /// <summary>
	    /// iRadius widens the location search around the point.
	    /// </summary>
	    string GetLocationInfoRadius(PointLatLng location, int iRadius);
 	}

    public interface IDocumentEntity
    {
        int ID { get; set; }
        DateTime Date { get; set; }
        string Remark { get; set; }
    }

    public interface IZoneStyle
    {
        Image Icon { get; set; }
        Color Color { get; set; }
    }

    public interface IGeoPoint
    {
        PointLatLng LatLng { get; }
        float Speed { get; }
    }

    #endregion

	#region Делегаты и события

    public delegate void ActionForPeriod(DateTime start, DateTime end);
	/// <summary>
	/// Carries texts shown before and after a step together with a progress value.
	/// </summary>
	public delegate void ProgressChanged(string before, string after, int value);
	public delegate void RefreshingTree();
	public delegate void VoidHandler();

	public delegate void GeometryChangedHandler(int zoneId, IList<PointLatLng> points);

	#endregion
}
