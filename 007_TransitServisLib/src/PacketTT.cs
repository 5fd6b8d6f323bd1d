using System;
using System.Collections.Generic;
using System.Text;

namespace TransitServisLib
{
    /// <summary>
    /// Базовый класс пакетов транспортного уровня телетрека (ТТ -> сервер).
    /// Заголовок - 4 байта ASCII; пакет A1 узнается по признаку "\0%%" после поля e-mail,
    /// основной бинарный пакет (32 байта) заголовка не имеет.
    /// </summary>
    public abstract class PacketTT : IPacket
    {
        #region Members

        public static readonly Byte[] NUL_SIMB = new Byte[1];
        public static readonly int ATR_LENGTH = 4;
        public static readonly int A1_ATR_LENGTH = 3;
        public static readonly int BIN_LENGTH = 32;
        public static readonly int A1_EMAIL_LENGTH = 13;
        public static readonly Byte[] PACK_AUTH_TT = Encoding.ASCII.GetBytes("%AuT");
        public static readonly Byte[] MBIN_TT = Encoding.ASCII.GetBytes("%MbT");
        public static readonly Byte[] PK_MBIN_TT = Encoding.ASCII.GetBytes("%PkT");
        public static readonly Byte[] RESP_TT = Encoding.ASCII.GetBytes("%ReT");
        public static readonly Byte[] A1_TT = new Byte[] { 0, (byte)'%', (byte)'%' };
        /// <summary>Запрос команд от ТТ: один байт</summary>
        public static readonly Byte[] CMD_RE_TT = Encoding.ASCII.GetBytes("?");
        private static readonly List<Byte[]> attributesPack = new List<byte[]>() { PACK_AUTH_TT, MBIN_TT, PK_MBIN_TT, RESP_TT, A1_TT };

        private int packetSize;

        #endregion

        public int PacketSize
        {
            get { return packetSize; }
            set { packetSize = value; }
        }

        public abstract Byte[] AssemblePacket();
        public abstract int DisassemblePacket(Byte[] incomPack, int header_pos);

        /// <summary>
        /// Определяет тип пакета, начиная с pos. Возвращает пустой объект пакета или null;
        /// pos переносится на начало найденного пакета.
        /// </summary>
        public static IPacket PacketIdentify(byte[] incom_pack, ref int pos)
        {
            int rest = incom_pack.Length - pos;
            if (rest == CMD_RE_TT.Length && incom_pack[pos] == CMD_RE_TT[0])
                return new PacketCmdRequestTT();

            for (int i = pos; i < incom_pack.Length; i++)
            {
                foreach (byte[] atr in attributesPack)
                {
                    if (FindBytes(incom_pack, atr, i) != i)
                        continue;

                    if (atr == A1_TT)
                    {
                        // Пакет A1 начинается с поля e-mail перед признаком
                        if (i - A1_EMAIL_LENGTH < pos)
                            continue;
                        pos = i - A1_EMAIL_LENGTH;
                        return new PacketA1TT();
                    }

                    pos = i;
                    if (atr == MBIN_TT)
                        return new PacketMultiBinTT();
                    if (atr == PK_MBIN_TT)
                        return new PacketPKMultiBin();
                    if (atr == RESP_TT)
                        return new PacketResponseTT();

                    // Расширенная авторизация содержит три строки: версия, логин, пароль
                    int end = FindBytes(incom_pack, NUL_SIMB, i + ATR_LENGTH);
                    if (end != -1) end = FindBytes(incom_pack, NUL_SIMB, end + 1);
                    if (end != -1 && FindBytes(incom_pack, NUL_SIMB, end + 1) != -1)
                        return new PacketAuthExtendTT();
                    return new PacketAuthTT();
                }
            }

            // Заголовок не найден: основной бинарный пакет
            if (rest >= BIN_LENGTH)
                return new PacketBinTT();

            return null;
        }

        /// <summary>
        /// Первая позиция bd в bs, начиная со start_pos, или -1
        /// </summary>
        protected static int FindBytes(byte[] bs, byte[] bd, int start_pos)
        {
            for (int i = start_pos; i <= bs.Length - bd.Length; i++)
            {
                int j = 0;
                while (j < bd.Length && bs[i + j] == bd[j])
                    j++;
                if (j == bd.Length)
                    return i;
            }
            return -1;
        }
    }
}
