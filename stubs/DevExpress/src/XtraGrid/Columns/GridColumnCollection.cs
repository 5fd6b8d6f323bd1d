// Stand-in for DevExpress.XtraGrid.Columns.GridColumnCollection: the columns of a view, found by field name (null when absent).
using System.Collections.Generic;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumnCollection : List<GridColumn>
    {
        public GridColumn this[string fieldName]
        {
            get { return Find(c => c.FieldName == fieldName || c.Name == fieldName); }
        }
    }
}
