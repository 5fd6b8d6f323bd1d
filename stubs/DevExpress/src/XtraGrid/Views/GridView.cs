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

        private readonly GridOptionsBehavior _optionsBehavior = new GridOptionsBehavior();

        /// <summary>Editable: the grid's cells can be edited (the DataGridView is not read-only).</summary>
        public GridOptionsBehavior OptionsBehavior
        {
            get { return _optionsBehavior; }
        }

        public GridView()
        {
            // The grid stays read-only until Editable is assigned, though Editable reads true; a
            // DevExpress GridView is editable by default.
            _optionsBehavior.EditableChanged += delegate { Grid.ReadOnly = !_optionsBehavior.Editable; };
        }

        /// <summary>The data object of the row (its bound item), null for an invalid handle.</summary>
        public object GetRow(int rowHandle)
        {
            if (rowHandle < 0 || rowHandle >= Grid.Rows.Count) return null;
            return Grid.Rows[rowHandle].DataBoundItem;
        }

        /// <summary>Writes the shown columns (captions, then the cells' text) into an .xls file.</summary>
        public void ExportToXls(string filePath)
        {
            var book = new NPOI.HSSF.UserModel.HSSFWorkbook();
            var sheet = book.CreateSheet("Sheet1");
            var header = sheet.CreateRow(0);
            int c = 0;
            foreach (DataGridViewColumn column in Grid.Columns)
                if (column.Visible) header.CreateCell(c++).SetCellValue(column.HeaderText);
            for (int r = 0; r < Grid.Rows.Count; r++)
            {
                var row = sheet.CreateRow(r + 1);
                c = 0;
                foreach (DataGridViewColumn column in Grid.Columns)
                    if (column.Visible)
                    {
                        // Cells are written as formatted text strings, so numbers and dates lose
                        // their type; DevExpress's export keeps value types and formatting.
                        object value = Grid.Rows[r].Cells[column.Index].FormattedValue;
                        row.CreateCell(c++).SetCellValue(value == null ? "" : value.ToString());
                    }
            }
            using (var file = new System.IO.FileStream(filePath, System.IO.FileMode.Create))
                book.Write(file);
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

    public class GridOptionsBehavior
    {
        private bool _editable = true;

        internal event System.EventHandler EditableChanged;

        public bool Editable
        {
            get { return _editable; }
            set
            {
                _editable = value;
                if (EditableChanged != null) EditableChanged(this, System.EventArgs.Empty);
            }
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
