/*
 * Holds the device's general, RS-485, counter, digital input, analog input and output settings and
 * converts them to and from settings frames. Byte 4 of a frame is a code whose range picks the
 * group, and for per-slot groups also the slot: 0x00 general, 0x01–0x08 RS-485 receive, 0x09–0x10
 * RS-485 transmit, 0x11–0x14 counters, 0x15–0x18 digital inputs, 0x19–0x20 analog inputs,
 * 0x21–0x22 outputs. GetSetting parses one frame into the arrays; SetSetting builds the matching
 * frame. Each group's GetSize must agree with the offsets both methods use.
 */
using System;
using System.Collections.Generic;

namespace SensorAdministratorCAN
{
    [Serializable]
    public class sSetRs485rx
    {
        public byte protocolCod;
        public byte address;
        public byte startBit;
        public byte lenghtBit;
        public MDAC sMdac;
        public byte timeAverage;
        public sPorog[] porog = new sPorog[2] { new sPorog(), new sPorog() };

        /// <summary>
        /// Payload length from the code byte up to the byte before the checksum; SetSetting sizes
        /// the frame as this plus 5.
        /// </summary>
        public static int GetSize()
        {
            int size = 5;
            size += MDAC.GetSize();
            size += sPorog.GetSize() * 2;
            size += 1 + 1;
            return size;
        }
        public sSetRs485rx()
        {
            sMdac = new MDAC();
        }
    }

    [Serializable]
    public class sSetRs485tx
    {
        public UInt16 timeSend;
        public byte lenghtPack;
        public byte[] packet = new byte[16];

        /// <summary>
        /// The 21 payload bytes are the code, timeSend (2), lenghtPack, 16 packet bytes and one
        /// more, so a frame is 26 bytes with the packet at 8–23, byte 24 unset and the checksum at
        /// 25.
        /// </summary>
        public static int GetSize()
        {
            return 21;
        }
    }

    [Serializable]
    public class sSetCount
    {
        public byte codeType = 0xFF;
        public byte regime = 0xFF;
        public UInt16 levEvent = 0xFFFF;

        /// <summary>
        /// 5 = code byte, codeType, regime and the 2-byte levEvent, so the checksum falls at index
        /// 9.
        /// </summary>
        public static int GetSize()
        {
            return 5;
        }
    }

    [Serializable]
    public class sSetDin
    {
        public UInt16 timeToOne = 0xFFFF;
        public UInt16 timeToNull = 0xFFFF;

        /// <summary>
        /// 17 = code byte plus 4 inputs of two 2-byte times, at 5 + 4i and 7 + 4i; the checksum
        /// falls at 21.
        /// </summary>
        public static int GetSize()
        {
            return 17;
        }
    }

    [Serializable]
    public class sSetAin
    {
        public byte regime = 0xFF;
        public byte numAinCanals = 0xFF;
        public MDAC sMdac;
        public sPorog[] porog = new sPorog[2] { new sPorog(), new sPorog() };

        /// <summary>
        /// Payload length from the code byte to the byte before the checksum; the frame is this
        /// plus 5 bytes.
        /// </summary>
        public static int GetSize()
        {
            return 2 + MDAC.GetSize() + sPorog.GetSize() * 2 + 1;
        }

        public sSetAin()
        {
            sMdac = new MDAC();
        }
    }

    [Serializable]
    public class sSetDout
    {
        public byte codeType;
        public uint porogStart = 0xFFFFFFFF;
        public uint porogEnd = 0xFFFFFFFF;

        /// <summary>
        /// 25 = code byte plus two 12-byte output blocks starting at 5 and 17; in each block bytes
        /// +1 to +3 are unused, the start threshold is at +4 and the end at +8, and the checksum
        /// falls at 29.
        /// </summary>
        public static int GetSize()
        {
            return 25;
        }
    }

    [Serializable]
    public class DeviceTuning
    {
        /// <summary>
        /// Number of execution characters carried in the general frame, at bytes 13 to 32.
        /// </summary>
        public const int LEN_EXECUTION = 20;
        public const int AIN_REGIM_adc = 1;
        public const int AIN_REGIM_compatator = 2;
        public char[] execution = new char[LEN_EXECUTION];

        public uint can_speedUint32;
        public string can_speedStr;
        public uint rs485_speed;
        /// <summary>
        /// Pairs CAN speed names with the codes sent to the device, "factory" using 0xFFFFFFFF;
        /// filled in the constructor.
        /// </summary>
        List<CanSpeeds> list_can_speed;

        public sSetRs485rx[] ssRs485rx = new sSetRs485rx[8];
        public sSetRs485tx[] ssRs485tx = new sSetRs485tx[8];
        public sSetCount[] ssCnt = new sSetCount[4];
        public sSetDin[] ssDin = new sSetDin[4];
        public sSetAin[] ssAin = new sSetAin[8];
        public sSetDout[] ssDout = new sSetDout[2];

        public DeviceTuning()
        {
            for (int i = 0; i < 8; i++)
            {
                ssRs485rx[i] = new sSetRs485rx();
                ssRs485tx[i] = new sSetRs485tx();
            }
            for (int i = 0; i < 4; i++)
            {
                ssCnt[i] = new sSetCount();
                ssDin[i] = new sSetDin();
            }
            for (int i = 0; i < 8; i++)
            {
                ssAin[i] = new sSetAin();
            }
            for (int i = 0; i < 2; i++)
            {
                ssDout[i] = new sSetDout();
            }
            list_can_speed = new List<CanSpeeds>();
            list_can_speed.Add(new CanSpeeds("500 kBs", 0x060506));
            list_can_speed.Add(new CanSpeeds("250 kBs", 0x06050C));
            list_can_speed.Add(new CanSpeeds("125 kBs", 0x060518));
            list_can_speed.Add(new CanSpeeds("100 kBs", 0x06051E));
            list_can_speed.Add(new CanSpeeds("factory", 0xFFFFFFFF));
        }

        /// <summary>
        /// Name to code; an unknown name gives 0.
        /// </summary>
        public uint GetCanSpeed(string strSpeed)
        {
            uint codeSpeed = 0;
            foreach (CanSpeeds cs in list_can_speed)
            {
                if (cs.name == strSpeed)
                {
                    codeSpeed = cs.codeSpeed;
                    break;
                }
            }
            return codeSpeed;
        }

        /// <summary>
        /// Code to name; an unknown code gives an empty string, which GetSetting then stores in
        /// can_speedStr.
        /// </summary>
        public string GetCanSpeed(uint uintSpeed)
        {
            string nameSpeed = "";
            foreach (CanSpeeds cs in list_can_speed)
            {
                if (cs.codeSpeed == uintSpeed)
                {
                    nameSpeed = cs.name;
                    break;
                }
            }
            return nameSpeed;
        }

        /// <summary>
        /// Dispatches on the code in data[4]; codes outside 0x00–0x22 change nothing. Each matched
        /// slot is replaced by a new object, so references to the old one stop following updates.
        /// Example: code 0x0B fills ssRs485tx[2].
        /// </summary>
        public bool GetSetting(byte[] data)
        {
            bool cmdTab = false;
            if (data[4] == 0x00)
            {
                can_speedUint32 = BitConverter.ToUInt32(data, 5);
                can_speedStr = GetCanSpeed(can_speedUint32);
                rs485_speed = BitConverter.ToUInt32(data, 9);
                // Copies the 20 bytes at 13–32 into execution, one byte per char.
                Array.Copy(data, 13, execution, 0, LEN_EXECUTION);
            }
            else if ((data[4] >= 0x01) && (data[4] < 0x09))
            {
                int num = data[4] - 0x01;
                ssRs485rx[num] = new sSetRs485rx(); ;
                ssRs485rx[num].protocolCod = data[5];
                ssRs485rx[num].address = data[6];
                ssRs485rx[num].startBit = data[7];
                ssRs485rx[num].lenghtBit = data[8];
                ssRs485rx[num].sMdac.multiply = data[9];
                ssRs485rx[num].sMdac.divider = data[10];
                ssRs485rx[num].timeAverage = data[11];

                // Byte 12 is skipped, and the two thresholds start 8 bytes apart, at 13 and 21.
                ssRs485rx[num].porog[0].level = BitConverter.ToUInt32(data, 13);
                ssRs485rx[num].porog[0].direct = data[17];
                ssRs485rx[num].porog[1].level = BitConverter.ToUInt32(data, 21);
                ssRs485rx[num].porog[1].direct = data[25];
            }
            else if ((data[4] >= 0x09) && (data[4] < 0x11))
            {
                int num = data[4] - 0x09;
                ssRs485tx[num] = new sSetRs485tx();
                ssRs485tx[num].timeSend = BitConverter.ToUInt16(data, 5);
                // lenghtPack is stored as sent; all 16 packet bytes at 8–23 are read whatever its
                // value.
                ssRs485tx[num].lenghtPack = data[7];
                for (int i = 0; i < 16; i++)
                {
                    ssRs485tx[num].packet[i] = data[i + 8];
                }
            }
            else if ((data[4] >= 0x11) && (data[4] < 0x15))
            {
                int num = data[4] - 0x11;

                ssCnt[num] = new sSetCount();
                ssCnt[num].codeType = data[5];
                ssCnt[num].regime = data[6];
                ssCnt[num].levEvent = BitConverter.ToUInt16(data, 7);
            }
            else if ((data[4] >= 0x15) && (data[4] < 0x19))
            {
                // Any code from 0x15 to 0x18 carries all four inputs, so the whole ssDin array is
                // replaced from one frame.
                for (int num = 0; num < 4; num++)
                {
                    ssDin[num] = new sSetDin();
                    ssDin[num].timeToOne = BitConverter.ToUInt16(data, 5 + num * 4);
                    ssDin[num].timeToNull = BitConverter.ToUInt16(data, 7 + num * 4);
                }
            }
            else if ((data[4] >= 0x19) && (data[4] < 0x21))
            {
                int num = data[4] - 0x19;

                ssAin[num] = new sSetAin();
                ssAin[num].regime = data[5];
                ssAin[num].numAinCanals = data[6];

                ssAin[num].sMdac.multiply = data[7];
                ssAin[num].sMdac.divider = data[8];

                // Thresholds sit 8 bytes apart, at 9 and 17; bytes 14 to 16 are not read.
                ssAin[num].porog[0].level = BitConverter.ToUInt32(data, 9);
                ssAin[num].porog[0].direct = data[13];
                ssAin[num].porog[1].level = BitConverter.ToUInt32(data, 17);
                ssAin[num].porog[1].direct = data[21];
            }
            else if ((data[4] >= 0x21) && (data[4] < 0x23))
            {
                // Both outputs come from one frame, in 12-byte blocks starting at 5 and 17.
                for (int num = 0; num < 2; num++)
                {
                    ssDout[num] = new sSetDout();

                    ssDout[num].codeType = data[5 + num * 12];
                    ssDout[num].porogStart = BitConverter.ToUInt32(data, 9 + num * 12);
                    ssDout[num].porogEnd = BitConverter.ToUInt32(data, 13 + num * 12);
                }
            }

            return cmdTab;
        }

        /// <summary>
        /// Builds the frame for one code, mirroring GetSetting's offsets; a code above 0x22 returns
        /// null. The second header byte 0x01 marks device settings, where the SPI frame uses 0x02
        /// and the CAN frame 0x03.
        /// </summary>
        public byte[] SetSetting(byte code_data)
        {
            byte[] data = null;

            if (code_data == 0x00)
            {
                // 34 bytes: four header bytes, a 29-byte payload (code, two 4-byte speeds, 20
                // execution bytes) and the checksum at 33.
                data = new byte[4 + 29 + 1];
                data[0] = 0x51;
                data[1] = 0x01;
                data[2] = 0x90;
                data[3] = 0x1d;
                data[4] = code_data;
                Array.Copy(BitConverter.GetBytes(can_speedUint32), 0, data, 5, 4);
                Array.Copy(BitConverter.GetBytes(rs485_speed), 0, data, 9, 4);
                // Convert.ToByte throws OverflowException for any execution char above 255.
                Array.Copy(Array.ConvertAll<char, byte>(execution, Convert.ToByte), 0, data, 13, LEN_EXECUTION);

                // XORs bytes 1 to 32, leaving out the 0x51 start byte.
                data[33] = CRC.CountCRC8(data, 1, 33);
            }
            else if ((code_data >= 0x01) && (code_data < 0x09))
            {
                data = new byte[sSetRs485rx.GetSize() + 4 + 1];
                data[0] = 0x51;
                data[1] = 0x01;
                data[2] = 0x90;
                data[3] = (byte)sSetRs485rx.GetSize();
                data[4] = code_data;
                // Code 0x01 maps to slot 0, so code 0x08 is the last slot, 7.
                int num = code_data - 0x01;
                data[5] = ssRs485rx[num].protocolCod;
                data[6] = ssRs485rx[num].address;
                data[7] = ssRs485rx[num].startBit;
                data[8] = ssRs485rx[num].lenghtBit;
                data[9] = ssRs485rx[num].sMdac.multiply;
                data[10] = ssRs485rx[num].sMdac.divider;
                data[11] = ssRs485rx[num].timeAverage;
                Array.Copy(BitConverter.GetBytes(ssRs485rx[num].porog[0].level), 0, data, 13, 4);
                data[17] = ssRs485rx[num].porog[0].direct;
                Array.Copy(BitConverter.GetBytes(ssRs485rx[num].porog[1].level), 0, data, 21, 4);
                data[25] = ssRs485rx[num].porog[1].direct;

                // The checksum goes in the last byte, and CountCRC8 covers bytes 1 up to the one
                // before it.
                data[sSetRs485rx.GetSize() + 4] = CRC.CountCRC8(data, 1, sSetRs485rx.GetSize() + 4);
            }
            else if ((code_data >= 0x09) && (code_data < 0x11))
            {
                data = new byte[sSetRs485tx.GetSize() + 4 + 1];
                data[0] = 0x51;
                data[1] = 0x01;
                data[2] = 0x90;
                data[3] = (byte)sSetRs485tx.GetSize();
                data[4] = code_data;
                int num = code_data - 0x09;
                Array.Copy(BitConverter.GetBytes(ssRs485tx[num].timeSend), 0, data, 5, 2);
                data[7] = ssRs485tx[num].lenghtPack;
                Array.Copy(ssRs485tx[num].packet, 0, data, 8, 16);

                data[sSetRs485tx.GetSize() + 4] = CRC.CountCRC8(data, 1, sSetRs485tx.GetSize() + 4);
            }
            else if ((code_data >= 0x11) && (code_data < 0x15))
            {
                data = new byte[sSetCount.GetSize() + 4 + 1];
                data[0] = 0x51;
                data[1] = 0x01;
                data[2] = 0x90;
                data[3] = (byte)sSetCount.GetSize();
                data[4] = code_data;
                int num = code_data - 0x11;
                data[5] = ssCnt[num].codeType;
                data[6] = ssCnt[num].regime;
                Array.Copy(BitConverter.GetBytes(ssCnt[num].levEvent), 0, data, 7, 2);

                data[sSetCount.GetSize() + 4] = CRC.CountCRC8(data, 1, sSetCount.GetSize() + 4);
            }
            else if ((code_data >= 0x15) && (code_data < 0x19))
            {
                data = new byte[sSetDin.GetSize() + 4 + 1];
                data[0] = 0x51;
                data[1] = 0x01;
                data[2] = 0x90;
                data[3] = (byte)sSetDin.GetSize();
                data[4] = code_data;

                // All four inputs are written whatever code in 0x15–0x18 was given; the code is
                // only echoed in byte 4.
                for (int i = 0; i < 4; i++)
                {
                    Array.Copy(BitConverter.GetBytes(ssDin[i].timeToOne), 0, data, 5 + i * 4, 2);
                    Array.Copy(BitConverter.GetBytes(ssDin[i].timeToNull), 0, data, 7 + i * 4, 2);
                }

                data[sSetDin.GetSize() + 4] = CRC.CountCRC8(data, 1, sSetDin.GetSize() + 4);
            }
            else if ((code_data >= 0x19) && (code_data < 0x21))
            {
                data = new byte[sSetAin.GetSize() + 4 + 1];
                data[0] = 0x51;
                data[1] = 0x01;
                data[2] = 0x90;
                data[3] = (byte)sSetAin.GetSize();
                data[4] = code_data;
                int num = code_data - 0x19;
                data[5] = ssAin[num].regime;
                data[6] = ssAin[num].numAinCanals;

                data[7] = ssAin[num].sMdac.multiply;
                data[8] = ssAin[num].sMdac.divider;
                Array.Copy(BitConverter.GetBytes(ssAin[num].porog[0].level), 0, data, 9, 4);
                data[13] = ssAin[num].porog[0].direct;
                Array.Copy(BitConverter.GetBytes(ssAin[num].porog[1].level), 0, data, 17, 4);
                data[21] = ssAin[num].porog[1].direct;

                data[sSetAin.GetSize() + 4] = CRC.CountCRC8(data, 1, sSetAin.GetSize() + 4);
            }
            else if ((code_data >= 0x21) && (code_data < 0x23))
            {
                data = new byte[sSetDout.GetSize() + 4 + 1];
                data[0] = 0x51;
                data[1] = 0x01;
                data[2] = 0x90;
                data[3] = (byte)sSetDout.GetSize();
                data[4] = code_data;
                
                // Both outputs are written for either code 0x21 or 0x22, in the same 12-byte
                // blocks GetSetting reads.
                for (int i = 0; i < 2; i++)
                {
                    data[5 + i * 12] = ssDout[i].codeType;
                    Array.Copy(BitConverter.GetBytes(ssDout[i].porogStart), 0, data, 9 + i * 12, 4);
                    Array.Copy(BitConverter.GetBytes(ssDout[i].porogEnd), 0, data, 13 + i * 12, 4);
                }
               
                data[sSetDout.GetSize() + 4] = CRC.CountCRC8(data, 1, sSetDout.GetSize() + 4);
            }
            return data;
        }
    }
}
