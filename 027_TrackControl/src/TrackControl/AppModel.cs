using LocalCache;
using TrackControl.General;
using TrackControl.General.DatabaseDriver;
using TrackControl.Notification;
using TrackControl.Vehicles;

namespace TrackControl
{
    /// <summary>
    /// Данные приложения, общие для всех режимов (Singleton&lt;AppModel&gt;)
    /// </summary>
    public class AppModel
    {
        private NoticeMonitoring _notifier;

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
        /// Служба уведомлений: создается при первом обращении (читает настройки из parameters),
        /// запускает и останавливает её AppController
        /// </summary>
        public NoticeMonitoring Notifier
        {
            get
            {
                if (_notifier == null) _notifier = new NoticeMonitoring();
                return _notifier;
            }
        }
    }
}
