/*
 * Turns one fixed-size 160-byte packet into a typed CommonDescription subclass. The string
 * overload converts its input with Level1Converter.StringToByteArray and passes the result to the
 * byte overload. The byte overload checks the packet length and the start-marker position, cuts
 * out the 144-byte LEVEL1 frame, checks its declared length and CRC, and converts the 136-byte
 * six-bit payload into 102 bytes with Level1Converter.Decode6BitTo8. DecodeLevel3Message reads the
 * command and message IDs from those bytes and hands the remaining 99 bytes to one parser per
 * command family. Every check failure throws A1Exception with a coded text (A1_1 to A1_6), except
 * null or empty input, which throws ArgumentNullException.
 */
using System;
using System.Text;

using RALRIRO.A1.Entity;
using RALRIRO.A1.Error;

namespace RALRIRO.A1
{
    /// <summary>
    /// Декодирование пакета уровня LEVEL1 - LEVEL4 в объекты сущностей.
    /// </summary>
    public class Decoder
    {
        /// <summary>
        /// Декодирование входной строки.
        /// </summary>
        /// <param name="message">Входное сообщение.</param>
        /// <returns>Описание команды.</returns>
        public static CommonDescription DecodeMessage(String message)
        {
            // Whatever StringToByteArray produces goes through the same checks as a raw byte
            // array, so a wrong-length conversion surfaces as A1_1.
            return Decoder.DecodeMessage(Level1Converter.StringToByteArray(message));
        }

        /// <summary>
        /// Декодирование входного массива байт.
        /// </summary>
        /// <param name="message">Входной массив байт.</param>
        /// <returns>Описание команды.</returns>
        public static CommonDescription DecodeMessage(byte[] message)
        {
            // Null and empty input are rejected together before the length check, so an empty
            // array reports ArgumentNullException and not A1_1.
            if (message == null || message.Length == 0)
            {
                throw new ArgumentNullException("message", "Не передан массив байт message");
            }
            // 160 is 16 leading bytes, in which the start marker must sit at index 14, plus the
            // 144-byte LEVEL1 frame that is copied from offset 16 (16 + 144 = 160).
            if (message.Length != 160)
            {
                throw new A1Exception(String.Format("A1_1. Длина пакета на уровне {0} не соответствует требованиям протокола. Ожидалось {1} байт, принято - {2}.", "LEVEL0", 
                                      160, message.Length));
            }

            Int32 startIndex;
            // FindMessageStart reports the marker index through startIndex; if no marker is found,
            // A1_2 is thrown.
            if (!Util.FindMessageStart(message, out startIndex))
            {
                throw new A1Exception("A1_2. Не найден признак начала пакета");
            }
            // All later offsets are fixed, so a marker found at any index other than 14 is
            // rejected with A1_3 and not realigned.
            if (startIndex != 14)
            {
                throw new A1Exception(String.Format("A1_3. Признак начала пакета расположен не на своем месте в позиции {0}, ожидалось в позиции 14.", startIndex));
            }

            // The LEVEL1 frame is bytes 16..159 of the packet; every index below into level1 is
            // relative to this copy.
            byte[] level1 = new byte[144];
            Array.Copy(message, 16, level1, 0, 
                       144);

            // The symbol at level1[2] is decoded and multiplied by 4 (shift left by 2). Only 136
            // is accepted, so the symbol must decode to 34 (34 << 2 = 136).
            Int32 messsageLength = Level1Converter.SymbolToValue(level1[2]) << 2;
            if (messsageLength != 136)
            {
              throw new A1Exception(String.Format("A1_6. Указанная длина {0} в пакете уровня LEVEL1 не соответствует ожиданиям - {1}.", messsageLength, 136));
            }

            byte[] unittype = new byte[2];
            Array.Copy(level1, 0, unittype, 0, 2);
            Level1Converter.BytesToString(unittype);

            // The stored CRC is the decoded symbol at level1[7], the byte just before the payload.
            byte crc = Level1Converter.SymbolToValue(level1[7]);

            // CalculateLevel1CRC receives the frame, 0 and the declared length 136. A result that
            // differs from the stored symbol throws A1_4 before any payload is decoded.
            byte crcCalced = Util.CalculateLevel1CRC(level1, 0, messsageLength);
            if (crc != crcCalced)
            {
                throw new A1Exception(String.Format("A1_4. CRC не совпадает. Значение указанное в пакете {0}, расчитанное - {1}.", crc, crcCalced));
            }  

            // The short device ID is frame bytes 3..6. It becomes ShortID on the result only after
            // the payload has decoded.
            byte[] shortDevId = new byte[4];
            Array.Copy(level1, 3, shortDevId, 0, 4);

            // The payload is frame bytes 8..143: 136 six-bit symbols, or 816 bits, which is the
            // 102 bytes that DecodeLevel3Message requires.
            byte[] level1Data = new byte[136];
            Array.Copy(level1, 8, level1Data, 0, 136);

            // The header fields are set after the command parser returns, so they are filled the
            // same way for every result type. Source holds a reference to the caller's array, not
            // a copy.
            CommonDescription cd = DecodeLevel3Message(Level1Converter.Decode6BitTo8(level1Data));
            cd.ShortID = Level1Converter.BytesToString(shortDevId);
            cd.Source = message;
            cd.Message = Util.GetStringFromByteArray(message);
            return cd;
        }

        /// <summary>
        /// Декодирование пакета уровня LEVEL3 - LEVEL2 снимается ранее посредством метода Level1Converter.Decode6BitTo8.
        /// </summary>
        /// <param name="command">Входной массив байт.</param>
        /// <returns>Описание команды.</returns>
        private static CommonDescription DecodeLevel3Message(byte[] command)
        {
            // This guards the output of Decode6BitTo8. A length other than 102 reports A1_1 with
            // level LEVEL3.
            if (command.Length != 102)
            {
                throw new A1Exception(String.Format("A1_1. Длина пакета на уровне {0} не соответствует требованиям протокола. Ожидалось {1} байт, принято - {2}.", "LEVEL3", 
                                   102, command.Length));
            }

            // Byte 0 is the command ID and bytes 1..2 are the message ID, read with BytesToUShort.
            byte cmdID = command[0];
            UInt16 messageID = Level4Converter.BytesToUShort(command, 1);

            CommonDescription cd;
            // The 99 bytes after the 3-byte header (3 + 99 = 102) are re-based to offset 0, so
            // each parser below indexes from the start of its own fields.
            byte[] subCommand = new byte[99];
            Array.Copy(command, 3, subCommand, 0, 99);
            // SEND and REQ variants of a command share one parser because their layouts are
            // identical. ZONERESPONSE has only one case. Any other ID throws A1_5, so no result is
            // returned with CommandID left as Unknown.
            switch (cmdID)
            {
                case (byte)CommandDescriptor.SMSADDRSEND:
                case (byte)CommandDescriptor.SMSADDRREQ:
                    cd = GetSmsAddrConfig(subCommand);
                    break;
                case (byte)CommandDescriptor.PHONESEND:
                case (byte)CommandDescriptor.PHONEREQ:
                    cd = GetPhoneNumberConfig(subCommand);
                    break;
                case (byte)CommandDescriptor.EVENTSEND:
                case (byte)CommandDescriptor.EVENTREQ:
                    cd = GetEventConfig(subCommand);
                    break;
                case (byte)CommandDescriptor.UNIQUESEND:
                case (byte)CommandDescriptor.UNIQUEREQ:
                    cd = GetUniqueConfig(subCommand);
                    break;
                case (byte)CommandDescriptor.IDSEND:
                case (byte)CommandDescriptor.IDREQ:
                    cd = GetIdConfig(subCommand);
                    break;
                case (byte)CommandDescriptor.ZONERESPONSE:
                    cd = GetZoneConfigConfirm(subCommand);
                    break;
                case (byte)CommandDescriptor.DATAGPSREQ:
                case (byte)CommandDescriptor.DATAGPSSEND:
                    cd = GetDataGps(subCommand);
                    break;

                case (byte)CommandDescriptor.GPRSCONFIGSEND:
                case (byte)CommandDescriptor.GPRSCONFIGREQ:
                    cd = GetGprsBaseConfig(subCommand);
                    break;
                case (byte)CommandDescriptor.GPRSEMAILSEND:
                case (byte)CommandDescriptor.GPRSEMAILREQ:
                    cd = GetGprsEmailConfig(subCommand);
                    break;
                case (byte)CommandDescriptor.GPRSFTPSEND:
                case (byte)CommandDescriptor.GPRSFTPREQ:
                    cd = GetGprsFtpConfig(subCommand);
                    break;
                case (byte)CommandDescriptor.GPRSSOCKETSEND:
                case (byte)CommandDescriptor.GPRSSOCKETREQ:
                    cd = GetGprsSocketConfig(subCommand);
                    break;
                case (byte)CommandDescriptor.GPRSPROVIDERSEND:
                case (byte)CommandDescriptor.GPRSPROVIDERREQ:
                    cd = GetGprsProviderConfig(subCommand);
                    break;
                default: throw new A1Exception(String.Format("A1_5. От телетрека получена неизвестная команда с идентификатором: {0}.", cmdID));
            }
            // The raw byte is cast back to the enum. This always succeeds, because only IDs that
            // matched a case reach this point.
            cd.CommandID = (CommandDescriptor)cmdID;
            cd.MessageID = messageID;
            return cd;
        }

        /// <summary>
        /// Two text fields of 30 and 14 bytes are followed by three 11-byte phone numbers at 44, 55
        /// and 66. Bytes 77..98 are not read.
        /// </summary>
        private static SmsAddrConfig GetSmsAddrConfig(byte[] command)
        {
            SmsAddrConfig sac = new SmsAddrConfig();
            sac.DsptEmailGprs = Level4Converter.BytesToString(command, 0, 30);
            sac.DsptEmailSMS = Level4Converter.BytesToString(command, 30, 14);
            sac.SmsCentre = Level4Converter.BytesToTelNumber(command, 44, 11);
            sac.SmsDspt = Level4Converter.BytesToTelNumber(command, 55, 11);
            sac.SmsEmailGate = Level4Converter.BytesToTelNumber(command, 66, 11);
            return sac;
        }
    
        /// <summary>
        /// Four 11-byte numbers occupy bytes 0..43. The three 8-byte names start at 45, so byte 44
        /// is not read, and the SOS number follows at 69..79.
        /// </summary>
        private static PhoneNumberConfig GetPhoneNumberConfig(byte[] command)
        {
            PhoneNumberConfig pnc = new PhoneNumberConfig();
            pnc.NumberAccept1 = Level4Converter.BytesToTelNumber(command, 0, 11);
            pnc.NumberAccept2 = Level4Converter.BytesToTelNumber(command, 11, 11);
            pnc.NumberAccept3 = Level4Converter.BytesToTelNumber(command, 22, 11);
            pnc.NumberDspt = Level4Converter.BytesToTelNumber(command, 33, 11);
            pnc.Name1 = Level4Converter.BytesToString(command, 45, 8);
            pnc.Name2 = Level4Converter.BytesToString(command, 53, 8);
            pnc.Name3 = Level4Converter.BytesToString(command, 61, 8);
            pnc.NumberSOS = Level4Converter.BytesToTelNumber(command, 69, 11);
            return pnc;
        }

        private static EventConfig GetEventConfig(byte[] command)
        {
            EventConfig ec = new EventConfig();
            // The unchecked cast reinterprets the byte as signed, so for example 0xF6 becomes -10
            // and 0x0A stays 10.
            ec.SpeedChange = unchecked((sbyte)command[0]);
            ec.CourseBend = Level4Converter.BytesToUShort(command, 1);
            ec.Distance1 = Level4Converter.BytesToUShort(command, 3);
            ec.Distance2 = Level4Converter.BytesToUShort(command, 5);
            // 32 two-byte mask entries start at offset 7 + 2i, covering bytes 7..70 (the last, i =
            // 31, is at 69..70). The three values after them therefore start at 71.
            for (int i = 0; i < 32; i++)
            {
                // This writes into EventMask by index, so the array must already hold at least 32
                // slots.
                ec.EventMask[i] = Level4Converter.BytesToUShort(command, (i << 1) + 7);
            }
            ec.MinSpeed = Level4Converter.BytesToUShort(command, 71);
            ec.Timer1 = Level4Converter.BytesToUShort(command, 73);
            ec.Timer2 = Level4Converter.BytesToUShort(command, 75);
            return ec;
        }

        /// <summary>
        /// The fields are three fixed-width strings of 4, 8 and 8 bytes, at offsets 0, 4 and 12.
        /// </summary>
        private static UniqueConfig GetUniqueConfig(byte[] command)
        {
            UniqueConfig uc = new UniqueConfig();
            uc.DispatcherID = Level4Converter.BytesToString(command, 0, 4);
            uc.Password = Level4Converter.BytesToString(command, 4, 8);
            uc.TmpPassword = Level4Converter.BytesToString(command, 12, 8);
            return uc;
        }

        private static IdConfig GetIdConfig(byte[] command)
        {
            IdConfig ic = new IdConfig();
            ic.DevIdShort = Level4Converter.BytesToString(command, 0, 4);
            ic.DevIdLong = Level4Converter.BytesToString(command, 4, 16);
            ic.ModuleIdGps = Level4Converter.BytesToString(command, 20, 4);
            ic.ModuleIdGsm = Level4Converter.BytesToString(command, 24, 4);
            // The GSM ID ends at byte 27 and the RF ID starts at 32, so bytes 28..31 are not read.
            ic.ModuleIdRf = Level4Converter.BytesToString(command, 32, 4);
            ic.ModuleIdSs = Level4Converter.BytesToString(command, 36, 4);
            ic.VerProtocolLong = Level4Converter.BytesToString(command, 40, 16);
            ic.VerProtocolShort = Level4Converter.BytesToString(command, 56, 2);
            return ic;
        }

        private static ZoneConfigConfirm GetZoneConfigConfirm(byte[] command)
        {
            ZoneConfigConfirm zcc = new ZoneConfigConfirm();
            // The zone message ID is the first 4 bytes, followed by one state byte and one result
            // byte.
            zcc.ZoneMsgID = Level4Converter.BytesToInt(command, 0);
            zcc.ZoneState = command[4];
            zcc.Result = command[5];
            return zcc;
        }

        /// <summary>
        /// The layout is variable: WhatWrite at bytes 0..1, the record count at byte 2, then
        /// records from byte 3. A record holds only the fields whose WhatWrite bit is set, always
        /// in bit order 0..10. With all eleven bits set a record is 40 bytes
        /// (4+4+4+1+1+1+4+1+4+8+8), so only 2 records fit in the 96 bytes left. A mask of 0x0007
        /// gives 12-byte records, so at most 8 fit. A count that needs more bytes than remain reads
        /// past the end of the array.
        /// </summary>
        private static DataGpsAnswer GetDataGps(byte[] command)
        {
            DataGpsAnswer dga = new DataGpsAnswer();
            // pos advances only when a field is present, which is how one cursor serves every mask
            // combination.
            Int16 pos = 0;
            
            dga.WhatWrite = Level4Converter.BytesToUShort(command, pos);
            pos += 2;
            byte cnt = command[pos];
            pos++;

            for (Int32 i = 0; i < cnt; i ++)
            {
                DataGps dg = new DataGps();
                if (Util.IsBitSetInMask(dga.WhatWrite, 0))
                {
                    dg.Time = Level4Converter.BytesToInt(command, pos);
                    pos += 4;
                }
                
                if (Util.IsBitSetInMask(dga.WhatWrite, 1))
                {
                    // The raw value is multiplied by 10 on read, and that scaled value is what the
                    // range check below compares. For example, a raw 5400000 becomes 54000000,
                    // which is exactly the latitude limit.
                    dg.Latitude = Level4Converter.BytesToInt(command, pos) * 10;
                    pos += 4;
                }
                
                if (Util.IsBitSetInMask(dga.WhatWrite, 2))
                {
                    // Longitude uses the same times-10 scaling. Its limit below is 108000000,
                    // twice the latitude limit.
                    dg.Longitude = Level4Converter.BytesToInt(command, pos) * 10;
                    pos += 4;
                }
                
                if (Util.IsBitSetInMask(dga.WhatWrite, 3))
                {
                    dg.Altitude = command[pos];
                    pos++;
                }
                
                if (Util.IsBitSetInMask(dga.WhatWrite, 4))
                {
                    dg.Direction = command[pos];
                    pos++;
                }
                
                if (Util.IsBitSetInMask(dga.WhatWrite, 5))
                {
                    dg.Speed = command[pos];
                    pos++;
                }
                
                // Bit 6 (log ID, 4 bytes) comes before bit 7 (flags, 1 byte) and bit 8 (events, 4
                // bytes). Reordering these reads would shift every later field.
                if (Util.IsBitSetInMask(dga.WhatWrite, 6))
                {
                    dg.LogID = Level4Converter.BytesToInt(command, pos);
                    pos += 4;
                }

                if (Util.IsBitSetInMask(dga.WhatWrite, 7))
                {
                    dg.Flags = command[pos];
                    pos++;
                }
                
                if (Util.IsBitSetInMask(dga.WhatWrite, 8))
                {
                    dg.Events = Level4Converter.BytesToUInt(command, pos);
                    pos += 4;
                }
                
                // Bit 9 brings all eight sensor bytes as one block, so they are present or absent
                // together.
                if (Util.IsBitSetInMask(dga.WhatWrite, 9))
                {
                    dg.Sensor1 = command[pos];
                    pos ++;
                    dg.Sensor2 = command[pos];
                    pos++;
                    dg.Sensor3 = command[pos];
                    pos++;
                    dg.Sensor4 = command[pos];
                    pos++;
                    dg.Sensor5 = command[pos];
                    pos++;
                    dg.Sensor6 = command[pos];
                    pos++;
                    dg.Sensor7 = command[pos];
                    pos++;
                    dg.Sensor8 = command[pos];
                    pos++;
                }

                // Bit 10 likewise brings four 2-byte counters, 8 bytes in all.
                if (Util.IsBitSetInMask(dga.WhatWrite, 10))
                {
                    dg.Counter1 = Level4Converter.BytesToUShort(command, pos);
                    pos += 2;
                    dg.Counter2 = Level4Converter.BytesToUShort(command, pos);
                    pos += 2;
                    dg.Counter3 = Level4Converter.BytesToUShort(command, pos);
                    pos += 2;
                    dg.Counter4 = Level4Converter.BytesToUShort(command, pos);
                    pos += 2;
                }

                // A coordinate beyond ±108000000 longitude or ±54000000 latitude makes the record
                // invalid whatever its flags say. Otherwise validity is flag bit 3 (0x8). When
                // WhatWrite bit 7 is clear, Flags keeps the value the new DataGps starts with.
                if (Math.Abs(dg.Longitude) > 108000000 ||
                     Math.Abs(dg.Latitude) > 54000000)
                {
                    dg.Valid = false;
                }
                else
                {
                    dg.Valid = (dg.Flags & 0x8) != 0;
                }

                // Records are appended in wire order, including records marked invalid.
                dga.Add(dg);
            }

            return dga;
        }

        /// <summary>
        /// A 2-byte mode is followed by seven strings. Reading ends at byte 93, so bytes 94..98 are
        /// not read.
        /// </summary>
        private static GprsBaseConfig GetGprsBaseConfig(byte[] command)
        {
            GprsBaseConfig gbc = new GprsBaseConfig();
            gbc.Mode = Level4Converter.BytesToUShort(command, 0);
            gbc.ApnServer = Level4Converter.BytesToString(command, 2, 25);
            gbc.ApnLogin = Level4Converter.BytesToString(command, 27, 10);
            gbc.ApnPassword = Level4Converter.BytesToString(command, 37, 10);
            gbc.DnsServer = Level4Converter.BytesToString(command, 47, 16);
            gbc.DialNumber = Level4Converter.BytesToString(command, 63, 11);
            gbc.GprsLogin = Level4Converter.BytesToString(command, 74, 10);
            gbc.GprsPassword = Level4Converter.BytesToString(command, 84, 10);
            return gbc;
        }

        /// <summary>
        /// The widths 25, 10, 10, 25, 10 and 10 total 90 bytes. They are the same limits that
        /// GprsEmailConfig.Validate enforces.
        /// </summary>
        private static GprsEmailConfig GetGprsEmailConfig(byte[] command)
        {
            GprsEmailConfig gec = new GprsEmailConfig();
            gec.SmtpServer = Level4Converter.BytesToString(command, 0, 25);
            gec.SmtpLogin = Level4Converter.BytesToString(command, 25, 10);
            gec.SmtpPassword = Level4Converter.BytesToString(command, 35, 10);
            gec.Pop3Server = Level4Converter.BytesToString(command, 45, 25);
            gec.Pop3Login = Level4Converter.BytesToString(command, 70, 10);
            gec.Pop3Password = Level4Converter.BytesToString(command, 80, 10);
            return gec;
        }

        /// <summary>
        /// The widths are 25, 10, 10, 20 and 20, totalling 85 bytes.
        /// </summary>
        private static GprsFtpConfig GetGprsFtpConfig(byte[] command)
        {
            GprsFtpConfig gfc = new GprsFtpConfig();
            gfc.Server = Level4Converter.BytesToString(command, 0, 25);
            gfc.Login = Level4Converter.BytesToString(command, 25, 10);
            gfc.Password = Level4Converter.BytesToString(command, 35, 10);
            gfc.ConfigPath = Level4Converter.BytesToString(command, 45, 20);
            gfc.PutPath = Level4Converter.BytesToString(command, 65, 20);
            return gfc;
        }

        private static GprsSocketConfig GetGprsSocketConfig(byte[] command)
        {
            GprsSocketConfig gsc = new GprsSocketConfig();
            gsc.Server = Level4Converter.BytesToString(command, 0, 20);
            // The port is the 2 bytes right after the 20-byte server string.
            gsc.Port = Level4Converter.BytesToUShort(command, 20);
            return gsc;
        }

        private static GprsProviderConfig GetGprsProviderConfig(byte[] command)
        {
            GprsProviderConfig gpc = new GprsProviderConfig();
            // A 50-byte init string is followed by a 25-byte domain, 75 bytes in all.
            gpc.InitString = Level4Converter.BytesToString(command, 0, 50);
            gpc.Domain = Level4Converter.BytesToString(command, 50, 25);
            return gpc;
        }

    }
}
