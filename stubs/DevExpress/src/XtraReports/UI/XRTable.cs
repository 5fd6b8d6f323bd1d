// Stand-in for DevExpress.XtraReports.UI.XRTable, XRTableRow and XRTableCell: a table of texts in a report.
using System.Collections.Generic;
using System.ComponentModel;

namespace DevExpress.XtraReports.UI
{
    public class XRTable : XRControl, ISupportInitialize
    {
        private readonly List<XRTableRow> _rows = new List<XRTableRow>();

        public List<XRTableRow> Rows
        {
            get { return _rows; }
        }

        /// <summary>
        /// Empty in this stub; DevExpress suspends table updates until EndInit.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class XRTableRow : XRControl
    {
        private readonly List<XRTableCell> _cells = new List<XRTableCell>();

        public List<XRTableCell> Cells
        {
            get { return _cells; }
        }
    }

    public class XRTableCell : XRControl
    {
    }
}
