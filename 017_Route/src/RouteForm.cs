/*
 * Builds a WinForms window entirely in code. It has a date-range bar, a tab of route sheets with
 * four detail grids, and a tab of route templates with their checkpoints. Lists come from
 * ConnectMySQL queries, and per-item data and actions go through TaskItem or DictionaryRoute
 * objects, each created for one action inside a using block. A selection change in the sheet grid
 * reloads the detail grids through ShowTask, and a selection change in the template grid reloads
 * checkpoints through ShowSample. Commands on the selected sheet run through Run, which routes
 * status messages to the bottom label, then reloads the list and restores the row position.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MySql.Data.MySqlClient;
using Route.Dictionaries;
using Route.Properties;
using Route.XtraReports;
using TrackControl.General;

namespace Route
{
    /// <summary>
    /// Окно модуля МАРШРУТЫ: маршрутные листы периода и их команды, содержание выбранного листа
    /// (контрольные точки, остановки, датчики, топливо), справочник шаблонов маршрутов, установки.
    /// </summary>
    public class RouteForm : XtraForm
    {
        /// <summary>
        /// Start of the period; it filters the sheet list and becomes the plan start of a newly
        /// created sheet.
        /// </summary>
        private readonly DateTimePicker _dtFrom = new DateTimePicker { Name = "_dtFrom", Format = DateTimePickerFormat.Custom, CustomFormat = "dd.MM.yyyy HH:mm", Width = 130 };
        /// <summary>
        /// End of the period; RefreshTasks compares it inclusively with BETWEEN.
        /// </summary>
        private readonly DateTimePicker _dtTo = new DateTimePicker { Name = "_dtTo", Format = DateTimePickerFormat.Custom, CustomFormat = "dd.MM.yyyy HH:mm", Width = 130 };
        private readonly ComboBox _cbVehicle = Combo("_cbVehicle", 180);
        private readonly ComboBox _cbSample = Combo("_cbSample", 160);
        /// <summary>
        /// Sheet type picker: index 0 creates type 0 and index 1 creates type 2, as mapped in
        /// CreateTask.
        /// </summary>
        private readonly ComboBox _cbType = Combo("_cbType", 140);
        private readonly DataGridView _gvTasks = Grid("_gvTasks");
        private readonly DataGridView _gvContent = Grid("_gvContent");
        private readonly DataGridView _gvStops = Grid("_gvStops");
        private readonly DataGridView _gvSensors = Grid("_gvSensors");
        private readonly DataGridView _gvFuel = Grid("_gvFuel");
        private readonly DataGridView _gvSamples = Grid("_gvSamples");
        private readonly DataGridView _gvSampleContent = Grid("_gvSampleContent");
        private readonly TextBox _tbSampleName = new TextBox { Name = "_tbSampleName", Width = 160 };
        private readonly ComboBox _cbZone = Combo("_cbZone", 160);
        private readonly ComboBox _cbEvent = Combo("_cbEvent", 80);
        private readonly TextBox _tbTimeRel = new TextBox { Name = "_tbTimeRel", Width = 50, Text = "00:00" };
        private readonly TextBox _tbTimeAbs = new TextBox { Name = "_tbTimeAbs", Width = 50, Text = "00:00" };
        private readonly Label _status = new Label { Name = "_status", Dock = DockStyle.Bottom, Height = 20 };
        /// <summary>
        /// Id of the sheet whose details are displayed, or 0 when none. FuelEdited saves against
        /// this id rather than reading the grid selection again.
        /// </summary>
        private int _taskShown;

        public RouteForm()
        {
            Text = Resources.Routers1;
            Name = "RouteForm";
            ClientSize = new Size(1100, 700);
            StartPosition = FormStartPosition.CenterScreen;
            _dtFrom.Value = DateTime.Today;
            // Default period covers today, from 00:00 to 23:59.
            _dtTo.Value = DateTime.Today.AddDays(1).AddMinutes(-1);
            _cbType.Items.AddRange(new object[] { Resources.CheckZones, Resources.Settlements });
            _cbType.SelectedIndex = 0;

            TabControl tabs = new TabControl { Name = "_tabs", Dock = DockStyle.Fill };
            tabs.TabPages.Add(TasksPage());
            tabs.TabPages.Add(SamplesPage());
            // WinForms docks the last-added control first, so the top bar and the status label
            // take their edges before the tab control fills the remaining space.
            Controls.Add(tabs);
            Controls.Add(_status);
            Controls.Add(Bar(new Label { Text = Resources.DateFrom, AutoSize = true }, _dtFrom,
                new Label { Text = Resources.DateTo, AutoSize = true }, _dtTo,
                Button("_btRefresh", Resources.MenuRefresh, delegate { RefreshTasks(); }),
                Button("_btSettings", Resources.MenuSetup, delegate { using (RouteSet set = new RouteSet()) set.ShowDialog(this); })));

            // Combos are filled before the lists, so the vehicle and zone choices exist when the
            // grids first show.
            Load += delegate
            {
                FillLists();
                RefreshTasks();
                RefreshSamples();
            };
        }

        private TabPage TasksPage()
        {
            TabPage page = new TabPage(Resources.RouterLists) { Name = "_tpTasks" };
            TabControl view = new TabControl { Name = "_tabsTask", Dock = DockStyle.Bottom, Height = 300 };
            view.TabPages.Add(Page("_tpContent", Resources.RouteContent, _gvContent));
            view.TabPages.Add(Page("_tpStops", Resources.Stops, _gvStops));
            view.TabPages.Add(Page("_tpSensors", Resources.SensorEvents, _gvSensors));
            TabPage fuel = Page("_tpFuel", Resources.Fuel, _gvFuel);
            fuel.Controls.Add(Bar(Button("_btFuelRecalc", Resources.Recalc, delegate { FuelRecalc(); }),
                Button("_btFuelRefresh", Resources.MenuRefresh, delegate { Run(t => t.ContentRefreshFuelDUT()); })));
            view.TabPages.Add(fuel);
            // The fuel grid is the only editable grid; Grid creates all the others read-only.
            _gvFuel.ReadOnly = false;
            // Committing a cell saves that row's hand-entered value straight away.
            _gvFuel.CellEndEdit += delegate(object s, DataGridViewCellEventArgs e) { FuelEdited(e.RowIndex); };
            // Each selection change reloads all four detail grids from the database.
            _gvTasks.SelectionChanged += delegate { ShowTask(); };
            page.Controls.Add(_gvTasks);
            page.Controls.Add(view);
            page.Controls.Add(Bar(_cbVehicle, _cbSample, _cbType,
                Button("_btCreate", Resources.Create, delegate { CreateTask(); }),
                Button("_btFact", Resources.MenuFact, delegate { Run(t => t.ContentAutoFill()); }),
                Button("_btTemplate", Resources.AddSample, delegate { Run(t => t.CreateTamplate()); RefreshSamples(); }),
                Button("_btPrint", Resources.ReportTotal, delegate { if (SelectedTask() > 0) new TaskTotal(SelectedTask()).ShowPreview(); }),
                Button("_btDelete", Resources.MenuDelete, delegate { Run(t => t.DeleteDoc(true)); })));
            return page;
        }

        private TabPage SamplesPage()
        {
            TabPage page = new TabPage(Resources.PatternRoutes) { Name = "_tpSamples" };
            _cbEvent.Items.AddRange(new object[] { Resources.Entry, Resources.Exit });
            _cbEvent.SelectedIndex = 0;
            _gvSamples.SelectionChanged += delegate { ShowSample(); };
            _gvSampleContent.Dock = DockStyle.Bottom;
            _gvSampleContent.Height = 300;
            page.Controls.Add(_gvSamples);
            page.Controls.Add(_gvSampleContent);
            page.Controls.Add(Bar(_cbZone, _cbEvent, new Label { Text = Resources.EventTimeRelative, AutoSize = true }, _tbTimeRel,
                new Label { Text = Resources.EventTimeAbsolute, AutoSize = true }, _tbTimeAbs,
                Button("_btContentAdd", Resources.MenuAdd, delegate { AddCheckpoint(); }),
                Button("_btContentDelete", Resources.MenuDelete, delegate { DeleteCheckpoint(); })));
            page.Controls.Add(Bar(_tbSampleName,
                Button("_btSampleAdd", Resources.MenuAdd, delegate { AddSample(); }),
                Button("_btSampleSave", Resources.MenuSave, delegate { SaveSample(); }),
                Button("_btSampleDelete", Resources.MenuDelete, delegate { DeleteSample(); })));
            return page;
        }

        #region Маршрутные листы

        private void FillLists()
        {
            using (ConnectMySQL cn = new ConnectMySQL())
            {
                // Value is Mobitel_id, which CreateTask passes on as the vehicle of the new sheet.
                Bind(_cbVehicle, cn.GetDataTable("SELECT Mobitel_id, CONCAT(NumberPlate, ' | ', CarModel, ' | ', MakeCar) AS Name FROM vehicle ORDER BY NumberPlate"), "Mobitel_id");
                Bind(_cbZone, cn.GetDataTable("SELECT Zone_ID, Name FROM zones ORDER BY Name"), "Zone_ID");
            }
        }

        public void RefreshTasks()
        {
            using (ConnectMySQL cn = new ConnectMySQL())
            {
                MySqlParameter[] p =
                {
                    new MySqlParameter("?Begin", MySqlDbType.DateTime) { Value = _dtFrom.Value },
                    new MySqlParameter("?End", MySqlDbType.DateTime) { Value = _dtTo.Value }
                };
                // Outer joins keep sheets that have no vehicle, driver or template; those columns
                // come back null.
                _gvTasks.DataSource = cn.GetDataTable(
                    "SELECT rt_route.Id, rt_route.TimeStartPlan, rt_route.TimeEndFact, CONCAT(vehicle.NumberPlate, ' | ', vehicle.CarModel) AS Vehicle, " +
                    "driver.Family AS Driver, rt_sample.Name AS Sample, rt_route.Type, rt_route.Distance, rt_route.TimeFactTotal, " +
                    "rt_route.FuelExpens, rt_route.Remark FROM rt_route " +
                    "LEFT OUTER JOIN vehicle ON rt_route.Id_mobitel = vehicle.Mobitel_id " +
                    "LEFT OUTER JOIN driver ON rt_route.Id_driver = driver.id " +
                    "LEFT OUTER JOIN rt_sample ON rt_route.Id_sample = rt_sample.Id " +
                    "WHERE rt_route.TimeStartPlan BETWEEN ?Begin AND ?End ORDER BY rt_route.TimeStartPlan, rt_route.Id", p);
            }
            // Called explicitly so the details follow the new list even when rebinding raises no
            // selection change.
            ShowTask();
        }

        private int SelectedTask()
        {
            DataGridViewRow row = _gvTasks.CurrentRow;
            // Returns 0 when no row is current; callers treat 0 as nothing selected.
            return row == null || row.DataBoundItem == null ? 0 : Convert.ToInt32(((DataRowView)row.DataBoundItem)["Id"]);
        }

        private void ShowTask()
        {
            _taskShown = SelectedTask();
            using (TaskItem task = new TaskItem(_taskShown))
            {
                _gvContent.DataSource = task.GetContent();
                _gvStops.DataSource = task.GetStops();
                _gvSensors.DataSource = task.GetSensors();
                _gvFuel.DataSource = task.GetFuelDUT();
            }
        }

        /// <summary>
        /// Новый маршрутный лист на период окна: машина, шаблон (его контрольные точки - план листа), тип.
        /// </summary>
        private void CreateTask()
        {
            if (_cbVehicle.SelectedValue == null) return;
            int mobitel = Convert.ToInt32(_cbVehicle.SelectedValue);
            // 0 means no template; the combo's first entry is a blank row with Id 0.
            int sample = _cbSample.SelectedValue == null ? 0 : Convert.ToInt32(_cbSample.SelectedValue);
            short type = (short)(_cbType.SelectedIndex == 1 ? 2 : 0);
            int id;
            // The driver comes from the vehicle's current assignment, not from user input.
            using (TaskItem task = new TaskItem(_dtFrom.Value, _dtTo.Value, sample, mobitel, Agro.Utilites.DicUtilites.GetDriverId_Mobitel(mobitel), type))
            {
                // A returned id of 0 means no sheet was created, so the update and content steps
                // are skipped.
                if ((id = task.AddDoc()) == 0) return;
                task.UpdateDoc();
                // Runs after the header is stored, copying the template's checkpoints into the new
                // sheet's plan.
                task.ContentCreateFromSample();
            }
            RefreshTasks();
            // Runs after the reload so the new sheet's row exists to be selected.
            SelectTask(id);
        }

        private void SelectTask(int id)
        {
            // Scans every row without stopping; ids are unique here, so one row matches.
            foreach (DataGridViewRow row in _gvTasks.Rows)
                if (Convert.ToInt32(((DataRowView)row.DataBoundItem)["Id"]) == id) _gvTasks.CurrentCell = row.Cells[0];
        }

        /// <summary>
        /// Выполняет команду над выбранным маршрутным листом и обновляет список.
        /// </summary>
        private void Run(Func<TaskItem, bool> command)
        {
            int id = SelectedTask();
            if (id == 0) return;
            // Remembers the row position, not the id, so the same position is reselected after the
            // reload.
            int index = _gvTasks.CurrentRow.Index;
            using (TaskItem task = new TaskItem(id))
            {
                // Status text the command raises while running is shown in the bottom label.
                task.ChangeStatusEvent += delegate(string message) { _status.Text = message; };
                // The command's bool result is ignored; the list is reloaded either way.
                command(task);
            }
            RefreshTasks();
            // Reselects only if that position still exists. For example, index 5 after a delete
            // leaves 5 rows (0 to 4), so no row is selected.
            if (index < _gvTasks.Rows.Count) _gvTasks.CurrentCell = _gvTasks.Rows[index].Cells[0];
        }

        private void FuelEdited(int rowIndex)
        {
            // A negative rowIndex means the event came from outside the data rows.
            if (_taskShown == 0 || rowIndex < 0) return;
            DataRowView row = (DataRowView)_gvFuel.Rows[rowIndex].DataBoundItem;
            double value;
            // A value that cannot be parsed as a number is not saved. Parsing uses the current
            // culture.
            if (row == null || !double.TryParse(Convert.ToString(row["dValueHandle"]), out value)) return;
            using (TaskItem task = new TaskItem(_taskShown))
            {
                // Stores the manual value for that fuel record, keyed by its Id together with its
                // time and location.
                task.SetFuelDUT(Convert.ToInt32(row["Id"]), Convert.ToDateTime(row["time_"]), value, Convert.ToString(row["Location"]));
            }
        }

        /// <summary>
        /// Итоги заправок и сливов по ручным значениям (dValueHandle) в шапку листа.
        /// </summary>
        private void FuelRecalc()
        {
            // Runs through Run so status messages and the list refresh follow.
            Run(delegate(TaskItem task)
            {
                double add = 0, sub = 0;
                int addQty = 0, subQty = 0;
                foreach (DataRow row in task.GetFuelDUT().Rows)
                {
                    double value = Convert.ToDouble(row["dValueHandle"]);
                    // Worked example: values 20, -5, 0 and 10 give FuelAdd 30 with 2 fills, and
                    // FuelSub -5 with 1 drain. Zero counts in neither total, and FuelSub stays
                    // negative.
                    if (value > 0) { add += value; addQty++; }
                    if (value < 0) { sub += value; subQty++; }
                }
                task.FuelAddQty = addQty;
                task.FuelSubQty = subQty;
                task.FuelSub = sub;
                task.FuelAdd = add;
                // Called after the header totals are set.
                task.ContentRecalcFuelDUT();
                return true;
            });
        }

        #endregion

        #region Шаблоны маршрутов

        private int SelectedSample()
        {
            DataGridViewRow row = _gvSamples.CurrentRow;
            return row == null || row.DataBoundItem == null ? 0 : Convert.ToInt32(((DataRowView)row.DataBoundItem)["Id"]);
        }

        public void RefreshSamples()
        {
            using (ConnectMySQL cn = new ConnectMySQL())
            {
                // Only rows with IsGroupe = 0 are listed as templates.
                _gvSamples.DataSource = cn.GetDataTable("SELECT Id, Name, Distance, Remark FROM rt_sample WHERE IsGroupe = 0 ORDER BY Name");
                // The leading row with Id 0 and an empty name lets a sheet be created without a
                // template.
                Bind(_cbSample, cn.GetDataTable("SELECT 0 AS Id, '' AS Name UNION ALL (SELECT Id, Name FROM rt_sample WHERE IsGroupe = 0 ORDER BY Name)"), "Id");
            }
            ShowSample();
        }

        private void ShowSample()
        {
            using (DictionaryRoute sample = new DictionaryRoute(SelectedSample()))
            {
                // With no template selected, the checkpoint grid is cleared, but the name box
                // still takes sample.Name.
                _gvSampleContent.DataSource = SelectedSample() == 0 ? null : sample.GetContent();
                _tbSampleName.Text = sample.Name;
            }
        }

        private void AddSample()
        {
            using (DictionaryRoute sample = new DictionaryRoute())
            {
                // A name that already exists stops the add silently.
                if (sample.TestNameForExist(_tbSampleName.Text)) return;
                sample.Name = _tbSampleName.Text;
                if (sample.AddItem() == 0) return;
            }
            RefreshSamples();
            if (_gvSamples.Rows.Count > 0)
                foreach (DataGridViewRow row in _gvSamples.Rows)
                    if (Convert.ToString(((DataRowView)row.DataBoundItem)["Name"]) == _tbSampleName.Text) _gvSamples.CurrentCell = row.Cells[0];
        }

        private void SaveSample()
        {
            int id = SelectedSample();
            if (id == 0) return;
            using (DictionaryRoute sample = new DictionaryRoute(id))
            {
                // The save is skipped without any message when TestNameForExist reports the name
                // as taken.
                if (sample.TestNameForExist(_tbSampleName.Text)) return;
                sample.Name = _tbSampleName.Text;
                sample.EditItem();
            }
            RefreshSamples();
        }

        private void DeleteSample()
        {
            if (SelectedSample() == 0) return;
            using (DictionaryRoute sample = new DictionaryRoute(SelectedSample()))
            {
                // When DeleteItem returns false, the template list is not reloaded.
                if (!sample.DeleteItem(true)) return;
            }
            RefreshSamples();
        }

        private void AddCheckpoint()
        {
            int id = SelectedSample();
            if (id == 0 || _cbZone.SelectedValue == null) return;
            using (DictionaryRoute sample = new DictionaryRoute(id))
            {
                // The new checkpoint goes after the existing ones: with 3 checkpoints it takes
                // position 4. The event index is shifted by one, so entry is 1 and exit is 2.
                sample.AddContent(sample.GetContent().Rows.Count + 1, Convert.ToInt32(_cbZone.SelectedValue), _cbEvent.SelectedIndex + 1,
                    _tbTimeRel.Text, _tbTimeAbs.Text, "00:00", "00:00");
            }
            ShowSample();
        }

        private void DeleteCheckpoint()
        {
            DataGridViewRow row = _gvSampleContent.CurrentRow;
            if (row == null || row.DataBoundItem == null) return;
            using (DictionaryRoute sample = new DictionaryRoute(SelectedSample()))
            {
                // Removes the checkpoint by the Id of its row, not by its position.
                sample.DeleteContent(Convert.ToInt32(((DataRowView)row.DataBoundItem)["Id"]));
            }
            ShowSample();
        }

        #endregion

        private static void Bind(ComboBox combo, DataTable table, string valueMember)
        {
            // The old source is detached before the members change, and the new table is bound
            // last, so it binds with the new display and value members.
            combo.DataSource = null;
            combo.DisplayMember = "Name";
            combo.ValueMember = valueMember;
            combo.DataSource = table;
        }

        private static ComboBox Combo(string name, int width)
        {
            // DropDownList allows only values from the bound list, so SelectedValue is always a
            // row's key or null.
            return new ComboBox { Name = name, Width = width, DropDownStyle = ComboBoxStyle.DropDownList };
        }

        private static DataGridView Grid(string name)
        {
            // Single full-row selection is what SelectedTask and SelectedSample read through
            // CurrentRow.
            return new DataGridView
            {
                Name = name, Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false
            };
        }

        private static Button Button(string name, string text, EventHandler click)
        {
            Button button = new Button { Name = name, Text = text, AutoSize = true };
            button.Click += click;
            return button;
        }

        private static TabPage Page(string name, string text, Control content)
        {
            TabPage page = new TabPage(text) { Name = name };
            page.Controls.Add(content);
            return page;
        }

        private static FlowLayoutPanel Bar(params Control[] controls)
        {
            // Keeps each bar on one 32-pixel row at the top; controls that do not fit are not
            // wrapped.
            FlowLayoutPanel bar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32, WrapContents = false };
            bar.Controls.AddRange(controls);
            return bar;
        }
    }
}
