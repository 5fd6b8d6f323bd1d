using TransitServisLib;
using RALRIRO.SrvKernel;
using RALRIRO.TDataMngrLib.State;
using RALRIRO.SrvKernel.SrvSystem.Messages;

namespace RALRIRO.TDataMngrLib
{
    #region Вспомогательные типы
    /// <summary>
    /// Параметр метода HandleCommand(), отвечающего за вывод
    /// информацию о получаемых таблицах и оповещения о получении данных.
    /// </summary>
    internal struct HandleCmdParamObject
    {
        /// <summary>
        /// Пакет, полученный от устройства и переданный на обработку в контроллер.
        /// </summary>
        public IPacket Packet;

        /// <summary>
        /// Информация о веб-соединении.
        /// </summary>
        public ConnectionInfo ConnectionCtx;

    }//end struct HandleCmdParamObject

    /// <summary>
    /// Главный контроллер, загружающий настройки подключения к серверу.
    /// </summary>
    internal interface ITMainController
    {
        /// <summary>
        /// Загрузка настроек подключения к телематическому серверу.
        /// </summary>
        void LoadSrvConnectionSettings();
    }

    /// <summary>
    /// Конфигурационные параметры подключения к телематическому серверу.
    /// </summary>
    public struct SrvConnectionSettings
    {
        /// <summary>
        /// Адрес в формате IP сервера.
        /// </summary>
        public string Host;
        /// <summary>
        /// Порт, используемый сервером для подключений.
        /// </summary>
        public int Port;
        /// <summary>
        /// Имя пользователя для входа в телематический сервер.
        /// </summary>
        public string User;
        /// <summary>
        /// Пароль для входа в телематический сервер.
        /// </summary>
        public string Password;

    }// struct SrvConnectionSettings

    #endregion //Вспомогательные типы

}//end namespace
