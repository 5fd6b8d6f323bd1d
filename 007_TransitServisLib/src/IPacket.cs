namespace TransitServisLib
{
	/// <summary>
	/// Пакет, который можно собрать и разобрать
	/// </summary>
	public interface IPacket
	{
		byte[] AssemblePacket();
		/// <summary>
		/// header_pos is where the packet starts in incomPack. Returns the packet length, or -1
		/// when parsing throws.
		/// </summary>
		int DisassemblePacket(byte[] incomPack, int header_pos);
		int PacketSize { get; set; }
	}
}
