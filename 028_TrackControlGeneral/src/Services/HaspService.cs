/*
 * Checks a HASP license key and reads a list of codes from its main memory file. The static
 * constructor logs in with feature 8, records the status and decodes the codes once.
 * GetHaspNumberState logs in again for another feature and overwrites the shared status, so State
 * afterwards reflects whichever check ran last. Each Hasp session is disposed right after use.
 */
namespace TrackControl.General.Services
{
    using System;
    using System.Collections.Generic;
    using Aladdin.HASP;
    using System.Xml;
    using Core;
    using Properties;

    public static class HaspService
    {
        private const string HASP_ID_NODE = "hasp_info/keyspec/hasp/haspid";

        private static Aladdin.HASP.HaspStatus _status;
        private static List<uint> _mapCodes;

        static HaspService()
        {
            using (Hasp hasp = new Hasp(HaspFeature.FromProgNum(8)))
            {
                _status = hasp.Login(System.Text.Encoding.Default.GetBytes(Resources.HASP));
                _mapCodes = getMapCodes(hasp);
            }
        }

        public static HaspState GetHaspNumberState(int L_NUMBER)
        {
            using (Hasp hasp = new Hasp(HaspFeature.FromProgNum(L_NUMBER)))
            {
                _status = hasp.Login(System.Text.Encoding.Default.GetBytes(Resources.HASP));
                return State;
            }
        }

        public static HaspState State
        {
            get
            {
                // FeatureNotFound means the key answered but lacks the feature; every other non-OK
                // status is reported as no key found.
                if (_status == HaspStatus.StatusOk)
                {
                    return HaspState.OK;
                }
                else if (HaspStatus.FeatureNotFound == _status)
                {
                    return HaspState.LicenseNotFound;
                }
                else
                {
                    return HaspState.HaspNotFound;
                }
            }
        }

        public static List<uint> MapCodes { get { return _mapCodes; } }

        private static string getSessionInfo(Hasp hasp, string nodename)
        {
            string sessioninfo = null;
            //Get info from hasp
            hasp.GetSessionInfo(Hasp.KeyInfo, ref sessioninfo);

            //Get the value of haspid from following XML format:
            //<hasp_info><keyspec><hasp><haspid>Hasp ID</haspid>
            XmlDocument haspxml = new XmlDocument();
            haspxml.LoadXml(sessioninfo);
            XmlNode serialnode = haspxml.SelectSingleNode(nodename);

            return serialnode.InnerText;
        }

        private static List<uint> getMapCodes(Hasp hasp)
        {
            List<uint> codes = new List<uint>();
            if ((hasp != null) && hasp.IsLoggedIn())
            {
                // The key's id, parsed from the session XML, is the XOR mask applied to every
                // decoded code.
                int id = Convert.ToInt32(getSessionInfo(hasp, HASP_ID_NODE));

                HaspFile file = hasp.GetFile(HaspFiles.Main);

                if (file.IsLoggedIn())
                {

                    //Get the size of the file
                    int size = 0;
                    file.FileSize(ref size);

                    //Create an array of correct capacity
                    byte[] buffer = new byte[size];

                    file.Read(buffer, 0, buffer.Length);

                    // buffer[0] holds an offset and buffer[offset + 1] a byte count, and entries
                    // start two bytes past the offset. For example, offset 3 and count 8 give two
                    // entries, read from bytes 5–7 and 9–11. A count of 10 also gives two entries,
                    // because count / 4 truncates.
                    int with_offset = buffer[0];
                    int count = buffer[with_offset + 1];

                    for (int i = 0; i < count / 4; ++i)
                    {
                        // Each entry joins three bytes, lowest first, into a 24-bit value, and the
                        // fourth byte of each group is never read. For example, 0x01, 0x02, 0x03
                        // give 0x030201 before the XOR.
                        uint a = buffer[with_offset + i * 4 + 2]; uint b = buffer[with_offset + i * 4 + 3]; uint c = buffer[with_offset + i * 4 + 4];
                        uint f = a; f += b << 8; f += c << 16;
                        codes.Add(Convert.ToUInt32(f ^ id));
                    }

                }
            }

            return codes;
        }
    }
}
