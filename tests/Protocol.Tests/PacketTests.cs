/*
 * Checks that each packet class of the transfer protocol can be written with AssemblePacket, found
 * in a byte stream and read back with equal fields. Server-side packets go through RoundTrip,
 * which places them after three bytes that are not a packet, so both identification calls have to
 * find them there. Tracker packets are fed to a subclass of the tracker data handler that records
 * every packet raised by its event. This covers several packets in one read and one packet split
 * across two reads. The last two tests split an upgrade file into one packet per known command.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DataTransferLib;
using TransitServisLib;
using Xunit;

namespace Protocol.Tests
{
    public class PacketTests
    {
        static byte[] Cat(params byte[][] parts)
        {
            // Joins the parts, in order, into one array.
            return parts.SelectMany(p => p).ToArray();
        }

        static IPacket RoundTrip(byte[] packet, TypePacket type)
        {
            // The three leading ASCII bytes are not a packet, so the identifiers must search past
            // them instead of reading at position 0.
            byte[] stream = Cat(Encoding.ASCII.GetBytes("xyz"), packet);
            int pos = 0;
            Assert.Equal((int)type, Packet.PacketIdentify(stream, ref pos));
            // pos is reset because PacketIdentify moved it, and PacketIdentifyNew must find the
            // same start again.
            pos = 0;
            IPacket pk = Packet.PacketIdentifyNew(stream, ref pos);
            // Position 3 is the first byte of the packet, right after the three prefix bytes.
            Assert.Equal(3, pos);
            // DisassemblePacket returns the number of bytes it consumed, which must be the whole
            // assembled packet and nothing more.
            Assert.Equal(packet.Length, pk.DisassemblePacket(stream, pos));
            return pk;
        }

        [Fact]
        public void Server_packets_assemble_identify_and_disassemble_at_an_offset()
        {
            PacketAuth auth = (PacketAuth)RoundTrip(new PacketAuth("disp1", "secret").AssemblePacket(), TypePacket.AUTH);
            Assert.Equal("disp1", auth.Login);
            Assert.Equal("secret", auth.Password);

            // The arguments put 77 into IDLastPack and 5 into MessageID_In, the two fields
            // checked.
            PacketAckExSr sr = (PacketAckExSr)RoundTrip(new PacketAckExSr().AssemblePacket(1, 77L, 5, 6), TypePacket.ACK_EX_SR);
            Assert.Equal(77L, sr.IDLastPack);
            Assert.Equal(5, sr.MessageID_In);

            PacketAckExCl cl = (PacketAckExCl)RoundTrip(new PacketAckExCl().AssemblePacket(0, 9, 10), TypePacket.ACK_EX_CL);
            Assert.Equal(9, cl.MessageID_In);
            Assert.Equal(10, cl.MessageID);

            PacketInfo info = (PacketInfo)RoundTrip(new PacketInfo(3, "tt01", 12L, new byte[] { 1, 2, 3 }, null).AssemblePacket(), TypePacket.INFO);
            Assert.Equal("tt01", info.LoginTT);
            Assert.Equal(new byte[] { 1, 2, 3 }, info.Packet);

            PacketSendCommand cmd = (PacketSendCommand)RoundTrip(new PacketSendCommand().AssemblePacket(4, "tt02", 55, new byte[] { 9, 8 }), TypePacket.SEND_COMMAND);
            Assert.Equal(55, cmd.IDCmdInClDB);
            Assert.Equal(new byte[] { 9, 8 }, cmd.ComText);

            PacketSendQuery query = (PacketSendQuery)RoundTrip(PacketSendQuery.AssemblePacket("tt03", 100L, 200L, 8), TypePacket.SEND_QUERY);
            Assert.Equal("tt03", query.LoginTT);
            Assert.Equal(200L, query.Param2);

            Dictionary<long, byte[]> rows = new Dictionary<long, byte[]>() { { 41L, new byte[] { 4, 1 } } };
            PacketResult assembler = new PacketResult(0, "tt04", 0, null);
            // The rows are written keyed by id, and the assembler itself remembers the last id it
            // wrote: 41, the only key.
            PacketResult res = (PacketResult)RoundTrip(assembler.AssemblePacket(0, rows), TypePacket.RESULT);
            Assert.Equal(new byte[] { 4, 1 }, res.res_query[41L]);
            Assert.Equal(41L, assembler.LastIDInResult);

            PacketAnswCommand answ = (PacketAnswCommand)RoundTrip(new PacketAnswCommand(2, 55, 1, new byte[] { 7 }).AssemblePacket(), TypePacket.ANSW_COMMAND);
            Assert.Equal(55, answ.ID_CommandCl);
            Assert.Equal(new byte[] { 7 }, answ.ComText);
        }

        class TrackerHandler : HandlingOfIncomDataTT
        {
            public readonly List<IPacket> Packets = new List<IPacket>();
            /// <summary>
            /// Each packet the base class raises through packFromLanralin is appended, so Packets
            /// keeps parse order across all calls.
            /// </summary>
            public TrackerHandler() : base(true) { packFromLanralin += (c, pk) => Packets.Add(pk); }
            public IPacket Parse(byte[] data)
            {
                // A fresh connection on each call means no bytes left over from an earlier call
                // join the next one.
                ConnectionInfo conn = new ConnectionInfo();
                conn.EnQueueIncomPack(data);
                IncomToParser(conn);
                // Returns the most recent packet; Last throws if nothing has been raised yet.
                return Packets.Last();
            }
            public IPacket ParseReads(params byte[][] reads)
            {
                // All reads share one connection, so a packet cut between reads is completed by
                // the following one.
                ConnectionInfo conn = new ConnectionInfo();
                foreach (byte[] data in reads)
                {
                    conn.EnQueueIncomPack(data);
                    IncomToParser(conn);
                }
                return Packets.Last();
            }
        }

        [Fact]
        public void Tracker_packets_are_identified_and_disassembled_by_the_TT_handler()
        {
            TrackerHandler h = new TrackerHandler();
            // Bytes 0 to 63 form two 32-byte records, which the record checks below rely on.
            byte[] bins = Enumerable.Range(0, 64).Select(i => (byte)i).ToArray();

            PacketAuthTT auth = (PacketAuthTT)h.Parse(new PacketAuthTT("tt01", "pw").AssemblePacket());
            Assert.IsNotType<PacketAuthExtendTT>(auth);
            Assert.Equal("tt01", auth.Login);
            Assert.Equal("pw", auth.Password);

            PacketAuthExtendTT ext = (PacketAuthExtendTT)h.Parse(new PacketAuthExtendTT("2.1", "tt02", "pw2").AssemblePacket());
            Assert.Equal("2.1", ext.Version);
            Assert.Equal("tt02", ext.Login);

            PacketMultiBinTT mbin = (PacketMultiBinTT)h.Parse(new PacketMultiBinTT().AssemblePacket(bins));
            Assert.IsNotType<PacketPKMultiBin>(mbin);
            // The 64 bytes give two records, and the second one is bytes 32 to 63.
            Assert.Equal(2, mbin.lst_newBin.Count);
            Assert.Equal(bins.Skip(32).ToArray(), mbin.lst_newBin[1]);

            // PK: first record whole, the next one as a mask (bit 31 = byte 0) and the changed byte
            byte[] pk = Cat(PacketTT.PK_MBIN_TT, new byte[] { 2 }, bins.Take(32).ToArray(), new byte[] { 0x80, 0, 0, 0, 0xEE });
            PacketPKMultiBin pkBin = (PacketPKMultiBin)h.Parse(pk);
            Assert.Equal(2, pkBin.lst_newBin.Count);
            // The second record copies the first and replaces byte 0 with 0xEE, giving 0xEE
            // followed by bytes 1 to 31.
            Assert.Equal(Cat(new byte[] { 0xEE }, bins.Skip(1).Take(31).ToArray()), pkBin.lst_newBin[1]);

            Assert.IsType<PacketCmdRequestTT>(h.Parse(new PacketCmdRequestTT().AssemblePacket()));
            Assert.Equal(1, ((PacketResponseTT)h.Parse(new PacketResponseTT().AssemblePacket(true))).Cod_answ);

            byte[] a1 = A1Tests.Frame(0x31, 1, new byte[99]).Skip(16).ToArray();
            PacketA1TT pkA1 = (PacketA1TT)h.Parse(new PacketA1TT().AssemblePacket("a@b.c", a1));
            Assert.Equal(160, pkA1.PacketSize);
            Assert.IsType<RALRIRO.A1.Entity.DataGpsAnswer>(RALRIRO.A1.Decoder.DecodeMessage(pkA1.ComText));

            // 40 raw bytes with no known header are read as one binary record made of the first 32
            // bytes.
            PacketBinTT bin = (PacketBinTT)h.Parse(bins.Take(40).ToArray());
            Assert.Equal(bins.Take(32).ToArray(), bin.Packet);

            // One packet per Parse call above: eight calls give eight packets.
            Assert.Equal(8, h.Packets.Count);
        }

        [Fact]
        public void Tracker_auth_after_another_packet_in_the_same_read_keeps_login_and_password()
        {
            TrackerHandler h = new TrackerHandler();
            byte[] stream = Cat(new PacketResponseTT().AssemblePacket(true), new PacketAuthTT("tt01", "pw").AssemblePacket());

            PacketAuthTT auth = (PacketAuthTT)h.Parse(stream);

            // Both packets of the read are raised, and the auth packet, which comes last, still
            // has its login and password.
            Assert.Equal(2, h.Packets.Count);
            Assert.Equal("tt01", auth.Login);
            Assert.Equal("pw", auth.Password);
        }

        [Fact]
        public void Tracker_multi_bin_cut_after_another_packet_gives_all_records_once_the_rest_arrives()
        {
            TrackerHandler h = new TrackerHandler();
            byte[] bins = Enumerable.Range(0, 64).Select(i => (byte)i).ToArray();
            byte[] stream = Cat(new PacketResponseTT().AssemblePacket(true), new PacketMultiBinTT().AssemblePacket(bins));

            // The stream is cut three bytes before its end, inside the multi-bin packet; the
            // second read delivers those three bytes.
            PacketMultiBinTT mbin = (PacketMultiBinTT)h.ParseReads(stream.Take(stream.Length - 3).ToArray(), stream.Skip(stream.Length - 3).ToArray());

            // Two packets in total: the multi-bin is raised once, after the rest arrives, not once
            // per read.
            Assert.Equal(2, h.Packets.Count);
            Assert.Equal(2, mbin.lst_newBin.Count);
            Assert.Equal(bins.Skip(32).ToArray(), mbin.lst_newBin[1]);
        }

        [Fact]
        public void Tracker_packets_sharing_one_buffer_are_all_raised()
        {
            TrackerHandler h = new TrackerHandler();
            byte[] bins = Enumerable.Range(0, 64).Select(i => (byte)i).ToArray();

            h.Parse(Cat(new PacketResponseTT().AssemblePacket(true), new PacketMultiBinTT().AssemblePacket(bins),
                new PacketResponseTT().AssemblePacket(false)));

            // Three packets in stream order: the true response with code 1 first, and the false
            // response with code 0 last.
            Assert.Equal(3, h.Packets.Count);
            Assert.Equal(1, ((PacketResponseTT)h.Packets[0]).Cod_answ);
            Assert.Equal(bins.Skip(32).ToArray(), ((PacketMultiBinTT)h.Packets[1]).lst_newBin[1]);
            Assert.Equal(0, ((PacketResponseTT)h.Packets[2]).Cod_answ);
        }

        [Fact]
        public void Upgrade_file_is_split_into_packets_once_each()
        {
            byte[] file = Encoding.ASCII.GetBytes("VER\r\n1.02\r\nRESET\r\n\r\nDATA\r\n010203\r\n");
            List<byte[]> packets = ParserOfUpgradeForTT.StrippingOfUpg(file);

            Assert.Equal(3, packets.Count);
            Assert.Equal("VER\r\n1.02\r\n", Encoding.ASCII.GetString(packets[0]));
            Assert.Equal("RESET\r\n", Encoding.ASCII.GetString(packets[1]));
            // The data line becomes bytes 1, 2, 3 between the command line and a trailing CRLF,
            // while the VER line stays as text.
            Assert.Equal(Cat(Encoding.ASCII.GetBytes("DATA\r\n"), new byte[] { 1, 2, 3 }, Encoding.ASCII.GetBytes("\r\n")), packets[2]);
        }

        [Fact]
        public void Upgrade_file_unknown_commands_add_no_packet()
        {
            byte[] file = Encoding.ASCII.GetBytes("UNK\r\n0\r\nRESET\r\n\r\nXYZ\r\n1\r\n");
            List<byte[]> packets = ParserOfUpgradeForTT.StrippingOfUpg(file);

            // The unknown commands UNK and XYZ, with their value lines, produce nothing; only
            // RESET remains.
            Assert.Equal(1, packets.Count);
            Assert.Equal("RESET\r\n", Encoding.ASCII.GetString(packets[0]));
        }
    }
}
