using System.Text;

namespace TransitServisLib
{
    /// <summary>
    /// Пакет подтверждения ТТ -> ГСН
    /// </summary>
    public class PacketAckTT : PacketTT
    {
        /// <summary>
        /// Ошибочное подтверждение приема от имени сервера(без множественной передачи)
        /// </summary>
        public static readonly byte[] ACK_ERR_N = System.Text.Encoding.ASCII.GetBytes("8");
        /// <summary>
        /// Успешное подтверждение приема от имени сервера(без множественной передачи)
        /// </summary>
        public static readonly byte[] ACK_OK_N = System.Text.Encoding.ASCII.GetBytes("0");
        /// <summary>
        /// Ошибочное подтверждение приема от имени клиента(с множественной передачей)
        /// </summary>
        public static readonly byte[] ACK_ERR_Y = System.Text.Encoding.ASCII.GetBytes("<");
        /// <summary>
        /// Отправка подтверждения приема от имени клиента(с множественной передачей)
        /// </summary>
        public static readonly byte[] ACK_OK_Y = System.Text.Encoding.ASCII.GetBytes("4");

        
        /// <summary>
        /// An acknowledgement from this side has no body of its own.
        /// </summary>
        public override byte[] AssemblePacket()
        {
            byte[] output = new byte[0];
            return output;
        }

        /// <summary>
        /// Reports the whole buffer as used, whatever header_pos is.
        /// </summary>
        public override int DisassemblePacket(byte[] incomPack, int header_pos)
        {
            int offset = incomPack.Length;
            return offset;
        }

        public PacketAckTT()
            : base() { }
    }
}
