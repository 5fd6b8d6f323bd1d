/*
 * Builds and parses a fixed-size query packet laid out in seven ATR_LENGTH slots: a type marker,
 * the message id, the ASCII terminal login, then two 64-bit parameters that each take two slots.
 * The static AssemblePacket serializes from arguments and the instance override from the object's
 * fields. DisassemblePacket fills those fields back from a received buffer, reading from the given
 * header offset.
 */
namespace TransitServisLib
{
    using System;
    using System.Text;

    /// <summary>
    /// Запрос на получение последних пакетов
    /// </summary>
    public class PacketSendQuery : Packet
    {
        private string loginTT;
        private long param1;
        private long param2;

        public string LoginTT
        {
            get { return loginTT; }
            set { loginTT = value; }
        }

        public long Param1
        {
            get { return this.param1; }
            set { this.param1 = value; }
        }

        public long Param2
        {
            get { return this.param2; }
            set { this.param2 = value; }
        }

        public static byte[] AssemblePacket(string teletr, long param1, long param2, int message_id)
        {
            // Seven slots: type marker, message id, login, two for Param1 and two for Param2;
            // unused bytes stay zero.
            byte[] packet_send_query = new byte[PacketSendQuery.ATR_LENGTH * 7];

			PacketSendQuery.PACK_SN_QU.CopyTo(packet_send_query, 0);
			BitConverter.GetBytes(message_id).CopyTo(packet_send_query, PacketSendQuery.ATR_LENGTH);
            // A login longer than the space left from slot 2 makes CopyTo throw.
            Encoding.ASCII.GetBytes(teletr).CopyTo(packet_send_query, PacketSendQuery.ATR_LENGTH * 2);
			BitConverter.GetBytes(param1).CopyTo(packet_send_query, PacketSendQuery.ATR_LENGTH * 3);
			BitConverter.GetBytes(param2).CopyTo(packet_send_query, PacketSendQuery.ATR_LENGTH * 5);

            return packet_send_query;
        }

        public override byte[] AssemblePacket()
        {
            byte[] packet_send_query = new byte[PacketSendQuery.ATR_LENGTH * 7];

            PacketSendQuery.PACK_SN_QU.CopyTo(packet_send_query, 0);
            BitConverter.GetBytes(this.message_id).CopyTo(packet_send_query, PacketSendQuery.ATR_LENGTH);
            Encoding.ASCII.GetBytes(this.loginTT).CopyTo(packet_send_query, PacketSendQuery.ATR_LENGTH * 2);
            BitConverter.GetBytes(this.param1).CopyTo(packet_send_query, PacketSendQuery.ATR_LENGTH * 3);
            BitConverter.GetBytes(this.param2).CopyTo(packet_send_query, PacketSendQuery.ATR_LENGTH * 5);

            return packet_send_query;
        }

		/// <summary>
		/// Returns the bytes consumed (28) or -1 if reading throws; fields are assigned only when
		/// header_pos + 28 fits inside incomPack.
		/// </summary>
		public override int DisassemblePacket(byte[] incomPack, int header_pos)
        {
            int header_Param_Length = 28;
            
			try
            {
				if (header_pos + header_Param_Length <= incomPack.Length)
				{
					MessageID = BitConverter.ToInt32(incomPack, PacketResult.ATR_LENGTH + header_pos);
					// Reads exactly ATR_LENGTH ASCII bytes, so zero padding left by assembly of a
					// shorter login stays in the string.
					loginTT = Encoding.ASCII.GetString(incomPack, PacketResult.ATR_LENGTH * 2 + header_pos, PacketResult.ATR_LENGTH);
					Param1 = BitConverter.ToInt64(incomPack, PacketResult.ATR_LENGTH * 3 + header_pos);
					Param2 = BitConverter.ToInt64(incomPack, PacketResult.ATR_LENGTH * 5 + header_pos);
                }
			}
			catch (Exception err)
			{
				MessageErrorEventArgs er = new MessageErrorEventArgs();
				er.Message = err.Message;
				er.DTime = DateTime.Now;
				return -1;
			}
			return header_Param_Length;
        }
    }
}
