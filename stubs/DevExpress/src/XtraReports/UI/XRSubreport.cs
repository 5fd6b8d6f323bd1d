// Stand-in for DevExpress.XtraReports.UI.XRSubreport: a place in a band where another report is shown.
namespace DevExpress.XtraReports.UI
{
    public class XRSubreport : XRControl
    {
        public XtraReport ReportSource { get; set; }
    }
}
