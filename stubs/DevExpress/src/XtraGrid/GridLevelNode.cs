// Stand-in for DevExpress.XtraGrid.GridLevelNode: a level of a grid's tree (the root, or the detail view of a data relation).
using System;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class GridLevelNode
    {
        private readonly GridLevelNodeCollection _nodes;

        internal GridLevelNode(Action<string, ColumnView> added)
        {
            _nodes = new GridLevelNodeCollection(added);
        }

        public string RelationName { get; internal set; }

        public ColumnView LevelTemplate { get; internal set; }

        public GridLevelNodeCollection Nodes
        {
            get { return _nodes; }
        }
    }
}
