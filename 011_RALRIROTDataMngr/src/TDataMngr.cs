using System.Configuration.Install;
using System.ServiceProcess;

using RALRIRO.TDataMngrLib;
using RALRIRO.SrvKernel;
using RALRIRO.SrvKernel.SrvSystem;

namespace RALRIRO.TDataMngr
{
    /// <summary>
    /// Сервис обработки входящих (с шины) запросов.
    /// </summary>
    public class TDataMngr : SrvService
    {
        /// <summary>
        /// Уровень событий, регистрирующихся в логе.
        /// </summary>
        const int lLevel = 5;

        /// <summary>
        /// Сообщение, записываемое из журнал событий во время запуска сервиса.
        /// </summary>
        private const string RUNNING_MESSAGE = "\r\n ------------------------------\r\n Менеджер данных запускается... \r\n ------------------------------\r\n";

        /// <summary>
        /// Сообщение, записываемое из журнал событий после успешного запуска сервиса.
        /// </summary>
        private const string RUN_MESSAGE = "\r\n\r\n Менеджер данных успешно стартовал \r\n";

        /// <summary>
        /// Сообщение, записываемое из журнал событий во время остановки сервиса.
        /// </summary>
        private const string STOPPING_MESSAGE = "\r\n\r\n Менеджер данных останавливается...\r\n";

        /// <summary>
        /// Сообщение, записываемое из журнал событий во время остановки сервиса.
        /// </summary>
        private const string STOPPED_MESSAGE = "\r\n --------------------------\r\n Менеджер данных остановлен \r\n --------------------------\r\n";

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The name here must match the name the installer registers, or the service control
        /// manager will not find the service.
        /// </summary>
        private void InitializeComponent()
        {
            this.CanShutdown = true;
            this.ServiceName = "TDataMngr";
        }

        /// <summary>
        /// Designer setup must run before the base class uses ServiceName.
        /// </summary>
        public TDataMngr()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Выполняется при запуске сервиса.
        /// </summary>
        /// <param name="args">Список полученных аргументов.</param>
        protected override void OnStart(string[] args)
        {
            // All startup work, including the start messages, is left to SrvService; this override
            // adds nothing.
            base.OnStart(args);
        }


        /// <summary>
        /// Выполняется при остановке сервиса.
        /// </summary>
        protected override void OnStop()
        {
            // Stopping, including the stop messages, is left to SrvService.
            base.OnStop();
        }

        /// <summary>
        /// Загрузить настройки из файла настроек или БД. 
        /// </summary>
        protected override void LoadSettings()
        {
            base.LoadSettings();
            // The shared base settings are loaded first, then this service's own settings from
            // TSettings.
            TSettings.LoadSettings();
        }

        /// <summary>
        /// Получить уровень логирования сервера.
        /// </summary>
        /// <returns></returns>
        protected override int GetLogLevel()
        {
            // Fixed level: events above 5 are not written to the log, whatever the settings file
            // holds.
            return lLevel;
        }

        /// <summary>
        /// Создать объект работы MainController-а.
        /// </summary>
        /// <returns>Созданный объект.</returns>
        protected override IMainController CreateMainController()
        {
            // The base service runs the work through this controller; TMainController gets the
            // service instance so it can reach it.
            return new TMainController(this);
        }

        /// <summary>
        /// Получить сообщение, записываемое из журнал событий во время запуска сервиса.
        /// </summary>
        /// <returns>Сообщение.</returns>
        protected override string GetRunningMessage()
        {
            // The base service writes this text to the event log before the main controller
            // starts.
            return RUNNING_MESSAGE;
        }

        /// <summary>
        /// Получить сообщение, записываемое из журнал событий после успешного запуска сервиса.
        /// </summary>
        /// <returns>Сообщение.</returns>
        protected override string GetRunMessage()
        {
            // Written once the service has started successfully.
            return RUN_MESSAGE;
        }

        /// <summary>
        /// Получить сообщение, записываемое из журнал событий во время остановки сервиса.
        /// </summary>
        /// <returns>Сообщение.</returns>
        protected override string GetStoppingMessage()
        {
            // Written when a stop begins, before the work is shut down.
            return STOPPING_MESSAGE;
        }

        /// <summary>
        /// Получить сообщение, записываемое из журнал событий после успешной остановки сервиса.
        /// </summary>
        /// <returns>Сообщение.</returns>
        protected override string GetStoppedMessage()
        {
            // Written after the service has stopped.
            return STOPPED_MESSAGE;
        }

    }

}
