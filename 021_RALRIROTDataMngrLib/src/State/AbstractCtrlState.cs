using System;
using System.Threading;

using RALRIRO.TDataMngrLib.Communication;
using RALRIRO.TDataMngrLib.DataManagement;
using RALRIRO.SrvKernel.AncillaryCommon;
using RALRIRO.SrvKernel.Logging;
using RALRIRO.SrvKernel.SrvSystem.Messages;
using RALRIRO.SrvKernel.ErrorHandling;
using RALRIRO.SrvKernel.A1Handler;
using RALRIRO.A1;

using TransitServisLib;

namespace RALRIRO.TDataMngrLib.State
{
	/// <summary>
	/// Base for controller states. Run always posts a ClosingState message, even if InnerRun
	/// throws, so the dispatcher always learns that the state has finished.
	/// </summary>
	internal class AbstractCtrlState : ICtrlState
	{
		protected volatile ITCommunicator communicator;
		protected volatile bool shouldStop;
		private volatile IMsgDispatcher msgDispatcher;

		/// <summary>
		/// Событие получения ответа
		/// </summary>
		protected volatile EventWaitHandle waitEvent;

		/// <summary>
		/// true - если ответ на посланный пакет получен
		/// </summary>
		protected volatile bool answerReceived;

		/// <summary>
		/// true - если состояние является активным(начато его выполнение и еще не закончено)
		/// </summary>
		private volatile bool active;

		/// <summary>
		/// Код ответа сервера
		/// </summary>
		protected volatile int srvResponseCode;

		/// <summary>
		/// Идентификатор сообщения на сервере
		/// </summary>
		protected volatile int srvMessageID;


		public AbstractCtrlState(IMsgDispatcher iMsgDispatcher, ITCommunicator iCommunicator)
		{
			msgDispatcher = iMsgDispatcher;
			communicator = iCommunicator;

			shouldStop = false;
			active = false;
		}


		#region Внутренние методы

		/// <summary>
		/// Сигнализация контроллеру о моем завершении
		/// </summary>
		/// <param name="parameter">Параметр для передачи контроллеру</param>
		protected void PostDoneMessage(object parameter)
		{
			MessageSpec msgSpec = new MessageSpec();
			msgSpec.msgType = MessageType.ClosingState;
			msgSpec.Sender = this;
			msgSpec.Params = parameter;

			msgDispatcher.Post(msgSpec);
		}

		protected virtual void PostDoneMessage()
		{
			PostDoneMessage(null);
		}

		/// <summary>
		/// A new AutoResetEvent is created for each run because FinalizeRun closes the previous
		/// one; Stop sets the event so that a WaitOne in progress returns early.
		/// </summary>
		protected virtual void PrepareRun()
		{
			shouldStop = false;
			waitEvent = new AutoResetEvent(false);
		}

		/// <summary>
		/// Setting the field to null after Close lets HandleCommand and Stop, which run on other
		/// threads, skip Set on a closed handle.
		/// </summary>
		protected virtual void FinalizeRun()
		{
			if (waitEvent != null)
			{
				waitEvent.Close();
				waitEvent = null;
			}
		}

		protected virtual void InnerRun()
		{
			// В потомках следует переопределить метод
			throw new NotImplementedException(
				string.Format("Srv_1. Метод {0} класса {1} должен быть перекрыт в потомках. Не следует вызывать его напрямую.",
				"InnerRun",
				nameof(AbstractCtrlState)));
		}

		#endregion


		#region Реализация ICtrlState
		/// <summary>
		/// Признак активности состояния
		/// </summary>
		public bool Active
		{
			get { return active; }
		}

		/// <summary>
		/// Код сообщения полученный от сервера в ответ на передачу данных от телетрека
		/// </summary>
		public int SrvResponseCode
		{
			get { return srvResponseCode; }
		}

		/// <summary>
		/// Идентификатор сообщения на сервере
		/// </summary>
		public int SrvMessageID
		{
			get { return srvMessageID; }
		}

		/// <summary>
		/// Свойство возвращающее состояние
		/// </summary>
		public TControllerState StateName
		{
			get { return GetStateName(); }
		}
		protected virtual TControllerState GetStateName()
		{
			throw new NotImplementedException(
				string.Format("Srv_1. Метод {0} класса {1} должен быть перекрыт в потомках. Не следует вызывать его напрямую.",
				"GetStateName",
				nameof(AbstractCtrlState)));
		}

		/// <summary>
		/// Order matters: PrepareRun, then InnerRun, then FinalizeRun, then the done message.
		/// Active stays true until the message has been posted.
		/// </summary>
		public void Run()
		{
			active = true;
			try
			{
				PrepareRun();
				try
				{
					InnerRun();
				}
				finally
				{
					FinalizeRun();
				}
			}
			finally
			{
				PostDoneMessage();
				active = false;
			}
		}

		/// <summary>
		/// Обработчик команд
		/// </summary>
		/// <param name="parameters">Необработанная команда</param>
		public virtual void HandleCommand(object parameters)
		{
			throw new NotImplementedException(
				string.Format("Srv_1. Метод {0} класса {1} должен быть перекрыт в потомках. Не следует вызывать его напрямую.",
				"HandleCommand",
				nameof(AbstractCtrlState)));
		}

		/// <summary>
		/// Команда остановки
		/// </summary>
		public virtual void Stop()
		{
			shouldStop = true;

			if (waitEvent != null)
				waitEvent.Set();
		}
		#endregion


		protected void WriteErrorCommand(string commandTypeName)
		{
			ErrorHandler.Handle(
				new ApplicationException(
					String.Format("TDM_7. Обработка команды {0} не реализована в данном состоянии {1}.",
					commandTypeName, StateName)),
				ErrorLevel.Warning);
		}

		/// <summary>
		/// Timeouts are not logged once a stop has been requested, because a wait cut short by Stop
		/// looks the same as a timeout.
		/// </summary>
		protected void WriteTimeoutError()
		{
			if (!shouldStop)
			{
				ErrorHandler.Handle(
					new ApplicationException(
						string.Format("TDM_18. Таймаут {0} сек. ожидания ответа сервера истек (состояние {1}).",
						TSettings.SrvAnswerTimeout / 1000, StateName)));
			}
		}

		protected void WriteDebugSendQueryAnswer(string loginInAnswer)
		{
			Logger.WriteDebug(string.Format(
				"В ответе на запрос указано, что пришли данные телетрека {0}. Состояние {1}",
				loginInAnswer, StateName));
		}
	}
}
