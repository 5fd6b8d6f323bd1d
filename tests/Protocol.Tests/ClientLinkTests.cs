/*
 * Sets the client transport against a loopback listener acting as the server. The test reads the
 * four requests the client writes and checks their tags and sizes. It then writes two server
 * packets in uneven pieces and checks that the client raises exactly one packFromSrv event per
 * packet, in order. ReadAtLeast gathers bytes until the count is reached or the peer closes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using SrvInteractForClientLib;
using TransitServisLib;
using Xunit;

namespace Protocol.Tests
{
    public class ClientLinkTests
    {
        /// <summary>
        /// It may return fewer than count bytes when the stream ends, so the caller checks the
        /// length.
        /// </summary>
        static byte[] ReadAtLeast(NetworkStream s, int count)
        {
            MemoryStream got = new MemoryStream();
            byte[] buf = new byte[1024];
            while (got.Length < count)
            {
                int n = s.Read(buf, 0, buf.Length);
                if (n == 0) break;
                got.Write(buf, 0, n);
            }
            return got.ToArray();
        }

        [Fact]
        public void Client_link_sends_requests_and_raises_one_event_per_packet_from_server()
        {
            // Port 0 lets the system pick a free port, which is read back from the endpoint.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            GPRSTransportLevel level = new GPRSTransportLevel();
            List<IPacket> received = new List<IPacket>();
            // Events can arrive on another thread, so the list is locked on every access.
            level.packFromSrv += pk => { lock (received) received.Add(pk); };
            try
            {
                Assert.True(level.ConnectToServer("127.0.0.1", port));
                using (TcpClient peer = listener.AcceptTcpClient())
                {
                    // Reads fail after 5 seconds instead of hanging if the client sends too
                    // little.
                    peer.ReceiveTimeout = 5000;
                    NetworkStream s = peer.GetStream();

                    level.Authentication("disp", "pw");
                    level.SendQuery("tt01", 1, 5);
                    level.SendCommand("tt01", 42, new byte[] { 1, 2 });
                    level.SendAckExtendCl(0, 17);
                    // 16 + 28 + 22 + 16 = 82 bytes, so the packets start at 0, 16, 44 and 66.
                    int expected = 16 + 28 + 22 + 16;
                    byte[] sent = ReadAtLeast(s, expected);
                    Assert.Equal(expected, sent.Length);
                    int pos = 0;
                    PacketAuth auth = (PacketAuth)Packet.PacketIdentifyNew(sent, ref pos);
                    auth.DisassemblePacket(sent, pos);
                    Assert.Equal("disp", auth.Login);
                    Assert.Equal(new[] { "%AuC", "%SeQ", "%SnC", "%AcC" },
                        new[] { 0, 16, 44, 66 }.Select(i => Encoding.ASCII.GetString(sent, i, 4)));

                    // An ack split over two reads, the second read followed by the start of the next packet
                    byte[] ack = new PacketAckExSr().AssemblePacket(0, 0L, 1, 2);
                    byte[] ackCl = new PacketAckExCl().AssemblePacket(0, 3, 4);
                    // The first write is part of the first packet, the second finishes it and
                    // starts the next one, and the third finishes that. The pauses keep the writes
                    // in separate reads.
                    byte[][] writes = { ack.Take(10).ToArray(), ack.Skip(10).Concat(ackCl.Take(6)).ToArray(), ackCl.Skip(6).ToArray() };
                    foreach (byte[] w in writes)
                    {
                        s.Write(w, 0, w.Length);
                        Thread.Sleep(150);
                    }
                    // Waits up to 50 × 100 ms for both events, then 200 ms more so that an extra
                    // event would be caught.
                    for (int i = 0; i < 50 && received.Count < 2; i++)
                        Thread.Sleep(100);
                    Thread.Sleep(200);
                }
                lock (received)
                    Assert.Equal(new[] { typeof(PacketAckExSr), typeof(PacketAckExCl) }, received.Select(p => p.GetType()));
            }
            finally
            {
                level.CloseConnection();
                listener.Stop();
            }
        }
    }
}
