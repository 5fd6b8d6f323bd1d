// Stand-in for DevExpress.XtraGrid.Views.Base.ColumnView: the rows of a DataGridView bound to a DataTable.
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace DevExpress.XtraGrid.Views.Base
{
    public class ColumnView : Component
    {
        private readonly DataGridView _grid = new DataGridView();

        /// <summary>The grid control that shows this view's rows.</summary>
        public DataGridView Grid
        {
            get { return _grid; }
        }

        public int SelectedRowsCount
        {
            get { return _grid.SelectedRows.Count; }
        }

        public int[] GetSelectedRows()
        {
            int[] handles = new int[_grid.SelectedRows.Count];
            for (int i = 0; i < handles.Length; i++)
                handles[i] = _grid.SelectedRows[i].Index;
            return handles;
        }

        public DataRow GetDataRow(int rowHandle)
        {
            if (rowHandle < 0 || rowHandle >= _grid.Rows.Count)
                return null;
            DataRowView view = _grid.Rows[rowHandle].DataBoundItem as DataRowView;
            return view == null ? null : view.Row;
        }
    }
}
