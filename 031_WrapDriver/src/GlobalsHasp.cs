/*
 * Holds one shared HASP license-number constant, set to the value 8.
 */
using Aladdin.HASP;
namespace WrapDriver
{

    public static class GlobalsHasp
    {
        public const int LICENSE_NUMBER = 8;
    }
}
