using TransitServisLib;
using RALRIRO.SrvKernel.SrvSystem.RemoteInteraction.Packet;
using RALRIRO.SrvKernel.ErrorHandling;
using RALRIRO.SrvKernel.SrvSystem.Messages;


namespace RALRIRO.TDataMngrLib.State
{
    /// <summary>
    /// Состояние ожидания.
    /// </summary>
	internal class StateIdle : AbstractCtrlState
	{
        /// <summary>
        /// Интервал ожидания события в цикле, в мс.
        /// </summary>
        private const int IDLE_TIMEOUT = 1000;
        
        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="iMsgDispatcher">Контроллер управления в котором объявлен экземпляр данного класса.</param>
        public StateIdle(IMsgDispatcher iMsgDispatcher)
            : base(iMsgDispatcher, null)
        {
        }

        /// <summary>
        /// Содержит логику внутреннего цикла класса.
        /// </summary>
        protected override void InnerRun()
        {
            // Only the stop flag ends the loop; the timeout just makes it check shouldStop at
            // least once a second.
            while (!shouldStop)
            {
                // Stop can set waitEvent to wake this loop early instead of waiting the full
                // interval.
                waitEvent.WaitOne(IDLE_TIMEOUT, false);
            }
        }
 
        /// <summary>
        /// Возвращает имя состояния.
        /// </summary>
        protected override TControllerState GetStateName()
        {
            return (TControllerState.Idle);
        }

        /// <summary>
        /// Затычка для неожиданных сообщений.
        /// </summary>
        public override void HandleCommand(object parameters)
        {
            // Every command is unexpected in Idle. The cast requires a HandleCmdParamObject and
            // throws on any other object or a null Packet.
            WriteErrorCommand(((HandleCmdParamObject)(parameters)).Packet.GetType().Name);
        }
	}
}
