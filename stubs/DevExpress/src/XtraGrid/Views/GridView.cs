// Stand-in for DevExpress.XtraGrid.Views.Grid.GridView and its print options, on a DataGridView.
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : ColumnView
    {
        private readonly GridOptionsPrint _optionsPrint = new GridOptionsPrint();

        public GridOptionsPrint OptionsPrint
        {
            get { return _optionsPrint; }
        }

        public int RowCount
        {
            get { return Grid.Rows.Count; }
        }

        public void BestFitColumns()
        {
            Grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        }
    }

    public class GridOptionsPrint
    {
        public bool ExpandAllDetails { get; set; }

        public bool PrintDetails { get; set; }

        public bool AutoWidth { get; set; }

        public bool ExpandAllGroups { get; set; }
    }
}
