/*
 * Lists the three results a HASP key check can report.
 */
namespace TrackControl.General.Core
{
    using Aladdin.HASP;

    using Properties;

    public enum HaspState
    {
        OK = 1,
        HaspNotFound = 2,
        LicenseNotFound = 3
    }
}
