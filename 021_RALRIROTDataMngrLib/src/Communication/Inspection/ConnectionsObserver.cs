using System;
using System.Threading;

using RALRIRO.TDataMngrLib.ErrorHandling;
using RALRIRO.SrvKernel;
using RALRIRO.SrvKernel.SrvSystem.Communication;
using RALRIRO.SrvKernel.SrvSystem.Messages;
using RALRIRO.SrvKernel.Communication;
using RALRIRO.SrvKernel.SrvSystem.RemoteInteraction.Packet;
using RALRIRO.SrvKernel.ErrorHandling;

namespace RALRIRO.TDataMngrLib.Communication.Inspection
{
	/// <summary>
    /// Объект наблюдения за доступностью соединений
	/// </summary>
	internal class ConnectionsObserver : IConnectionsObserver
	{
        private const string db_connection_available = "Соединение с базой данных доступно";
        private const string srv_connection_available = "Соединение с сервером доступно";

        /// <summary>
        /// Интервал между попытками соединения - после потери соединения.
        /// </summary>
        private const int reconnectTimeOut = 30 * 1000;

        /// <summary>
        /// Set once in the constructor and never null, since the constructor throws on null.
        /// </summary>
        private volatile IMethodsInspect iDbMethodsInspect;

        /// <summary>
        /// Для ожидания нормальной обратной связи с сервером
        /// </summary>
        private volatile EventWaitHandle waitEvent;
        /// <summary>
        /// Необходимо ли выходить из метода.
        /// </summary>
        private volatile bool shouldStop;
        /// <summary>
        /// Written by SetSrvConnectionResult on another thread and read after waitEvent wakes;
        /// reset to false before each request.
        /// </summary>
        private volatile bool srvConnectionEstablished;
        protected IMsgDispatcher owner;

        /// <summary>
        /// True only while Observe is running, including its first 500 ms delay.
        /// </summary>
        private volatile bool active;
        /// <summary>
        /// Выполняется ли в данный момент метод Observe
        /// </summary>
        public bool Active
        {
            get
            {
                return active;
            }
        }

        /// <summary>
        /// Конструктор класса.
        /// </summary>
        /// <param name="iDbMethodsInspect">Объект проверки соединения с базой данных.</param>
        /// <param name="owner">Контроллер, которому посылаются сообщения.</param>
        public ConnectionsObserver(IMethodsInspect iDbMethodsInspect, IMsgDispatcher owner)
        {
            if (iDbMethodsInspect == null)
            {
                // The error is logged through ErrorHandler and then thrown, so the caller sees the
                // exception as well.
                Exception exc = new ArgumentNullException(
                    String.Format("Srv_2. В метод {0} класса {1} не передан параметр {2}.",
                    "constructor", this.GetType().Name, "IMethodsInspect iDbMethodsInspect"));
                ErrorHandler.Handle(exc);
                throw exc;
            }
            if (owner == null)
            {
                Exception exc = new ArgumentNullException(
                    String.Format("Srv_2. В метод {0} класса {1} не передан параметр {2}.",
                    "constructor", this.GetType().Name, "IMsgDispatcher owner"));
                ErrorHandler.Handle(exc);
                throw exc;
            }
            // Observe later casts owner to ITMainController, so it must implement that interface
            // as well as IMsgDispatcher.
            this.owner = owner;
            this.iDbMethodsInspect = iDbMethodsInspect;
        }

        /// <summary>
        /// Послать сообщение инициатору.
        /// </summary>
        /// <param name="messageType">Тип сообщения</param>
        private void PostMessage(MessageType messageType)
        {
            MessageSpec messageSpec = new MessageSpec();
            messageSpec.msgType = messageType;
            owner.Post(messageSpec);
        }

		/// <summary>
		/// Наблюдает за доступностью соединений.
		/// </summary>
		public void Observe()
        {
            // Observe cannot be restarted while a previous run is still live: the two runs would
            // share and replace waitEvent.
            active      = true;
            shouldStop  = false;
            // A fresh AutoResetEvent on each run; one Set wakes exactly one WaitOne.
            waitEvent   = new AutoResetEvent(false);

            try
            {
                Thread.Sleep(500);
                while (!shouldStop)
                {
                    // If the database cannot be reached, the server step is skipped and the loop
                    // waits reconnectTimeOut before trying again.
                    if (!iDbMethodsInspect.TryToConnect())
                    {
                        WriteErrorMessage(TDMError.CONNECT_DB_NOT_AVAILABLE);
                    }
                    else
                    {
                        // shouldStop is checked between steps so StopObserve takes effect quickly
                        // and no message is posted after stopping.
                        if (shouldStop)
                            break;
                        WriteAvMessage(db_connection_available);
                        if (shouldStop)
                            break;
                        ((ITMainController)owner).LoadSrvConnectionSettings();
                        // Reset before posting the request, so a result left from an earlier round
                        // cannot count as success.
                        srvConnectionEstablished = false;
                        if (shouldStop)
                            break;
                        PostMessage(MessageType.ConnectionsObserverConnectRequested);
                        // No timeout here: if neither SetSrvConnectionResult nor StopObserve is
                        // called, Observe blocks forever.
                        waitEvent.WaitOne();
                        if (shouldStop)
                            break;
                        if (srvConnectionEstablished)
                        {
                            if (shouldStop)
                                break;
                            PostMessage(MessageType.ConnectionsAvailable);
                            // After a successful connection the observer ends, so watching again
                            // needs a new call to Observe.
                            break;
                        }
                    }
                    // Waits between rounds; StopObserve or a late SetSrvConnectionResult can cut
                    // the wait short.
                    waitEvent.WaitOne(reconnectTimeOut, false);
                }//while (!shouldStop)
            }
            finally
            {
                // Runs on every exit, so Active becomes false even if a step throws.
                waitEvent.Close();
                waitEvent = null;
                active = false;
            }
        }

        /// <summary>
        /// Запись результата.
        /// </summary>
        /// <param name="isOk">Результат соединения.</param>
        public void SetSrvConnectionResult(bool isOk)
        {
            if (isOk)
            {
                WriteAvMessage(srv_connection_available);
                srvConnectionEstablished = true;
            }
            else
            {
                WriteErrorMessage(TDMError.CONNECT_SRV_NOT_AVAILABLE);
                srvConnectionEstablished = false;
            }
            // The wake-up is skipped if called while Observe is not running, because
            // waitEvent is then null.
            EventWaitHandle ev = waitEvent;
            if (ev != null)
                ev.Set();
        }


        /// <summary>
		/// Сообщает, что работа более не нужна, и нужно завершить выполнение метода Observe.
        /// </summary>
        public void StopObserve()
        {
            // The flag is set before the event, so the woken thread sees the stop request.
            shouldStop = true;
            // The null check skips the wake-up when Observe has not started or has already
            // finished.
            if (waitEvent != null)
                waitEvent.Set();
            // A short pause that gives Observe time to reach a shouldStop check; it does not wait
            // for Observe to finish.
            Thread.Sleep(50);
        }

        /// <summary>
        /// Отобразить сообщение об отсутствии ошибок.
        /// </summary>
        /// <param name="message">Сообщение.</param>
        protected virtual void WriteAvMessage(string message)
        {
            // Messages are not logged once stopping has started, so no messages appear after
            // shutdown.
            if (!shouldStop)
                RALRIRO.SrvKernel.Logging.Logger.WriteDebug(message);
        }

        /// <summary>
        /// Отобразить сообщение об ошибке.
        /// </summary>
        /// <param name="message">Сообщение.</param>
        protected virtual void WriteErrorMessage(string message)
        {
            // Logged as Warning, not an error, because Observe simply retries after
            // reconnectTimeOut.
            if (!shouldStop)
                ErrorHandler.Handle(new ApplicationException(message), ErrorLevel.Warning);
        }

	}//end class
}//end namespace
