/*
 * A controller state that keeps requesting device data by sending an extended acknowledgement of
 * the last handled packet and then saving what arrives. InnerRun repeats the send-and-wait cycle.
 * HandleCommand, on the receiving thread, dispatches each reply: GPS info packets go to the
 * database through an insert command, and command answers go to the A1 handler. Both kinds count
 * as useful replies and set lastProtocolPacketID, which the next acknowledgement carries.
 */
using System;
using System.Threading;
using RALRIRO.TDataMngrLib.Communication;
using RALRIRO.TDataMngrLib.DataManagement;
using RALRIRO.TDataMngrLib.TSrvCommand;
using RALRIRO.SrvKernel.Logging;
using RALRIRO.SrvKernel.ErrorHandling;
using RALRIRO.SrvKernel.SrvSystem.Messages;
using RALRIRO.SrvKernel.MinimalLoader;
using RALRIRO.SrvKernel.SrvCommand;
using RALRIRO.SrvKernel.SrvCommand.Sending;
using RALRIRO.SrvKernel.A1Handler;
using RALRIRO.SrvKernel.Entity;
using RALRIRO.A1;

using TransitServisLib;

namespace RALRIRO.TDataMngrLib.State
{
	/// <summary>
	/// Сохранения данных GPS с телетрека
	/// </summary>
	internal class StateReceiveOnlineGpsData : AbstractCtrlState
	{
		#region Объявления классовых констант
		/// <summary>
		/// интервал времени сна после отправки ответа
		/// </summary>
		private const int SLEEP_TIME_IN_RECEIVE_STATE = 5000;
		#endregion


		#region Объявления переменных
		/// <summary>
		/// менеджер данных
		/// </summary>
		private DataManager dataManager;

		/// <summary>
		/// Идентификатор последнего пакета
		/// </summary>
		private volatile int lastProtocolPacketID;

		/// <summary>
		/// Receives the text, answer code and command ID of each command answer.
		/// </summary>
		private volatile MsgHandler a1MsgHandler;

		/// <summary>
		/// Counts useful replies in the current run and is reset in PrepareRun. It decides whether
		/// the loop may continue past 30 seconds.
		/// </summary>
		private volatile byte efficientResponseCount;
		#endregion


		#region Конструктор
		public StateReceiveOnlineGpsData(IMsgDispatcher iMsgDispatcher, ITCommunicator iCommunicator, DataManager dataManager, MsgHandler a1MsgHandler)
			: base(iMsgDispatcher, iCommunicator)
		{
			this.dataManager = dataManager;

			this.a1MsgHandler = a1MsgHandler;
		}
		#endregion


		#region Реализация AbstractCtrlState
		protected override TControllerState GetStateName()
		{
			return TControllerState.ReceiveOnlineGpsData;
		}

		protected override void PrepareRun()
		{
			base.PrepareRun();

			efficientResponseCount = 0;
		}

		protected override void InnerRun()
		{
			DateTime maxWorkTime1, maxWorkTime2;

			#region Задание времени максимальной продолжительности выполнения состояния
			// Sets two deadlines: 30 seconds always, and one minute if the run is productive.
			maxWorkTime1 = DateTime.Now.AddMinutes(1);
			maxWorkTime2 = DateTime.Now.AddSeconds(30);
			#endregion

			// For example, three useful replies within the first 30 seconds keep the loop going
			// until one minute has passed, while two replies end it at 30 seconds. The condition
			// is checked only before each cycle, so a cycle started just before a deadline can
			// still wait a full timeout.
			while (!shouldStop && (DateTime.Now < maxWorkTime2 || (DateTime.Now < maxWorkTime1 && efficientResponseCount >= 3)))
			{
				answerReceived = false;

				// lastProtocolPacketID is not reset between runs, so the first acknowledgement of
				// a run repeats the last ID from the previous run, or 0 on the first run.
				communicator.SendAckExtendCl(0, lastProtocolPacketID);	// отправка подтверждения

				waitEvent.WaitOne(TSettings.SrvAnswerTimeout, false);

				if (!answerReceived)
				{
					WriteTimeoutError();
				}
			}
		}

		public override void HandleCommand(object parameters)
		{
			HandleCmdParamObject handleCmdParam;
			String analysedParam;

			handleCmdParam = (HandleCmdParamObject)parameters;
			analysedParam = handleCmdParam.Packet.GetType().Name;

			answerReceived = true;

			if (analysedParam == typeof(PacketInfo).Name)
			{
				++efficientResponseCount;
				SaveNewDataGps(handleCmdParam);
			}
			else if (analysedParam == typeof(PacketAnswCommand).Name)
			{
				++efficientResponseCount;
				HandleA1Answer(handleCmdParam);
			}
			else if (analysedParam == typeof(PacketAckExSr).Name)
			{
				// The sleep runs on the handler thread before waitEvent.Set, so it also delays the
				// next request from InnerRun, unless that wait times out first.
				Thread.Sleep(SLEEP_TIME_IN_RECEIVE_STATE);		// дополнительная пауза после отправки клиентом ответа - необходимо для исключения ошибок при аутентификации
			}
			else
			{
				WriteErrorCommand(analysedParam);
				// After an unexpected packet, the next acknowledgement carries 0.
				lastProtocolPacketID = 0;
			}

			if (waitEvent != null)
			{
				waitEvent.Set();
			}
		}
		#endregion


		#region Внутренние методы
		private void HandleA1Answer(HandleCmdParamObject handleCmdParam)
		{
			PacketAnswCommand ansCmdPack = (PacketAnswCommand)handleCmdParam.Packet;
			a1MsgHandler.HandleIncomingMessage(ansCmdPack.ComText, (int)ansCmdPack.Answer_code, ansCmdPack.ID_CommandCl);
			lastProtocolPacketID = (int)ansCmdPack.MessageID;
		}

		private void SaveNewDataGps(HandleCmdParamObject handleCmdParam)
		{
			ISrvCommand srvCommand;
			PacketInfo packetInfo;

			packetInfo = (PacketInfo)handleCmdParam.Packet;

			// Packets carrying a list of new items are stored through the batch command; all
			// others are stored one at a time.
			if (packetInfo.lstNewBin != null)
				srvCommand = new InsertSetDataGpsCommand(dataManager, handleCmdParam.ConnectionCtx, packetInfo.lstNewBin);
			else
				srvCommand = new InsertDataGpsCommand(dataManager, handleCmdParam.ConnectionCtx, packetInfo);

			// Insert errors are logged, not rethrown, so lastProtocolPacketID still advances and
			// the packet is acknowledged whether or not it was saved.
			try
			{
				srvCommand.Execute();
			}
			catch (Exception ex)
			{
				ErrorHandler.Handle(ex);
			}

			lastProtocolPacketID = (int)packetInfo.MessageID;
		}
		#endregion
	}
}
