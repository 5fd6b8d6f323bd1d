/*
 * Simple serializable holders for values sent to the device: a multiplier and divider pair and a
 * level with a direction byte, each reporting a fixed size through a static GetSize, plus name and
 * code pairs for protocols, CAN speeds and data codes.
 */
namespace SensorAdministratorCAN
{
    #region Параметры, передаваемые на ТС
    // Делитель AC - блок коэффициентов
    [System.Serializable]
    public class MDAC
    {
        public byte multiply;    //множитель
        public byte divider;     // делитель

        /// <summary>
        /// The defaults of 1 and 1 make the pair neutral, since multiplying and then dividing by 1
        /// leaves a value unchanged.
        /// </summary>
        public MDAC()
        {
            this.multiply = 1;
            this.divider = 1;
        }

        /// <summary>
        /// The size is a constant rather than measured from an instance; 2 matches the two byte
        /// fields.
        /// </summary>
        public static int GetSize()
        {
            return 2;
        }
    }

    // Порог AC
    [System.Serializable]
    public class sPorog
    {
        public uint level;    //уровень
        public byte direct;

        public sPorog()
        {
            level = 0;
            direct = 0;
        }

        /// <summary>
        /// The size is a fixed constant, static so that callers can read it without creating an
        /// instance.
        /// </summary>
        public static int GetSize()
        {
            return 8;
        }
    }
    #endregion

    public class Protocols
    {
        public Protocols(string str, byte value)
        {
            name = str;
            cod = value;
        }
        public string name;
        public byte cod;
    }

    [System.Serializable]
    public class CanSpeeds
    {
        /// <summary>
        /// The code is a uint, unlike the byte codes of the other name and code pairs.
        /// </summary>
        public CanSpeeds(string str, uint value)
        {
            name = str;
            codeSpeed = value;
        }
        public string name;
        public uint codeSpeed;
    }

    public class CodeData
    {
        public CodeData(string str, byte value_cod)
        {
            name = str;
            cod = value_cod;
        }
        public string name;
        public byte cod;
    }
}
