// Stand-in for DevExpress.Utils.AppearanceOptions: which values of an AppearanceObject are applied.
namespace DevExpress.Utils
{
    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }

        public bool UseImage { get; set; }

        public bool UseFont { get; set; }
    }
}
