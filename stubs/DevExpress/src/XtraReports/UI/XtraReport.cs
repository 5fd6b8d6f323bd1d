// Stand-in for DevExpress.XtraReports.UI.XtraReport: the report's data shown as a table in a preview window titled with its name;
// a report with bands shows their texts, tables and each subreport's data one under another.
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace DevExpress.XtraReports.UI
{
    public class XtraReport : Component, ISupportInitialize
    {
        private readonly BandCollection _bands = new BandCollection();

        public string DisplayName { get; set; }

        public object DataSource { get; set; }

        public string Name { get; set; }

        public string Version { get; set; }

        public bool Landscape { get; set; }

        public Margins Margins { get; set; }

        public Color PageColor { get; set; }

        public int PageHeight { get; set; }

        public int PageWidth { get; set; }

        public PaperKind PaperKind { get; set; }

        public Size GridSize { get; set; }

        public BandCollection Bands
        {
            get { return _bands; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>Opens the preview window (not modal).</summary>
        public void ShowPreview()
        {
            Form preview = new Form { Text = DisplayName, Name = "ReportPreview", ClientSize = new Size(900, 600), StartPosition = FormStartPosition.CenterScreen };
            if (_bands.Count == 0)
            {
                preview.Controls.Add(Grid(DataSource, DockStyle.Fill));
            }
            else
            {
                FlowLayoutPanel page = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
                foreach (Band band in _bands)
                    foreach (XRControl control in band.Controls) Add(page, control);
                preview.Controls.Add(page);
            }
            preview.Show();
        }

        private static void Add(FlowLayoutPanel page, XRControl control)
        {
            XRTable table = control as XRTable;
            XRSubreport sub = control as XRSubreport;
            if (table != null)
            {
                foreach (XRTableRow row in table.Rows)
                    page.Controls.Add(Text(string.Join("   ", row.Cells.ConvertAll(c => c.Text).ToArray())));
            }
            else if (sub != null && sub.ReportSource != null)
            {
                page.Controls.Add(Text(sub.ReportSource.DisplayName));
                // Each subreport gets a fixed 860 by 150 grid of its DataSource, whatever size the
                // subreport has in its band.
                DataGridView grid = Grid(sub.ReportSource.DataSource, DockStyle.None);
                grid.Name = sub.Name;
                grid.Size = new Size(860, 150);
                page.Controls.Add(grid);
            }
            else if (!string.IsNullOrEmpty(control.Text))
            {
                page.Controls.Add(Text(control.Text));
            }
            foreach (XRControl child in control.Controls) Add(page, child);
        }

        private static Label Text(string text)
        {
            return new Label { Text = text, AutoSize = true };
        }

        private static DataGridView Grid(object dataSource, DockStyle dock)
        {
            return new DataGridView
            {
                Dock = dock, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, DataSource = dataSource
            };
        }
    }
}
