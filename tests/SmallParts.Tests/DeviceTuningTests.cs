/*
 * Round-trip checks for the tuning classes: each test fills one object, serializes blocks with
 * SetSetting, decodes each packet into a fresh object with GetSetting, and compares fields.
 * AssertPacket checks every packet's framing before it is decoded, so a failure points either at
 * the frame or at a field. The device test drives seven block codes through one receiving object,
 * so fields spread across blocks accumulate there. The second test does the same for a CAN receive
 * slot and for the SPI settings, whose packet uses block code 0x00.
 */
using SensorAdministratorCAN;
using Xunit;

namespace SmallParts.Tests
{
    public class DeviceTuningTests
    {
        /// <summary>Header 0x51, command 0x90, body length in byte 3, block code in byte 4, XOR of bytes 1..n-2 last.</summary>
        static void AssertPacket(byte[] p, byte code)
        {
            Assert.Equal((byte)KOD_CMD.REQ, p[0]);
            Assert.Equal((byte)KOD_CMD.CMD_SET, p[2]);
            // The length byte counts everything from the block code up to, but not including, the
            // checksum. A 10-byte packet must carry 5 here, covering bytes 4 to 8.
            Assert.Equal(p.Length - 5, p[3]);
            Assert.Equal(code, p[4]);
            byte x = 0;
            // The XOR starts at index 1, so the header byte is outside the checksum while the
            // command, length and code bytes are inside it.
            for (int i = 1; i < p.Length - 1; i++) x ^= p[i];
            Assert.Equal(x, p[p.Length - 1]);
        }

        [Fact]
        public void DeviceBlocksSetOnFreshObjectReadBack()
        {
            DeviceTuning set = new DeviceTuning();
            // The speed is set from text and read back through can_speedStr, so the round trip
            // also checks the mapping from number to text.
            set.can_speedUint32 = set.GetCanSpeed("250 kBs");
            set.rs485_speed = 19200;
            "CAN-A1".CopyTo(0, set.execution, 0, 6);
            set.ssRs485rx[2].protocolCod = 3; set.ssRs485rx[2].address = 17; set.ssRs485rx[2].lenghtBit = 16;
            set.ssRs485rx[2].sMdac.multiply = 5; set.ssRs485rx[2].timeAverage = 9;
            // 100000 is above 65535, so this level only reads back if it travels in more than two
            // bytes.
            set.ssRs485rx[2].porog[0].level = 100000; set.ssRs485rx[2].porog[1].level = 7; set.ssRs485rx[2].porog[1].direct = 1;
            set.ssRs485tx[3].timeSend = 600; set.ssRs485tx[3].lenghtPack = 4; set.ssRs485tx[3].packet[15] = 0xAB;
            set.ssCnt[1].regime = STR_DEFINE.CNT_REGIM_frequency; set.ssCnt[1].levEvent = 1234;
            set.ssDin[3].timeToOne = 40; set.ssDin[0].timeToNull = 50;
            set.ssAin[5].regime = DeviceTuning.AIN_REGIM_compatator; set.ssAin[5].sMdac.divider = 4; set.ssAin[5].porog[1].level = 4095;
            set.ssDout[1].codeType = 0x21; set.ssDout[1].porogEnd = 777;

            DeviceTuning got = new DeviceTuning();
            // One packet per block code is decoded into the same object, so each later assert
            // depends on the block that carries that field.
            foreach (byte code in new byte[] { 0x00, 0x03, 0x0C, 0x12, 0x15, 0x1E, 0x22 })
            {
                byte[] packet = set.SetSetting(code);
                AssertPacket(packet, code);
                got.GetSetting(packet);
            }

            Assert.Equal("250 kBs", got.can_speedStr);
            Assert.Equal(19200u, got.rs485_speed);
            Assert.Equal("CAN-A1", new string(got.execution, 0, 6));
            sSetRs485rx rx = got.ssRs485rx[2];
            // Both arrays hold boxed values, and a boxed byte 3 does not equal a boxed int 3, so
            // the casts make the types match as well as the values.
            Assert.Equal(new object[] { (byte)3, (byte)17, (byte)16, (byte)5, (byte)9, 100000u, 7u, (byte)1 },
                new object[] { rx.protocolCod, rx.address, rx.lenghtBit, rx.sMdac.multiply, rx.timeAverage, rx.porog[0].level, rx.porog[1].level, rx.porog[1].direct });
            Assert.Equal(600, got.ssRs485tx[3].timeSend);
            Assert.Equal(4, got.ssRs485tx[3].lenghtPack);
            Assert.Equal(0xAB, got.ssRs485tx[3].packet[15]);
            Assert.Equal(STR_DEFINE.CNT_REGIM_frequency, got.ssCnt[1].regime);
            Assert.Equal(1234, got.ssCnt[1].levEvent);
            Assert.Equal(40, got.ssDin[3].timeToOne);
            Assert.Equal(50, got.ssDin[0].timeToNull);
            Assert.Equal(DeviceTuning.AIN_REGIM_compatator, got.ssAin[5].regime);
            Assert.Equal(4, got.ssAin[5].sMdac.divider);
            Assert.Equal(4095u, got.ssAin[5].porog[1].level);
            Assert.Equal(0x21, got.ssDout[1].codeType);
            Assert.Equal(777u, got.ssDout[1].porogEnd);
            // The test never sets this field, yet it must read back as all ones after the round
            // trip.
            Assert.Equal(0xFFFFFFFFu, got.ssDout[0].porogStart);
        }

        [Fact]
        public void CanAndSpiBlocksReadBack()
        {
            CanTuning can = new CanTuning();
            // The mask 0x1FFFFFFF is the largest 29-bit value, so every address bit must survive.
            can.ssSetCanRx[11].address = 0x18FEF100; can.ssSetCanRx[11].mask_address = 0x1FFFFFFF;
            can.ssSetCanRx[11].startBit = 8; can.ssSetCanRx[11].lenghtBit = 16; can.ssSetCanRx[11].porog[1].level = 300;
            byte[] packet = can.SetSetting(11);
            AssertPacket(packet, 11);
            CanTuning canGot = new CanTuning();
            canGot.GetSetting(packet);
            Assert.Equal(0x18FEF100u, canGot.ssSetCanRx[11].address);
            Assert.Equal(0x1FFFFFFFu, canGot.ssSetCanRx[11].mask_address);
            Assert.Equal(16, canGot.ssSetCanRx[11].lenghtBit);
            Assert.Equal(300u, canGot.ssSetCanRx[11].porog[1].level);

            new CodeDataSource();
            // The event mask sets only the top and bottom bits, so any lost byte at either end of
            // the 64 bits shows up.
            SpiTuning spi = new SpiTuning { timeSend = 30, address = 7, mask_evt = 0x8000000000000001UL };
            spi.dataUnit[14] = new SpiDataUnit { codeType = (byte)(CodeDataSource.GetDataCod("RS485") | 2), startBit = 4, lenghtBit = 12 };
            packet = spi.SetSetting();
            AssertPacket(packet, 0x00);
            SpiTuning spiGot = new SpiTuning();
            spiGot.GetSetting(packet);
            Assert.Equal(30, spiGot.timeSend);
            Assert.Equal(7, spiGot.address);
            Assert.Equal(0x8000000000000001UL, spiGot.mask_evt);
            Assert.Equal("RS485", CodeDataSource.GetDataName(spiGot.dataUnit[14].codeType));
            Assert.Equal(2, CodeDataSource.GetDataCodAddress(spiGot.dataUnit[14].codeType));
            Assert.Equal(12, spiGot.dataUnit[14].lenghtBit);
        }
    }
}
