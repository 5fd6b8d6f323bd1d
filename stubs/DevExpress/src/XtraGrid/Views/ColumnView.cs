// Stand-in for DevExpress.XtraGrid.Views.Base.ColumnView: the rows of a DataGridView bound to a DataTable (row handle = row index).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public class ColumnView : Component
    {
        private readonly DataGridView _grid = new ViewGrid();
        private readonly GridColumnCollection _columns = new GridColumnCollection();

        public ColumnView()
        {
            _grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _grid.ReadOnly = true;
            _grid.AllowUserToAddRows = false;
            _grid.AllowUserToDeleteRows = false;
            _grid.RowHeadersVisible = false;
        }

        /// <summary>The grid control that shows this view's rows.</summary>
        public DataGridView Grid
        {
            get { return _grid; }
        }

        /// <summary>The columns shown; with none, every field of the data is shown.</summary>
        public GridColumnCollection Columns
        {
            get { return _columns; }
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

        public int FocusedRowHandle
        {
            get { return _grid.CurrentRow == null ? -1 : _grid.CurrentRow.Index; }
            set
            {
                if (value < 0 || value >= _grid.Rows.Count) return;
                bool selected = _grid.Rows[value].Selected;
                _grid.CurrentCell = FirstVisibleCell(value);
                // Moving the current cell selects only that row in a full-row grid: the other selected rows stay.
                _grid.Rows[value].Selected = selected;
            }
        }

        public void ClearSelection()
        {
            _grid.ClearSelection();
        }

        public void SelectRow(int rowHandle)
        {
            if (rowHandle >= 0 && rowHandle < _grid.Rows.Count)
                _grid.Rows[rowHandle].Selected = true;
        }

        /// <summary>Handle of the first row from startRowHandle whose field of the column equals the value, -1 if none.</summary>
        public int LocateByValue(int startRowHandle, GridColumn column, object value)
        {
            if (column == null) return -1;
            for (int i = Math.Max(0, startRowHandle); i < _grid.Rows.Count; i++)
            {
                DataRow row = GetDataRow(i);
                if (row != null && Convert.ToString(row[column.FieldName]) == Convert.ToString(value))
                    return i;
            }
            return -1;
        }

        /// <summary>Binds the grid to the data of its GridControl, with the view's columns when it has any.</summary>
        internal void Bind(object dataSource)
        {
            if (_grid.BindingContext == null) _grid.BindingContext = new BindingContext();
            _grid.AutoGenerateColumns = _columns.Count == 0;
            _grid.Columns.Clear();
            foreach (GridColumn column in _columns)
            {
                DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
                c.Name = column.FieldName;
                c.DataPropertyName = column.FieldName;
                c.HeaderText = column.Caption ?? column.FieldName;
                c.Visible = column.Visible;
                _grid.Columns.Add(c);
            }
            _grid.DataSource = dataSource;
            _grid.ClearSelection();
        }

        /// <summary>
        /// Mono's grid, when its window is made (first shown), binds again and selects only its first row, and on a
        /// Ctrl+click selects only that row and then toggles it off; the view's grid keeps the rows selected before
        /// and toggles the Ctrl+clicked row, as the real grid does.
        /// </summary>
        private class ViewGrid : DataGridView
        {
            private List<int> SelectedIndexes()
            {
                List<int> rows = new List<int>();
                foreach (DataGridViewRow row in SelectedRows) rows.Add(row.Index);
                return rows;
            }

            private void Reselect(List<int> rows, int toggled)
            {
                ClearSelection();
                foreach (int i in rows)
                    if (i < Rows.Count) Rows[i].Selected = true;
                if (toggled >= 0) Rows[toggled].Selected = !rows.Contains(toggled);
            }

            protected override void OnHandleCreated(EventArgs e)
            {
                List<int> selected = SelectedIndexes();
                base.OnHandleCreated(e);
                Reselect(selected, -1);
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                int row = HitTest(e.X, e.Y).RowIndex;
                List<int> selected = SelectedIndexes();
                base.OnMouseDown(e);
                if ((ModifierKeys & Keys.Control) != 0 && row >= 0) Reselect(selected, row);
            }
        }

        private DataGridViewCell FirstVisibleCell(int rowHandle)
        {
            foreach (DataGridViewCell cell in _grid.Rows[rowHandle].Cells)
                if (cell.Visible) return cell;
            return null;
        }
    }
}
