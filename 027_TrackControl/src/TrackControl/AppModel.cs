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

        /// <summary>
        /// Справочники и данные отчетов (датчики, алгоритмы, транспорт)
        /// </summary>
        public cymerioDataSet DataSet { get; set; }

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
