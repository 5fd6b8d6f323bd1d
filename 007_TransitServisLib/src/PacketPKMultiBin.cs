/*
 * Reads a packet of binary records in which only the first record is sent in full. Each later
 * record is sent as a 4-byte mask followed by replacement bytes for the flagged positions of the
 * previous record. Rebuilt records go into the inherited lst_newBin, the whole buffer is kept in
 * Packet, and the return value tells whether every record was present.
 */
using System;

namespace TransitServisLib
{
    /// <summary>
    /// Пакет PK, используемый в прошлых версиях
    /// </summary>
    public class PacketPKMultiBin : PacketMultiBinTT
    {
        #region Функции PacketTT
        public override byte[] AssemblePacket()
        {
            byte[] output = new byte[0];
            return output;
        }

        public override int DisassemblePacket(byte[] incomPack, int header_pos)
        {
            int offset = -1;
            try
            {
                // bin_count and a provisional offset, the length from header_pos to the end, are
                // set only when the count byte is present.
                if (incomPack.Length >= ATR_LENGTH + header_pos + 1)
                {
                    bin_count = incomPack[ATR_LENGTH + header_pos];                    
                    offset = incomPack.Length - header_pos;
                }
                bool flg = true;
                
                // A buffer no longer than header_pos + 41 bytes returns -1. With a zero count, the
                // provisional offset is returned.
                if (incomPack.Length > header_pos + 41)
                {
                    if (bin_count != 0)
                    {
                        this.Packet = incomPack;
                        byte[] newBin = new byte[BIN_LENGTH];
                        Array.Copy(incomPack, ATR_LENGTH + 1 + header_pos, newBin, 0, BIN_LENGTH);
                        lst_newBin.Add(newBin);
                        // buf_s holds the running record. Each later record starts as a copy of
                        // the previous one, so only flagged bytes change.
                        byte[] buf_s = (byte[])newBin.Clone();
                        int indx = ATR_LENGTH + 1 + 32 + header_pos;
                        for (int i = 1; i < bin_count; i++)
                        {
                            // A mask that does not fit is skipped without adding a record, which
                            // leaves the record count short.
                            if (incomPack.Length >= indx + 4)
                            {
                                byte[] flag = new byte[4];
                                Array.Copy(incomPack, indx, flag, 0, 4);
                                // The mask is read big-endian, so flag[0] holds the highest bits.
                                uint flg_uint = flag[3] + ((uint)flag[2] << 8) + ((uint)flag[1] << 16) + ((uint)flag[0] << 24);
                                indx += 4;
                                System.Collections.BitArray ba = new System.Collections.BitArray(flag);
                                for (int j = 0; j < 32; j++)
                                {
                                    // Bit 31 - j flags byte j. Example: mask bytes 80 00 00 01
                                    // give 0x80000001, so bytes 0 and 31 are replaced by the next
                                    // two bytes, and indx moves 4 + 2.
                                    if ((flg_uint & (1 << 31 - j)) > 0)
                                    {
                                        indx++;
                                        if (incomPack.Length >= indx)
                                        {
                                            buf_s[j] = (byte)(incomPack[indx - 1]);
                                            offset = indx;
                                        }
                                        else
                                        {
                                            // A flagged byte missing from the buffer stops both
                                            // loops.
                                            flg = false;
                                            break;
                                        }
                                    }
                                }
                                if (!flg)
                                    break;
                                // The record is cloned so that later edits to buf_s do not change
                                // records already stored.
                                byte[] n_s = (byte[])buf_s.Clone();
                                lst_newBin.Add(n_s);
                            }
                        }
                        // Length marks all records read. Length + 1, one past the end of the
                        // buffer, marks an incomplete packet.
                        if (flg && (lst_newBin.Count == this.bin_count))
                            offset = incomPack.Length;
                        else
                            offset = incomPack.Length + 1;
                    }
                }
                else
                    offset = -1;
            }
            catch (Exception ex)
            {
                MessageErrorEventArgs evArg = new MessageErrorEventArgs();
                evArg.Message = ex.Message;
                evArg.DTime = DateTime.Now;
                // Unlike the other packet classes, this one rethrows the error to the caller
                // instead of returning -1.
                throw ex;
            }
            return offset;
        }
        #endregion
    }
}
