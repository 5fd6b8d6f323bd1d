// Stand-in for DevExpress.XtraGrid.GridLevelNodeCollection: the detail levels of a grid level; adding one shows its view.
using System;
using System.Collections.Generic;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class GridLevelNodeCollection : List<GridLevelNode>
    {
        private readonly Action<string, ColumnView> _added;

        internal GridLevelNodeCollection(Action<string, ColumnView> added)
        {
            _added = added;
        }

        public GridLevelNode Add(string relationName, ColumnView levelTemplate)
        {
            GridLevelNode node = Find(n => n.RelationName == relationName);
            if (node == null)
            {
                node = new GridLevelNode(_added) { RelationName = relationName };
                Add(node);
            }
            node.LevelTemplate = levelTemplate;
            _added(relationName, levelTemplate);
            return node;
        }
    }
}
