namespace DataTransferLib
{
    /// <summary>
    /// Последний сформированный для телетрека пакет A1 (BO_Lanralin.lastOutPacketA1)
    /// </summary>
    public class LastSendingPacket
    {
    }
}
