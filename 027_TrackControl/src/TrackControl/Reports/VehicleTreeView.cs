/*
 * Builds a two-level checkbox tree from a VehiclesModel. Vehicles without a group sit at the top
 * level; the others go under one node per group Id, created when that group is first met. Checking
 * a vehicle raises VehicleChecked. Checking a group sets each of its children, and each child's
 * own AfterCheck then raises the event. UnChecked and UncheckUnvisible walk only the vehicle
 * nodes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TrackControl.General;
using TrackControl.Vehicles;

namespace TrackControl.Reports
{
    /// <summary>
    /// Дерево транспорта: группы (по Group.Id машины) и их машины с флажками.
    /// </summary>
    public class VehicleTreeView : UserControl
    {
        private readonly TreeView _tree;

        /// <summary>
        /// Машина отмечена (true) или снята (false)
        /// </summary>
        public event Action<IVehicle, bool> VehicleChecked;

        /// <param name="shown">Которые из машин показывать (null - все)</param>
        public VehicleTreeView(VehiclesModel model, Func<IVehicle, bool> shown = null)
        {
            if (model == null)
                throw new ArgumentNullException("model");

            _tree = new TreeView { Name = "_tree", Dock = DockStyle.Fill, CheckBoxes = true, HideSelection = false };
            _tree.AfterCheck += tree_AfterCheck;
            Controls.Add(_tree);

            // Group nodes are keyed by Group.Id, and the node is labeled with the group name of
            // the first vehicle met in it.
            Dictionary<int, TreeNode> groups = new Dictionary<int, TreeNode>();
            foreach (Vehicle vehicle in model.Vehicles)
            {
                // Vehicles rejected by the filter get no node, so they appear in neither UnChecked
                // nor UncheckUnvisible.
                if (shown != null && !shown(vehicle)) continue;
                TreeNode node = new TreeNode(String.Format("{0} {1}", vehicle.RegNumber, vehicle.CarModel)) { Tag = vehicle };
                if (vehicle.Group == null)
                {
                    _tree.Nodes.Add(node);
                    continue;
                }
                TreeNode groupNode;
                if (!groups.TryGetValue(vehicle.Group.Id, out groupNode))
                {
                    groupNode = new TreeNode(vehicle.Group.Name);
                    groups.Add(vehicle.Group.Id, groupNode);
                    _tree.Nodes.Add(groupNode);
                }
                groupNode.Nodes.Add(node);
            }
            _tree.ExpandAll();
        }

        /// <summary>
        /// Неотмеченные машины
        /// </summary>
        public IList<IEntity> UnChecked
        {
            // Returns the Tag of each unchecked vehicle node as IEntity; group nodes are never
            // included.
            get { return vehicleNodes().Where(n => !n.Checked).Select(n => (IEntity)n.Tag).ToList(); }
        }

        /// <summary>
        /// Отмечает все машины, кроме недоступных
        /// </summary>
        public void UncheckUnvisible(List<IVehicle> unvisible)
        {
            foreach (TreeNode node in vehicleNodes())
                node.Checked = !unvisible.Any(v => v.Id == ((IVehicle)node.Tag).Id);
        }

        private IEnumerable<TreeNode> vehicleNodes()
        {
            // Assumes two levels: top-level vehicle nodes, plus the direct children of top-level
            // nodes, which are vehicles under a group.
            foreach (TreeNode node in _tree.Nodes)
            {
                if (node.Tag is IVehicle)
                    yield return node;
                foreach (TreeNode child in node.Nodes)
                    yield return child;
            }
        }

        private void tree_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // A vehicle node stops here after notifying subscribers; any other node is treated as
            // a group.
            IVehicle vehicle = e.Node.Tag as IVehicle;
            if (vehicle != null)
            {
                if (VehicleChecked != null)
                    VehicleChecked(vehicle, e.Node.Checked);
                return;
            }

            // Флажок группы ставится всем её машинам
            foreach (TreeNode child in e.Node.Nodes)
                child.Checked = e.Node.Checked;
        }
    }
}
