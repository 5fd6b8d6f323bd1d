/*
 * Settings page that lists drivers in a grid with add, delete and save buttons. Advise loads all
 * drivers through a driver provider into a binding list bound to the grid, and Release unbinds it.
 * Add changes only the in-memory list, delete goes to the provider at once, and save writes every
 * driver in the list one by one. The buttons therefore work only after Advise has run.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TrackControl.General;
using TrackControl.General.DatabaseDriver;
using TrackControl.MySqlDal;
using TrackControl.Properties;
using TrackControl.Vehicles;

namespace TrackControl.Tuning
{
    /// <summary>
    /// Страница настроек "Водители": список driver (имя, фамилия, дата рождения, категории, удостоверение, идентификатор)
    /// </summary>
    public class DriversTuning : ITuning
    {
        private readonly UserControl _view;
        private readonly DataGridView _grid;
        private BindingList<Driver> _drivers;
        /// <summary>
        /// Recreated with a new database connection on every Advise. Delete and save both use it.
        /// </summary>
        private IDriverProvider _provider;

        public DriversTuning()
        {
            _grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                Name = "_grid"
            };
            _grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "LastName", HeaderText = Resources.Surname });
            _grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "FirstName", HeaderText = Resources.Name });
            _grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "DayOfBirth", HeaderText = Resources.DriverBirth });
            _grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Categories", HeaderText = Resources.Categories });
            _grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "License", HeaderText = Resources.DriverLicense });
            _grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Identifier", HeaderText = Resources.VehicleIdentifier });

            ToolStrip tools = new ToolStrip { Name = "_tools" };
            tools.Items.Add(new ToolStripButton(Resources.Add, null, addBtn_Click) { Name = "_addBtn" });
            tools.Items.Add(new ToolStripButton(Resources.Delete, null, deleteBtn_Click) { Name = "_deleteBtn" });
            tools.Items.Add(new ToolStripButton(Resources.Save, Shared.Save, saveBtn_Click) { Name = "_saveBtn" });

            _view = new UserControl();
            _view.Controls.Add(_grid);
            _view.Controls.Add(tools);
        }

        public string Caption
        {
            get { return Resources.Drivers; }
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
            // Each call reloads the drivers from the database and replaces the list, so unsaved
            // edits from the previous showing are discarded.
            _provider = new DriverProvider(new DbCommon(DriverDb.ConnectionString));
            _drivers = new BindingList<Driver>(_provider.GetAll());
            _grid.DataSource = _drivers;
        }

        public void Release()
        {
            _grid.DataSource = null;
        }

        private void addBtn_Click(object sender, EventArgs e)
        {
            _drivers.Add(Driver.NewDriver);
            // Moves the current cell to the new last row so that typing goes straight into the new
            // driver's first column.
            _grid.CurrentCell = _grid.Rows[_grid.Rows.Count - 1].Cells[0];
        }

        private void deleteBtn_Click(object sender, EventArgs e)
        {
            if (_grid.CurrentRow == null) return;
            Driver driver = (Driver)_grid.CurrentRow.DataBoundItem;
            // If the provider reports that the delete failed, the row stays in the grid.
            if (_provider.Delete(driver)) _drivers.Remove(driver);
        }

        private void saveBtn_Click(object sender, EventArgs e)
        {
            // Commits the cell being edited before saving. Every driver is saved whether changed
            // or not, including ones added but never filled in.
            _grid.EndEdit();
            foreach (Driver driver in _drivers)
                _provider.Save(driver);
        }
    }
}
