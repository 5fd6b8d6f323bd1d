/*
 * Lays out the monitoring view and exposes its controls as public read-only fields for OnlineMode
 * to wire up; beyond that it only fills its two lists. The toolbar sits on top, a left panel holds
 * the vehicle tree above the state list and the sensor list, and a splitter separates that panel
 * from the map. The sensor list stays hidden until the sensors button is checked.
 */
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
        public readonly ToolStripButton SensorsButton;
        public readonly ListView Sensors;
        public readonly VehicleTreeView Tree;
        public readonly ListView States;
        public readonly MapView MapView;

        public OnlineView(VehiclesModel model)
        {
            StartButton = new ToolStripButton(Resources.Online_Start) { Name = "Online_Start", ToolTipText = Resources.Online_StartHint };
            // Stop starts disabled; OnlineMode swaps the enabled state of both buttons on start
            // and stop.
            StopButton = new ToolStripButton(Resources.Online_Stop) { Name = "Online_Stop", ToolTipText = Resources.Online_StopHint, Enabled = false };
            TailBox = new ToolStripComboBox { Name = "Online_Tail", ToolTipText = Resources.Online_TailHint, DropDownStyle = ComboBoxStyle.DropDownList };
            // The offered tail lengths are boxed ints, and Tail casts SelectedItem back to int.
            TailBox.Items.AddRange(new object[] { 10, 50, 100, 500 });
            // SelectedItem matches the boxed 100 in the list by equality, so the tail starts at
            // 100.
            TailBox.SelectedItem = 100;
            CaptureButton = new ToolStripButton(Resources.Online_Capture) { Name = "Online_Capture" };
            // CheckOnClick turns this button and the sensors button into toggles whose Checked
            // state OnlineMode reads on each redraw.
            AutoZoomButton = new ToolStripButton(Resources.Online_AutoZoomHint) { Name = "Online_AutoZoom", CheckOnClick = true };
            SensorsButton = new ToolStripButton(Resources.Online_SensorsState) { Name = "Online_SensorsState",
                ToolTipText = Resources.Online_SensorsStateHint, CheckOnClick = true };
            Tools = new ToolStrip { Name = "_tools" };
            Tools.Items.AddRange(new ToolStripItem[] { StartButton, StopButton, new ToolStripLabel(Resources.Online_Tail), TailBox,
                CaptureButton, AutoZoomButton, SensorsButton });

            // машины, скрытые от роли пользователя, не показываются
            Tree = new VehicleTreeView(model, v => Singleton<UserBaseCurrent>.Instance.IsVehicleVisibleForRole(v.Id)) { Name = "_vehicles", Dock = DockStyle.Fill };
            States = new ListView { Name = "_states", Dock = DockStyle.Bottom, Height = 160, View = View.Details, FullRowSelect = true };
            States.Columns.Add(Resources.Vehicles, 90);
            States.Columns.Add(Resources.Speed, 60);
            States.Columns.Add(Resources.Time, 120);
            // The untitled column holds the StateInfo text.
            States.Columns.Add("", 200);
            Sensors = new ListView { Name = "_sensors", Dock = DockStyle.Bottom, Height = 160, View = View.Details, Visible = false };
            Sensors.Columns.Add(Resources.Sensors, 120);
            Sensors.Columns.Add("", 150);
            // The sensor list's visibility follows the toggle.
            SensorsButton.CheckedChanged += delegate { Sensors.Visible = SensorsButton.Checked; };
            MapView = new MapView { Name = "_mapView", Dock = DockStyle.Fill };

            Panel left = new Panel { Name = "_left", Dock = DockStyle.Left, Width = 300 };
            left.Controls.Add(Tree);
            left.Controls.Add(States);
            left.Controls.Add(Sensors);
            // Docking runs from the last-added control, so the toolbar takes the top, the left
            // panel takes the left edge, the splitter lies beside it and the map fills the rest.
            // Inside the left panel the sensor list is at the bottom, the state list sits above
            // it, and the tree fills what remains.
            Controls.Add(MapView);
            Controls.Add(new Splitter { Dock = DockStyle.Left });
            Controls.Add(left);
            Controls.Add(Tools);
        }

        /// <summary>
        /// Throws if nothing is selected; the constructor selects 100, and the drop-down list style
        /// allows only listed values.
        /// </summary>
        public int Tail
        {
            get { return (int)TailBox.SelectedItem; }
        }

        /// <summary>
        /// Состояние, скорость и время последних данных отмеченных машин
        /// </summary>
        public void ShowStates(IEnumerable<OnlineVehicle> vehicles)
        {
            // BeginUpdate and EndUpdate suspend repainting while the list is rebuilt from scratch
            // on each call.
            States.BeginUpdate();
            States.Items.Clear();
            // A missing speed or time shows as an empty cell; speed has no decimals under F0 (42.6
            // becomes 43), and time uses the short general date format.
            foreach (OnlineVehicle ov in vehicles)
                States.Items.Add(new ListViewItem(new[] { ov.RegNumber,
                    ov.Speed.HasValue ? ov.Speed.Value.ToString("F0") : "",
                    ov.LastTime.HasValue ? ov.LastTime.Value.ToString("g") : "", ov.StateInfo }));
            States.EndUpdate();
        }

        /// <summary>
        /// Показания датчиков выбранной машины
        /// </summary>
        public void ShowSensors(IEnumerable<Sensor> sensors)
        {
            Sensors.BeginUpdate();
            Sensors.Items.Clear();
            // SensorValue is shown when it is non-empty; otherwise ValueStr is shown.
            foreach (Sensor sensor in sensors)
                Sensors.Items.Add(new ListViewItem(new[] { sensor.Name,
                    String.IsNullOrEmpty(sensor.SensorValue) ? sensor.ValueStr : sensor.SensorValue }));
            Sensors.EndUpdate();
        }
    }
}
