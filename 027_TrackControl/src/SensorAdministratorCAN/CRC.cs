/*
 * Computes a one-byte XOR checksum over the len - 1 bytes starting at offset, leaving out the last
 * byte of that span.
 */
namespace SensorAdministratorCAN
{
    public static class CRC
    {
        public static byte CountCRC8(byte[] data, int offset, int len)
        {
            byte crc = 0;
            for (int i = offset; i < len + offset - 1; i++)
            {
                crc ^= data[i];
            }
            return crc;
        }
    }
}
