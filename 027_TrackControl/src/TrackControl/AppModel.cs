using LocalCache;
using TrackControl.General;
using TrackControl.General.DatabaseDriver;
using TrackControl.Vehicles;

namespace TrackControl
{
    /// <summary>
    /// Данные приложения, общие для всех режимов (Singleton&lt;AppModel&gt;)
    /// </summary>
    public class AppModel
    {
        private readonly Notifier _notifier = new Notifier();

        /// <summary>
        /// Драйвер базы данных, проверенный при запуске (Program.Main)
        /// </summary>
        public DriverDb DbCommon { get; set; }

        private cymerioDataSet _dataSet;

        /// <summary>
        /// Справочники и данные отчетов (датчики, алгоритмы, транспорт); не заданный заполняется из БД
        /// при первом обращении. Ограничения не проверяются: перезаполнение датчиков и состояний
        /// очищает родительскую таблицу, пока дочерние строки (State, Transition) в ней остаются.
        /// </summary>
        public cymerioDataSet DataSet
        {
            get
            {
                if (_dataSet == null)
                {
                    cymerioDataSet ds = new cymerioDataSet { EnforceConstraints = false };
                    if (string.IsNullOrEmpty(DataSetManager.ConnectionString))
                        DataSetManager.ConnectionString = DriverDb.ConnectionString;
                    DataSetManager.Fill(ds);
                    _dataSet = ds;
                }
                return _dataSet;
            }
            set { _dataSet = value; }
        }

        /// <summary>
        /// Контрольные зоны
        /// </summary>
        public IZonesManager ZonesManager { get; set; }

        /// <summary>
        /// Транспортные средства и водители
        /// </summary>
        public VehiclesModel VehiclesModel { get; set; }

        /// <summary>
        /// Служба уведомлений
        /// </summary>
        public Notifier Notifier
        {
            get { return _notifier; }
        }
    }

    /// <summary>
    /// Состояние службы уведомлений: запускает и останавливает её AppController
    /// </summary>
    public class Notifier
    {
        public bool IsActive { get; internal set; }
    }
}
