namespace TransitServisLib
{
	using System.Collections.Generic;

	public delegate void DisassemblePacketEventHandler(ConnectionInfo conn);
	/// <summary>
	/// Same signature as MessageErrorEventHandler but a separate type, so an instance of one needs
	/// wrapping to be used as the other.
	/// </summary>
	public delegate void ErrorEventHandler		(object sender, MessageErrorEventArgs e);
	public delegate void MessageErrorEventHandler(object sender, MessageErrorEventArgs e);
	public delegate void ConnectedStateEventHandler(ConnectedStateEvArg con_state);

	public delegate void AuthPacketEventHandler		(string log, string pas);
	/// <summary>
	/// The first letter of this name is Cyrillic, so a reference typed with a Latin C will not
	/// compile.
	/// </summary>
	public delegate void СonfirmPacketEventHandler	(int id_packet_in);

	//Новый пакет из контроллера
	public delegate void IncomNewPacketFromTT(List<int> owners, NewPacketFromTT n_pk);

	/// <summary>
	/// Входящий пакет из сервера
	/// </summary>
	public delegate void IncomPacketFromSrv(IPacket pk);
	public delegate void IncomNewA1Delegate(string LoginTT, int id_client, int idCmdinClDB, byte[] answOnA1);

	#region По аналоги с ISP
	/// <summary>
	/// Everything in this region is internal and cannot be used from outside this assembly.
	/// </summary>
	internal delegate void CountConnectEventHandler(bool flag);
	/// <summary>Количество неподтвержденных пакетов</summary>
	internal delegate void CountUnDelivPacketEventHandler(int count_packet);
	internal delegate void IncomingMessageEventHandler(object obj, ConnectionInfo e);
	internal delegate void DisassemblePacketResultEventHandler(byte[] pk);
	internal delegate void IncomePacketFromTTEventArgs(int id_packet);
	//событие : Команда выполнена - для сервера
	internal delegate void CmdExecutedEventArgs(int id_cmd);
	internal delegate void ConnectControlEventHandler(int time);
	internal delegate void DisassemblePacketCommandEventHandler(int id_com, int id_teletr, string command);
	/// <summary> 
	/// Для удаления таймера из очереди на ислоненее
	/// </summary>
	/// <param name="id_com"> id_command в БД. Или id_command в Словаре CommandQueue</param>
	internal delegate void KvitirComClEventHandler(int id_com);
	internal delegate void DisconectEventHandler(ConnectionInfo cn);
	//событие : у ТТ отваливается соединение с сервером
	internal delegate void OutMessageEventHandler();
	#endregion
}
