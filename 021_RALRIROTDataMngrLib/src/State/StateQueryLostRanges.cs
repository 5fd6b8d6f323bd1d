/*
 * This controller state asks the server to resend packets missing from the local database, one
 * range at a time. InnerRun loops for about a minute while the data manager, after flushing and
 * reloading, still reports lost ranges. Each iteration walks the ranges of every mobitel, sends
 * one query and blocks on waitEvent. HandleCommand, called from the controller's message handling,
 * records the answer and signals the event. A matching answer either saves the returned packets or
 * deletes the empty range, and then drops that range from the cache. A mismatch sets shouldStop,
 * which ends the state.
 */
using System;
using System.Collections.Generic;
using System.Text;

using TransitServisLib;

using RALRIRO.TDataMngrLib.Communication;
using RALRIRO.TDataMngrLib.DataManagement;
using RALRIRO.TDataMngrLib.TSrvCommand;

using SrvKernel = RALRIRO.SrvKernel;
using ErrorHandling = RALRIRO.SrvKernel.ErrorHandling;
using SrvSystem = RALRIRO.SrvKernel.SrvSystem;

namespace RALRIRO.TDataMngrLib.State
{
	internal class StateQueryLostRanges : AbstractCtrlState
	{
		#region Fields
		/*Максимальное время работы состояния */
		private const byte MAX_WORKING_TIME = 3; // минуты

		private DataManager dataManager;
		/// <summary>
		/// The lock object is static, so sending a query and handling its result are serialized
		/// across every instance and thread.
		/// </summary>
		private static volatile Object syncObject = new Object();

		/// <summary>
		/// Holds a copy of the last range sent. Answer handling checks returned IDs against it, and
		/// deletes or uncaches the range by its mobitel ID and start ID.
		/// </summary>
		private LostDataRange currentLostDataRange;
		/// <summary>
		/// This is compared with the login decoded from each answer packet to detect an answer
		/// meant for another mobitel.
		/// </summary>
		private string currentDevIdShort;

		#endregion

		#region Constructor

		public StateQueryLostRanges(SrvSystem.Messages.IMsgDispatcher iMsgDispatcher, ITCommunicator iCommunicator, DataManager dataManager)
			: base(iMsgDispatcher, iCommunicator)
		{
			this.dataManager = dataManager;
		}

		#endregion

		#region Implement abstract

		protected override TControllerState GetStateName()
		{
			return TControllerState.QueryLostRanges;
		}


		protected override void InnerRun()
		{
			// The one-minute limit is checked only between iterations. A single iteration may run
			// up to MAX_WORKING_TIME minutes plus one answer timeout, so the state can last longer
			// than a minute.
			DateTime minEndTimeWork = DateTime.Now.AddMinutes(1);
			while (!shouldStop && DateTime.Now < minEndTimeWork && IsLostRangesExist())
			{
				RunIteration();
			}
		}

		#endregion

		private void RunIteration()
		{
			// This is a separate per-iteration deadline, checked after each answered range.
			DateTime currentEndTimeWork = DateTime.Now.AddMinutes(MAX_WORKING_TIME);

			foreach (MobitelCfg mobitelCfg in dataManager.GetMobitelsCfg())
			{
				// Пакеты данных по конкретному телетреку для контрольных данных запраш. не будут
				foreach (LostDataRange lostRange in dataManager.GetLostRanges(mobitelCfg.MobitelID)) 
				{
					if (shouldStop) return;

					// Синхронизация, чтобы запрос послал только 1 поток
					lock (syncObject)
					{
						SendQuery(mobitelCfg.DevIdShort, lostRange);
					}

					// Blocks until HandleCommand sets waitEvent or SrvAnswerTimeout elapses.
					waitEvent.WaitOne(TSettings.SrvAnswerTimeout, false);
					// A missing answer ends the whole iteration instead of moving on to the next
					// range.
					if (!answerReceived)
					{
						WriteTimeoutError();
						return;
					}

					if (currentEndTimeWork < DateTime.Now)
					{
						return;
					}
				
				} // lostRanges
			} // mobitelCfg
		}

		private void SendQuery(string devIdShort, LostDataRange lostDataRange)
		{
			// Cleared before each send; HandleCommand sets it for any arriving packet, whatever
			// its type.
			answerReceived = false;
			currentLostDataRange.MobitelID = lostDataRange.MobitelID;
			currentLostDataRange.BeginSrvPacketID = lostDataRange.BeginSrvPacketID;
			currentLostDataRange.EndSrvPacketID = lostDataRange.EndSrvPacketID;
			currentDevIdShort = devIdShort;

			// The end ID is sent minus one. For Begin 100 and End 150, the query asks for packets
			// 100 through 149.
			communicator.SendQuery(devIdShort, lostDataRange.BeginSrvPacketID, lostDataRange.EndSrvPacketID - 1);
		}

		private bool IsLostRangesExist()
		{
			// Buffered GPS data is flushed before the lost ranges are reloaded. The method returns
			// true only if FillLostData passes and at least one range is cached.
			dataManager.ManualFlushDataGpsBuffer();
			if (dataManager.FillLostData() == SrvKernel.SrvCommand.Sending.ExecutionStatus.PASSED
				&& dataManager.GetLostRangesCount() > 0)
			{
				return true;
			}
			return false;
		}

		#region Handle results

		public override void HandleCommand(object parameters)
		{
			HandleCmdParamObject parObj = (HandleCmdParamObject)parameters;

			string packetType = ((Packet)parObj.Packet).GetType().Name;
			// This is set before the type check, so even an unexpected packet releases the wait in
			// RunIteration.
			answerReceived = true;
			if (packetType == typeof(PacketResult).Name)
			{
				lock (syncObject)
				{
					HandlePacketResult(parObj.Packet as PacketResult, parObj.ConnectionCtx);
				}
			}
			else
			{
				WriteErrorCommand(packetType);
			}

			if (waitEvent != null)
			{
				waitEvent.Set();
			}
		}

		private void HandlePacketResult(PacketResult packet, ConnectionInfo connectionContext)
		{
			long minSrvPacketId, maxSrvPacketId;
			FindMinMaxSrvPacketID(packet, out minSrvPacketId, out maxSrvPacketId);

			// The bytes of MessageID, in the machine's byte order, are read as ASCII and compared
			// with currentDevIdShort.
			string loginInPacket = System.Text.Encoding.ASCII.GetString(BitConverter.GetBytes(packet.MessageID));

			WriteDebugSendQueryAnswer(loginInPacket);

			if (loginInPacket == currentDevIdShort)
			{
				// An empty result means the server holds nothing for the range, so the range is
				// deleted instead of saved.
				if (packet.res_query.Count > 0)
				{
					SaveTDataInDb(connectionContext, packet.res_query, minSrvPacketId, maxSrvPacketId);
				}
				else
				{
					// Телетрек может длительное время не передавать данные (например, заблудился в туннеле),
					// а данных в потерянном диапазоне может не быть. Необходимо удалить эту запись в БД, так
					// как она больше не нужна
					try
					{
						dataManager.DeleteLostRegion(currentLostDataRange.MobitelID, currentLostDataRange.BeginSrvPacketID);
					}
					catch (Exception ex)
					{
						SrvKernel.ErrorHandling.ErrorHandler.Handle(ex);
					}
				}

				// The range leaves the cache in both branches, even if the delete failed and was
				// only logged.
				dataManager.RemoveLostRangeInCache(currentLostDataRange.MobitelID, currentLostDataRange.BeginSrvPacketID);
			}
			else
			{
				WriteMistimingError(loginInPacket, minSrvPacketId, maxSrvPacketId);
				// shouldStop makes RunIteration return before the next range and ends the InnerRun
				// loop.
				shouldStop = true;
			}
		}

		private void SaveTDataInDb(ConnectionInfo connectionContext, Dictionary<long, byte[]> gpsData, long minSrvPacketId, long maxSrvPacketId)
		{
			// Бывает, что пришли данные не из запрошенного диапазона (например, после аварийной перезагрузки сервера)
			if (minSrvPacketId >= currentLostDataRange.BeginSrvPacketID && maxSrvPacketId <= currentLostDataRange.EndSrvPacketID)
			{
				// This point is reached only when every returned ID lies within Begin..End
				// inclusive. For range 100–150, IDs 100–150 are saved and an answer reaching 151
				// is logged as TDM_17.
				SrvKernel.SrvCommand.ISrvCommand cmd = new InsertQueryDataGpsCommand(dataManager, connectionContext, gpsData, currentLostDataRange.MobitelID, currentDevIdShort);
				cmd.Execute();
			}
			else
			{
				WriteMistimingError(currentDevIdShort, minSrvPacketId, maxSrvPacketId);
				shouldStop = true;
			}

		}

		private void FindMinMaxSrvPacketID(PacketResult packet, out long minSrvPacketId, out long maxSrvPacketId)
		{
			minSrvPacketId = 0;
			maxSrvPacketId = 0;

			// With an empty result both values stay 0, as passed to the debug message and the
			// mismatch error.
			if (packet.res_query.Count > 0)
			{
				// The SortedList copy orders the keys ascending, so the first and last keys are
				// the minimum and maximum packet IDs.
				SortedList<Int64, byte[]> packetDataSorted = new SortedList<Int64, byte[]>(packet.res_query);
				minSrvPacketId = packetDataSorted.Keys[0];
				maxSrvPacketId = packetDataSorted.Keys[packetDataSorted.Count - 1];
			}
		}
		#endregion

		private void WriteMistimingError(string loginInPacket, long minSrvPacketId, long maxSrvPacketId)
		{
			string msg = "TDM_17. Рассинхронизация: на запрос вернуть пропущенные пакеты телетрека {0} " +
				"(диапазон с {1} по {2}) пришли данные телетрека {3} (диапазон с {4} по {5})";
			msg = string.Format(msg, currentDevIdShort, currentLostDataRange.BeginSrvPacketID, currentLostDataRange.EndSrvPacketID, loginInPacket, minSrvPacketId, maxSrvPacketId);
			SrvKernel.ErrorHandling.ErrorHandler.Handle(new ApplicationException(msg));
		}
	}
}
