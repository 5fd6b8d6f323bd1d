/*
 * Checks the tracker protocol encoder against its decoder. An encoded identity answer must decode
 * back to the same fields in a 160-byte frame. A zone configuration with a single zone must still
 * be sent as ZoneConfig.PACKET_COUNT frames of 160 bytes each.
 */
using RALRIRO.A1;
using RALRIRO.A1.Entity;
using Xunit;

namespace DataManager.Tests
{
    public class EncoderTests
    {
        [Fact]
        public void EncodedFrameDecodesBackToTheSameEntity()
        {
            IdConfig sent = new IdConfig { CommandID = CommandDescriptor.IdConfigAnswer, MessageID = 513, ShortID = "7001",
                DevIdShort = "7001", DevIdLong = "LONG-ID-7001", ModuleIdGps = "GPS1", VerProtocolShort = "A1" };
            // EncodeMessage fills the entity's own Source, which is then passed to the decoder.
            Encoder.EncodeMessage(sent);

            IdConfig got = (IdConfig)Decoder.DecodeMessage(sent.Source);

            // One identity answer fits in a single 160-byte frame.
            Assert.Equal(160, sent.Source.Length);
            Assert.Equal(CommandDescriptor.IdConfigAnswer, got.CommandID);
            Assert.Equal(513, got.MessageID);
            Assert.Equal("7001", got.ShortID);
            Assert.Equal("LONG-ID-7001", got.DevIdLong);
            Assert.Equal("GPS1", got.ModuleIdGps);
            Assert.Equal("A1", got.VerProtocolShort);
        }

        [Fact]
        public void ZoneConfigGoesAsItsPacketCount()
        {
            ZoneConfig zc = new ZoneConfig { CommandID = CommandDescriptor.MC_ZoneConfig, ShortID = "7001", ZoneMsgID = 5 };
            // One zone with a mask and three points given as integer coordinates.
            zc.AddZone(new Zone(new ZoneMask(1, 1, 0, 0),
                new[] { new ZonePoint(33000000, 22000000), new ZonePoint(33100000, 22000000), new ZonePoint(33100000, 22100000) }));

            Encoder.EncodeMessage(zc);

            // Source and Message both hold PACKET_COUNT entries even though only one zone was
            // added.
            Assert.Equal(ZoneConfig.PACKET_COUNT, zc.Source.Count);
            Assert.Equal(ZoneConfig.PACKET_COUNT, zc.Message.Count);
            Assert.All(zc.Source, frame => Assert.Equal(160, frame.Length));
        }
    }
}
