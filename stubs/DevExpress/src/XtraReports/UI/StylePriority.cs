// Stand-in for DevExpress.XtraReports.UI.StylePriority: which style parts of a report control override its report's style.
namespace DevExpress.XtraReports.UI
{
    public class StylePriority
    {
        public bool UseFont { get; set; }

        public bool UseTextAlignment { get; set; }

        public bool UseBorders { get; set; }

        public bool UsePadding { get; set; }
    }
}
