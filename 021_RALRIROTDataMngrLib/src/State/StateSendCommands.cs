/*
 * A controller state that delivers pending outgoing A1 messages to devices. If the data manager
 * reports new messages, InnerRun collects them for every mobitel that has a known short device ID.
 * It calls FixRepeatedMessages for each message, then sends it and waits for the server's
 * acknowledgement, stopping after about three minutes. HandleCommand, on the receiving thread,
 * checks that the acknowledgement refers to the last sent packet and saves the message as sent; a
 * mismatch stops the state. Zone configuration messages go out packet by packet, and each packet
 * needs its own accepted acknowledgement.
 */
using System;
using System.Collections.Generic;

using RALRIRO.A1;
using RALRIRO.A1.Entity;
using RALRIRO.TDataMngrLib.Communication;
using RALRIRO.TDataMngrLib.DataManagement;
using RALRIRO.SrvKernel.Logging;
using RALRIRO.SrvKernel.ErrorHandling;
using RALRIRO.SrvKernel.SrvSystem.Messages;
using RALRIRO.SrvKernel.A1Handler;

using TransitServisLib;

namespace RALRIRO.TDataMngrLib.State
{
	/// <summary>
	/// Состояние отправки команд на телетрек
	/// </summary>
	internal class StateSendCommands : AbstractCtrlState
	{
		#region Объявление классовых констант
		/// <summary>
		/// Максимальное рабочее время состояния в минутах 
		/// </summary>
		private const byte MAX_WORKING_TIME = 3;
		#endregion


		#region Объявление и инициализация объектов синхронизации
		/// <summary>
		/// The lock object is static, so lastSentMsg updates and acknowledgement handling are
		/// serialised across all instances of this state.
		/// </summary>
		private static volatile object syncObject = new object();
		#endregion


		#region Объявление переменных
		/// <summary>
		/// Экземпляр менеджера данных
		/// </summary>
		private DataManager dataManager;

		/// <summary>
		/// Supplies the outgoing A1 messages for each mobitel.
		/// </summary>
		private MsgHandler a1MsgHandler;
		#endregion


		#region Объявления внутренних, для данного класса, переменных
		/// <summary>
		/// true - если обрабатываются пакеты зоновой конфигурации
		/// </summary>
		private volatile bool zoneConfigSetProcess;

		/// <summary>
		/// true - если отправляемое сообщение было успешно делифо=вировано, а не доставлено в "Исходящих сообщениях"
		/// </summary>
		private volatile bool isLastZoneConfigPacketAccepted;

		/// <summary>
		/// Счетчик пакетов зоновой конфигурации
		/// </summary>
		private volatile int zoneConfigPacketCounter;

		/// <summary>
		/// Последнее отправленное сообщение А1
		/// </summary>
		private volatile OutgoingMsg lastSentMsg;
		#endregion


		#region Конструктор
		public StateSendCommands(IMsgDispatcher iMsgDispatcher, ITCommunicator iCommunicator, DataManager dataManager, MsgHandler a1MsgHandler)
			: base(iMsgDispatcher, iCommunicator)
		{
			this.dataManager = dataManager;
			this.a1MsgHandler = a1MsgHandler;
		}
		#endregion


		#region Внутренние методы
		protected override TControllerState GetStateName()
		{
			return TControllerState.SendCommands;
		}

		/// <summary>
		/// Mobitels whose short device ID is not in the cache are skipped. StopProcess breaks only
		/// the inner loop, so collection then moves on to the next mobitel, while shouldStop ends
		/// both loops.
		/// </summary>
		private List<OutgoingMsg> CollectAllOutMessages()
		{
			List<OutgoingMsg> resultList = new List<OutgoingMsg>();
			string devIdShort;

			foreach (int mobitelID in dataManager.GetMobitelsInNewMessages())
			{
				if (shouldStop)
					break;

				if (dataManager.TryGetDevIdShort(mobitelID, out devIdShort))
				{
					foreach (OutgoingMsg msg in a1MsgHandler.GetOutgoingA1Messages(mobitelID, devIdShort))
					{
						if (shouldStop || SrvKernel.SrvSettings.StopProcess)
							break;

						resultList.Add(msg);
					}
				}
			}

			return resultList;
		}

		protected override void InnerRun()
		{
			DateTime maxWorkTime;

			if (IsNewCommandsExist())
			{
				// The deadline is checked only after each message is finished, so a long zone
				// configuration can run past it.
				maxWorkTime = DateTime.Now.AddMinutes(MAX_WORKING_TIME);

				foreach (OutgoingMsg outMsg in CollectAllOutMessages())
				{
					if (shouldStop)
						break;

					dataManager.FixRepeatedMessages(outMsg.Message.MobitelID, (int)outMsg.Message.CommandID, (int)outMsg.Message.MessageID);
					// Written under the same lock that HandlePacketAckExSr holds while it reads
					// this value on the handler thread.
					lock (syncObject)
						lastSentMsg = outMsg;

					Logger.WriteDebug("A1. Отправка сообщения: " + outMsg.Message.GetDebugInfo());

					if (outMsg.Message.CommandID == CommandDescriptor.MC_ZoneConfig)	// Зоновая конфигурация
					{
						// While this flag is set, the acknowledgement handler treats each answer
						// as belonging to a zone configuration packet.
						zoneConfigSetProcess = true;
						SendZoneConfig(outMsg);
						zoneConfigSetProcess = false;
					}
					else
					{
						answerReceived = false;
						communicator.SendCommand(outMsg.Message.ShortID, outMsg.MessageId, outMsg.Message.Source);
						waitEvent.WaitOne(TSettings.SrvAnswerTimeout, false);
						if (!answerReceived)
						{
							WriteTimeoutError();
							// A timeout on one message abandons every remaining message in this
							// run.
							break;
						}
					}

					if (maxWorkTime < DateTime.Now)
						return;
				}
			}

		}

		/// <summary>
		/// True when the data manager reports at least one new message.
		/// </summary>
		private bool IsNewCommandsExist()
		{
			if (dataManager.GetNewMessageCount() <= 0)
				return false;
			else
				return true;
		}

		/// <summary>
		/// The counter is increased before each send, so when the acknowledgement arrives, the
		/// handler compares the count of the packet just sent with ZoneConfig.PACKET_COUNT.
		/// </summary>
		private void SendZoneConfig(OutgoingMsg msg)
		{
			zoneConfigPacketCounter = 0;	// Счетчик переданных ПЕЙСОВ зоновой конфигурации

			ZoneConfig zoneConfigMsg = (ZoneConfig)msg.Message;

			foreach (byte[] packet in zoneConfigMsg.Source)
			{
				if (shouldStop)
					break;

				isLastZoneConfigPacketAccepted = false;
				++zoneConfigPacketCounter;

				answerReceived = false;
				communicator.SendCommand(msg.Message.ShortID, msg.MessageId, packet);
				waitEvent.WaitOne(TSettings.SrvAnswerTimeout, false);
				if (!answerReceived)
				{
					WriteTimeoutError();
					break;
				}

				// The sequence moves to the next packet only if the handler marked this one as
				// accepted; a rejected or mismatched acknowledgement ends the sequence.
				if (answerReceived && isLastZoneConfigPacketAccepted)
					continue;	// переходим к следующему пакету, если зн подтверждения доставки пакета зн конфигурации был получен
				else
					break;
			}
		}

		public override void HandleCommand(object parameters)
		{
			HandleCmdParamObject handleCmdParam;
			string analysedParam;

			handleCmdParam = (HandleCmdParamObject)parameters;
			analysedParam = handleCmdParam.Packet.GetType().Name;

			// Cleared on every answer, so only an accepted acknowledgement for the current zone
			// packet can set it again.
			isLastZoneConfigPacketAccepted = false;	// Предустановка флага подтверждения выполнения команды пакетом из пакетной последовательности зоновой конфигурации
			answerReceived = true;	// Предустановка флага получения ответа

			if (analysedParam == typeof(PacketAckExSr).Name)
			{
				PacketAckExSr ackExSrPacket = (PacketAckExSr)handleCmdParam.Packet;

				// The acknowledgement must name the packet ID the communicator sent last; anything
				// else is treated as a loss of sync.
				if (ackExSrPacket.MessageID_In == communicator.LastSentCommand.PacketID)
				{
					// Пришел ответ от сервера
					lock (syncObject)
					{
						HandlePacketAckExSr(ackExSrPacket);
					}
				}
				else
				{
					ErrorHandler.Handle(
						new ApplicationException(string.Format(
						"TDM_9. Рассинхронизация: идентификатор сообщения {0} в ответе на посланную команду А1 не соответствует ожиданиям: {1}",
						ackExSrPacket.MessageID_In, communicator.LastSentCommand.PacketID)));

					// Makes InnerRun and SendZoneConfig leave their loops at the next check.
					shouldStop = true;
				}
			}
			else
				WriteErrorCommand(analysedParam);

			if (waitEvent != null)
				waitEvent.Set();
		}

		/// <summary>
		/// A ConState of zero or more means the server accepted the packet. For a zone
		/// configuration, the message is saved only after the acknowledgement of the packet whose
		/// count equals PACKET_COUNT, using the last entry of its Message list. Any other message
		/// is saved once, with the MessageId of lastSentMsg.
		/// </summary>
		private void HandlePacketAckExSr(PacketAckExSr packetAckExSr)
		{
			if (packetAckExSr.ConState >= 0)
			{
				if (zoneConfigSetProcess)        // если это сообщение для команды "Зоновая конфигурация"
				{
					isLastZoneConfigPacketAccepted = true;   // говорим внутреннему циклу, что ответ пришел

					// если пришел последний пакет из посылки "Зоновой конфигурации", тогда завершаем процесс и удаляем сообщение
					if (zoneConfigPacketCounter == ZoneConfig.PACKET_COUNT)
					{
						ZoneConfig zoneConfig = (ZoneConfig)lastSentMsg.Message;
						dataManager.SaveOutMessage((int)zoneConfig.MessageID, zoneConfig.Message[zoneConfig.Message.Count - 1]);
					}
				}
				else
					dataManager.SaveOutMessage(lastSentMsg.MessageId, lastSentMsg.Message.Message);
			}
			else
			{
				ErrorHandler.Handle(
					new ApplicationException(string.Format("TDM_22. Отправленное сообщение А1 {0} c PacketID={1}(MessageId={2}) не принято сервером.",
					lastSentMsg.Message.CommandID, packetAckExSr.MessageID_In, lastSentMsg.MessageId)));
			}
		}
		#endregion
	}
}
