/*
 * Settings page for vehicles in the upper grid and the sensors of the selected vehicle below.
 * Vehicles come from a vehicle provider and are saved one by one. Sensor data, the algorithm list
 * and the calibration, state and transition actions are delegated to a hidden SettingSensorUser
 * control created on the first Advise. Selecting a vehicle rebinds the sensor grid, selecting a
 * sensor shows its algorithm, and picking an algorithm saves it for that sensor at once.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using TrackControl.General;
using TrackControl.General.DatabaseDriver;
using TrackControl.MySqlDal;
using TrackControl.Properties;
using TrackControl.Setting;
using TrackControl.Vehicles;

namespace TrackControl.Tuning
{
    /// <summary>
    /// Страница настроек "Транспорт": транспортные средства (номер, марка, модель) и датчики
    /// выбранного (SettingSensorUser): алгоритм, тарировка, состояния, переходы
    /// </summary>
    public class VehiclesTuning : ITuning
    {
        private readonly UserControl _view;
        private readonly DataGridView _vehiclesGrid;
        private readonly DataGridView _sensorsGrid;
        private readonly ToolStripComboBox _algorithm;
        /// <summary>
        /// Created once and kept across Release and Advise. It is null until the first Advise,
        /// which showSensors checks for.
        /// </summary>
        private SettingSensorUser _sensors;
        private BindingList<Vehicle> _vehicles;
        private IVehicleProvider _provider;
        /// <summary>
        /// True while showAlgorithm sets the combo from code. This stops algorithm_Changed from
        /// writing the displayed value back as if the user had picked it.
        /// </summary>
        private bool _showing;

        public VehiclesTuning()
        {
            _vehiclesGrid = grid("_vehiclesGrid");
            _vehiclesGrid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "RegNumber", HeaderText = Resources.VehicleNumber });
            _vehiclesGrid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "CarMaker", HeaderText = Resources.VehicleMark });
            _vehiclesGrid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "CarModel", HeaderText = Resources.VehicleModel });
            _vehiclesGrid.SelectionChanged += delegate { showSensors(); };

            ToolStrip vehicleTools = new ToolStrip { Name = "_vehicleTools" };
            vehicleTools.Items.Add(new ToolStripButton(Resources.Save, Shared.Save, saveVehicles_Click) { Name = "_saveVehiclesBtn" });

            _sensorsGrid = grid("_sensorsGrid");
            _sensorsGrid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Name", DataPropertyName = "Name", HeaderText = Resources.SensorName });
            _sensorsGrid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Description", DataPropertyName = "Description", HeaderText = Resources.NameDescription });
            _sensorsGrid.Columns.Add(new DataGridViewTextBoxColumn { Name = "StartBit", DataPropertyName = "StartBit", HeaderText = "StartBit" });
            _sensorsGrid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Length", DataPropertyName = "Length", HeaderText = "Length" });
            _sensorsGrid.Columns.Add(new DataGridViewTextBoxColumn { Name = "NameUnit", DataPropertyName = "NameUnit", HeaderText = Resources.UnitName });
            _sensorsGrid.Columns.Add(new DataGridViewTextBoxColumn { Name = "K", DataPropertyName = "K", HeaderText = "K" });
            _sensorsGrid.Columns.Add(new DataGridViewTextBoxColumn { Name = "B", DataPropertyName = "B", HeaderText = "B" });
            _sensorsGrid.Columns.Add(new DataGridViewCheckBoxColumn { Name = "S", DataPropertyName = "S", HeaderText = "S" });
            _sensorsGrid.SelectionChanged += delegate { showAlgorithm(); };

            _algorithm = new ToolStripComboBox { Name = "_algorithm", DropDownStyle = ComboBoxStyle.DropDownList, ToolTipText = Resources.Algorithm };
            _algorithm.SelectedIndexChanged += algorithm_Changed;

            ToolStrip sensorTools = new ToolStrip { Name = "_sensorTools" };
            sensorTools.Items.Add(new ToolStripButton(Resources.Add, null, addSensor_Click) { Name = "_addSensorBtn" });
            sensorTools.Items.Add(new ToolStripButton(Resources.Delete, null, deleteSensor_Click) { Name = "_deleteSensorBtn" });
            sensorTools.Items.Add(new ToolStripButton(Resources.Save, Shared.Save, saveSensors_Click) { Name = "_saveSensorsBtn" });
            sensorTools.Items.Add(new ToolStripLabel(Resources.Algorithm));
            sensorTools.Items.Add(_algorithm);
            sensorTools.Items.Add(new ToolStripButton(Resources.Calibration, null, calibration_Click) { Name = "_calibrationBtn" });
            sensorTools.Items.Add(new ToolStripButton(Resources.States, null, states_Click) { Name = "_statesBtn" });
            sensorTools.Items.Add(new ToolStripButton(Resources.Transitions, null, transitions_Click) { Name = "_transitionsBtn" });

            SplitContainer split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal, Name = "_split" };
            split.Panel1.Controls.Add(_vehiclesGrid);
            split.Panel1.Controls.Add(vehicleTools);
            split.Panel2.Controls.Add(_sensorsGrid);
            split.Panel2.Controls.Add(sensorTools);

            _view = new UserControl();
            _view.Controls.Add(split);
        }

        public string Caption
        {
            get { return Resources.Vehicles; }
        }

        public Image Icon
        {
            get { return Shared.NoUser; }
        }

        public Control View
        {
            get { return _view; }
        }

        public void Advise()
        {
            if (_sensors == null)
            {
                _sensors = new SettingSensorUser { Visible = false };
                // Kept hidden; this page uses only its data and methods.
                _view.Controls.Add(_sensors);
                _sensors.FillSensorBindingSource();
                RepositoryItemComboBox algorithms = new RepositoryItemComboBox();
                _sensors.InitialComboBoxAlgorithm(algorithms);
                // Copies the algorithm names into the tool strip combo. showAlgorithm later
                // matches a sensor's algorithm against these items.
                foreach (object name in algorithms.Items) _algorithm.Items.Add(name);
            }
            _provider = new VehicleProvider(new DbCommon(DriverDb.ConnectionString));
            // Vehicles are reloaded on each Advise, replacing unsaved edits from a previous
            // showing.
            _vehicles = new BindingList<Vehicle>(_provider.GetAll());
            _vehiclesGrid.DataSource = _vehicles;
            // Binding may already have fired SelectionChanged. This call makes sure the sensor
            // grid matches the current vehicle.
            showSensors();
        }

        public void Release()
        {
            _vehiclesGrid.DataSource = null;
            _sensorsGrid.DataSource = null;
        }

        private static DataGridView grid(string name)
        {
            return new DataGridView
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                MultiSelect = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                Name = name
            };
        }

        private Vehicle currentVehicle
        {
            get { return _vehiclesGrid.CurrentRow == null ? null : (Vehicle)_vehiclesGrid.CurrentRow.DataBoundItem; }
        }

        private int currentSensorId
        {
            get
            {
                // -1 means no sensor, and each caller checks for it before using the id.
                if (_sensorsGrid.CurrentRow == null) return -1;
                // a click on a row header selects the row but leaves the current row where it was (Mono)
                DataGridViewRow row = _sensorsGrid.SelectedRows.Count > 0 ? _sensorsGrid.SelectedRows[0] : _sensorsGrid.CurrentRow;
                // Reads the id column from the data row bound behind the grid row.
                return (int)((DataRowView)row.DataBoundItem)["id"];
            }
        }

        private void showSensors()
        {
            if (_sensors == null || currentVehicle == null) return;
            // Rebinds the grid to the current vehicle's sensors by its MobitelId, then refreshes
            // the algorithm combo for the new current sensor.
            _sensorsGrid.DataSource = _sensors.GetBindingSensors(currentVehicle.MobitelId);
            showAlgorithm();
        }

        private void showAlgorithm()
        {
            _showing = true;
            int id = currentSensorId;
            // IndexOf gives -1 when the sensor's algorithm is not among the combo items. That
            // leaves nothing selected, the same as when no sensor is current.
            _algorithm.SelectedIndex = id < 0 ? -1 : _algorithm.Items.IndexOf(_sensors.GetAlgorithmData(id));
            _showing = false;
        }

        private void saveVehicles_Click(object sender, EventArgs e)
        {
            _vehiclesGrid.EndEdit();
            foreach (Vehicle vehicle in _vehicles)
                _provider.Save(vehicle);
        }

        private void addSensor_Click(object sender, EventArgs e)
        {
            if (currentVehicle == null) return;
            // Adds a sensor for the current vehicle with fixed starting values. It then rebinds
            // and moves to the last row, expecting the new sensor to appear there.
            _sensors.AddNewSetting(currentVehicle.MobitelId, Resources.Sensor, 1, 0, false, 0, 8, "", -1);
            showSensors();
            _sensorsGrid.CurrentCell = _sensorsGrid.Rows[_sensorsGrid.Rows.Count - 1].Cells[0];
        }

        private void deleteSensor_Click(object sender, EventArgs e)
        {
            // Commits a pending edit before the row is deleted and the grid is rebound.
            _sensorsGrid.EndEdit();
            int id = currentSensorId;
            if (id < 0) return;
            _sensors.bindingNavigatorDeleteItem(id);
            showSensors();
        }

        private void saveSensors_Click(object sender, EventArgs e)
        {
            _sensorsGrid.EndEdit();
            // Commits the sensor grid edits here. The algorithm is saved separately, as soon as it
            // is picked.
            _sensors.AcsseptChange();
        }

        private void algorithm_Changed(object sender, EventArgs e)
        {
            int id = currentSensorId;
            // Skips changes made by showAlgorithm, changes made while no sensor is current, and a
            // cleared selection.
            if (_showing || id < 0 || _algorithm.SelectedItem == null) return;
            _sensors.sensorsAlgorithmSave((string)_algorithm.SelectedItem, id);
        }

        private void calibration_Click(object sender, EventArgs e)
        {
            int id = currentSensorId;
            // This button and the states and transitions buttons do nothing without a current
            // sensor. Otherwise they pass the sensor's id to SettingSensorUser.
            if (id >= 0) _sensors.GetTarirovkaTable(id);
        }

        private void states_Click(object sender, EventArgs e)
        {
            int id = currentSensorId;
            if (id >= 0) _sensors.GetStateData(id);
        }

        private void transitions_Click(object sender, EventArgs e)
        {
            int id = currentSensorId;
            if (id >= 0) _sensors.GetSituationData(id);
        }
    }
}
