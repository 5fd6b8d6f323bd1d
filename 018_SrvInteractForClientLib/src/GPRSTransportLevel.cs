/*
 * Parses packets out of a byte buffer received on a connection, records traffic and message
 * statistics for each packet, and raises an event carrying the packet. The base class calls
 * HandlingOfPack with the position of a packet header. The packet is disassembled and its size
 * checked against the buffer, then its statistics go to the shared RepositOfStat and subscribers
 * are notified. The remaining bytes are either handed back to the base ExtractPacket for further
 * parsing or stored in the connection's incomplete-packet buffer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net.Sockets;

using TransitServisLib;
using RemoteInteractionLib;
using DataTransferLib;

namespace SrvInteractForClientLib
{    
    // TransportLevel  //

    public class GPRSTransportLevel : HandlingOfIncomDataCl  
    {
        /// <summary>
        /// Raised for each packet that passes the size check, after its statistics are recorded;
        /// subscribers receive the packet object itself.
        /// </summary>
        public event IncomPacketFromSrv packFromSrv;

        /// <summary>
        /// Does nothing when no handler is subscribed, so parsing goes on without a listener.
        /// </summary>
        private void OnPackFromSrv(IPacket pk)
        {
            if (packFromSrv != null)
                packFromSrv(pk);
        }

        public GPRSTransportLevel()
        {
        }

        protected override void HandlingOfPack(
                    IPacket pk,
                    TransitServisLib.ConnectionInfo conn,                    
                    byte[] bytes,
                    int header_pos)
        {
            // Returns the packet's length in bytes counted from header_pos, or -1 when it cannot
            // be disassembled, as the check below relies on.
            int packet_size = pk.DisassemblePacket(
                                bytes,
                                header_pos);

            if (packet_size != -1)                 //Целый 
            {
                // Offset just past this packet; for example, a header at 10 with a 40-byte packet
                // gives 50.
                int end_header_pos = packet_size + header_pos;

                // The packet is counted and reported only when it lies entirely inside the buffer.
                if (end_header_pos <= bytes.Length) //Это должно выполняться !!!!
                {
                    pk.PacketSize = packet_size;
                    // This packet is reported before ExtractPacket handles the bytes after it, so
                    // its event comes before those of later packets in the same buffer.
                    PutStatDataToReposit(conn, pk);
                    // If more than 8 bytes follow this packet, parsing continues from its end. If
                    // 1 to 8 bytes follow, they go to the incomplete-packet buffer from
                    // end_header_pos.
                    if (end_header_pos + 8 < bytes.Length)
                    {
                        base.ExtractPacket(conn, bytes, end_header_pos);
                    }
                    else if (end_header_pos != bytes.Length)
                    {
                        // For example, in a 100-byte buffer a packet ending at 95 leaves 5 bytes
                        // to store, while one ending exactly at 100 stores nothing.
                        conn.incompl_pack.PutBufIncompletePack(bytes, end_header_pos);
                    }                    
                }
                else                         // Это выполнение невозможно 
                {
                    // The packet runs past the buffer's end, so everything from its header on is
                    // kept to be completed by later data.
                    conn.incompl_pack.PutBufIncompletePack(bytes, header_pos); //!!!
                }
            }
            else
            {
                // A packet that fails to disassemble aborts handling of the rest of the buffer
                // with an exception.
                throw new Exception("Ошибка обработки в DisassemblePacket");
            }            
        }


        protected void PutStatDataToReposit(TransitServisLib.ConnectionInfo sender,
                                                IPacket packet)
        {
            // Dispatches on the runtime class name, so any type not named here falls to default
            // and only raises the event.
            switch (packet.GetType().Name)   
            {
                case "PacketAckExSr":
                    PacketAckExSr pk_ack = packet as PacketAckExSr; 
                    RepositOfStat.AddSizeOfIncomTraffic(pk_ack.PacketSize);
                    break;
                case "PacketInfo":

                    PacketInfo pa_info = packet as PacketInfo;

                    if (pa_info.lstNewBin != null)
                    {
                        // Counts messages per LoginTT; for example, three entries from login X and
                        // one from Y give X=3 and Y=1, recorded with volumes 96 and 32.
                        Dictionary<string, int> dict = new Dictionary<string,int>();
                        foreach (NewPacketFromTT pk_from_tt in pa_info.lstNewBin)
                        {
                            if (dict.ContainsKey(pk_from_tt.LoginTT))
                            {                              
                                dict[pk_from_tt.LoginTT] = dict[pk_from_tt.LoginTT] + 1;
                            }
                            else
                            {
                                dict.Add(pk_from_tt.LoginTT, 1);
                            }
                        }
                        foreach (string key in dict.Keys)
                        {
                            RepositOfStat.AddLettInfo(key,                          // логин ТТ
                                              "Онлайн",                             // протокольное сообщение
                                              (long)(dict[key] * 32),               // объем
                                              dict[key]);                           // кол-во сообщений
                        }
                    }
                    else
                    {
                        // Without a list, the packet counts as a single message for its own
                        // LoginTT.
                        RepositOfStat.AddLettInfo(pa_info.LoginTT,                      // логин ТТ
                                              "Онлайн",                                 // протокольное сообщение
                                              32L,                                      // объем
                                              1);                                       // кол-во сообщений
                    }
                    RepositOfStat.AddSizeOfIncomTraffic(pa_info.PacketSize);
                    break;

                case "PacketResult":

                    PacketResult pk = packet as PacketResult;

                    // An empty result list adds no letter record, but the packet's size is still
                    // added to incoming traffic.
                    if (pk.res_query.Count > 0)
                    {
                        RepositOfStat.AddLettInfo(
                                           Encoding.ASCII.GetString(BitConverter.GetBytes(pk.MessageID)),
                                                                 // взимаем ID запроса
                                                                 // логин ТТ
                                           "Дозапрос",           // протокольное сообщение
                                           (long)(pk.res_query.Count * 32),  // объем
                                           pk.res_query.Count);  // кол-во сообщений
                    }
                    RepositOfStat.AddSizeOfIncomTraffic(pk.PacketSize);
                    break;

                case "PacketAnswCommand":
                    PacketAnswCommand pak_answ_comm = new PacketAnswCommand();
                    RepositOfStat.AddLettInfo("",            // пустая строка                   
                                             "A1", 160L, 1);

                    RepositOfStat.AddSizeOfIncomTraffic(pak_answ_comm.PacketSize);
                    break;

                default:
                    break;
            }
            // Reached for every packet type, including those with no statistics case.
            OnPackFromSrv(packet);
        }

    }


}
