/*
 * Packs a query result, a dictionary of byte arrays keyed by long ids, into one byte array and
 * reads it back. The array starts with three fields of ATR_LENGTH bytes each: the PACK_RES_QU type
 * marker, the total array length as an Int32, and the ASCII login. The BinaryFormatter-serialized
 * dictionary follows, or nothing when the dictionary is empty. Both AssemblePacket overloads build
 * this layout, and DisassemblePacket parses it from a header offset inside a larger buffer.
 */
namespace TransitServisLib
{
    using System;
    using System.IO;
    using System.Text;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization.Formatters.Binary;

    /// <summary>
    /// Пакет ответа на запрос
    /// </summary>
    public class PacketResult : Packet
    {
		/// <summary>
		/// Highest key of the last dictionary packed by the overload that takes a dictionary; the
		/// parameterless overload leaves it unchanged.
		/// </summary>
		private long 	 lastIDInResult;
		private string   log_lanralin;

		/// <summary>
		/// Rows of the result keyed by id; AssemblePacket() reads it, so it must be set before that
		/// call, and DisassemblePacket replaces it.
		/// </summary>
		public Dictionary<long, byte[]> res_query;

        public PacketResult()
        {
        }

        public PacketResult(int message_id, string loginTT, long lastId, Dictionary<long, byte[]> result_query)
        {
            MessageID = message_id;
            log_lanralin = loginTT;
            this.LastIDInResult = lastId;
            res_query = result_query;
        }

        public long LastIDInResult
        {
            get { return this.lastIDInResult; }
            set { this.lastIDInResult = value; }
        }

		public string LoginTT
		{
			get { return log_lanralin; }
			set { log_lanralin = value; }
		}

		/// <summary>
		/// Packs the dictionary passed in rather than res_query, using the same layout as the
		/// parameterless overload.
		/// </summary>
		public byte[] AssemblePacket(int message_id, Dictionary<long, byte[]> result_query)
        {
			byte[] arrRes 		= null;
			byte[] arRowsInByte = null;

			try
			{
				if (result_query.Count != 0)
                {
                    // Max throws on an empty sequence, which is why this runs only in the
                    // non-empty branch.
                    this.lastIDInResult = result_query.Keys.Max();
                    // Для того, чтобы выделить длину массива byte[] надо
                    // создать поток MemoryStream и поместить в него массив
                    // сериализованных объектов, что бы узнать его реальную длину

                    BinaryFormatter formatter = new BinaryFormatter();
                    MemoryStream memStream = new MemoryStream();

					// Формируем массив
					// В начало массива - тип Пакета(4байта) + его размер (4 байта) + id пакета + addr

					formatter.Serialize(memStream, result_query);
                    arRowsInByte = memStream.ToArray();
                    // The size is the three header fields plus N serialized bytes, so a 100-byte
                    // payload gives ATR_LENGTH * 3 + 100.
                    arrRes = new byte[PacketResult.ATR_LENGTH * 3 + memStream.Length];
                }
				else
                {
                    arrRes = new byte[PacketResult.ATR_LENGTH * 3];
                    arRowsInByte = new byte[0];
                }

				PacketResult.PACK_RES_QU.CopyTo(arrRes, 0);
				// The length written covers the whole array, header included, and
				// DisassemblePacket compares it with the size of the buffer it receives.
				BitConverter.GetBytes(arrRes.Length).CopyTo(arrRes, PacketResult.ATR_LENGTH);
				Encoding.ASCII.GetBytes(log_lanralin).CopyTo(arrRes, PacketResult.ATR_LENGTH * 2);

                Array.Copy(arRowsInByte, 0, arrRes, PacketResult.ATR_LENGTH * 3, arRowsInByte.Length);
			}
            catch
			{
				throw;
			}

            return arrRes;
		}

        public override byte[] AssemblePacket()
        {
            byte[] arrRes = null;
            byte[] arRowsInByte = null;

            BinaryFormatter formatter = new BinaryFormatter();
            MemoryStream memStream = new MemoryStream();
            try
            {
                if (res_query.Count != 0)
                {
                    formatter.Serialize(memStream, res_query);
                    // GetBuffer can return a buffer longer than the written data, so the array
                    // size and the copy below use memStream.Length instead.
                    arRowsInByte = memStream.GetBuffer();
                    arrRes = new byte[PacketResult.ATR_LENGTH * 3 + memStream.Length];
                }
                else
                {
                    arrRes = new byte[PacketResult.ATR_LENGTH * 3];
                    arRowsInByte = new byte[0];
                }

                PacketResult.PACK_RES_QU.CopyTo(arrRes, 0);
                BitConverter.GetBytes(arrRes.Length).CopyTo(arrRes, PacketResult.ATR_LENGTH);
                Encoding.ASCII.GetBytes(log_lanralin).CopyTo(arrRes, PacketResult.ATR_LENGTH * 2);

                // In the empty case memStream was never written, so its Length is 0 and nothing is
                // copied.
                Array.Copy(arRowsInByte, 0, arrRes, PacketResult.ATR_LENGTH * 3, memStream.Length);
            }
            catch
            {
                throw;
            }

            return arrRes;
        }

        /// <summary>
        /// Returns the declared length from the second header field, or -1 if a read or
        /// deserialization throws; header_pos is where this packet starts in incomPack.
        /// </summary>
        public override int DisassemblePacket(byte[] incomPack, int header_pos)
        {
			int packet_length = -1;
			BinaryFormatter formatter = new BinaryFormatter();
			MemoryStream memStream = new MemoryStream();
            try
            {
				packet_length = BitConverter.ToInt32(incomPack, PacketResult.ATR_LENGTH + header_pos); /*Длина пакета*/
				// When the declared length exceeds the buffer, nothing else is parsed, res_query
				// stays as it was, and the length is still returned.
				if (packet_length <= incomPack.Length)
				{
					MessageID = BitConverter.ToInt32(incomPack, PacketResult.ATR_LENGTH * 2 + header_pos);
					
					// Если в ответе пустой result_query, то на клиенте возникает 
					// исключение OutOfRange при сериализации объекта.
					// Да и данных в массиве не возвращается
					if (packet_length <= PacketResult.ATR_LENGTH * 3)
					{
						// A packet no longer than the three header fields has no payload, because
						// assembly skips serialization for an empty dictionary, so an empty
						// dictionary is made instead.
						res_query = new Dictionary<long, byte[]>();
					}
					else
					{
						// Bytes from the payload start to the end of incomPack are copied; the
						// formatter reads a single object from them.
						memStream.Write(incomPack, PacketResult.ATR_LENGTH * 3 + header_pos, incomPack.Length - PacketResult.ATR_LENGTH * 3 - header_pos);
						// Write left the position at the end, so it is rewound before
						// deserializing.
						memStream.Position = 0;
						res_query = (Dictionary<long, byte[]>)formatter.Deserialize(memStream);
					}
				}
			}
            catch (Exception err)
            {
                MessageErrorEventArgs er = new MessageErrorEventArgs();
                er.Message = err.Message;
                er.DTime = DateTime.Now;
				// Any failure, such as a malformed payload or an offset past the buffer, makes the
				// method return -1.
				return -1;
            }
			return packet_length;
        }
    }
}
