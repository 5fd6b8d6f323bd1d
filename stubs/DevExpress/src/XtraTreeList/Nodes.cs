// Stand-in for DevExpress.XtraTreeList.Nodes (TreeListNode, TreeListNodes): a node tree with check state.
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        private readonly TreeListNodes _nodes;
        private TreeListNode _parentNode;

        public TreeListNode()
        {
            _nodes = new TreeListNodes(this);
            Visible = true;
        }

        public TreeListNodes Nodes
        {
            get { return _nodes; }
        }

        public TreeListNode ParentNode
        {
            get { return _parentNode; }
            internal set { _parentNode = value; }
        }

        public bool Visible { get; set; }

        public bool Expanded { get; set; }

        public CheckState CheckState { get; set; }
    }

    public class TreeListNodes : List<TreeListNode>
    {
        private readonly TreeListNode _owner;

        public TreeListNodes(TreeListNode owner)
        {
            _owner = owner;
        }

        public TreeListNode FirstNode
        {
            get { return Count > 0 ? this[0] : null; }
        }

        public new void Add(TreeListNode node)
        {
            node.ParentNode = _owner;
            base.Add(node);
        }

        internal void SetExpanded(bool expanded)
        {
            foreach (TreeListNode node in this)
            {
                node.Expanded = expanded;
                node.Nodes.SetExpanded(expanded);
            }
        }
    }
}
