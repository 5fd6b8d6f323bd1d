/*
 * Four report kinds with the fixed values 0 to 3.
 */
namespace Agro
{
    public enum ReportsList
    {
        AGR_SENSOR_TT = 0,
        AGR_SENSOR_AGR = 1,
        DRV_SENSOR_TT = 2,
        DRV_SENSOR_DRV = 3,
    }
}
