/*
 * Turns entity objects into byte packets and stores the results back on the object it was given.
 * EncodeMessage sends a ZoneConfig to EncodeZoneConfig, which builds a set of packets and appends
 * each with AddSource and AddMessage. Every other type takes the single-packet path:
 * FillSubCommand lays the fields out in a LEVEL3 data block, and EncodeLevel0 wraps that block
 * into LEVEL3, LEVEL1 and LEVEL0 layers. Field writes go through Put, PutString and PutTelNumber,
 * which all end in Util.FillCommandAttribute. The class keeps no state between calls.
 */
using System;

using RALRIRO.A1.Entity;
using RALRIRO.A1.Error;

namespace RALRIRO.A1
{
    /// <summary>
    /// Кодирование объектов сущностей в пакеты уровня LEVEL0 (обратное преобразование к Decoder).
    /// </summary>
    public class Encoder
    {
        /// <summary>
        /// Кол-во точек зон в одном пакете зоновой конфигурации (8 байт на точку).
        /// </summary>
        private const int ZONE_POINTS_IN_PACKET = 12;

        /// <summary>
        /// Кодирование сообщения: заполняет Source и Message описания команды
        /// (для зоновой конфигурации - все ZoneConfig.PACKET_COUNT пакетов).
        /// </summary>
        /// <param name="cd">Описание команды с заданными ShortID, CommandID и MessageID.</param>
        public static void EncodeMessage(CommonDescription cd)
        {
            if (cd == null)
            {
                throw new ArgumentNullException("cd", "Не передан параметр cd");
            }

            // The ZoneConfig test must come before the generic path, because a zone configuration
            // produces several packets instead of one Source; the return keeps it from also being
            // encoded as a single packet.
            ZoneConfig zoneConfig = cd as ZoneConfig;
            if (zoneConfig != null)
            {
                EncodeZoneConfig(zoneConfig);
                return;
            }

            // The new array is zero-filled, so any byte FillSubCommand does not write stays 0, and
            // an unmatched type sends an all-zero block.
            byte[] subCommand = new byte[Const.LEVEL3_DATA_BLOCK_LENGTH];
            FillSubCommand(cd, subCommand);
            // Message is derived from Source, so Source has to be assigned first.
            cd.Source = EncodeLevel0(cd.ShortID, cd.CommandID, cd.MessageID, subCommand);
            cd.Message = Util.GetStringFromByteArray(cd.Source);
        }

        /// <summary>
        /// Сборка пакета LEVEL0 из полезной нагрузки LEVEL3.
        /// </summary>
        private static byte[] EncodeLevel0(string shortID, CommandDescriptor commandID, UInt16 messageID, byte[] subCommand)
        {
            // LEVEL3: команда, идентификатор сообщения, полезная нагрузка.
            byte[] level3 = new byte[Const.LEVEL3_PACKET_LENGHT];
            level3[0] = (byte)commandID;
            // The message ID bytes sit at LEVEL3_MESSAGEID_POSITION, after the command byte at
            // index 0.
            Level4Converter.UShortToBytes(messageID).CopyTo(level3, Const.LEVEL3_MESSAGEID_POSITION);
            // Exactly LEVEL3_DATA_BLOCK_LENGTH bytes are copied, so subCommand must be at least
            // that long; both callers allocate arrays of that size.
            Array.Copy(subCommand, 0, level3, Const.LEVEL3_DATA_BLOCK_POSITION, Const.LEVEL3_DATA_BLOCK_LENGTH);

            // LEVEL1: тип устройства, длина, короткий идентификатор, CRC, данные в 6-битных символах.
            byte[] level1 = new byte[Const.LEVEL1_PACKET_LENGHT];
            level1[0] = Level1Converter.ValueToSymbol(0);
            level1[1] = Level1Converter.ValueToSymbol(0);
            // The length field holds the data block length divided by 4 (shifted right by 2); a
            // length of 96, for example, would be stored as 24.
            level1[Const.LEVEL1_LENGTH_POSITION] = Level1Converter.ValueToSymbol(Const.LEVEL1_DATA_BLOCK_LENGHT >> 2);
            // A null short ID is treated as empty. Only the first 4 characters go into positions 3
            // to 6: shorter IDs are padded with value 0, longer ones are cut off, and each char
            // keeps only its low 8 bits.
            string id = shortID ?? "";
            for (int i = 0; i < 4; i++)
            {
                level1[3 + i] = Level1Converter.ValueToSymbol(i < id.Length ? (byte)id[i] : (byte)0);
            }
            Level1Converter.Encode8BitTo6(level3).CopyTo(level1, 8);
            // The CRC is computed over the finished level1 buffer, so this step has to stay after
            // the data copy at index 8.
            level1[Const.LEVEL1_CRC_POSITION] = Level1Converter.ValueToSymbol(
                Util.CalculateLevel1CRC(level1, 0, Const.LEVEL1_DATA_BLOCK_LENGHT));

            // LEVEL0: признак начала пакета "%%" в позиции 14, за ним LEVEL1.
            byte[] level0 = new byte[Const.LEVEL0_PACKET_LENGTH];
            // Bytes before the start indicator are left zero, and LEVEL1 follows directly after
            // the two indicator symbols.
            level0[Const.LEVEL0_START_INDICATOR_POSITION] = (byte)Const.START_INDICATOR_SYMBOL;
            level0[Const.LEVEL0_START_INDICATOR_POSITION + 1] = (byte)Const.START_INDICATOR_SYMBOL;
            level1.CopyTo(level0, Const.LEVEL0_START_INDICATOR_POSITION + 2);
            return level0;
        }

        /// <summary>
        /// Зоновая конфигурация: пакет настроек (ZoneMsgID, кол-во зон, CRC, кол-во точек каждой
        /// зоны минус 1), пакет масок зон и пакеты точек (широта, долгота), всего PACKET_COUNT.
        /// Каждый пакет начинается с типа (ZoneCfgPacketType) и номера пакета.
        /// </summary>
        private static void EncodeZoneConfig(ZoneConfig zoneConfig)
        {
            string errorMessage;
            // Validation runs before any packet is built, so an invalid configuration throws
            // A1Exception and nothing is appended to the object.
            if (!zoneConfig.Validate(out errorMessage))
            {
                throw new A1Exception(errorMessage);
            }

            byte[][] packets = new byte[ZoneConfig.PACKET_COUNT][];
            for (int i = 0; i < packets.Length; i++)
            {
                packets[i] = new byte[Const.LEVEL3_DATA_BLOCK_LENGTH];
                // Packet 0 is the settings packet, packet 1 the mask packet and every later packet
                // a point packet; the packet number at index 1 is 1-based.
                packets[i][0] = (byte)(i < 2 ? (i == 0 ? ZoneCfgPacketType.Config : ZoneCfgPacketType.Mask) : ZoneCfgPacketType.Point);
                packets[i][1] = (byte)(i + 1);
            }

            // Layout of the settings packet: ZoneMsgID in bytes 2 to 5, zone count in byte 6, CRC
            // in bytes 7 to 10, then one point-count byte per zone starting at byte 11.
            Put(packets[0], 2, 4, Level4Converter.IntToBytes(zoneConfig.ZoneMsgID));
            packets[0][6] = (byte)zoneConfig.ZoneCount;
            Put(packets[0], 7, 4, Level4Converter.IntToBytes(Util.CalculateZoneConfigCRC(zoneConfig)));

            int pointIndex = 0;
            for (int z = 0; z < zoneConfig.ZoneCount; z++)
            {
                Zone zone = zoneConfig.ZoneList[z];
                // Zone z writes its point count minus one at byte 11+z of the settings packet (5
                // points are stored as 4) and its mask byte at byte 2+z of the mask packet.
                packets[0][11 + z] = (byte)(zone.Points.Length - 1);
                packets[1][2 + z] = Util.GetMaskForZone(zone.Mask.EntryFlag, zone.Mask.ExitFlag, zone.Mask.InFlag, zone.Mask.OutFlag);
                foreach (ZonePoint point in zone.Points)
                {
                    // Points are numbered continuously across all zones and packed 12 per point
                    // packet, 8 bytes each from offset 2. For example, pointIndex 13 lands in
                    // packets[3] at byte 10, and the last slot of a packet ends at byte 97.
                    byte[] packet = packets[2 + pointIndex / ZONE_POINTS_IN_PACKET];
                    int pos = 2 + (pointIndex % ZONE_POINTS_IN_PACKET) * 8;
                    // Integer division truncates toward zero, so 123456789 becomes 12345678 and
                    // -15 becomes -1.
                    Put(packet, pos, 4, Level4Converter.IntToBytes(point.Latitude / 10));
                    Put(packet, pos + 4, 4, Level4Converter.IntToBytes(point.Longitude / 10));
                    pointIndex++;
                }
            }

            // All PACKET_COUNT packets are wrapped and appended in order, including point packets
            // that received no points and carry only their two header bytes.
            foreach (byte[] packet in packets)
            {
                byte[] level0 = EncodeLevel0(zoneConfig.ShortID, zoneConfig.CommandID, zoneConfig.MessageID, packet);
                zoneConfig.AddSource(level0);
                zoneConfig.AddMessage(Util.GetStringFromByteArray(level0));
            }
        }

        /// <summary>
        /// startIndex and length describe the target slot in the block; every field write in this
        /// class goes through this call.
        /// </summary>
        private static void Put(byte[] subCommand, int startIndex, int length, byte[] value)
        {
            Util.FillCommandAttribute(value, subCommand, startIndex, length);
        }

        private static void PutString(byte[] subCommand, int startIndex, int length, string value)
        {
            // A null string is encoded as an empty one, and the slot width is passed to the
            // converter along with the text.
            Put(subCommand, startIndex, length, Level4Converter.StringToBytes(value ?? "", length));
        }

        private static void PutTelNumber(byte[] subCommand, int startIndex, int length, string value)
        {
            // Phone numbers follow the same rule: null becomes empty, and the converter receives
            // the slot width.
            Put(subCommand, startIndex, length, Level4Converter.TelNumberToBytes(value ?? "", length));
        }

        /// <summary>
        /// Полезная нагрузка LEVEL3 по типу сущности; раскладка полей та же, что читает Decoder.
        /// Простые запросы (SimpleQuery) передаются с пустой нагрузкой.
        /// </summary>
        private static void FillSubCommand(CommonDescription cd, byte[] command)
        {
            // Offsets and widths in each branch are absolute positions within the LEVEL3 data
            // block, and the branches are tried in the order written.
            if (cd is SmsAddrConfig)
            {
                SmsAddrConfig sac = (SmsAddrConfig)cd;
                PutString(command, 0, 30, sac.DsptEmailGprs);
                PutString(command, 30, 14, sac.DsptEmailSMS);
                PutTelNumber(command, 44, 11, sac.SmsCentre);
                PutTelNumber(command, 55, 11, sac.SmsDspt);
                PutTelNumber(command, 66, 11, sac.SmsEmailGate);
            }
            else if (cd is PhoneNumberConfig)
            {
                PhoneNumberConfig pnc = (PhoneNumberConfig)cd;
                PutTelNumber(command, 0, 11, pnc.NumberAccept1);
                PutTelNumber(command, 11, 11, pnc.NumberAccept2);
                PutTelNumber(command, 22, 11, pnc.NumberAccept3);
                PutTelNumber(command, 33, 11, pnc.NumberDspt);
                PutString(command, 45, 8, pnc.Name1);
                PutString(command, 53, 8, pnc.Name2);
                PutString(command, 61, 8, pnc.Name3);
                PutTelNumber(command, 69, 11, pnc.NumberSOS);
            }
            else if (cd is EventConfig)
            {
                EventConfig ec = (EventConfig)cd;
                // Casting to byte keeps only the low 8 bits of SpeedChange.
                command[0] = (byte)ec.SpeedChange;
                Put(command, 1, 2, Level4Converter.UShortToBytes(ec.CourseBend));
                Put(command, 3, 2, Level4Converter.UShortToBytes(ec.Distance1));
                Put(command, 5, 2, Level4Converter.UShortToBytes(ec.Distance2));
                // Mask i is written at offset 7+2i, so mask 31 fills bytes 69 to 70 right before
                // MinSpeed at 71. EventMask needs at least 32 entries, or indexing throws.
                for (int i = 0; i < 32; i++)
                {
                    Put(command, (i << 1) + 7, 2, Level4Converter.UShortToBytes(ec.EventMask[i]));
                }
                Put(command, 71, 2, Level4Converter.UShortToBytes(ec.MinSpeed));
                Put(command, 73, 2, Level4Converter.UShortToBytes(ec.Timer1));
                Put(command, 75, 2, Level4Converter.UShortToBytes(ec.Timer2));
            }
            else if (cd is UniqueConfig)
            {
                UniqueConfig uc = (UniqueConfig)cd;
                PutString(command, 0, 4, uc.DispatcherID);
                PutString(command, 4, 8, uc.Password);
                PutString(command, 12, 8, uc.TmpPassword);
            }
            else if (cd is IdConfig)
            {
                IdConfig ic = (IdConfig)cd;
                PutString(command, 0, 4, ic.DevIdShort);
                PutString(command, 4, 16, ic.DevIdLong);
                PutString(command, 20, 4, ic.ModuleIdGps);
                PutString(command, 24, 4, ic.ModuleIdGsm);
                PutString(command, 32, 4, ic.ModuleIdRf);
                PutString(command, 36, 4, ic.ModuleIdSs);
                PutString(command, 40, 16, ic.VerProtocolLong);
                PutString(command, 56, 2, ic.VerProtocolShort);
            }
            else if (cd is ZoneConfigConfirm)
            {
                ZoneConfigConfirm zcc = (ZoneConfigConfirm)cd;
                Put(command, 0, 4, Level4Converter.IntToBytes(zcc.ZoneMsgID));
                // ZoneState and Result are already bytes and are stored directly without
                // conversion.
                command[4] = zcc.ZoneState;
                command[5] = zcc.Result;
            }
            else if (cd is GprsBaseConfig)
            {
                GprsBaseConfig gbc = (GprsBaseConfig)cd;
                Put(command, 0, 2, Level4Converter.UShortToBytes(gbc.Mode));
                PutString(command, 2, 25, gbc.ApnServer);
                PutString(command, 27, 10, gbc.ApnLogin);
                PutString(command, 37, 10, gbc.ApnPassword);
                PutString(command, 47, 16, gbc.DnsServer);
                PutString(command, 63, 11, gbc.DialNumber);
                PutString(command, 74, 10, gbc.GprsLogin);
                PutString(command, 84, 10, gbc.GprsPassword);
            }
            else if (cd is GprsEmailConfig)
            {
                GprsEmailConfig gec = (GprsEmailConfig)cd;
                PutString(command, 0, 25, gec.SmtpServer);
                PutString(command, 25, 10, gec.SmtpLogin);
                PutString(command, 35, 10, gec.SmtpPassword);
                PutString(command, 45, 25, gec.Pop3Server);
                PutString(command, 70, 10, gec.Pop3Login);
                PutString(command, 80, 10, gec.Pop3Password);
            }
            else if (cd is GprsFtpConfig)
            {
                GprsFtpConfig gfc = (GprsFtpConfig)cd;
                PutString(command, 0, 25, gfc.Server);
                PutString(command, 25, 10, gfc.Login);
                PutString(command, 35, 10, gfc.Password);
                PutString(command, 45, 20, gfc.ConfigPath);
                PutString(command, 65, 20, gfc.PutPath);
            }
            else if (cd is GprsSocketConfig)
            {
                GprsSocketConfig gsc = (GprsSocketConfig)cd;
                PutString(command, 0, 20, gsc.Server);
                // The port follows the 20-byte server name as a 2-byte value.
                Put(command, 20, 2, Level4Converter.UShortToBytes(gsc.Port));
            }
            else if (cd is GprsProviderConfig)
            {
                GprsProviderConfig gpc = (GprsProviderConfig)cd;
                PutString(command, 0, 50, gpc.InitString);
                PutString(command, 50, 25, gpc.Domain);
            }
            else if (cd is MessageToDriver)
            {
                // The driver text gets a single 80-byte slot.
                PutString(command, 0, 80, ((MessageToDriver)cd).Text);
            }
            else if (cd is DataGpsQuery)
            {
                FillDataGpsQuery((DataGpsQuery)cd, command);
            }
        }

        /// <summary>
        /// Запрос GPS данных: поля в порядке объявления; координаты в единицах протокола
        /// (значение сущности, деленное на 10, как обратное к Decoder).
        /// </summary>
        private static void FillDataGpsQuery(DataGpsQuery q, byte[] command)
        {
            // Block layout: seven 4-byte unsigned fields at bytes 0 to 27, the start point at 28
            // to 47, the end point at 48 to 67 and five 4-byte log IDs at 68 to 87.
            int pos = 0;
            foreach (UInt32 value in new UInt32[] { q.CheckMask, q.Events, q.LastRecords, q.LastTimes, q.LastMeters, q.MaxSmsNumber, q.WhatSend })
            {
                Put(command, pos, 4, Level4Converter.UIntToBytes(value));
                pos += 4;
            }
            // Each call returns the position after the 20 bytes it wrote, so the two points and
            // the log IDs that follow are chained without fixed offsets.
            pos = FillGpsPoint(command, pos, q.StartTime, q.StartSpeed, q.StartLatitude, q.StartLongitude, q.StartAltitude, q.StartDirection, q.StartLogId, q.StartFlags);
            pos = FillGpsPoint(command, pos, q.EndTime, q.EndSpeed, q.EndLatitude, q.EndLongitude, q.EndAltitude, q.EndDirection, q.EndLogId, q.EndFlags);
            foreach (Int32 logId in new Int32[] { q.LogId1, q.LogId2, q.LogId3, q.LogId4, q.LogId5 })
            {
                Put(command, pos, 4, Level4Converter.IntToBytes(logId));
                pos += 4;
            }
        }

        /// <summary>
        /// Writes one 20-byte point record: time at bytes 0 to 3, speed at 4, latitude at 5 to 8,
        /// longitude at 9 to 12, altitude at 13, direction at 14, log ID at 15 to 18 and flags at
        /// 19 (all relative to pos).
        /// </summary>
        private static int FillGpsPoint(byte[] command, int pos, Int32 time, byte speed, Int32 latitude, Int32 longitude,
            byte altitude, byte direction, Int32 logId, byte flags)
        {
            Put(command, pos, 4, Level4Converter.IntToBytes(time));
            command[pos + 4] = speed;
            // Latitude and longitude are divided by 10 with truncation, exactly as the zone points
            // are.
            Put(command, pos + 5, 4, Level4Converter.IntToBytes(latitude / 10));
            Put(command, pos + 9, 4, Level4Converter.IntToBytes(longitude / 10));
            command[pos + 13] = altitude;
            command[pos + 14] = direction;
            Put(command, pos + 15, 4, Level4Converter.IntToBytes(logId));
            command[pos + 19] = flags;
            return pos + 20;
        }
    }
}
