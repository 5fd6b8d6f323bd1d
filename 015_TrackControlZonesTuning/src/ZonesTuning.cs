/*
 * Settings page for control zones: a checkbox tree of groups and zones beside a map that shows the
 * checked zones, a toolbar for adding, deleting and importing, and a hidden wizard panel used by
 * the MIF/MID import. fillTree rebuilds a TuningZonesModel and the tree from the manager after
 * every change, and the model's VisibilityChanged event redraws the map. Check changes in the tree
 * go to the model, and drawZones puts the model's Checked list on the map. The import controller
 * is created on first use, and the tree is refilled when its wizard closes with Zones_created set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using TrackControl.General;
using TrackControl.GMap;
using TrackControl.Zones.Tuning.Properties;

namespace TrackControl.Zones.Tuning
{
    /// <summary>
    /// Страница настроек "Контрольные зоны": дерево групп и зон (отмеченные зоны на карте),
    /// добавление и удаление групп, удаление зон, импорт из MIF/MID и из XML
    /// </summary>
    public class ZonesTuning : ITuning
    {
        private readonly IZonesManager _manager;
        private readonly UserControl _view;
        private readonly TreeView _tree;
        private readonly GoogleMapControl _map;
        private readonly Panel _wizard;
        private readonly SplitContainer _split;
        private TuningZonesModel _model;
        private ImportController _import;

        /// <param name="manager">Менеджер зон приложения</param>
        public ZonesTuning(IZonesManager manager)
        {
            _manager = manager;

            _tree = new TreeView { Dock = DockStyle.Fill, CheckBoxes = true, HideSelection = false, LabelEdit = true, Name = "_tree" };
            _tree.AfterCheck += tree_AfterCheck;
            // Only non-root group nodes can be renamed; zone nodes and the root group cancel the
            // edit.
            _tree.BeforeLabelEdit += (s, e) => e.CancelEdit = !(e.Node.Tag is TuningGroup) || ((TuningGroup)e.Node.Tag).Group.IsRoot;
            _tree.AfterLabelEdit += tree_AfterLabelEdit;

            ToolStrip tools = new ToolStrip { Name = "_tools", LayoutStyle = ToolStripLayoutStyle.Flow };
            tools.Items.Add(new ToolStripButton(Resources.UI_TuningViewAddGroup, null, addGroup_Click) { Name = "_addGroupBtn" });
            tools.Items.Add(new ToolStripButton(Resources.UI_TuningViewDeleteSelected, null, delete_Click) { Name = "_deleteBtn" });
            tools.Items.Add(new ToolStripButton(Resources.UI_TuningViewImportMIF, null, importMif_Click) { Name = "_importMifBtn" });
            tools.Items.Add(new ToolStripButton("Импорт из XML", null, importXml_Click) { Name = "_importXmlBtn" });

            _map = new GoogleMapControl { Dock = DockStyle.Fill, Name = "_map" };
            // Docked right inside the map's panel and hidden until the import wizard calls
            // SetView.
            _wizard = new Panel { Dock = DockStyle.Right, Width = 320, Visible = false, BorderStyle = BorderStyle.FixedSingle, Name = "_wizard" };

            // FixedPanel.Panel1 keeps the tree's width while the window is resized; only the map
            // side grows or shrinks.
            _split = new SplitContainer { Dock = DockStyle.Fill, FixedPanel = FixedPanel.Panel1, Name = "_split" };
            _split.Panel1.Controls.Add(_tree);
            _split.Panel1.Controls.Add(tools);
            _split.Panel2.Controls.Add(_map);
            _split.Panel2.Controls.Add(_wizard);
            // the tree keeps its width once the page has its size
            _split.SizeChanged += delegate
            {
                // Once the page is wider than 600 pixels, the splitter is pinned 300 pixels from
                // the left.
                if (_split.Width > 600 && _split.SplitterDistance != 300) _split.SplitterDistance = 300;
            };

            _view = new UserControl();
            _view.Controls.Add(_split);
        }

        public string Caption
        {
            get { return Resources.UI_TuningViewTreeZones; }
        }

        public Image Icon
        {
            get { return Shared.MIFSearch; }
        }

        public Control View
        {
            get { return _view; }
        }

        public void Advise()
        {
            fillTree();
        }

        public void Release()
        {
            // The model is deactivated before the reference is dropped, and the tree and map stay
            // empty until Advise fills them again.
            if (_model != null) _model.DeActivate();
            _model = null;
            _tree.Nodes.Clear();
            _map.ClearZones();
        }

        private IZonesManager manager
        {
            get { return _manager; }
        }

        private void fillTree()
        {
            // The previous model is deactivated before a new one replaces it, so only the current
            // model stays active.
            if (_model != null) _model.DeActivate();
            _model = new TuningZonesModel(manager);
            _model.Activate();
            _model.VisibilityChanged += drawZones;

            _tree.BeginUpdate();
            _tree.Nodes.Clear();
            foreach (TuningGroup tuning in _model.Groups)
            {
                ZonesGroup group = tuning.Group;
                TreeNode groupNode = new TreeNode(group.IsRoot ? Resources.UI_TuningViewRoot : group.Name) { Tag = tuning };
                foreach (IZone zone in group.OwnItems)
                    groupNode.Nodes.Add(new TreeNode(zone.Name) { Tag = zone.Tag });
                // The root group is inserted at the top whatever its place in the model's list;
                // other groups keep list order.
                if (group.IsRoot) _tree.Nodes.Insert(0, groupNode);
                else _tree.Nodes.Add(groupNode);
            }
            _tree.ExpandAll();
            _tree.EndUpdate();
            drawZones();
        }

        private void drawZones()
        {
            _map.ClearZones();
            _map.AddZones(_model.Checked);
            _map.ZoomAndCenterAll();
        }

        private void tree_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Check changes made from code, including those in the child loop below, arrive with
            // Action Unknown and return here, so one click gives one ChangeVisibility call.
            if (e.Action == TreeViewAction.Unknown) return;
            List<IZone> zones = new List<IZone>();
            if (e.Node.Tag is TuningZone) zones.Add((TuningZone)e.Node.Tag);
            foreach (TreeNode child in e.Node.Nodes)
            {
                child.Checked = e.Node.Checked;
                zones.Add((TuningZone)child.Tag);
            }
            _model.ChangeVisibility(zones, e.Node.Checked);
        }

        private void tree_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // An empty label, or null when the edit ended without a change, keeps the old name.
            if (String.IsNullOrEmpty(e.Label)) return;
            ZonesGroup group = ((TuningGroup)e.Node.Tag).Group;
            group.Name = e.Label;
            manager.SaveGroup(group);
        }

        private void addGroup_Click(object sender, EventArgs e)
        {
            ZonesGroup group = new ZonesGroup(Resources.UI_ZTModeNewGroup, String.Empty);
            manager.SaveGroup(group);
            fillTree();
            // After the refill, the last node is taken as the new group and put into label editing
            // at once.
            TreeNode node = _tree.Nodes[_tree.Nodes.Count - 1];
            _tree.SelectedNode = node;
            node.BeginEdit();
        }

        private void delete_Click(object sender, EventArgs e)
        {
            TreeNode node = _tree.SelectedNode;
            if (node == null) return;
            TuningZone zone = node.Tag as TuningZone;
            if (zone != null)
            {
                if (XtraMessageBox.Show(Resources.UI_ZTModeAskDeleteZone, Resources.UI_ZTModeDeleteZone, MessageBoxButtons.YesNo) != DialogResult.Yes)
                    return;
                manager.DeleteZone(zone.Zone);
            }
            else
            {
                ZonesGroup group = ((TuningGroup)node.Tag).Group;
                if (group.IsRoot)
                {
                    XtraMessageBox.Show(Resources.UI_ZTModeNotDeleteRootException, Resources.UI_ZTModeDeleteGroup, MessageBoxButtons.OK);
                    return;
                }
                if (XtraMessageBox.Show(Resources.UI_ZTModeAskDeleteFullGroup, Resources.UI_ZTModeDeleteFullGroup, MessageBoxButtons.YesNo) != DialogResult.Yes)
                    return;
                manager.DeleteGroup(group);
            }
            // The tree is rebuilt after either kind of deletion, so nodes of removed objects
            // disappear.
            fillTree();
        }

        private void importMif_Click(object sender, EventArgs e)
        {
            if (_import == null)
            {
                // Created once and reused; the Hidden handler is attached only here, so it is
                // never added twice.
                _import = new ImportController(_wizard, manager);
                _import.Hidden += import_Hidden;
            }
            // Each click starts a fresh SelectMIFState on the UI thread with the shared
            // controller.
            new SelectMIFState(_import).Activate();
        }

        private void import_Hidden()
        {
            if (!_import.Zones_created) return;
            // The flag is cleared, so a later close of the wizard without new zones does not
            // refill the tree.
            _import.Zones_created = false;
            fillTree();
        }

        private void importXml_Click(object sender, EventArgs e)
        {
            new ImportPointsFromXML().Start();
            // The manager reloads after the XML import, so the rebuilt tree reflects its result.
            manager.Reload();
            fillTree();
        }
    }
}
