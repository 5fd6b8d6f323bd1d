using System;
using System.Collections.Generic;

namespace TransitServisLib
{
    /// <summary>
    /// Первый пакет со стороны клиента
    /// </summary>
    public class PacketMultiBinTT : PacketTT
    {

       
        public Stack<byte[]> stack = new Stack<byte[]>();

        /// <summary>
        /// Бинарный пакет нового образца
        /// </summary>
        public List<byte[]> lst_newBin = new List<byte[]>();
        private int id_lanralin;
        private int id_packet;
        private byte[] packet;
        protected byte bin_count;

        public int ID_Lanralin
        {
            set { id_lanralin = value; }
            get { return id_lanralin; }
        }

        public int ID_Packet
        {
            set { id_packet = value; }
            get { return id_packet; }
        }

        public byte[] Packet
        {
            set { packet = value; }
            get { return packet; }
        }

        public byte Bin_Count
        {
            set { bin_count = value; }
            get { return bin_count; }
        }

        #region Конструторы
       
        public PacketMultiBinTT()
            : base()
        {}
        #endregion

        public byte[] AssemblePacket(byte[] dat)
        {
            // The layout is the header, one byte with the record count, then the raw data.
            byte[] output = new byte[ATR_LENGTH + 1 + dat.Length];
            int count = dat.Length / 32;
            // If there are 256 or more records, the count cannot fit in a byte, and an
            // exception is thrown.
            if (count < 256)
            {
                this.Bin_Count = (byte)count;
                PacketTT.MBIN_TT.CopyTo(output, 0);
                output[ATR_LENGTH] = this.Bin_Count;
                Array.Copy(dat, 0, output, ATR_LENGTH + 1, dat.Length);
            }
            else
            {
                throw new ArgumentException("Record count does not fit in one byte.", "dat");
            }
            return output;
        }

        #region Функции PacketTT
        public override byte[] AssemblePacket()
        {
            byte[] output = new byte[0];
            return output;
        }

        #region Дисассемблирует пришедший пакет
        /// <summary>
        /// Дисассемблирует пакет информационного уровня на транспортном уровне
        /// </summary>
        /// <param name="incomPack">Информация о пакете</param>
        public override int DisassemblePacket(byte[] incomPack, int header_pos)
        {
            int offset = -1;
            try
            {
                // The count byte is read from just after the header.
                bin_count = incomPack[ATR_LENGTH  + header_pos];
                // offset is relative to header_pos, so header_pos is added before checking it
                // against the whole buffer length.
                offset = ATR_LENGTH + 1 + bin_count * BIN_LENGTH;
                
                // With a zero count or a short buffer, no records are added, and offset is still
                // returned, so the caller keeps a short packet until the rest arrives.
                if ((bin_count != 0) && (offset + header_pos <= incomPack.Length))
                {
                    for (int i = 0; i < bin_count ; i++)
                    {
                        byte[] tew = new byte[BIN_LENGTH];
                        Array.Copy(incomPack, ATR_LENGTH + 1 + i * BIN_LENGTH + header_pos, tew, 0, BIN_LENGTH);
                        lst_newBin.Add(tew);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageErrorEventArgs evArg = new MessageErrorEventArgs();
                evArg.Message = ex.Message;
                evArg.DTime = DateTime.Now;
                return -1;
            }
            return offset;
        }
        #endregion
        #endregion
    }
}
