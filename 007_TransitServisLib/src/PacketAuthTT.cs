/*
 * Builds and parses transport-level authorization packets: PACK_AUTH_TT is copied at offset 0 and
 * ASCII strings follow from ATR_LENGTH, each ended by zero bytes. PacketAuthTT carries a login and
 * password, while PacketAuthExtendTT puts a version string before them and reuses the inherited
 * fields. AssemblePacket turns field values into bytes. DisassemblePacket reads them back from a
 * received buffer at a given header position, overwriting the fields and returning the combined
 * login and password length, or -1 when decoding throws.
 */
using System;
using System.Collections.Generic;
using System.Text;


namespace TransitServisLib
{
    /// <summary>
    /// Представляет пакет автоизации на транспортном уровне
    /// </summary>
    public class PacketAuthTT : PacketTT
    {
        /// <summary>
        /// Protected so the extended packet can assemble and parse the same fields.
        /// </summary>
        protected string login;
        protected string password;

        public PacketAuthTT()
            : base()
        { }

        public PacketAuthTT(string log, string pass)
        {
            login = log;
            password = pass;
        } 
            
        public string Login
        {
            set { login = value; }
            get { return login; }
        }

        public string Password
        {
            set { password = value; }
            get { return password; }
        }
        
        
        /// <summary>
        /// Builds the packet from the given strings; the Login and Password fields are left
        /// unchanged.
        /// </summary>
        public byte[] AssemblePacket(string login, string pass)
        {
            byte[] log_byte = System.Text.Encoding.ASCII.GetBytes(login);
            // Array.Resize pads the copy with NUL_SIMB.Length zero bytes, which serve as the
            // terminator after the string.
            Array.Resize<byte>(ref log_byte, log_byte.Length + NUL_SIMB.Length);
            byte[] pass_byte = System.Text.Encoding.ASCII.GetBytes(pass);
            Array.Resize<byte>(ref pass_byte, pass_byte.Length + NUL_SIMB.Length);
            //Формируем пакет
            byte[] output = new byte[ATR_LENGTH + log_byte.Length + pass_byte.Length];
            PACK_AUTH_TT.CopyTo(output, 0);
            log_byte.CopyTo(output, ATR_LENGTH);
            // For login "ab" and password "xyz" with a one-byte NUL_SIMB, the login and its zero
            // take ATR_LENGTH to ATR_LENGTH+2, the password starts at ATR_LENGTH+3, and the packet
            // is ATR_LENGTH+7 bytes.
            pass_byte.CopyTo(output, ATR_LENGTH + log_byte.Length);
            return output;
        }


        /// <summary>
        /// Same layout as the overload above, taken from the fields; a null Login or Password makes
        /// GetBytes throw ArgumentNullException.
        /// </summary>
        public override byte[] AssemblePacket()
        {
            byte[] log_byte = System.Text.Encoding.ASCII.GetBytes(login);
            Array.Resize<byte>(ref log_byte, log_byte.Length + NUL_SIMB.Length);
            byte[] pass_byte = System.Text.Encoding.ASCII.GetBytes(password);
            Array.Resize<byte>(ref pass_byte, pass_byte.Length + NUL_SIMB.Length);
            //Формируем пакет
            byte[] output =  new byte[ATR_LENGTH + log_byte.Length + pass_byte.Length];
            PACK_AUTH_TT.CopyTo(output, 0 );
            log_byte.CopyTo(output, ATR_LENGTH);
            pass_byte.CopyTo(output, ATR_LENGTH + log_byte.Length);
            return output;
        }


        public override int DisassemblePacket(byte[] incomPack, int header_pos)
        {
            int offset = -1;
            // Any exception while decoding, for example from GetString when a computed range falls
            // outside the buffer, makes the method return -1.
            try
            {
                // The login starts right after the header, at header_pos+ATR_LENGTH, and ends at
                // the first NUL_SIMB found from there.
                int pos = FindBytes(incomPack, NUL_SIMB, ATR_LENGTH + header_pos);
                login = Encoding.ASCII.GetString(incomPack, ATR_LENGTH + header_pos, pos - (ATR_LENGTH + header_pos));
                // pos is already absolute, so the search begins at the byte after the terminator.
                int to = FindBytes(incomPack, NUL_SIMB, pos + 1);
                password = Encoding.ASCII.GetString(incomPack, pos + 1, to - (pos + 1));
                // Only login and password characters are counted, not header or terminators: "ab"
                // and "xyz" give 5.
                offset = login.Length + password.Length;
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
    }

    /// <summary>
    /// Пакет авторизации на транспортном уровне расширенный
    /// </summary>
    public class PacketAuthExtendTT : PacketAuthTT
    {
        private string version;

        public PacketAuthExtendTT()
            : base()
        { }

        public PacketAuthExtendTT(string ver, string log, string pass)
            : base(log, pass)
        {
            version = ver;
        }

        public string Version
        {
            set { version = value;}
            get { return version; }
        }


        public override byte[] AssemblePacket()
        {
            byte[] ver = System.Text.Encoding.ASCII.GetBytes(version);
            byte[] log_byte = System.Text.Encoding.ASCII.GetBytes(login);
            byte[] pass_byte = System.Text.Encoding.ASCII.GetBytes(password);

            // The extra 3 bytes hold one zero terminator after each of version, login and
            // password; a new array is zero-filled, so only the string bytes need copying.
            byte[] output = new byte[ATR_LENGTH + ver.Length + log_byte.Length + + pass_byte.Length + 3];
            PACK_AUTH_TT.CopyTo(output, 0);
            ver.CopyTo(output, ATR_LENGTH);
            // For version "1", login "ab" and password "xyz", the login goes to ATR_LENGTH+2, the
            // password to ATR_LENGTH+5, and the packet is ATR_LENGTH+9 bytes.
            log_byte.CopyTo(output, ATR_LENGTH + ver.Length + 1);
            pass_byte.CopyTo(output, ATR_LENGTH + ver.Length + log_byte.Length + 2);
            return output;
        }

        public override int DisassemblePacket(byte[] incomPack, int header_pos)
        {
            int offset = -1;
            try
            {
                // Three terminator searches, each starting one byte past the previous terminator,
                // split version, login and password.
                int pos = FindBytes(incomPack, NUL_SIMB, ATR_LENGTH + header_pos);
                version = Encoding.ASCII.GetString(incomPack, ATR_LENGTH + header_pos, pos - (ATR_LENGTH + header_pos));
                int to = FindBytes(incomPack, NUL_SIMB, pos + 1);
                login = Encoding.ASCII.GetString(incomPack, pos+1, to - (pos+1));
                int to2 = FindBytes(incomPack, NUL_SIMB, to + 1);
                password = Encoding.ASCII.GetString(incomPack, to + 1, to2 - (to + 1));
                // As in the base class, the result counts only login and password characters; the
                // version length is not included.
                offset = login.Length + password.Length;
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
    }
}
