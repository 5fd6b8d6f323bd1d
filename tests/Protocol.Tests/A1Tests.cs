/*
 * Checks the decoder of the A1 device protocol, and the converters beneath it, against frames
 * built by hand. Frame wraps a command byte, a message id and a 99-byte body as a device would.
 * The level-3 payload is packed into 6-bit symbols inside a 144-byte level-1 packet with a
 * checksum symbol, which follows a 16-byte head made of an e-mail field and a "%%" marker. The
 * tests cover answer types, field decoding, the error codes of rejected frames, converter round
 * trips and the first rule Validate reports.
 */
using System;
using System.Text;
using Decoder = RALRIRO.A1.Decoder;
using RALRIRO.A1;
using RALRIRO.A1.Entity;
using RALRIRO.A1.Error;
using Xunit;

namespace Protocol.Tests
{
    public class A1Tests
    {
        /// <summary>Level-0 frame as a device sends it: 13-byte e-mail, "\0%%", level-1 packet.</summary>
        internal static byte[] Frame(byte cmd, ushort msgId, byte[] sub, string shortId = "ABCD")
        {
            // Level 3 is 102 bytes: the command at 0, the message id at 1 and 2, then the body
            // from 3. A 99-byte body fills it to the end.
            byte[] level3 = new byte[102];
            level3[0] = cmd;
            Level4Converter.UShortToBytes(msgId).CopyTo(level3, 1);
            Array.Copy(sub, 0, level3, 3, sub.Length);

            byte[] level1 = new byte[144];
            // The head symbols are two zeros, then 34, then the four-character short id at 3 to 6;
            // byte 7 is kept for the checksum.
            level1[0] = level1[1] = Level1Converter.ValueToSymbol(0);
            level1[2] = Level1Converter.ValueToSymbol(34);
            Encoding.ASCII.GetBytes(shortId).CopyTo(level1, 3);
            // The 102 payload bytes become 136 symbols (102 × 8 / 6), which fill positions 8 to
            // 143.
            Level1Converter.Encode8BitTo6(level3).CopyTo(level1, 8);
            // The checksum adds bytes 0 to 136, skipping the checksum slot, and keeps the low 8
            // bits. It then stores the top 6 bits as one symbol; e.g. a sum of 0x1F3 is cut to
            // 0xF3 = 243, and 243 >> 2 = 60.
            int sum = 0;
            for (int i = 0; i <= 136; i++)
                if (i != 7) sum = (sum + level1[i]) & 0xFF;
            level1[7] = Level1Converter.ValueToSymbol((byte)(sum >> 2));

            // Bytes 0 to 12 hold the zero-padded e-mail, byte 13 stays zero, bytes 14 and 15 are
            // '%', and the level-1 packet takes 16 to 159.
            byte[] frame = new byte[160];
            Encoding.ASCII.GetBytes("a@b.c").CopyTo(frame, 0);
            frame[14] = frame[15] = (byte)'%';
            level1.CopyTo(frame, 16);
            return frame;
        }

        [Fact]
        public void DecodeMessage_turns_gps_frame_into_DataGpsAnswer()
        {
            byte[] sub = new byte[99];
            // Byte 2 is set to 1 and a single record is expected back. Time, latitude and
            // longitude are 4-byte integers at 3, 7 and 11, speed sits at 15 and flags at 16.
            Level4Converter.UShortToBytes(0x00A7).CopyTo(sub, 0); // time, lat, lon, speed, flags
            sub[2] = 1;
            Level4Converter.IntToBytes(1000).CopyTo(sub, 3);
            Level4Converter.IntToBytes(5000000).CopyTo(sub, 7);
            Level4Converter.IntToBytes(-3000000).CopyTo(sub, 11);
            sub[15] = 60;
            sub[16] = 0x08;

            DataGpsAnswer answer = (DataGpsAnswer)Decoder.DecodeMessage(Frame(0x31, 513, sub));

            Assert.Equal(CommandDescriptor.DataGpsAuto, answer.CommandID);
            Assert.Equal(513, answer.MessageID);
            DataGps gps = Assert.Single(answer.DataGpsList);
            Assert.Equal(1000, gps.Time);
            // Coordinates come back at ten times the sent values: 5000000 becomes 50000000.
            Assert.Equal(50000000, gps.Latitude);
            Assert.Equal(-30000000, gps.Longitude);
            Assert.Equal(60, gps.Speed);
            // Here the flag byte 0x08 is what the point's validity is expected from.
            Assert.True(gps.Valid);
        }

        [Fact]
        public void DecodeMessage_string_overload_keeps_the_last_symbol()
        {
            // Each byte becomes one char with the same code. The string overload must then decode
            // the same frame and keep all 160 chars in Message, the last one included.
            string frame = new string(Array.ConvertAll(Frame(0x2B, 1, new byte[99]), b => (char)b));
            CommonDescription cd = Decoder.DecodeMessage(frame);
            Assert.IsType<EventConfig>(cd);
            Assert.Equal(frame, cd.Message);
        }

        [Theory]
        [InlineData(0x15, typeof(SmsAddrConfig))]
        [InlineData(0x2A, typeof(PhoneNumberConfig))]
        [InlineData(0x17, typeof(EventConfig))]
        [InlineData(0x2C, typeof(UniqueConfig))]
        [InlineData(0x2F, typeof(IdConfig))]
        [InlineData(0x19, typeof(ZoneConfigConfirm))]
        [InlineData(0x2E, typeof(DataGpsAnswer))]
        [InlineData(0x50, typeof(GprsBaseConfig))]
        [InlineData(0x3D, typeof(GprsEmailConfig))]
        [InlineData(0x53, typeof(GprsFtpConfig))]
        [InlineData(0x52, typeof(GprsSocketConfig))]
        [InlineData(0x40, typeof(GprsProviderConfig))]
        public void DecodeMessage_maps_each_device_answer_to_its_entity(int cmd, Type entity)
        {
            // Each answer command byte must yield its own entity type; the body is all zeros.
            Assert.IsType(entity, Decoder.DecodeMessage(Frame((byte)cmd, 7, new byte[99])));
        }

        [Fact]
        public void DecodeMessage_reads_negative_speed_change_and_phone_fields()
        {
            byte[] sub = new byte[99];
            // 0xF6 is 246, and read as a signed byte it is 246 - 256 = -10.
            sub[0] = 0xF6;
            EventConfig ec = (EventConfig)Decoder.DecodeMessage(Frame(0x2B, 1, sub));
            Assert.Equal(-10, ec.SpeedChange);

            sub = new byte[99];
            // The phone number goes at 33 in an 11-byte field, and the name at 45 in an 8-byte
            // field.
            Level4Converter.TelNumberToBytes("+79161234567", 11).CopyTo(sub, 33);
            Level4Converter.StringToBytes("Иван", 8).CopyTo(sub, 45);
            PhoneNumberConfig pnc = (PhoneNumberConfig)Decoder.DecodeMessage(Frame(0x16, 1, sub));
            Assert.Equal("+79161234567", pnc.NumberDspt);
            Assert.Equal("Иван", pnc.Name1);
        }

        [Fact]
        public void DecodeMessage_rejects_bad_frames_with_A1_codes()
        {
            byte[] badCrc = Frame(0x2B, 1, new byte[99]);
            // Adds 1 to the checksum symbol's 6-bit value, wrapping at 64, so the symbol stays
            // legal but no longer matches the sum.
            badCrc[16 + 7] = Level1Converter.ValueToSymbol((byte)((Level1Converter.SymbolToValue(badCrc[23]) + 1) & 63));
            byte[] noStart = Frame(0x2B, 1, new byte[99]);
            noStart[14] = (byte)'x';

            // Each failure has its own code: a bad checksum gives A1_4, command 0x7F gives A1_5, a
            // 159-byte array one short of a frame gives A1_1, and a missing '%' at byte 14 gives
            // A1_2.
            Assert.StartsWith("A1_4.", Assert.Throws<A1Exception>(() => Decoder.DecodeMessage(badCrc)).Message);
            Assert.StartsWith("A1_5.", Assert.Throws<A1Exception>(() => Decoder.DecodeMessage(Frame(0x7F, 1, new byte[99]))).Message);
            Assert.StartsWith("A1_1.", Assert.Throws<A1Exception>(() => Decoder.DecodeMessage(new byte[159])).Message);
            Assert.StartsWith("A1_2.", Assert.Throws<A1Exception>(() => Decoder.DecodeMessage(noStart)).Message);
        }

        [Fact]
        public void Level1_symbols_round_trip_and_string_keeps_every_char()
        {
            byte[] data = new byte[102];
            // i * 37 wraps modulo 256 when cast, giving bytes spread over the range; e.g. i = 7
            // gives 259, stored as 3.
            for (int i = 0; i < data.Length; i++) data[i] = (byte)(i * 37);
            byte[] symbols = Level1Converter.Encode8BitTo6(data);
            // Every symbol must fall in the 64-character alphabet of letters, digits, '+' and '-'.
            Assert.All(symbols, s => Assert.Contains((char)s, "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+-"));
            Assert.Equal(data, Level1Converter.Decode6BitTo8(symbols));
            Assert.Equal(new byte[] { 65, 66, 67 }, Level1Converter.StringToByteArray("ABC"));
        }

        [Fact]
        public void Level4_numbers_text_and_phone_numbers_round_trip()
        {
            byte[] buf = new byte[40];
            Level4Converter.IntToBytes(-123456).CopyTo(buf, 0);
            Level4Converter.UShortToBytes(0xBEEF).CopyTo(buf, 4);
            Level4Converter.StringToBytes("Ёлка", 10).CopyTo(buf, 6);
            Level4Converter.TelNumberToBytes("+7*12#", 8).CopyTo(buf, 20);

            Assert.Equal(-123456, Level4Converter.BytesToInt(buf, 0));
            Assert.Equal(0xBEEF, Level4Converter.BytesToUShort(buf, 4));
            // 0xBEEF is stored high byte first, so 0xEF lands at offset 5.
            Assert.Equal(0xEF, buf[5]);
            Assert.Equal(0xEB, buf[7]); // 'л' in Win-1251
            // Reading back turns Ё into Е, so the text round trip is not exact for that letter.
            Assert.Equal("Елка", Level4Converter.BytesToString(buf, 6, 10));
            // Phone fields keep '+', '*' and '#' as well as digits.
            Assert.Equal("+7*12#", Level4Converter.BytesToTelNumber(buf, 20, 8));
        }

        [Fact]
        public void Validate_reports_first_broken_rule()
        {
            string error;
            EventConfig ec = new EventConfig();
            ec.CourseBend = 10;
            ec.Distance1 = ec.Distance2 = 100;
            // Passing error as the message shows the reason if this valid setup is ever rejected.
            Assert.True(ec.Validate(out error), error);
            // Distance2 at 99 against Distance1 at 100 is rejected with code A1_11, and the
            // message names the field.
            ec.Distance2 = 99;
            Assert.False(ec.Validate(out error));
            Assert.StartsWith("A1_11.", error);
            Assert.Contains("Distance2", error);

            PhoneNumberConfig pnc = new PhoneNumberConfig();
            Assert.True(pnc.Validate(out error), error);
            // A 12-digit SOS number is rejected with A1_9.
            pnc.NumberSOS = "123456789012";
            Assert.False(pnc.Validate(out error));
            Assert.StartsWith("A1_9.", error);
        }
    }
}
