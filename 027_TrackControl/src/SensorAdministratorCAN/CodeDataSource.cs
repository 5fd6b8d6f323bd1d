/*
 * Maps data-type codes to names, with the type in a byte's high nibble and an address in its low
 * nibble. The static list is filled only by the constructor, so lookups return defaults until an
 * instance exists.
 */
using System.Collections.Generic;

namespace SensorAdministratorCAN
{
    public class CodeDataSource
    {
        public CodeDataSource()
        {
            listCodeData.Add(new CodeData("--------", 0xF0));
            listCodeData.Add(new CodeData("DigitalIN", 0x10));
            listCodeData.Add(new CodeData("AnalogIN", 0x20));
            listCodeData.Add(new CodeData("RS485", 0x30));
            listCodeData.Add(new CodeData("CAN", 0x40));
            listCodeData.Add(new CodeData("CNT", 0x60));
        }

        /// <summary>
        /// Masks off the low nibble, so 0x23 matches 0x20 and gives "AnalogIN"; no match gives an
        /// empty string.
        /// </summary>
        public static string GetDataName(byte value)
        {
            string str = "";
            foreach (CodeData cod in listCodeData)
            {
                if (cod.cod == (value & 0xF0))
                {
                    str = cod.name;
                    break;
                }
            }
            return str;
        }

        public static byte GetDataCodAddress(byte value)
        {
            return (byte)(value & 0x0F);
        }

        /// <summary>
        /// Unknown names give 0xF0, the code of the "--------" entry.
        /// </summary>
        public static byte GetDataCod(string str)
        {
            byte codE = 0xF0;
            foreach (CodeData cod in listCodeData)
            {
                if (cod.name == str)
                {
                    codE = cod.cod;
                    break;
                }
            }
            return codE;
        }

        static List<CodeData> listCodeData = new List<CodeData>();
    }
}
