// Stand-in for DevExpress.XtraGrid.Columns.GridColumn: a column of a grid view, bound to the data field FieldName.
namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        private bool _visible = true;

        public string Name { get; set; }

        public string FieldName { get; set; }

        public string Caption { get; set; }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }
    }
}
