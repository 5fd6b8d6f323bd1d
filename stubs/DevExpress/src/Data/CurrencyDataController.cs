// Stand-in for DevExpress.Data.CurrencyDataController: only the switch the motor depot sets (no threading checks here).
namespace DevExpress.Data
{
    public static class CurrencyDataController
    {
        public static bool DisableThreadingProblemsDetection { get; set; }
    }
}
