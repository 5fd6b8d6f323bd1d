// Stand-in for DevExpress.XtraReports.UI.XRControl: an element of a report band (name, place, text, child controls).
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.XtraReports.UI
{
    public class XRControl
    {
        private readonly StylePriority _stylePriority = new StylePriority();
        private readonly XRControlCollection _controls = new XRControlCollection();

        public string Name { get; set; }

        public string Text { get; set; }

        public Point Location { get; set; }

        public Size Size { get; set; }

        /// <summary>
        /// Height is stored apart from Size here; in XtraReports the two are the same bounds, so
        /// setting one changes the other.
        /// </summary>
        public int Height { get; set; }

        public Font Font { get; set; }

        public StylePriority StylePriority
        {
            get { return _stylePriority; }
        }

        public XRControlCollection Controls
        {
            get { return _controls; }
        }
    }

    public class XRControlCollection : List<XRControl>
    {
    }
}
