/*
 * This is the main controller of the data manager service. It owns a DataManager and a
 * Communicator, runs one state object at a time on its own thread, and reacts to the messages it
 * is posted. Startup sets Idle, loads the server connection settings from the database, starts the
 * settings timer and launches a connections observer thread. When the observer reports
 * CONNECTIONS_AVAILABLE, the Idle state is stopped. After that, each OPERATION_COMPLETED message
 * moves to the state that StateTransition picks for the finished one. Incoming packets go to the
 * current state. Losing the database or the server switches back to Idle, stops the communicator
 * and restarts the observer.
 */
using System;
using System.Collections.Generic;

using System.Threading;
using System.Timers;


using RALRIRO.TDataMngrLib.Communication;
using RALRIRO.TDataMngrLib.Communication.Inspection;
using RALRIRO.TDataMngrLib.DataManagement;
using RALRIRO.TDataMngrLib.State;
using RALRIRO.TDataMngrLib.TSrvCommand;

using RALRIRO.SrvKernel;
using RALRIRO.SrvKernel.DataManagement;
using RALRIRO.SrvKernel.Communication;
using RALRIRO.SrvKernel.SrvSystem.Messages;
using RALRIRO.SrvKernel.SrvCommand.Sending;
using RALRIRO.SrvKernel.ErrorHandling;

using TransitServisLib;

namespace RALRIRO.TDataMngrLib
{
	public class TMainController : MainController, ITMainController
	{
		private const int SETTINGS_REFRESH_INTERVAL = 3600000; // 60 мин

		private const string OBJECT_NAME = "MainController";
		/// <summary>
		/// The doubled braces survive the first Format as {0}, which SetState and
		/// AnalyseStateExecutingResult later fill with a state name.
		/// </summary>
		private static readonly string MESSAGE_STATE =
			string.Format("\r\n                    ---- {0} перешел в состояние {{0}} ----", OBJECT_NAME);
		private static readonly string MESSAGE_STATE_DONE =
			string.Format("\r\n                    ---- {0} завершил работу в состоянии {{0}} ----", OBJECT_NAME);

		private const string REFRESH_SETTINGS_MSG = "Обновление настроек из базы данных";

		// Указывает, что не удалось установить соединение с базой данных
		private SimpleEventDelegate eventDbNotAvailable;
		// Указывает, что не удалось установить соединение с сервером
		private SimpleEventDelegate eventSrvNotAvailable;

		// контроллер для доступа к БД
		private DataManager dataManager;

		// обсервер ожидающий соединений
		private volatile IConnectionsObserver iConnectionsObserver;

		// клиентский поток, который ожидает подключения
		private volatile Thread threadConnectionsObserver;

		// поток, выполняющий текущую операцию в состоянии
		private volatile Thread threadStateHandler;

		// синхронизатор для обсервера
		private volatile Object observerSyncObject;

		// идентификатор пакета сервера, до которого клиент получил данные
		private long lastSrvPacketID;
		/// <summary>
		/// Interlocked gives atomic 64-bit access even on 32-bit platforms. The value is set after
		/// authentication and handed to StateQueryLastPackets in SetState.
		/// </summary>
		private long LastSrvPacketID
		{
			get { return System.Threading.Interlocked.Read(ref lastSrvPacketID); }
			set { System.Threading.Interlocked.Exchange(ref lastSrvPacketID, value); }
		}

		// Таймер для обновления настроек.
		// OnTimerRefreshSettingsElapsed посылает сообщение CTRL_REFRESH_SETTINGS
		private System.Timers.Timer timerRefreshSettings;

		#region State
		private delegate void SetStateDelegate(TControllerState tState);

		/// <summary>
		/// Переменная-синхронизатор для установки текущего состояния.
		/// </summary>
		private volatile Object stateSyncObject;

		/// <summary>
		/// Текущее состояние контроллера
		/// </summary>
		private volatile TControllerState currentState;

		/// <summary>
		/// Словарь с существующими состояниями контроллера
		/// </summary>
		private volatile Dictionary<TControllerState, ICtrlState> dictStates;
		#endregion

		public TMainController(IMsgDispatcher owner)
			: base(owner)
		{
			// The cast holds because CreateDataManager returns a DataManager.
			dataManager = (DataManager)this.baseDataManager;

			observerSyncObject = new object();
			stateSyncObject = new object(); // Используется в DisposeStateObjectThread(). Если он null - возникает exception

			timerRefreshSettings = new System.Timers.Timer(SETTINGS_REFRESH_INTERVAL);
			// AutoReset is off, so the timer fires once per start. OnTimerRefreshSettingsElapsed
			// restarts it in a finally block, which keeps the hourly cycle going even if posting
			// throws.
			timerRefreshSettings.AutoReset = false;
			timerRefreshSettings.Elapsed += new ElapsedEventHandler(OnTimerRefreshSettingsElapsed);

			// Требуется чтобы все уже существовало, когда регистрируется обработчик.
			// Иначе может быть вызов несуществующего метода
			iConnectionsObserver = new ConnectionsObserver(this.dataManager, this);

			// Последним - когда все создано и зарегистрирована сама возможность обработки
			eventDbNotAvailable = new SimpleEventDelegate(OnDbNotAvailable);
			// The handlers are removed again in InnerStopping, which also nulls the fields so they
			// are unsubscribed only once.
			this.dataManager.eventDbNotAvailable += eventDbNotAvailable;

			eventSrvNotAvailable = new SimpleEventDelegate(OnSrvNotAvailable);
			((Communication.Communicator)this.communicator).eventSrvNotAvailable += eventSrvNotAvailable;

			// InitStates passes communicator and dataManager into every state, so it runs after
			// both are in place.
			InitStates();
		}

		#region Implementation of abstract methods

		protected override BaseDataManager CreateDataManager()
		{
			return new DataManager();
		}

		protected override BaseCommunicator CreateCommunicator()
		{
			return new Communication.Communicator(new HandleCommandDelegate(base.OnHandleCommand), this);
		}

		protected override CommandQueueSupervisor CreateCommandQueueSupervisor()
		{
			// Для контроллера данных не нужно
			return null;
		}

		protected override void InitCommandDescriptor()
		{
		}

		protected override string GetName()
		{
			return OBJECT_NAME;
		}

		protected override void InnerStarting()
		{
			// Idle is set first. If the service is still Starting, DisposeStateObjectThread
			// returns at once, so no earlier state is stopped here.
			SetState(TControllerState.Idle);

			LoadSrvConnectionSettings();

			// запускаем таймер обновления настроек
			timerRefreshSettings.Start();

			// создаем поток обсервера
			CreateObserverThread();
		}

		#region Внутренние методы

		public void LoadSrvConnectionSettings()
		{
			// Данные для коннектора к серверу
			SrvConnectionSettings srvConnSettingsNew = GetSrvConnectionSettingsTemplate();
			// Settings are replaced only when the read passes. Otherwise the previous TSettings
			// stay in place and TDM_23 is logged with the connection string.
			if (dataManager.GetSrvConnectionCfg(ref srvConnSettingsNew) == ExecutionStatus.PASSED)
			{
				TSettings.SetConnectionSrvSettings(srvConnSettingsNew);
                RemoteInteractionLib.RepositOfStat.DispetchBoxName = srvConnSettingsNew.User;
			}
			else
			{
				ErrorHandler.Handle(new ApplicationException(
					string.Format("TDM_23. Не загружены из базы данных настройки подключения к серверу. \r\n"
						 + " Строка подключения: {0}", dataManager.ConnectionString)));
			}
		}

		private SrvConnectionSettings GetSrvConnectionSettingsTemplate()
		{
			// Чтобы настройки были перечитаны, нужно их обнулить
			SrvConnectionSettings srvConnSettings = new SrvConnectionSettings();
			srvConnSettings.Host = "";
			srvConnSettings.Port = 9010;
			srvConnSettings.User = "";
			srvConnSettings.Password = "";

			return srvConnSettings;
		}

		private void CreateObserverThread()
		{
			// No observer thread is started once the service is Stopped.
			if (base.State == ServiceState.Stopped) return;

			lock (observerSyncObject)
			{
				// Observe runs on its own named thread; CloseConnectionObserver is the counterpart
				// that stops and joins it.
				threadConnectionsObserver = new Thread(new ThreadStart(this.iConnectionsObserver.Observe));
				threadConnectionsObserver.Name = "ConnectionsObserver";
				threadConnectionsObserver.Start();
			}
		}

		private void CloseConnectionObserver()
		{
			lock (observerSyncObject)
			{
				if (SrvSettings.DebugMode)
				{
					base.WriteToLog("  START CloseConnectionObserver");
				}

				if (threadConnectionsObserver != null && threadConnectionsObserver.IsAlive)
				{
					if (iConnectionsObserver != null)
					{
						DateTime start = DateTime.Now;
						iConnectionsObserver.StopObserve();
						// Polls every 100 ms until Active turns false or about ten seconds pass.
						while (iConnectionsObserver.Active && (DateTime.Now - start).Seconds <= 10)
						{
							Thread.Sleep(100);
						}
					}


					// The thread then gets up to 5000 ms to exit before it is aborted, and any
					// abort error is ignored.
					if (!threadConnectionsObserver.Join(5000))
					{
						try
						{
							threadConnectionsObserver.Abort();
						}
						catch { }// DO NOTHING
					}
					threadConnectionsObserver = null;
				}

				if (SrvSettings.DebugMode)
				{
					base.WriteToLog("  FINISH CloseConnectionObserver");
				}
			}
		}

		#endregion

		#region FiniteStateMachine

		protected override void Stop()
		{
			// The state thread is stopped and joined before the observer is closed and the base
			// service stops.
			DisposeStateObjectThread();
			CloseConnectionObserver();
			base.Stop();
		}

		protected override void InnerStopping()
		{
			if (timerRefreshSettings.Enabled)
			{
				timerRefreshSettings.Stop();
			}

			if (this.eventDbNotAvailable != null)
			{
				dataManager.eventDbNotAvailable -= eventDbNotAvailable;
				eventDbNotAvailable = null;
			}
			if (this.eventSrvNotAvailable != null)
			{
				((Communication.Communicator)this.communicator).eventSrvNotAvailable -= eventSrvNotAvailable;
				eventSrvNotAvailable = null;
			}

			// Outside Idle, buffered GPS data is flushed and transferred if the database answers.
			// Any error goes to HandleException, so stopping continues.
			if (this.currentState != TControllerState.Idle)
			{
				if (dataManager.TryToConnect())
				{
					try
					{
						dataManager.ManualFlushDataGpsBuffer();
						dataManager.TransferBuffer();
					}
					catch (Exception ex)
					{
						base.HandleException(ex);
					}
				}
			}

		}

		private void ConnectToServer()
		{
			bool success = ((Communication.Communicator)this.communicator).Connect();
			// The connection result is reported only while the observer is active.
			if (iConnectionsObserver.Active)
			{
				iConnectionsObserver.SetSrvConnectionResult(success);
			}
		}

		protected override void HandleMessage(MessageSpec message)
		{
			// Every message is ignored once the service is Stopped, including ones that fall
			// through to the base handler.
			if (base.State == ServiceState.Stopped) return;

			switch (message.msgType)
			{
				case MessageType.CONNECTIONS_AVAILABLE:
					OnConnectionsAvailable();
					break;

				case MessageType.COMMAND_PACKET_ARRIVED:
					InnerHandleCommand(message.Params);
					break;

				case MessageType.OPERATION_COMPLETED:
					AnalyseStateExecutingResult((AbstractCtrlState)message.Sender, message.Params);
					break;

				case MessageType.CTRL_REFRESH_SETTINGS:
					RefreshSettings();
					break;

				case MessageType.SRV_RECONNECT:
					ConnectToServer();
					break;

				default:
					base.HandleMessage(message);
					break;
			}
		}

		private void OnConnectionsAvailable()
		{
			// CONNECTIONS_AVAILABLE is accepted only in Idle, where it marks the service Running,
			// closes the observer and stops the Idle state. In any other state it is logged as
			// warning TDM_15.
			if (currentState == TControllerState.Idle)
			{
				state = ServiceState.Running;
				CloseConnectionObserver();
				dictStates[currentState].Stop();
			}
			else
			{
				ErrorHandler.Handle(
					new ApplicationException("TDM_15. Фантомное появление сообщения CONNECTIONS_AVAILABLE."),
					ErrorLevel.WARNING);
			}
		}

		#endregion


		private void InitStates()
		{
			dictStates = new Dictionary<TControllerState, ICtrlState>();
			dictStates.Add(TControllerState.Idle, new StateIdle(this));
			dictStates.Add(TControllerState.Authentication, new StateAuthentication(this, (ITCommunicator)communicator));
			dictStates.Add(TControllerState.QueryLastPackets, new StateQueryLastPackets(this, (ITCommunicator)communicator, dataManager));
			dictStates.Add(TControllerState.QueryLostRanges, new StateQueryLostRanges(this, (ITCommunicator)communicator, dataManager));
			dictStates.Add(TControllerState.SendCommands, new StateSendCommands(this, (ITCommunicator)communicator, dataManager, A1MsgHandler));
			dictStates.Add(TControllerState.ReceiveOnlineGpsData, new StateReceiveOnlineGpsData(this, (ITCommunicator)communicator, dataManager, A1MsgHandler));
		}

		/// <summary>
		/// The delegate's BeginInvoke runs SetState on a thread-pool thread, so the caller does not
		/// wait for the old state thread to be joined.
		/// </summary>
		private void SetStateAsync(TControllerState tState)
		{
			new SetStateDelegate(SetState).BeginInvoke(tState, null, null);
		}

		private void SetState(TControllerState tState)
		{
			// Disposal runs before the lock is taken again here and may wait up to five minutes
			// for the old state thread.
			DisposeStateObjectThread();

			lock (stateSyncObject)
			{
				currentState = tState;
				// Only QueryLastPackets receives the packet ID stored at authentication.
				if (currentState == TControllerState.QueryLastPackets)
				{
					((StateQueryLastPackets)dictStates[currentState]).LastSrvPacketID = LastSrvPacketID;
				}

				base.WriteToLog(string.Format(MESSAGE_STATE, tState));

				// Each state's Run gets a fresh thread named after the state, for example
				// "StateQueryLostRanges".
				threadStateHandler = new Thread(new ThreadStart(dictStates[currentState].Run));
				threadStateHandler.Name = "State" + currentState.ToString();
				threadStateHandler.Start();
			}

		}

		private void DisposeStateObjectThread()
		{
			lock (stateSyncObject)
			{
				// Nothing is stopped or joined while the service is Starting.
				if (State == ServiceState.Starting) return;

				if (SrvSettings.DebugMode)
				{
					base.WriteToLog("  START DisposeStateObjectThread " + currentState.ToString());
				}

				if (dictStates[currentState] != null)
				{
					dictStates[currentState].Stop();
				}

				if (threadStateHandler != null)
				{
					// Run gets up to 300000 ms (five minutes) to return after Stop before the
					// thread is aborted. An abort failure is logged as warning TDM_30.
					threadStateHandler.Join(300000);
					if (threadStateHandler.IsAlive)
					{
						try
						{
							threadStateHandler.Abort();
						}
						catch (Exception ex)
						{
							SrvKernel.ErrorHandling.ErrorHandler.Handle(new System.ApplicationException(
								string.Format("TDM_30. Принудительное завершение потока {0}.\r\n {1}",
								threadStateHandler.Name, ex.Message)), ErrorLevel.WARNING);
						}
					}
					threadStateHandler = null;
				}

				if (SrvSettings.DebugMode)
				{
					base.WriteToLog("  FINISH DisposeStateObjectThread " + currentState.ToString());
				}
			}
		}

		private void AnalyseStateExecutingResult(AbstractCtrlState senderState, object parameter)
		{
			base.WriteToLog(string.Format(MESSAGE_STATE_DONE, senderState.StateName));
			// Results are ignored while Stopped or Unavailable, so no new state is started.
			if (base.State == ServiceState.Stopped || base.State == ServiceState.Unavailable) return;

			// The authentication result is handled before the database check, so LastSrvPacketID
			// is already stored when SetState moves on to QueryLastPackets.
			if (senderState.StateName == TControllerState.Authentication)
			{
				HandleAuthenticationResult((AuthenticationResult)parameter);
			}

			// Полная проверка соединения с базой
			if (!dataManager.TryToConnect())
			{
				OnDbNotAvailable();
				return;
			}

			// This is rechecked because HandleAuthenticationResult may have set Unavailable
			// through OnDbNotAvailable or OnSrvNotAvailable.
			if (base.State != ServiceState.Stopped && base.State != ServiceState.Unavailable)
			{
				SetState(StateTransition.GetNextState(senderState.StateName));
			}
		}

		private void HandleAuthenticationResult(AuthenticationResult result)
		{
			if (result.IsAuthenticationPassed)
			{
				// The server's last packet ID is stored, the local buffer is transferred, and then
				// the local cache is reloaded.
				LastSrvPacketID = result.LastPacketID;
				dataManager.TransferBuffer();

				// Выполнить, даже если очередь не передана
				if (!dataManager.InitLocalCache())
				{
					OnDbNotAvailable();
					return;
				}
			}
			else
			{
				// Passing false suppresses the TDM_5 warning for a failed authentication.
				OnSrvNotAvailable(false);
			}
		}
		#endregion

		#region TimerRefreshSettings
		/// <summary>
		/// Обработчик появления события таймера
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnTimerRefreshSettingsElapsed(object sender, ElapsedEventArgs e)
		{
			try
			{
				MessageSpec msg = new MessageSpec();
				msg.msgType = MessageType.CTRL_REFRESH_SETTINGS;
				// The timer thread only posts CTRL_REFRESH_SETTINGS; the reload happens when
				// HandleMessage receives it.
				Post(msg);
			}
			finally
			{
				// Выполнить, даже если возникла исключительная ситуация
				timerRefreshSettings.Start();
			}
		}

		private void RefreshSettings()
		{
			// Refresh is skipped in Idle and Authentication. In any other state, the connection
			// settings and the local cache are reloaded.
			if (currentState != TControllerState.Idle && currentState != TControllerState.Authentication)
			{
				base.WriteToLog(REFRESH_SETTINGS_MSG);
				LoadSrvConnectionSettings();
				dataManager.InitLocalCache();
			}
		}
		#endregion

		#region State_Work
		protected override void InnerHandleCommand(object parameter)
		{
			if (SrvSettings.DebugMode)
			{
				base.WriteToLog(string.Format("MainController получил пакет с командой {0}. Текущее состояние: {1}",
					((HandleCmdParamObject)parameter).Packet.GetType().Name, currentState));
			}

			// After stop, packets are dropped. Otherwise the current state handles them, as
			// StateQueryLostRanges does in HandleCommand.
			if (base.State != ServiceState.Stopped && dictStates[currentState] != null)
			{
				dictStates[currentState].HandleCommand(parameter);
			}
		}

		/// <summary>
		/// Обработка недоступности базы данных
		/// </summary>
		private void OnDbNotAvailable()
		{
			// Перевести в Unavailable, чтобы не перезапускался ожидающий поток обсервера.
			state = ServiceState.Unavailable;
			// The communicator is stopped before switching to Idle.
			communicator.Stop();

			// Делать синхронно. Если переходить в состояние асинхронно, то стартует поток состояния и
			// выполнение этого метода продолжается. Другие методы классов состояний проверяют состояние
			// сервиса (на Stopped). Если сработает условие остановки потока, то через 
			// CreateObserverThread() в этом потоке будет произведена попытка запустить поток обсервера.
			SetState(TControllerState.Idle); 
			// TDM_4 is logged and the observer restarted only when no live observer thread exists,
			// so repeated failures do not start a second one.
			if (threadConnectionsObserver == null || !threadConnectionsObserver.IsAlive)
			{
				ErrorHandler.Handle(
					new ApplicationException("TDM_4. Соединение с базой данных недоступно"),
					ErrorLevel.WARNING);

				CreateObserverThread();
			}
		}

		private void OnSrvNotAvailable()
		{
			OnSrvNotAvailable(true);
		}

		private void OnSrvNotAvailable(bool writeMessage)
		{
			// Unavailable is set first, before the observer is closed and Idle is set.
			state = ServiceState.Unavailable;

			if (threadConnectionsObserver != null)
			{
				CloseConnectionObserver();
			}

			// Unlike in OnDbNotAvailable, Idle is set asynchronously here, so this method goes on
			// to stop the communicator while the old state thread is joined.
			SetStateAsync(TControllerState.Idle);

			// The parameterless overload, used as the communicator's event handler, always logs
			// TDM_5.
			if (writeMessage)
			{
				ErrorHandler.Handle(
					new ApplicationException("TDM_5. Соединение с сервером недоступно"),
					ErrorLevel.WARNING);				
			}

			// Дождаться остановки коммуникатора и закрытия всех соединений
			communicator.Stop();

			// Если не дать времени "доехать" сигналу до второго конца - может возникнуть исключение
			// SocketException Code: 10053 - Software caused connection abort.
			Thread.Sleep(10000);

			// Создать однопоточный обсервер для сервера
			CreateObserverThread();
		}

		#endregion
	}
}
