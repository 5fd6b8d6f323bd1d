/*
 * Defines the protocol's framing: each packet starts with a four-byte ASCII marker naming its
 * type, followed by fields laid out by a subclass. A receiver scans incoming bytes with
 * FindPacketHeader, which returns the matching marker array itself and moves the position to where
 * that marker starts. PacketIdentify turns the match into a TypePacket number, and
 * PacketIdentifyNew turns it into an empty packet object whose DisassemblePacket then reads the
 * fields from that same position. PacketAnswCommand builds and parses one such packet: marker,
 * total length, message id, command id, a one-byte answer code and a trailing payload.
 */
using System;
using System.Collections.Generic;
using System.Text;


namespace TransitServisLib
{
    public abstract class Packet : IPacket
    {
        #region Members

        public static readonly Byte[] NUL_SIMB = new Byte[1];
        public static readonly Byte[] PACK_AUTH = System.Text.Encoding.ASCII.GetBytes("%AuC");
        public static readonly Byte[] ACK_EX_SR = System.Text.Encoding.ASCII.GetBytes("%AcS");
        public static readonly Byte[] ACK_EX_CL = System.Text.Encoding.ASCII.GetBytes("%AcC");
        public static readonly Byte[] PACK_INFO = System.Text.Encoding.ASCII.GetBytes("%PkI");
        public static readonly Byte[] PACK_SN_COM = System.Text.Encoding.ASCII.GetBytes("%SnC");
        public static readonly Byte[] PACK_SN_QU = System.Text.Encoding.ASCII.GetBytes("%SeQ");
        public static readonly Byte[] PACK_RES_QU = System.Text.Encoding.ASCII.GetBytes("%ReS");
        public static readonly Byte[] PACK_ANSW_COM = System.Text.Encoding.ASCII.GetBytes("%AnC");
        /// <summary>
        /// Length of each marker and of each integer field. All eight markers above are four ASCII
        /// characters, and the scan bound in FindPacketHeader relies on that.
        /// </summary>
        public static readonly int ATR_LENGTH = 4;
        private int packetSize;
        protected int message_id;
        private static Object locker = new Object();
        /// <summary>
        /// Markers in the order FindPacketHeader tries them at each offset. The static constructor
        /// fills this list once.
        /// </summary>
        protected static readonly List<Byte[]> attributesPack = new List<byte[]>();

        #endregion

        #region Properties

        public int PacketSize
        {
            get { return packetSize; }
            set { packetSize = value; }
        }

        public int MessageID
        {
            get { return message_id; }
            set { message_id = value; }
        }

        #endregion

        #region Methods

        public abstract Byte[] AssemblePacket();
        public abstract int DisassemblePacket(Byte[] incomPack, int header_pos);


        static Packet()
        {
            attributesPack.Add(ACK_EX_SR);
            attributesPack.Add(ACK_EX_CL);
            attributesPack.Add(PACK_INFO);
            attributesPack.Add(PACK_RES_QU);
            attributesPack.Add(PACK_SN_COM);
            attributesPack.Add(PACK_SN_QU);
            attributesPack.Add(PACK_AUTH);
            attributesPack.Add(PACK_ANSW_COM);
        }

        /// <summary>
        /// Returns a new, unfilled packet for the first marker found at or after pos, or null when
        /// there is none. pos is moved to that marker so the caller can pass it to
        /// DisassemblePacket. The == tests compare references, which works because FindPacketHeader
        /// returns the very array stored in attributesPack.
        /// </summary>
        public static IPacket PacketIdentifyNew(byte[] incom_pack, ref int pos)
        {
            Byte[] pack_header = FindPacketHeader(incom_pack, ref pos);

            if (pack_header == PACK_AUTH)
                return new PacketAuth();

            if (pack_header == ACK_EX_SR)
                return new PacketAckExSr();

            if (pack_header == ACK_EX_CL)
                return new PacketAckExCl();

            if (pack_header == PACK_INFO)
                return new PacketInfo();

            if (pack_header == PACK_SN_COM)
                return new PacketSendCommand();

            if (pack_header == PACK_SN_QU)
                return new PacketSendQuery();

            if (pack_header == PACK_RES_QU)
                return new PacketResult();

            if (pack_header == PACK_ANSW_COM)
                return new PacketAnswCommand();

            return null;
        }

        /// <summary>
        /// Runs the same search as PacketIdentifyNew but returns the TypePacket value as an int. It
        /// returns TypePacket.EMPTY when no marker is found or the input is shorter than a marker.
        /// </summary>
        public static int PacketIdentify(byte[] incom_pack, ref int pos)
        {
            Byte[] pack_header = FindPacketHeader(incom_pack, ref pos);

            if (pack_header != null)
            {
                if (pack_header == PACK_AUTH)
                    return (int)TypePacket.AUTH;

                if (pack_header == ACK_EX_SR)
                    return (int)TypePacket.ACK_EX_SR;

                if (pack_header == ACK_EX_CL)
                    return (int)TypePacket.ACK_EX_CL;

                if (pack_header == PACK_INFO)
                    return (int)TypePacket.INFO;

                if (pack_header == PACK_SN_COM)
                    return (int)TypePacket.SEND_COMMAND;

                if (pack_header == PACK_SN_QU)
                    return (int)TypePacket.SEND_QUERY;

                if (pack_header == PACK_RES_QU)
                    return (int)TypePacket.RESULT;

                if (pack_header == PACK_ANSW_COM)
                    return (int)TypePacket.ANSW_COMMAND;
            }
            return (int)TypePacket.EMPTY;
        }

        /// <summary>
        /// Slides over bs from head_pos and, at each offset, tries every marker in list order; the
        /// first full match wins. Example: for bs starting "xx%PkI" and head_pos 0, offsets 0 and 1
        /// fail and offset 2 matches, so head_pos becomes 2 and the static PACK_INFO array is
        /// returned. head_pos stays unchanged when nothing matches. The static lock serialises
        /// callers on different receive threads.
        /// </summary>
        internal static byte[] FindPacketHeader(byte[] bs, ref int head_pos)
        {
            lock (locker)
            {

                

                int atr_count = attributesPack.Count;
                byte[] bd = new Byte[ATR_LENGTH];
                bool isequalbyte = false;

                // Если минимальная длина пакета больше входящей длины пакета

                if (bs.Length < bd.Length)
                {
                    return null;
                }

                // Stops at the last offset where a four-byte marker still fits, so bs[i + j] stays
                // inside the array.
                for (int i = head_pos; i < bs.Length - (bd.Length - 1); i++)
                {
                    for (int k = 0; k < attributesPack.Count; k++)
                    {
                        bd = attributesPack[k];

                        for (int j = 0; j < bd.Length; j++)
                        {
                            if (bs[i + j] == bd[j])
                            {
                                isequalbyte = true;
                            }
                            else
                            {
                                isequalbyte = false;
                                break;
                            }
                        }

                        if (isequalbyte == true)
                        {
                            head_pos = i;
                            return bd;
                        }

                    }

                }

                return null;
            }
        }

        /// <summary>
        /// Returns the index of the first occurrence of bd in bs at or after start_pos. It returns
        /// -1 when bs is shorter than bd or nothing matches. For bs "abcabc", bd "bc" and start_pos
        /// 2, offsets 2 and 3 fail and it returns 4.
        /// </summary>
        internal int FindBytes(byte[] bs, byte[] bd, int start_pos)
        {
            int nonefind = -1;
            bool byte_find = false;
            

            if (bs.Length < bd.Length)
            {

                return -1;
            }

            for (int i = start_pos; i < bs.Length - (bd.Length - 1); i++)
            {
                for (int j = 0; j < bd.Length; j++)
                {
                    if (bs[i + j] == bd[j])
                    {
                        byte_find = true;
                    }
                    else
                    {
                        byte_find = false;
                        break;
                    }

                }

                if (byte_find)
                {

                    return i;

                }
            }

            return nonefind;
        }


        /// <summary>
        /// Same search as the overload above, starting from index 0.
        /// </summary>
        internal int FindBytes(byte[] bs, byte[] bd)
        {
            int nonefind = -1;
            bool byte_find = false;
            if (bs.Length < bd.Length)
            {
                return -1;
            }
            for (int i = 0; i < (bs.Length - (bd.Length - 1)); i++)
            {

                for (int j = 0; j < bd.Length; j++)
                {
                    if (bs[i + j] == bd[j])
                    {
                        byte_find = true;
                    }
                    else
                    {
                        byte_find = false;
                        break;
                    }

                }
                if (byte_find == true)
                {
                    return i;
                }
            }

            return nonefind;
        }

        #endregion


    }

    public class PacketAnswCommand : Packet
    {
        byte answer_code;
        int id_commandCl;
        byte[] comtext;

        public PacketAnswCommand()
            : base()
        {
        }

        public PacketAnswCommand(int message_id, int id_comCl, byte answ_code, byte[] com_text)
        {
            this.MessageID = message_id;
            this.id_commandCl = id_comCl;
            answer_code = answ_code;
            comtext = com_text;
        }

        public byte Answer_code
        {
            get { return answer_code; }
            set { answer_code = value; }
        }

        public int ID_CommandCl
        {
            get { return id_commandCl; }
            set { id_commandCl = value; }
        }

        public Byte[] ComText
        {
            get { return comtext; }
            set { comtext = value; }
        }

        /// <summary>
        /// Builds the same bytes as the parameterless AssemblePacket, but from explicit values, and
        /// leaves the instance fields untouched.
        /// </summary>
        internal Byte[] AssemblePacket(int message_id, int id_comCl, byte answ_cod, byte[] com_text)
        {
            Byte[] packet = new Byte[ATR_LENGTH * 4 + 1 + com_text.Length];
            PACK_ANSW_COM.CopyTo(packet, 0);
            BitConverter.GetBytes(packet.Length).CopyTo(packet, ATR_LENGTH);
            BitConverter.GetBytes(message_id).CopyTo(packet, ATR_LENGTH * 2);
            BitConverter.GetBytes(id_comCl).CopyTo(packet, ATR_LENGTH * 3);
            packet[ATR_LENGTH * 4] = answ_cod;
            com_text.CopyTo(packet, ATR_LENGTH * 4 + 1);

            return packet;
        }

        /// <summary>
        /// Layout: marker at 0, total length at 4, MessageID at 8, ID_CommandCl at 12, answer code
        /// at 16, ComText from 17. Integers go through BitConverter, so they use the machine's byte
        /// order. A 3-byte ComText gives a 20-byte packet whose length field holds 20. ComText must
        /// be set first, or reading its Length throws.
        /// </summary>
        public override byte[] AssemblePacket()
        {
            Byte[] packet = new Byte[ATR_LENGTH * 4 + 1 + this.comtext.Length];
            PACK_ANSW_COM.CopyTo(packet, 0);
            BitConverter.GetBytes(packet.Length).CopyTo(packet, ATR_LENGTH);
            BitConverter.GetBytes(this.message_id).CopyTo(packet, ATR_LENGTH * 2);
            BitConverter.GetBytes(this.id_commandCl).CopyTo(packet, ATR_LENGTH * 3);
            packet[ATR_LENGTH * 4] = this.answer_code;
            this.comtext.CopyTo(packet, ATR_LENGTH * 4 + 1);

            return packet;
        }

        /// <summary>
        /// Reads a packet whose marker starts at pos and returns its declared total length, so the
        /// caller can advance by it. The fields are filled only when the whole packet lies inside
        /// incomPack; otherwise the length is still returned and the fields keep their old values.
        /// Any exception, such as the length field running past the array, yields -1.
        /// </summary>
        public override int DisassemblePacket(Byte[] incomPack, int pos)
        {
            int Difference = -1;

            try
            {
                Difference = BitConverter.ToInt32(incomPack, ATR_LENGTH + pos);

                if ((pos + Difference) <= incomPack.Length)
                {
                    this.MessageID = BitConverter.ToInt32(incomPack, ATR_LENGTH * 2 + pos);
                    this.ID_CommandCl = BitConverter.ToInt32(incomPack, ATR_LENGTH * 3 + pos);
                    answer_code = incomPack[ATR_LENGTH * 4 + pos];
                    // Payload length is the total length minus the 17 header bytes, so a length
                    // field of 20 leaves 3 bytes of ComText.
                    int length_init = Difference - (ATR_LENGTH * 4 + 1);

                    Byte[] init_data = new Byte[length_init];
                    Array.Copy(incomPack, ATR_LENGTH * 4 + 1 + pos, init_data, 0, length_init);
                    this.ComText = init_data;
                }
            }
            catch (Exception exc)
            {
                MessageErrorEventArgs msgerr = new MessageErrorEventArgs();
                msgerr.Message = exc.Message;
                msgerr.DTime = DateTime.Now;
                return -1;
            }

            return Difference;
        }

    }
}
