// Stand-in for DevExpress.XtraVerticalGrid.Rows.BaseRow: a row of a vertical grid (caption, bound field, child rows).
using System.Collections.Generic;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraVerticalGrid.Rows
{
    public abstract class BaseRow
    {
        private readonly RowProperties _properties = new RowProperties();
        private readonly BaseRowCollection _childRows = new BaseRowCollection();

        public string Name { get; set; }

        public RowProperties Properties
        {
            get { return _properties; }
        }

        public BaseRowCollection ChildRows
        {
            get { return _childRows; }
        }
    }

    public class RowProperties
    {
        public string Caption { get; set; }

        /// <summary>Name of the property of the grid's SelectedObject shown in the row.</summary>
        public string FieldName { get; set; }

        public RepositoryItem RowEdit { get; set; }
    }

    public class BaseRowCollection : List<BaseRow>
    {
    }

    /// <summary>A caption row grouping its child rows.</summary>
    public class CategoryRow : BaseRow
    {
    }

    /// <summary>A row that edits one property of the grid's SelectedObject.</summary>
    public class EditorRow : BaseRow
    {
    }
}
