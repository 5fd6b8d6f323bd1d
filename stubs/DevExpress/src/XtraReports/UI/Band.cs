// Stand-in for DevExpress.XtraReports.UI.Band and DetailBand: a strip of a report holding its controls.
using System.Collections.Generic;

namespace DevExpress.XtraReports.UI
{
    public class Band : XRControl
    {
    }

    public class DetailBand : Band
    {
    }

    public class BandCollection : List<Band>
    {
    }
}
