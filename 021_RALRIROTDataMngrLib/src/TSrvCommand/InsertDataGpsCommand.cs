/*
 * A server command that stores one GPS packet received from a device. InternalExecute turns the
 * packet login into a short device ID, finds the mobitel ID through the data manager, parses the
 * raw packet into a row together with its packet ID, and passes that row to InsertDataGPS. Packets
 * from devices not found in the cache only log a warning.
 */
using System;

using TransitServisLib;

using RALRIRO.SrvKernel.Entity;
using RALRIRO.SrvKernel.SrvCommand;
using RALRIRO.SrvKernel.ErrorHandling;
using RALRIRO.TDataMngrLib.DataManagement;

namespace RALRIRO.TDataMngrLib.TSrvCommand
{
	internal class InsertDataGpsCommand : TCommand
	{
		private PacketInfo packet;


		public InsertDataGpsCommand(DataManager dataMngr, ConnectionInfo connectionContext, PacketInfo packet)
			: base(dataMngr, connectionContext)
		{
			// A missing packet is rejected when the command is created, not when it runs.
			if (packet == null)
			{
				throw new System.ArgumentNullException("PacketInfo packet",
					string.Format("Srv_60. В конструктор команды {0} не передан обязательный параметр byte[] Params.",
						nameof(InsertDataGpsCommand)));
			}

			this.packet = packet;
		}


		protected override void InternalExecute()
		{
			int mobitelID;
			string devIdShort = Convert.ToString(packet.LoginTT);

			// Both lookups must succeed; only TryGetMobitelID sets mobitelID.
			if (dataManager.LanralinExist(devIdShort) && dataManager.TryGetMobitelID(devIdShort, out mobitelID))
			{
				string parsedPacket = "";
				
				// If parsing fails, nothing is inserted and no error is raised here.
				if (GetParsedRow(mobitelID, packet.Packet, packet.LoginTT, 
					new string[] { Convert.ToString(packet.ID_Packet) }, out parsedPacket))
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
