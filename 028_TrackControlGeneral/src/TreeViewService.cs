/*
 * Helpers for DevExpress tree nodes. They keep checkboxes consistent: a node's check state is
 * pushed down to its visible descendants and rolled up to its ancestors, with mixed siblings shown
 * as indeterminate. Other helpers count or unhide child nodes and set the tree's starting
 * expansion.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace TrackControl.General
{
    /// <summary>
    /// Сервис для независимости от DevExpress
    /// </summary>
    public static class TreeViewService
    {
        /// <summary>
        /// Сделать все видимые дочерние узлы выбранными
        /// </summary>
        public static void SetCheckedChildNodes(TreeListNode node)
        {
            for (int i = 0; i < node.Nodes.Count; i++)
                if (node.Nodes[i].Visible)
                {
                    // Only visible children get the parent's state, and hidden children's subtrees
                    // are skipped entirely.
                    node.Nodes[i].CheckState = node.CheckState;
                    SetCheckedChildNodes(node.Nodes[i]);
                }
        }

        /// <summary>
        /// Отметить все видимые родительские узлы
        /// </summary>
        public static void SetCheckedParentNodes(TreeListNode node)
        {
            if (node.ParentNode == null || !node.Visible)
                return;

            // Siblings are compared without regard to visibility. The node itself is among them,
            // and the loop stops at the first sibling that differs.
            bool isDiff = false;
            CheckState state = node.CheckState;
            for (int i = 0; i < node.ParentNode.Nodes.Count; i++)
            {
                if (!state.Equals(node.ParentNode.Nodes[i].CheckState))
                {
                    isDiff = !isDiff;
                    break;
                }
            }
            // The parent becomes Indeterminate when siblings differ, otherwise it takes their
            // common state. Recursion climbs until a top-level node.
            node.ParentNode.CheckState = isDiff ? CheckState.Indeterminate : state;
            SetCheckedParentNodes(node.ParentNode);
        }

        // требуется для объекта с тремя состояниями выбранности
        public static void FixNodeState(CheckNodeEventArgs e)
        {
            // Checked goes to Unchecked; Unchecked or Indeterminate goes to Checked, so a click
            // never lands on the indeterminate state.
            e.State = e.PrevState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
        }

        /// <summary>
        /// Получить количество видимых узлов
        /// </summary>
        public static int GetVisibleCount(TreeListNode node)
        {
            int count = 0;
            foreach (TreeListNode node0 in node.Nodes)
                if (node0.Visible)
                    count++;
            return count;
        }

        /// <summary>
        /// Показать все узлы
        /// </summary>
        public static void ShowAll(TreeListNode node)
        {
            foreach (TreeListNode node0 in node.Nodes)
            {
                node0.Visible = true;
                ShowAll(node0);
            }
        }

        public static void TreeListInitialView(TreeList tree)
        {
            tree.ExpandAll();
            // Ends with every node collapsed, and then only the first root node is reopened.
            tree.CollapseAll();

            // развернуть перв. уровень
            if (tree.Nodes.Count > 0)
                tree.Nodes.FirstNode.Expanded = true;
        }

        public static string GetToolTip()
        {
            return String.Format(Properties.Resources.ColorsForTreeView);
        }
    }
}
