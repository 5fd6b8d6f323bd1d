// Stand-in for DevExpress.XtraTreeList (TreeList, CheckNodeEventArgs): a Control holding TreeListNodes.
using System;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>
    /// Nothing is drawn here: the nodes, their expansion and check states are held only in memory,
    /// while the DevExpress TreeList shows them.
    /// </summary>
    public class TreeList : Control
    {
        private readonly TreeListNodes _nodes;

        public TreeList()
        {
            _nodes = new TreeListNodes(null);
        }

        public TreeListNodes Nodes
        {
            get { return _nodes; }
        }

        public void ExpandAll()
        {
            _nodes.SetExpanded(true);
        }

        public void CollapseAll()
        {
            _nodes.SetExpanded(false);
        }
    }

    public class CheckNodeEventArgs : EventArgs
    {
        private readonly TreeListNode _node;
        private readonly CheckState _prevState;

        public CheckNodeEventArgs(TreeListNode node, CheckState prevState, CheckState state)
        {
            _node = node;
            _prevState = prevState;
            State = state;
        }

        public TreeListNode Node
        {
            get { return _node; }
        }

        public CheckState PrevState
        {
            get { return _prevState; }
        }

        public CheckState State { get; set; }
    }
}
