// Stand-in for the Aladdin HASP dongle API: no key is attached, so every login is refused.
using System;

namespace Aladdin.HASP
{
    public enum HaspStatus
    {
        StatusOk = 0,
        HaspNotFound = 7,
        FeatureNotFound = 31
    }

    public enum HaspFiles
    {
        Main = 0xfff0
    }

    public class HaspFeature
    {
        private readonly int _feature;

        private HaspFeature(int feature)
        {
            _feature = feature;
        }

        public static HaspFeature FromProgNum(int progNum)
        {
            return new HaspFeature(progNum);
        }
    }

    public class Hasp : IDisposable
    {
        public const string KeyInfo = "<haspscope><hasp /></haspscope>";

        private readonly HaspFeature _feature;

        public Hasp(HaspFeature feature)
        {
            _feature = feature;
        }

        /// <summary>No dongle is attached: the login is always refused.</summary>
        public HaspStatus Login(byte[] vendorCode)
        {
            return HaspStatus.HaspNotFound;
        }

        public bool IsLoggedIn()
        {
            return false;
        }

        public HaspStatus GetSessionInfo(string format, ref string info)
        {
            info = null;
            return HaspStatus.HaspNotFound;
        }

        public HaspFile GetFile(HaspFiles fileId)
        {
            return new HaspFile();
        }

        public void Dispose()
        {
        }
    }

    public class HaspFile
    {
        public bool IsLoggedIn()
        {
            return false;
        }

        public HaspStatus FileSize(ref int size)
        {
            size = 0;
            return HaspStatus.HaspNotFound;
        }

        /// <summary>
        /// Leaves the buffer untouched and returns HaspNotFound, whereas the real API fills it from
        /// the memory file of an attached key.
        /// </summary>
        public HaspStatus Read(byte[] buffer, int offset, int length)
        {
            return HaspStatus.HaspNotFound;
        }
    }
}
