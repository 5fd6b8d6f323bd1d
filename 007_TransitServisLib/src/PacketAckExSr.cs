using System;
using System.Collections.Generic;
using System.Text;

namespace TransitServisLib
{
    /// <summary>
    /// Пакет подтверждения со стороны Сервера
    /// </summary>
    public class PacketAckExSr : Packet
    {
        protected int con_state;
        protected Int64 id_lastPack;
        protected int message_id_in;

        public PacketAckExSr()
        {}

        /// <summary>
        /// msg_id_cl goes into MessageID_In, and msg_id is this packet's own MessageID.
        /// </summary>
        public PacketAckExSr(int cn_state, Int64 id_lstPack, int msg_id_cl, int msg_id)
        {
            con_state = cn_state;
            id_lastPack = id_lstPack;
            message_id_in = msg_id_cl;
            MessageID = msg_id;
        }

        /// <summary>
        /// Состояние подключения
        /// </summary>
        public int ConState
        {
            get { return con_state; }
            set { con_state = value; }
        }

        /// <summary>
        /// ID пакета, начиная с которого нужно переслать пакеты с предыдущими ID 0 - все ок, 1..N - переслать с пакета=N, 
        /// </summary>
        public Int64 IDLastPack
        {
            get { return id_lastPack; }
            set { id_lastPack = value; }
        }

        /// <summary>
        /// ID сообщения, которое сформировало клиент
        /// </summary>
        public int MessageID_In
        {
            get { return message_id_in; }
            set { message_id_in = value; }
        }
        
        
        /// <summary>
        /// The layout has 6 slots of ATR_LENGTH: header, connection state, the 64-bit last packet
        /// id over two slots, the incoming id, then the own id. This assumes ATR_LENGTH is 4, so
        /// the Int64 fits in slots 2 and 3.
        /// </summary>
        public override byte[] AssemblePacket()
        {
            //Формируем пакет
            byte[] output = new byte[ATR_LENGTH * 6];
            ACK_EX_SR.CopyTo(output, 0);
            BitConverter.GetBytes(con_state).CopyTo(output, ATR_LENGTH);
            BitConverter.GetBytes(id_lastPack).CopyTo(output, ATR_LENGTH * 2);
            BitConverter.GetBytes(message_id_in).CopyTo(output, ATR_LENGTH * 4);
            BitConverter.GetBytes(message_id).CopyTo(output, ATR_LENGTH * 5);
            return output;
        }


        /// <summary>
        /// The arguments hide the fields of the same names, so this overload builds only from its
        /// parameters.
        /// </summary>
        public byte[] AssemblePacket(int con_state, Int64 id_lastPack, int message_id_in, int message_id)
        {
            //Формируем пакет
            byte[] output = new byte[ATR_LENGTH * 6];
            ACK_EX_SR.CopyTo(output, 0);
            BitConverter.GetBytes(con_state).CopyTo(output, ATR_LENGTH);
            BitConverter.GetBytes(id_lastPack).CopyTo(output, ATR_LENGTH * 2);
            BitConverter.GetBytes(message_id_in).CopyTo(output, ATR_LENGTH * 4);
            BitConverter.GetBytes(message_id).CopyTo(output, ATR_LENGTH * 5);
            return output;
        }


        public override int DisassemblePacket(byte[] incomPack, int header_pos)
        {
            // 24 is the body size in bytes: four for the state, eight for the packet id, and
            // four for each of the two message ids, plus the header. It is returned also while the
            // buffer is still too short, so the caller keeps the packet as incomplete.
            int offset = 24;
            try
            {
                if (header_pos + 24 <= incomPack.Length)
                {
                    this.ConState = BitConverter.ToInt32(incomPack, ATR_LENGTH + header_pos);
                    this.IDLastPack = BitConverter.ToInt64(incomPack, ATR_LENGTH * 2 + header_pos);
                    this.MessageID_In = BitConverter.ToInt32(incomPack, ATR_LENGTH * 4 + header_pos);
                    this.MessageID = BitConverter.ToInt32(incomPack, ATR_LENGTH * 5 + header_pos);
                }
            }
            catch (Exception ex)
            {
                MessageErrorEventArgs evArg = new MessageErrorEventArgs();
                evArg.Message = ex.Message + ex.StackTrace;
                evArg.DTime = DateTime.Now;
                return -1;
            }
            return offset;
        }
    }
}
