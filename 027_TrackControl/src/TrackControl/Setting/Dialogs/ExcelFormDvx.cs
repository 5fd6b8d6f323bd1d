/*
 * Calibration table editor for one sensor. Before showing it, the caller sets atlDataSet,
 * sensorIdentificator and bindingSource; the grid binds to bindingSource on load, and the buttons
 * add and remove sensorcoefficient rows. On every close, with OK or otherwise, it commits the
 * edits and recomputes K and b for each remaining row of this sensor, sorted by SensorValue, as a
 * piecewise linear map.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using LocalCache;
using TrackControl.Properties;

namespace TrackControl.Setting
{
    /// <summary>
    /// Таблица тарировки датчика: пары показание датчика / значение пользователя; при закрытии
    /// каждая строка получает K и b отрезка до следующей (значение = K * показание + b)
    /// </summary>
    public class ExcelFormDvx : XtraForm
    {
        /// <summary>
        /// These are set by the caller before the form is shown; OnLoad and the handlers read them.
        /// </summary>
        public cymerioDataSet atlDataSet;
        public int sensorIdentificator;
        public BindingSource bindingSource;

        private readonly DataGridView _grid;

        public ExcelFormDvx()
        {
            Text = Resources.Tarirovka;
            Name = "ExcelFormDvx";
            Size = new System.Drawing.Size(420, 360);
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
            _grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "SensorValue", DataPropertyName = "SensorValue", HeaderText = Resources.Sensor });
            _grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "UserValue", DataPropertyName = "UserValue", HeaderText = Resources.UnitName });

            ToolStrip tools = new ToolStrip { Name = "_tools" };
            tools.Items.Add(new ToolStripButton(Resources.ExcelForm_addNew, null, addBtn_Click) { Name = "_addBtn" });
            tools.Items.Add(new ToolStripButton(Resources.Delete, null, deleteBtn_Click) { Name = "_deleteBtn" });

            Button okBtn = new Button { Text = "OK", Dock = DockStyle.Bottom, Name = "_okBtn", DialogResult = DialogResult.OK };
            AcceptButton = okBtn;

            Controls.Add(_grid);
            Controls.Add(tools);
            Controls.Add(okBtn);
            FormClosing += form_Closing;
        }

        protected override void OnLoad(EventArgs e)
        {
            // The grid is bound here rather than in the constructor, so a bindingSource set after
            // construction is used.
            _grid.DataSource = bindingSource;
            base.OnLoad(e);
        }

        private void addBtn_Click(object sender, EventArgs e)
        {
            // New rows start as the point (0, 0) with the identity line K = 1, b = 0, until
            // closing recomputes them.
            cymerioDataSet.sensorcoefficientRow row = atlDataSet.sensorcoefficient.NewsensorcoefficientRow();
            row.Sensor_id = sensorIdentificator;
            row.SensorValue = 0;
            row.UserValue = 0;
            row.K = 1;
            row.b = 0;
            atlDataSet.sensorcoefficient.AddsensorcoefficientRow(row);
        }

        private void deleteBtn_Click(object sender, EventArgs e)
        {
            if (bindingSource.Current != null) bindingSource.RemoveCurrent();
        }

        private void form_Closing(object sender, FormClosingEventArgs e)
        {
            // Pending cell and row edits are committed first, so the sort and the formulas below
            // see the typed values.
            _grid.EndEdit();
            bindingSource.EndEdit();
            foreach (DataRowView row in bindingSource.List) row.EndEdit();
            // Deleted rows and other sensors' rows are left out, and the order comes from
            // SensorValue, not from the grid.
            var rows = atlDataSet.sensorcoefficient.Rows.Cast<cymerioDataSet.sensorcoefficientRow>()
                .Where(r => r.RowState != DataRowState.Deleted && r.Sensor_id == sensorIdentificator)
                .OrderBy(r => r.SensorValue).ToList();
            for (int i = 0; i < rows.Count; i++)
            {
                // the last point keeps the slope of the segment before it
                int from = i < rows.Count - 1 ? i : i - 1;
                // A single point has no segment, so it keeps its K and b.
                if (from < 0) continue;
                double dx = rows[from + 1].SensorValue - rows[from].SensorValue;
                // Example: points (0,0), (10,50) and (20,70) give K=5, b=0 for the first point,
                // and K=2, b=30 for the second and, through the rule above, the third. Equal
                // SensorValues give K = 1 and b = UserValue - SensorValue.
                double k = dx == 0 ? 1 : (rows[from + 1].UserValue - rows[from].UserValue) / dx;
                rows[i].K = k;
                rows[i].b = rows[from].UserValue - k * rows[from].SensorValue;
            }
        }
    }
}
