// Stand-in for the transit server (not part of this product's build): a TCP server on 127.0.0.1 that speaks the server protocol through TransitServisLib's packet classes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

using TransitServisLib;

namespace TransitServer
{
    /// <summary>
    /// Usage: TransitServer.exe port records-file
    /// Each line of the records file is one GPS record of a tracker:
    /// "DevIdShort LogID UnixTime Latitude Longitude Speed Direction Altitude Flags Sensor1..Sensor8 Events".
    /// Records get server packet ids 1, 2, ... in file order. Lines present at start are stored (answered to
    /// %SeQ queries); lines appended later are also streamed online as %PkI in answer to %AcC.
    /// %AuC is answered with %AcS carrying the last packet id, %SnC commands are acknowledged with %AcS.
    /// </summary>
    public static class Program
    {
        private class Record
        {
            public long ID;
            public string Login;
            public byte[] Data;
        }

        private static readonly object sync = new object();
        private static readonly List<Record> records = new List<Record>();
        private static readonly Queue<Record> online = new Queue<Record>();
        private static string recordsFile;
        private static int fileLines;
        private static int messageID;

        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("Usage: TransitServer.exe port records-file");
                return 1;
            }
            int port = Int32.Parse(args[0]);
            recordsFile = args[1];
            ReadRecords(false);

            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("Transit server stand-in on 127.0.0.1:{0}, {1} records", port, records.Count);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                Thread thread = new Thread(() => Serve(client));
                thread.IsBackground = true;
                thread.Start();
            }
        }

        /// <summary>
        /// Reads the lines of the records file not read yet; with goOnline they are queued for %PkI.
        /// </summary>
        private static void ReadRecords(bool goOnline)
        {
            lock (sync)
            {
                if (!File.Exists(recordsFile))
                    return;
                string[] lines = File.ReadAllLines(recordsFile);
                for (; fileLines < lines.Length; fileLines++)
                {
                    string[] f = lines[fileLines].Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    if (f.Length < 18)
                        continue;
                    byte[] data = new byte[32];
                    for (int i = 0; i < 4; i++)
                        BitConverter.GetBytes(Int32.Parse(f[1 + i], CultureInfo.InvariantCulture)).CopyTo(data, i * 4);
                    for (int i = 0; i < 12; i++)
                        data[16 + i] = Byte.Parse(f[5 + i], CultureInfo.InvariantCulture);
                    BitConverter.GetBytes(UInt32.Parse(f[17], CultureInfo.InvariantCulture)).CopyTo(data, 28);

                    Record record = new Record { ID = records.Count + 1, Login = f[0], Data = data };
                    records.Add(record);
                    if (goOnline)
                        online.Enqueue(record);
                }
            }
        }

        private static long LastID
        {
            get { lock (sync) { return records.Count; } }
        }

        private static void Serve(TcpClient client)
        {
            Console.WriteLine("Client connected: {0}", client.Client.RemoteEndPoint);
            NetworkStream stream = client.GetStream();
            byte[] buffer = new byte[0];
            byte[] chunk = new byte[8192];
            try
            {
                int read;
                while ((read = stream.Read(chunk, 0, chunk.Length)) > 0)
                {
                    byte[] joined = new byte[buffer.Length + read];
                    buffer.CopyTo(joined, 0);
                    Array.Copy(chunk, 0, joined, buffer.Length, read);
                    buffer = joined;

                    while (true)
                    {
                        int pos = 0;
                        IPacket packet = Packet.PacketIdentifyNew(buffer, ref pos);
                        if (packet == null)
                            break;
                        byte[] tail = new byte[buffer.Length - pos];
                        Array.Copy(buffer, pos, tail, 0, tail.Length);
                        buffer = tail;

                        int size = buffer.Length < 8 ? -1 : packet.DisassemblePacket(buffer, 0);
                        if (size <= 0 || size > buffer.Length)
                            break;
                        tail = new byte[buffer.Length - size];
                        Array.Copy(buffer, size, tail, 0, tail.Length);
                        buffer = tail;

                        byte[] answer = Answer(packet);
                        if (answer != null)
                            stream.Write(answer, 0, answer.Length);
                    }
                }
            }
            catch (IOException)
            {
            }
            Console.WriteLine("Client disconnected");
            client.Close();
        }

        private static byte[] Ack(int messageIdIn)
        {
            return new PacketAckExSr(0, LastID, messageIdIn, Interlocked.Increment(ref messageID)).AssemblePacket();
        }

        private static byte[] Answer(IPacket packet)
        {
            if (packet is PacketAuth)
            {
                PacketAuth auth = (PacketAuth)packet;
                Console.WriteLine("%AuC login {0}: last packet id {1}", auth.Login, LastID);
                return Ack(0);
            }
            if (packet is PacketSendQuery)
            {
                PacketSendQuery query = (PacketSendQuery)packet;
                Dictionary<long, byte[]> result = new Dictionary<long, byte[]>();
                lock (sync)
                {
                    foreach (Record record in records)
                    {
                        if (record.Login == query.LoginTT && record.ID > query.Param1 && record.ID <= query.Param2)
                            result.Add(record.ID, record.Data);
                    }
                }
                Console.WriteLine("%SeQ {0} ({1}, {2}]: {3} records", query.LoginTT, query.Param1, query.Param2, result.Count);
                return new PacketResult(query.MessageID, query.LoginTT, LastID, result).AssemblePacket();
            }
            if (packet is PacketSendCommand)
            {
                PacketSendCommand command = (PacketSendCommand)packet;
                Console.WriteLine("%SnC to {0}, command {1}, {2} bytes", command.LoginTT, command.IDCmdInClDB, command.ComText.Length);
                return Ack(command.MessageID);
            }
            if (packet is PacketAckExCl)
            {
                ReadRecords(true);
                List<NewPacketFromTT> list = new List<NewPacketFromTT>();
                lock (sync)
                {
                    while (online.Count > 0)
                    {
                        Record record = online.Dequeue();
                        list.Add(new NewPacketFromTT(record.ID, record.Login, record.Data));
                    }
                }
                if (list.Count == 0)
                    return Ack(((PacketAckExCl)packet).MessageID);

                Console.WriteLine("%PkI {0} records", list.Count);
                int id = Interlocked.Increment(ref messageID);
                if (list.Count == 1)
                    return new PacketInfo(id, list[0].LoginTT, list[0].ID_packet, list[0].Packet, null).AssemblePacket();
                return new PacketInfo(id, "", -1, null, list).AssemblePacket();
            }
            Console.WriteLine("Packet {0} not handled", packet.GetType().Name);
            return null;
        }
    }
}
