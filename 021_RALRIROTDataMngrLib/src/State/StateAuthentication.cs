/*
 * A controller state that sends the configured user and password and waits, up to the server
 * answer timeout, for an acknowledgement. HandleCommand runs on the receiving thread: it records
 * the acknowledgement's response code, message ID and last packet ID, sets passed, and signals
 * waitEvent to end the wait in InnerRun. When Run ends, the PostDoneMessage override packs passed
 * and the last packet ID into an AuthenticationResult for the controller.
 */
using System;
using System.Threading;
using TransitServisLib;
using RALRIRO.TDataMngrLib.Communication;
using RALRIRO.TDataMngrLib.DataManagement;
using RALRIRO.SrvKernel.Logging;
using RALRIRO.SrvKernel.SrvSystem.Messages;
using RALRIRO.SrvKernel.ErrorHandling;


namespace RALRIRO.TDataMngrLib.State
{
	class StateAuthentication : AbstractCtrlState
	{
		#region Объявления констант
		private const string AUTH_PROC_OK = "Аутентификация завершена. Номер последнего пакета на сервере {0}";
		#endregion


		#region Объявления переменных
		private long lastPacketID;
		/// <summary>
		/// true - аутентификация пройдена успешно
		/// </summary>
		private volatile bool passed;
		#endregion


		#region Конструктор
		public StateAuthentication(IMsgDispatcher iMsgDispatcher, ITCommunicator iCommunicator) 
			: base(iMsgDispatcher, iCommunicator)
		{

		}
		#endregion


		#region Внутренние методы
		/// <summary>
		/// Uses Interlocked because the handler thread writes this 64-bit value while the run
		/// thread reads it, and plain long access is not atomic on 32-bit runtimes.
		/// </summary>
		private long LastPacketID
		{
			get { return Interlocked.Read(ref lastPacketID); }
			set { Interlocked.Exchange(ref lastPacketID, value); }
		}
		#endregion


		#region Реализация AbstractCtrlState
		protected override TControllerState GetStateName()
		{
			return TControllerState.Authentication;
		}

		public override void HandleCommand(object parameters)
		{
			HandleCmdParamObject handleCmdParam;
			string analysedParam;

			handleCmdParam = (HandleCmdParamObject)parameters;
			analysedParam = handleCmdParam.Packet.GetType().Name;

			// Any packet counts as an answer, so an unexpected packet also ends the wait without a
			// timeout error and leaves passed false.
			answerReceived = true;

			if (analysedParam == typeof(PacketAckExSr).Name)
			{
				PacketAckExSr ackExSrPacket = (PacketAckExSr)handleCmdParam.Packet;

				srvResponseCode = ackExSrPacket.ConState;
				srvMessageID = (int)ackExSrPacket.MessageID;

				LastPacketID = ackExSrPacket.IDLastPack;
				passed = true;
			}
			else
				WriteErrorCommand(handleCmdParam.Packet.GetType().Name);

			if (waitEvent != null)
				waitEvent.Set();
		}

		protected override void InnerRun()
		{
			Logger.Write("Начат процесс аутентификации...");

			passed = false;
			if (!shouldStop)
			{
				answerReceived = false;
				communicator.SendAuthentication(TSettings.User, TSettings.Password);	// отправка запроса аутентификации

				// Returns on a signal from HandleCommand or from Stop, or when the timeout
				// expires.
				waitEvent.WaitOne(TSettings.SrvAnswerTimeout, false);

				if (!answerReceived)
				{
					WriteTimeoutError();
				}
			}

			// passed stays false if the state was stopped before sending, the wait timed out, or
			// the wrong packet arrived; each of these cases logs TDM_3.
			if (passed)
			{
				Logger.Write(String.Format(AUTH_PROC_OK, this.LastPacketID));
			}
			else
			{
				ErrorHandler.Handle(new ApplicationException("TDM_3. Аутентификация не пройдена"));
			}
		}

		protected override void PostDoneMessage()
		{
			AuthenticationResult authResult;

			authResult = new AuthenticationResult();
			authResult.IsAuthenticationPassed = passed;
			authResult.LastPacketID = LastPacketID;

			PostDoneMessage(authResult);
		}
		#endregion
	}
}
