// Stand-in for DevExpress.XtraReports.UI.XtraReport: the report's data shown as a table in a preview window titled with its name.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraReports.UI
{
    public class XtraReport : Component
    {
        public string DisplayName { get; set; }

        public object DataSource { get; set; }

        /// <summary>Opens the preview window (not modal).</summary>
        public void ShowPreview()
        {
            Form preview = new Form { Text = DisplayName, Name = "ReportPreview", ClientSize = new Size(900, 600), StartPosition = FormStartPosition.CenterScreen };
            DataGridView grid = new DataGridView
            {
                Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, DataSource = DataSource
            };
            preview.Controls.Add(grid);
            preview.Show();
        }
    }
}
