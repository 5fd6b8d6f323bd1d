/*
 * Stores a batch of device packets. Each packet goes through the same lookup, parse and insert
 * steps on its own, and a packet from an unknown device logs a warning without stopping the loop.
 * After the loop, the data manager's GPS buffer is flushed once, even when the list is empty or
 * nothing was inserted.
 */
using System;
using System.Collections.Generic;

using TransitServisLib;

using RALRIRO.SrvKernel.Entity;
using RALRIRO.SrvKernel.SrvCommand;
using RALRIRO.SrvKernel.ErrorHandling;
using RALRIRO.TDataMngrLib.DataManagement;

namespace RALRIRO.TDataMngrLib.TSrvCommand
{
	internal class InsertSetDataGpsCommand : TCommand
	{
		private List<NewPacketFromTT> listPacket;

		public InsertSetDataGpsCommand(DataManager dataMngr, ConnectionInfo connectionContext, List<NewPacketFromTT> packets)
			: base(dataMngr, connectionContext)
		{
			if (packets == null)
			{
				throw new System.ArgumentNullException(" List<NewPacketFromTT> packets",
					string.Format("Srv_60. В конструктор команды {0} не передан обязательный параметр byte[] Params.",
						nameof(InsertSetDataGpsCommand)));
			}

			listPacket = packets;
		}


		protected override void InternalExecute()
		{
			int mobitelID;
			string devIdShort;
			// Overwritten by each GetParsedRow call, so no value carries over from one packet to
			// the next.
			string parsedPacket = null;


			foreach (NewPacketFromTT packet in listPacket)
			{
				devIdShort = Convert.ToString(packet.LoginTT);

				if (dataManager.LanralinExist(devIdShort) && dataManager.TryGetMobitelID(devIdShort, out mobitelID))
				{
					if (GetParsedRow(mobitelID, packet.Packet, packet.LoginTT, new string[] { Convert.ToString(packet.ID_packet) }, out parsedPacket))
					{
						dataManager.InsertDataGPS(new string[] { parsedPacket });
					}
				}
				else
				{
					ErrorHandler.Handle(
						new ApplicationException(String.Format("TDM_8. Принят пакет от незарегистрированного в базе данных телетрека (идентификатор {0}).",
						devIdShort)), ErrorLevel.Warning);
				}
			}

			// A single flush after the loop makes the whole batch's rows go out together instead
			// of one flush per packet.
			dataManager.ManualFlushDataGpsBuffer();
		}

		protected override int GetCommandID()
		{ return (int)PKType.SendDataBase; }

		protected override string GetCommandDescr()
		{
			return Enum.GetName(typeof(PKType), PKType.SendDataBase);
		}

		protected override bool GetNeedResponse()
		{ return false; }

		public override bool IsInsertFunc()
		{ return true; }
	}
}
