/*
 * Builds, once in the constructor, a checkbox tree of the manager's groups with each group's own
 * zones one level below, all checked. Callers can preset the checks from a list of hidden zones
 * and read back the zones left unchecked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TrackControl.General;
using TrackControl.Zones.Tuning.Properties;

namespace TrackControl.Zones
{
    /// <summary>
    /// Дерево групп и контрольных зон с флажками (все отмечены)
    /// </summary>
    public class ZonesTreeView : UserControl
    {
        private readonly TreeView _tree;

        public ZonesTreeView(IZonesManager manager)
        {
            if (manager == null)
                throw new ArgumentNullException("manager");

            _tree = new TreeView { Name = "_tree", Dock = DockStyle.Fill, CheckBoxes = true, HideSelection = false };
            _tree.AfterCheck += tree_AfterCheck;
            Controls.Add(_tree);

            foreach (ZonesGroup group in manager.Groups)
            {
                TreeNode groupNode = new TreeNode(group.IsRoot ? Resources.UI_TuningViewRoot : group.Name) { Tag = group, Checked = true };
                foreach (IZone zone in group.OwnItems)
                    groupNode.Nodes.Add(new TreeNode(zone.Name) { Tag = zone, Checked = true });
                _tree.Nodes.Add(groupNode);
            }
            _tree.ExpandAll();
        }

        /// <summary>Зоны без флажка</summary>
        public IList<IEntity> UnChecked
        {
            // Only second-level nodes are examined, so group nodes never appear; each unchecked
            // zone node's Tag is returned as IEntity.
            get { return zoneNodes().Where(n => !n.Checked).Select(n => (IEntity)n.Tag).ToList(); }
        }

        /// <summary>Флажки сняты с перечисленных зон и стоят у остальных</summary>
        public void UncheckUnvisible(List<IZone> unvisible)
        {
            foreach (TreeNode node in zoneNodes())
                node.Checked = !unvisible.Any(z => z.Id == ((IZone)node.Tag).Id);
        }

        private IEnumerable<TreeNode> zoneNodes()
        {
            return _tree.Nodes.Cast<TreeNode>().SelectMany(g => g.Nodes.Cast<TreeNode>());
        }

        /// <summary>
        /// Checks set here from code arrive with Action Unknown, so the children's own events do
        /// not cascade further.
        /// </summary>
        private void tree_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Флажок группы ставится всем её зонам
            if (e.Action != TreeViewAction.Unknown && e.Node.Tag is ZonesGroup)
                foreach (TreeNode child in e.Node.Nodes)
                    child.Checked = e.Node.Checked;
        }
    }
}
