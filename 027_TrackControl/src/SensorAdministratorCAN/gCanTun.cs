/*
 * Holds 16 CAN receive slots and converts one slot to and from a settings frame. GetSetting reads
 * a received frame, taking the slot index from byte 4 and the fields from fixed offsets.
 * SetSetting writes the same offsets behind a 0x51, 0x03, 0x90 header and a length byte, and ends
 * the frame with the XOR checksum. The two methods share one layout, so an offset changed in one
 * must change in the other.
 */
using System;

namespace SensorAdministratorCAN
{
    [Serializable]
    public class sSetCANrx
    {
        public uint address;
        public uint mask_address;
        public byte startBit;
        public byte lenghtBit;
        public MDAC sMdac;
        public sPorog[] porog = new sPorog[2] { new sPorog(), new sPorog() };

        /// <summary>
        /// Gives the payload length sent in byte 3: the bytes from the slot index at data[4] up to
        /// the byte before the checksum.
        /// </summary>
        public static int GetSize()
        {
            int size = 4 + 4 + 1 + 1;
            size += MDAC.GetSize();
            size += sPorog.GetSize() * 2;
            return size + 1;
        }
        public sSetCANrx()
        {
            sMdac = new MDAC();
        }
    }

    [Serializable]
    public class CanTuning
    {
        public sSetCANrx[] ssSetCanRx = new sSetCANrx[16];

        public CanTuning()
        {
            for (int i = 0; i < 16; i++)
            {
                ssSetCanRx[i] = new sSetCANrx();
            }
        }

        public bool GetSetting(byte[] data)
        {
            bool cmdTab = false;

            // Only indices 0x00 to 0x0F select a slot; any other frame leaves all slots unchanged.
            // The slot gets a new object, so references to the old one no longer follow updates.
            if ((data[4] >= 0x00) && (data[4] < 0x10))
            {
                int num = data[4];
                ssSetCanRx[num] = new sSetCANrx(); ;
                
                ssSetCanRx[num].address = BitConverter.ToUInt32(data, 5);
                ssSetCanRx[num].mask_address = BitConverter.ToUInt32(data, 9);
                ssSetCanRx[num].startBit = data[13];
                ssSetCanRx[num].lenghtBit = data[14];
                ssSetCanRx[num].sMdac.multiply = data[15];
                ssSetCanRx[num].sMdac.divider = data[16];
                
                // The thresholds start 8 bytes apart, at 17 and 25, and bytes 22 to 24 are not
                // read.
                ssSetCanRx[num].porog[0].level = BitConverter.ToUInt32(data, 17);
                ssSetCanRx[num].porog[0].direct = data[21];
                ssSetCanRx[num].porog[1].level = BitConverter.ToUInt32(data, 25);
                ssSetCanRx[num].porog[1].direct = data[29];
            }
            return cmdTab;
        }

        /// <summary>
        /// number must be 0 to 15, or indexing ssSetCanRx throws.
        /// </summary>
        public byte[] SetSetting(int number)
        {
            byte[] data = new byte[sSetCANrx.GetSize() + 4 + 1];
            data[0] = 0x51;
            data[1] = 0x03;
            data[2] = 0x90;
            data[3] = (byte)sSetCANrx.GetSize();
            data[4] = (byte)number;
            
            Array.Copy(BitConverter.GetBytes(ssSetCanRx[number].address), 0, data, 5, 4);
            Array.Copy(BitConverter.GetBytes(ssSetCanRx[number].mask_address), 0, data, 9, 4);
            data[13] = ssSetCanRx[number].startBit;
            data[14] = ssSetCanRx[number].lenghtBit;
            data[15] = ssSetCanRx[number].sMdac.multiply;
            data[16] = ssSetCanRx[number].sMdac.divider;
            Array.Copy(BitConverter.GetBytes(ssSetCanRx[number].porog[0].level), 0, data, 17, 4);
            data[21] = ssSetCanRx[number].porog[0].direct;
            Array.Copy(BitConverter.GetBytes(ssSetCanRx[number].porog[1].level), 0, data, 25, 4);
            data[29] = ssSetCanRx[number].porog[1].direct;

            // XORs bytes 1 through GetSize() + 3, skipping the 0x51 start byte, and stores the
            // result in the last byte.
            data[sSetCANrx.GetSize() + 4] = CRC.CountCRC8(data, 1, sSetCANrx.GetSize() + 4);
            return data;
        }
    }
}
