/*
 * Edits the states of one sensor through a DataView on the shared State table, filtered to this
 * sensor and sorted by MinValue. Add and delete change only the dataset, and OK writes the State
 * table through the state adapter. Deleting a saved state also deletes its transitions in both
 * directions and writes them at once through the transition adapter, before OK saves the state
 * deletion itself.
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
    /// Состояния датчика (название, диапазон значений); OK сохраняет их, удаление состояния
    /// удаляет и переходы из него и в него
    /// </summary>
    public class SensorStateFormDvx : XtraForm
    {
        private readonly StateTableAdapter _stateAdapter;
        private readonly TransitionTableAdapter _transitionAdapter;
        private readonly cymerioDataSet _dataSet;
        private readonly cymerioDataSet.sensorsRow _sensor;
        private readonly DataView _states;
        private readonly DataGridView _grid;

        public SensorStateFormDvx(StateTableAdapter stateAdapter, TransitionTableAdapter transitionAdapter,
            cymerioDataSet dataSet, cymerioDataSet.sensorsRow sensor)
        {
            _stateAdapter = stateAdapter;
            _transitionAdapter = transitionAdapter;
            _dataSet = dataSet;
            _sensor = sensor;
            // CurrentRows drops deleted rows from the view, so both the grid and the Count used
            // for new titles ignore them. Sorting by MinValue reorders the grid as values change.
            _states = new DataView(dataSet.State, "SensorId = " + sensor.id, "MinValue", DataViewRowState.CurrentRows);

            Text = Resources.StateSetting + ": " + sensor.Name;
            Name = "SensorStateFormDvx";
            Size = new System.Drawing.Size(460, 360);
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
            _grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Title", DataPropertyName = "Title", HeaderText = Resources.StateCaption });
            _grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "MinValue", DataPropertyName = "MinValue", HeaderText = "Min" });
            _grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "MaxValue", DataPropertyName = "MaxValue", HeaderText = "Max" });

            ToolStrip tools = new ToolStrip { Name = "_tools" };
            tools.Items.Add(new ToolStripButton(Resources.StateAdd, null, addBtn_Click) { Name = "_addBtn" });
            tools.Items.Add(new ToolStripButton(Resources.StateDelete, null, deleteBtn_Click) { Name = "_deleteBtn" });

            Button okBtn = new Button { Text = "OK", Dock = DockStyle.Bottom, Name = "_okBtn", DialogResult = DialogResult.OK };
            okBtn.Click += okBtn_Click;
            AcceptButton = okBtn;

            Controls.Add(_grid);
            Controls.Add(tools);
            Controls.Add(okBtn);
            _grid.DataSource = _states;
        }

        private void addBtn_Click(object sender, EventArgs e)
        {
            cymerioDataSet.StateRow row = _dataSet.State.NewStateRow();
            // The title number is the view count plus one: with two states shown, the new one gets
            // 3. After a deletion, a number can repeat.
            row.Title = Resources.State + " " + (_states.Count + 1);
            // New states start with the range 0 to 0 and carry this sensor's id, so the filtered
            // view shows them.
            row.MinValue = 0;
            row.MaxValue = 0;
            row.SensorId = _sensor.id;
            _dataSet.State.AddStateRow(row);
        }

        private void deleteBtn_Click(object sender, EventArgs e)
        {
            if (_grid.CurrentRow == null) return;
            // The grid row is bound to a DataRowView, whose Row is the underlying State row.
            cymerioDataSet.StateRow state = (cymerioDataSet.StateRow)((DataRowView)_grid.CurrentRow.DataBoundItem).Row;
            if (XtraMessageBox.Show(Resources.StateDeleteConfirm, Resources.StateDeleting, MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            // Transitions are looked up by Id only for states that are not new. An Added row is
            // removed from the table outright by Delete, leaving nothing to save.
            if (state.RowState != DataRowState.Added)
            {
                foreach (cymerioDataSet.TransitionRow t in _dataSet.Transition.Select(
                    String.Format("InitialStateId = {0} OR FinalStateId = {0}", state.Id)))
                    t.Delete();
                // Transition deletions are written to the database here, at once, whether or not
                // OK is pressed later.
                _transitionAdapter.Update(_dataSet.Transition);
            }
            // The state is only marked deleted; it leaves the database when OK runs the state
            // adapter update.
            state.Delete();
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            // Edits are committed so the update sees them. Update on the State table writes every
            // changed row in it, including any changed rows of other sensors.
            _grid.EndEdit();
            foreach (DataRowView row in _states) row.EndEdit();
            _stateAdapter.Update(_dataSet.State);
        }
    }
}
