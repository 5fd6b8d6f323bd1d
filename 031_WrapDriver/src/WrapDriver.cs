/*
 * Reports HASP key status and decoded map codes on standard output for a calling process.
 * HaspService's static constructor logs into feature 8 and reads the key's main file into a code
 * list, keeping the login status in shared static state. Main dispatches on the first argument:
 * "MapCodes" prints that status and the codes, while "Lic" logs into another program number,
 * replacing the shared status, and prints it.
 */
using Aladdin.HASP;
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace WrapDriver
{
    /// <summary>
    /// These numeric values are printed as the first output line, so callers read 1, 2 or 3.
    /// </summary>
    public enum HaspState
    {
        OK = 1,
        HaspNotFound = 2,
        LicenseNotFound = 3
    }

    public static class HaspService
    {
        private const string HASP_ID_NODE = "hasp_info/keyspec/hasp/haspid";
        private const string HASP_RES = "YOUR_HASP_VENDOR_CODE";

        static private HaspStatus _status;
        static private List<UInt32> _mapCodes;

        /// <summary>
        /// Runs before any HaspService member is first used, so "Lic" also logs into feature 8 and
        /// reads the codes first.
        /// </summary>
        static HaspService()
        {
            using (Hasp hasp = new Hasp(HaspFeature.FromProgNum(8)))
            {
                _status = hasp.Login(Encoding.Default.GetBytes(HASP_RES));
                _mapCodes = getMapCodes(hasp);
            }
        }

        /// <summary>
        /// Overwrites the shared status, so State then reflects this program number.
        /// </summary>
        static public HaspState GetHaspNumberState(int L_NUMBER)
        {
            using (Hasp hasp = new Hasp(HaspFeature.FromProgNum(L_NUMBER)))
            {
                _status = hasp.Login(Encoding.Default.GetBytes(HASP_RES));
                return State;
            }
        }

        static public HaspState State
        {
            get
            {
                // Only FeatureNotFound is distinguished; every other failure status maps to
                // HaspNotFound.
                if (_status == HaspStatus.StatusOk)
                    return HaspState.OK;
                else if (HaspStatus.FeatureNotFound == _status)
                    return HaspState.LicenseNotFound;
                return HaspState.HaspNotFound;
            }
        }

        static public List<UInt32> MapCodes
        {
            get
            {
                return _mapCodes;
            }
        }

        /// <summary>
        /// Returns the text of the node at the given XPath in the session's key-info XML; a missing
        /// node throws.
        /// </summary>
        static private string getSessionInfo(Hasp hasp, string nodename)
        {
            string session = null;
            hasp.GetSessionInfo(Hasp.KeyInfo, ref session);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(session);
            XmlNode node = doc.SelectSingleNode(nodename);
            return node.InnerText;
        }
        static private List<UInt32> getMapCodes(Hasp hasp)
        {
            List<UInt32> mapCodes = new List<uint>();
            try
            {
                if ((null != hasp) && hasp.IsLoggedIn())
                {
                    int hasp_id = Convert.ToInt32(getSessionInfo(hasp, HASP_ID_NODE));

                    HaspFile file = hasp.GetFile(HaspFiles.Main);
                    if (file.IsLoggedIn())
                    {

                        int size = 0;
                        file.FileSize(ref size);
                        Byte[] map = new Byte[size];
                        file.Read(map, 0, map.Length);
                        // The first byte is the map block's offset; the byte after it holds the
                        // block length, and records start two bytes past the offset.
                        int startPos = map[0];
                        int length = map[startPos + 1];
                        for (int i = 0; i < (length / 4); i++)
                        {
                            // Takes three low bytes per 4-byte record, little-endian, XORed with
                            // the key ID: bytes 01 02 03 give 0x030201, and a length of 8 gives
                            // two codes.
                            UInt32 item = (UInt32)map[startPos + i * 4 + 2];
                            item += ((UInt32)map[startPos + i * 4 + 3]) << 8;
                            item += ((UInt32)map[startPos + i * 4 + 4]) << 16;
                            mapCodes.Add(Convert.ToUInt32(item ^ hasp_id));
                        }
                    }
                }
            }
            catch
            {
            }
            // After any exception, codes added before it are kept, possibly none.
            return mapCodes;
        }
    }

    public class WrapDriver
    {
        static void Main(string[] args)
        {
            // Missing or unknown commands, or "Lic" without an integer, print nothing.
            if (args.Length > 0 && !String.IsNullOrEmpty(args[0]))
            {
                //запрашиваем список карт
                if (args[0] == "MapCodes")
                    WriteMapCodesToStdOut();
                else
                    //запрашиваем состояние hasp с номером L_NUMBER
                    if (args[0] == "Lic")
                {
                    int l_number;
                    if (args.Length > 1 && Int32.TryParse(args[1], out l_number))
                        WriteLicNumberToStdOut(l_number);

                } 
            }
        }

        static void WriteMapCodesToStdOut()
        {
            var mapCodes = HaspService.MapCodes;
            // Prints the state number, the count, each code, then "End".
            Console.WriteLine((int)HaspService.State);
            Console.WriteLine(mapCodes.Count);
            if (mapCodes.Count > 0)
            {
                for (int i = 0; i < mapCodes.Count; i++)
                {
                    Console.WriteLine(mapCodes[i].ToString());
                }
            }
            Console.WriteLine("End");

        }

        static void WriteLicNumberToStdOut(int L_NUMBER)
        {
            Console.WriteLine((int)HaspService.GetHaspNumberState(L_NUMBER));
            Console.WriteLine("End");
        }
    }
}
