/*
 * Edits the transitions of one sensor between its states in a dialog. The constructor builds two
 * DataViews over the shared data set, both filtered by the sensor's id: the transitions are bound
 * to the grid, and the states serve as the lookup list for the initial and final state columns.
 * Add and delete change rows of the Transition table in memory, and the view picks those changes
 * up. Nothing reaches the database until OK commits the pending edits and passes the table to the
 * table adapter.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using LocalCache;
using LocalCache.cymerioDataSetTableAdapters;
using TrackControl.Properties;

namespace TrackControl.Setting
{
    /// <summary>
    /// Переходы датчика между его состояниями (из какого, в какое, название, учет); OK сохраняет их
    /// </summary>
    public class SensorTransitionFormDvx : XtraForm
    {
        private readonly TransitionTableAdapter _adapter;
        private readonly cymerioDataSet _dataSet;
        private readonly cymerioDataSet.sensorsRow _sensor;
        private readonly DataView _transitions;
        private readonly DataGridView _grid;

        public SensorTransitionFormDvx(TransitionTableAdapter adapter, cymerioDataSet dataSet, cymerioDataSet.sensorsRow sensor)
        {
            _adapter = adapter;
            _dataSet = dataSet;
            _sensor = sensor;
            // CurrentRows hides rows marked deleted, so a deleted row leaves the grid but stays in
            // the table until Update. Rows added to the table with this SensorId appear here
            // without rebinding.
            _transitions = new DataView(dataSet.Transition, "SensorId = " + sensor.id, "Id", DataViewRowState.CurrentRows);
            // Both combo columns share this view, so their drop-downs list the states in ascending
            // order of MinValue.
            DataView states = new DataView(dataSet.State, "SensorId = " + sensor.id, "MinValue", DataViewRowState.CurrentRows);

            Text = Resources.TransitionSetting + ": " + sensor.Name;
            Name = "SensorTransitionFormDvx";
            Size = new System.Drawing.Size(560, 360);
            StartPosition = FormStartPosition.CenterParent;

            _grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                Name = "_grid"
            };
            _grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Title", DataPropertyName = "Title", HeaderText = Resources.TransitionDescription });
            _grid.Columns.Add(stateColumn("InitialStateId", Resources.InitialState, states));
            _grid.Columns.Add(stateColumn("FinalStateId", Resources.FinalState, states));
            _grid.Columns.Add(new DataGridViewCheckBoxColumn { Name = "Enabled", DataPropertyName = "Enabled", HeaderText = "Вкл." });
            _grid.Columns.Add(new DataGridViewCheckBoxColumn { Name = "ViewInReport", DataPropertyName = "ViewInReport", HeaderText = "В отчете" });

            ToolStrip tools = new ToolStrip { Name = "_tools" };
            tools.Items.Add(new ToolStripButton(Resources.TransitionAdd, null, addBtn_Click) { Name = "_addBtn" });
            tools.Items.Add(new ToolStripButton(Resources.TransitionDelete, null, deleteBtn_Click) { Name = "_deleteBtn" });

            Button okBtn = new Button { Text = "OK", Dock = DockStyle.Bottom, Name = "_okBtn", DialogResult = DialogResult.OK };
            okBtn.Click += okBtn_Click;
            AcceptButton = okBtn;

            // Docking runs from the last added control to the first. The button takes the bottom,
            // the tool strip the top, and the grid fills what is left.
            Controls.Add(_grid);
            Controls.Add(tools);
            Controls.Add(okBtn);
            _grid.CellFormatting += Agro.Utilites.TotUtilites.ComboCellFormatting;
            _grid.DataSource = _transitions;
        }

        private static DataGridViewComboBoxColumn stateColumn(string name, string header, DataView states)
        {
            return new DataGridViewComboBoxColumn
            {
                Name = name,
                DataPropertyName = name,
                HeaderText = header,
                CellTemplate = new Agro.Utilites.TotUtilites.LookupCell(),
                DataSource = states,
                ValueMember = "Id",
                DisplayMember = "Title"
            };
        }

        private void addBtn_Click(object sender, EventArgs e)
        {
            cymerioDataSet.StateRow[] states = _sensor.GetStateRows();
            cymerioDataSet.TransitionRow row = _dataSet.Transition.NewTransitionRow();
            // The number comes from the rows currently shown: with two transitions the title ends
            // in " 3". After a deletion the number can match an existing title.
            row.Title = Resources.Transitions + " " + (_transitions.Count + 1);
            // Needs at least two states on the sensor. The new transition defaults to going from
            // the first state returned by GetStateRows to the second.
            row.InitialStateId = states[0].Id;
            row.FinalStateId = states[1].Id;
            row.SensorId = _sensor.id;
            row.IconName = "";
            row.SoundName = "";
            row.Enabled = true;
            row.ViewInReport = true;
            _dataSet.Transition.AddTransitionRow(row);
        }

        private void deleteBtn_Click(object sender, EventArgs e)
        {
            if (_grid.CurrentRow == null) return;
            if (XtraMessageBox.Show(Resources.TransitionDeleteConfirm, Resources.TransitionDeleting, MessageBoxButtons.YesNo) == DialogResult.Yes)
                ((DataRowView)_grid.CurrentRow.DataBoundItem).Row.Delete();
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            // Pending cell and row edits are committed first so that Update sees the last typed
            // values. Update receives the whole Transition table, so pending changes to other
            // sensors' transitions in the same data set are written too.
            _grid.EndEdit();
            foreach (DataRowView row in _transitions) row.EndEdit();
            _adapter.Update(_dataSet.Transition);
        }
    }
}
