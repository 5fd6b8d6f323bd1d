using System;

using TransitServisLib;

using RALRIRO.SrvKernel.SrvSystem.RemoteInteraction.Packet;
using RALRIRO.TDataMngrLib.Communication;

namespace RALRIRO.TDataMngrLib.State
{
    /// <summary>
    /// Перечисление состояний.
    /// </summary>
    internal enum TControllerState
    {
        /// <summary>
        /// Idle is the first member and so the default value of the enum.
        /// </summary>
        Idle,
        Authentication,
        QueryLostRanges,
        QueryLastPackets,
        SendCommands,        
        ReceiveOnlineGpsData
    };

	/// <summary>
	/// Интерфейс, описывающий абстрактное состояние контроллера.
	/// </summary>
    internal interface ICtrlState
	{
        /// <summary>
		/// Признак активности состояния 
		/// </summary>
		bool Active { get; }              

        /// <summary>
        /// Код ответа сервера.
        /// </summary>
        int SrvResponseCode { get; }

        /// <summary>
        /// ID сообщения присланного сервером.
        /// </summary>
        int SrvMessageID { get; }

        /// <summary>
        /// Имя состояния.
        /// </summary>
        TControllerState StateName { get; }

        /// <summary>
        /// Запустить состояние в работу.
        /// </summary>
        void Run();

        /// <summary>
        /// Остановка и уничтожение состояния.
        /// </summary>
        void Stop();

        /// <summary>
        /// Обработка данных от смарт-программ.
        /// </summary>
        /// <param name="parameters">Объект со свойствами коммуникатора полученными от смарт-программы.</param>
        void HandleCommand(Object parameters);
	}
}
