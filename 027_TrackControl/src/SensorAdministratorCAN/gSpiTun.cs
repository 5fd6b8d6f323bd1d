/*
 * Holds the SPI settings, a send period, an address, 15 three-byte data units and a 64-bit event
 * mask, and converts them to and from one settings frame with header 0x51, 0x02, 0x90. GetSetting
 * and SetSetting use the same offsets, derived from GetSize.
 */
using System;
namespace SensorAdministratorCAN
{
    [Serializable]
    public class SpiDataUnit
    {
        public byte codeType;
        public byte startBit;
        public byte lenghtBit;
        //не сохраняется
        public string nameVal;
        public int numAlgo;

        /// <summary>
        /// Only codeType, startBit and lenghtBit travel in frames, in that order.
        /// </summary>
        public static int GetSize()
        {
            return 3;
        }
    }

    [Serializable]
    public class SpiTuning
    {
        public const int numberDataUnit = 15;

        public UInt16 timeSend;
        public byte address;
        /// <summary>
        /// Elements start null; GetSetting fills all 15, and SetSetting leaves zeros for any still
        /// null.
        /// </summary>
        public SpiDataUnit[] dataUnit = new SpiDataUnit[numberDataUnit];
        public UInt64 mask_evt;

        /// <summary>
        /// 57 = code byte, 2-byte timeSend, address, 8-byte mask and 45 unit bytes; so units sit at
        /// 8–52, the mask at 53–60 and the checksum at 61 of a 62-byte frame.
        /// </summary>
        public static int GetSize()
        {
            int size = 2 + 1 + 4 + 4 + 1;
            size += SpiDataUnit.GetSize() * numberDataUnit;
            return size;
        }

        public bool GetSetting(byte[] data)
        {
            bool cmdTab = false;
            if (data[4] == 0x00)
            {
                timeSend = BitConverter.ToUInt16(data, 5);
                address = data[7];

                for (int i = 0; i < numberDataUnit; i++)
                {
                    dataUnit[i] = new SpiDataUnit();
                    dataUnit[i].codeType = data[i * 3 + 8];
                    dataUnit[i].startBit = data[i * 3 + 8 + 1];
                    dataUnit[i].lenghtBit = data[i * 3 + 8 + 2];
                }
                // GetSize() - 8 + 4 = 53, the first mask byte.
                mask_evt = BitConverter.ToUInt64(data, GetSize() - 8 + 4);
            }
            return cmdTab;
        }

        public byte[] SetSetting()
        {
            byte[] data = new byte[GetSize() + 4 + 1];
            data[0] = 0x51;
            data[1] = 0x02;
            data[2] = 0x90;
            data[3] = (byte)GetSize();
            data[4] = 0x00;
            Array.Copy(BitConverter.GetBytes(timeSend), 0, data, 5, 2);
            data[7] = address;
            for (int i = 0; i < numberDataUnit; i++)
            {
                if (dataUnit[i] != null)
                {
                    data[i * 3 + 8] = dataUnit[i].codeType;
                    data[i * 3 + 8 + 1] = dataUnit[i].startBit;
                    data[i * 3 + 8 + 2] = dataUnit[i].lenghtBit;
                }
            }
            Array.Copy(BitConverter.GetBytes(mask_evt), 0, data, GetSize() - 8 + 4, 8);

            data[GetSize() + 4] = CRC.CountCRC8(data, 1, GetSize() + 4);
            return data;
        }
    }
}
