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
