using TrackControl.General.DatabaseDriver;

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
