using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TrackControl.General;
using TrackControl.General.Core;
using TrackControl.Online;
using TrackControl.Properties;
using TrackControl.Reports;
using TrackControl.Vehicles;

namespace TrackControl.Online
{
    /// <summary>
    /// Вид режима мониторинга: панель инструментов, дерево транспорта, состояние отмеченных машин и карта.
    /// </summary>
    public class OnlineView : UserControl
    {
        public readonly ToolStrip Tools;
        public readonly ToolStripButton StartButton;
        public readonly ToolStripButton StopButton;
        public readonly ToolStripComboBox TailBox;
        public readonly ToolStripButton CaptureButton;
        public readonly ToolStripButton AutoZoomButton;
        public readonly VehicleTreeView Tree;
        public readonly ListView States;
        public readonly MapView MapView;

        public OnlineView(VehiclesModel model)
        {
            StartButton = new ToolStripButton(Resources.Online_Start) { Name = "Online_Start", ToolTipText = Resources.Online_StartHint };
            StopButton = new ToolStripButton(Resources.Online_Stop) { Name = "Online_Stop", ToolTipText = Resources.Online_StopHint, Enabled = false };
            TailBox = new ToolStripComboBox { Name = "Online_Tail", ToolTipText = Resources.Online_TailHint, DropDownStyle = ComboBoxStyle.DropDownList };
            TailBox.Items.AddRange(new object[] { 10, 50, 100, 500 });
            TailBox.SelectedItem = 100;
            CaptureButton = new ToolStripButton(Resources.Online_Capture) { Name = "Online_Capture" };
            AutoZoomButton = new ToolStripButton(Resources.Online_AutoZoomHint) { Name = "Online_AutoZoom", CheckOnClick = true };
            Tools = new ToolStrip { Name = "_tools" };
            Tools.Items.AddRange(new ToolStripItem[] { StartButton, StopButton, new ToolStripLabel(Resources.Online_Tail), TailBox,
                CaptureButton, AutoZoomButton });

            // машины, скрытые от роли пользователя, не показываются
            Tree = new VehicleTreeView(model, v => Singleton<UserBaseCurrent>.Instance.IsVehicleVisibleForRole(v.Id)) { Name = "_vehicles", Dock = DockStyle.Fill };
            States = new ListView { Name = "_states", Dock = DockStyle.Bottom, Height = 160, View = View.Details, FullRowSelect = true };
            States.Columns.Add(Resources.Vehicles, 90);
            States.Columns.Add(Resources.Speed, 60);
            States.Columns.Add(Resources.Time, 120);
            States.Columns.Add("", 200);
            MapView = new MapView { Name = "_mapView", Dock = DockStyle.Fill };

            Panel left = new Panel { Name = "_left", Dock = DockStyle.Left, Width = 300 };
            left.Controls.Add(Tree);
            left.Controls.Add(States);
            Controls.Add(MapView);
            Controls.Add(new Splitter { Dock = DockStyle.Left });
            Controls.Add(left);
            Controls.Add(Tools);
        }

        public int Tail
        {
            get { return (int)TailBox.SelectedItem; }
        }

        /// <summary>
        /// Состояние, скорость и время последних данных отмеченных машин
        /// </summary>
        public void ShowStates(IEnumerable<OnlineVehicle> vehicles)
        {
            States.BeginUpdate();
            States.Items.Clear();
            foreach (OnlineVehicle ov in vehicles)
                States.Items.Add(new ListViewItem(new[] { ov.RegNumber,
                    ov.Speed.HasValue ? ov.Speed.Value.ToString("F0") : "",
                    ov.LastTime.HasValue ? ov.LastTime.Value.ToString("g") : "", ov.StateInfo }));
            States.EndUpdate();
        }
    }
}
