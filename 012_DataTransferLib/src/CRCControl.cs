namespace DataTransferLib
{
    /// <summary>
    /// Контрольная сумма пакетов ПО для телетрека
    /// </summary>
    public static class CRCControl
    {
        /// <summary>
        /// XOR первых len - 1 байт; результат записывается в последний байт (место контрольной суммы)
        /// </summary>
        public static byte CountCRC(byte[] data, int len)
        {
            byte crc = 0;
            for (int i = 0; i < len - 1; i++)
            {
                crc ^= data[i];
            }
            if (len > 0)
                data[len - 1] = crc;
            return crc;
        }
    }
}
