/*
 * Builds the Agro window in code and runs its editable dictionaries. Each DictionaryPage carries
 * the SQL that loads one table, an item factory, a copy of page-specific columns into the item,
 * and column captions. Selecting a page in the left list calls LoadDictionary, which rebuilds the
 * grid columns from the loaded DataTable and turns columns with a lookup query into combo boxes.
 * Add appends a blank row, and Save pushes Added and Modified rows through the page's item via
 * AddItem or EditItem. Delete, Excel import and creation from a zone group also go through items,
 * and each ends by reloading. One MySQL connection serves all queries and is closed when the form
 * closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Agro.Dictionaries;
using Agro.Properties;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using TrackControl.General;

namespace Agro
{
    /// <summary>
    /// Окно модуля Агро: справочники (список, добавление, правка, удаление, импорт из Excel)
    /// и отчеты модуля
    /// </summary>
    public partial class AgroForm : XtraForm
    {
        /// <summary>
        /// Справочник окна: таблица, выборка, создание элемента по коду и перенос значений строки в элемент
        /// </summary>
        private sealed class DictionaryPage
        {
            public string Caption;
            /// <summary>
            /// Query for the page. It must return an Id column, which is never shown and identifies
            /// rows on save, and a Comment column, which SaveDictionary reads for every saved row.
            /// </summary>
            public string Select;
            /// <summary>
            /// Factory taking the row id; 0 gives an item for a new row or one used only for its
            /// type or its grid operations.
            /// </summary>
            public Func<int, DictionaryItem> Create;
            /// <summary>
            /// Copies the page-specific columns; Name and Comment are already set by SaveDictionary
            /// before this runs.
            /// </summary>
            public Action<DictionaryItem, DataRow> Fill;
            /// <summary>
            /// Header captions for every selected column except Id, in SELECT order. LoadDictionary
            /// takes them by position, so the counts must match: fields select five non-Id columns
            /// and list five captions.
            /// </summary>
            public string[] Columns;
            /// <summary>
            /// Maps a column name to a query returning Id and Name; such columns become combo boxes
            /// in LoadDictionary.
            /// </summary>
            public Dictionary<string, string> Lookups = new Dictionary<string, string>();

            /// <summary>
            /// ListBox displays items through ToString, so the left list shows page captions.
            /// </summary>
            public override string ToString()
            {
                return Caption;
            }
        }

        /// <summary>
        /// Single connection for every dictionary query, lookup and the zone-group list; closed in
        /// OnFormClosed.
        /// </summary>
        private readonly ConnectMySQL _cn = new ConnectMySQL();
        private readonly GridView _gvDictionary = new GridView();
        private TabControl _tabs;
        private ListBox _lbDictionaries;
        private Button _btAdd, _btSave, _btDelete, _btExcel, _btFromZones;
        private ComboBox _cbZonesGroups;
        private ToolStripStatusLabel _status;
        private ToolStripProgressBar _progress;
        /// <summary>
        /// Table behind the grid for the selected page. Every LoadDictionary replaces it, so edits
        /// not yet saved are dropped on page change or reload.
        /// </summary>
        private DataTable _dtDictionary;

        public AgroForm()
        {
            InitializeComponent();
            foreach (DictionaryPage page in DictionaryPages())
                _lbDictionaries.Items.Add(page);
            // Zone groups for building field groups from zones; because the source is a DataTable,
            // SelectedItem is a DataRowView with Id and Title.
            _cbZonesGroups.DataSource = _cn.GetDataSet("SELECT Id, Title FROM zonesgroup ORDER BY Title", "zg").Tables[0];
            _cbZonesGroups.DisplayMember = "Title";
            _cbZonesGroups.ValueMember = "Id";
            InitReports();
            // Fires SelectedIndexChanged and so the first LoadDictionary, only once the grid,
            // buttons and filled zone-group combo exist.
            _lbDictionaries.SelectedIndex = 0;
        }

        public GridView DictionaryView
        {
            get { return _gvDictionary; }
        }

        private static IEnumerable<DictionaryPage> DictionaryPages()
        {
            // Field groups have only Name and Comment, which SaveDictionary sets itself, so their
            // Fill does nothing.
            yield return new DictionaryPage
            {
                Caption = Resources.FieldsGroups,
                Select = "SELECT Id, Name, Comment FROM agro_fieldgroupe ORDER BY Name",
                Create = id => new DictionaryAgroFieldGrp(id),
                Fill = (item, row) => { },
                Columns = new[] { Resources.Name, Resources.Comment }
            };
            // SquareGa is the joined zone's Square times 100, rounded to two places (0.1234 gives
            // 12.34). The LEFT JOIN keeps fields without a zone, which then show no area.
            DictionaryPage fields = new DictionaryPage
            {
                Caption = Resources.Fields,
                Select = "SELECT agro_field.Id, agro_field.Id_main, agro_field.Id_zone, agro_field.Name, " +
                         "ROUND(zones.Square * 100, 2) AS SquareGa, agro_field.Comment " +
                         "FROM agro_field LEFT JOIN zones ON agro_field.Id_zone = zones.Zone_ID ORDER BY agro_field.Name",
                Create = id => new DictionaryAgroField(id),
                Fill = (item, row) =>
                {
                    DictionaryAgroField field = (DictionaryAgroField)item;
                    // Int turns a NULL reference into 0, matching the blank Id 0 entry that
                    // LoadDictionary puts at the top of each lookup.
                    field.Id_main = Int(row["Id_main"]);
                    field.Id_zone = Int(row["Id_zone"]);
                },
                Columns = new[] { Resources.FieldsGroupe, Resources.Zone, Resources.Name, Resources.SquareGA, Resources.Comment }
            };
            // The zone query renames Zone_ID to Id because LoadDictionary binds lookups by Id and
            // Name.
            fields.Lookups["Id_main"] = "SELECT Id, Name FROM agro_fieldgroupe";
            fields.Lookups["Id_zone"] = "SELECT Zone_ID AS Id, Name FROM zones";
            yield return fields;
            yield return new DictionaryPage
            {
                Caption = Resources.Units,
                Select = "SELECT Id, Name, NameShort, Factor, Comment FROM agro_unit ORDER BY Name",
                Create = id => new DictionaryAgroUnit(id),
                Fill = (item, row) =>
                {
                    DictionaryAgroUnit unit = (DictionaryAgroUnit)item;
                    unit.NameShort = row["NameShort"].ToString();
                    unit.Factor = Dbl(row["Factor"]);
                },
                Columns = new[] { Resources.Name, Resources.NameBrief, Resources.UnitFactor, Resources.Comment }
            };
            yield return new DictionaryPage
            {
                Caption = Resources.WorkTypes,
                Select = "SELECT Id, Name, SpeedBottom, SpeedTop, Comment FROM agro_work ORDER BY Name",
                Create = id => new DictionaryAgroWorkType(id),
                Fill = (item, row) =>
                {
                    DictionaryAgroWorkType work = (DictionaryAgroWorkType)item;
                    work.SpeedBottom = Dbl(row["SpeedBottom"]);
                    work.SpeedTop = Dbl(row["SpeedTop"]);
                },
                Columns = new[] { Resources.Name, Resources.SpeedDownLimit, Resources.SpeedUpperBound, Resources.Comment }
            };
            yield return new DictionaryPage
            {
                Caption = Resources.CommandsPrices,
                Select = "SELECT Id, Name, DateComand, DateInit, Comment FROM agro_price ORDER BY Name",
                Create = id => new DictionaryAgroCommand(id),
                Fill = (item, row) =>
                {
                    DictionaryAgroCommand command = (DictionaryAgroCommand)item;
                    // as DateTime? yields null for DBNull, so an empty date stays empty instead of
                    // becoming a default date.
                    command.DateComand = row["DateComand"] as DateTime?;
                    command.DateInit = row["DateInit"] as DateTime?;
                },
                Columns = new[] { Resources.Name, Resources.CommandsDate, Resources.CommandsDateInit, Resources.Comment }
            };
            DictionaryPage prices = new DictionaryPage
            {
                Caption = Resources.Prices,
                Select = "SELECT Id, Id_main, Id_work, Id_mobitel, Id_agregat, Id_unit, Price, Comment FROM agro_pricet ORDER BY Id_main, Id",
                Create = id => new DictionaryAgroPrice(id),
                Fill = (item, row) =>
                {
                    DictionaryAgroPrice price = (DictionaryAgroPrice)item;
                    price.Id_main = Int(row["Id_main"]);
                    price.Id_work = Int(row["Id_work"]);
                    price.Id_mobitel = Int(row["Id_mobitel"]);
                    price.Id_agregat = Int(row["Id_agregat"]);
                    price.Id_unit = Int(row["Id_unit"]);
                    price.Price = Dbl(row["Price"]);
                },
                Columns = new[] { Resources.CommandsPrices, Resources.WorkType, Resources.Vehicle, Resources.Agregat, Resources.Unit, Resources.Price, Resources.Comment }
            };
            // Every reference column of a price row gets a lookup; only Price and Comment stay
            // text columns.
            prices.Lookups["Id_main"] = "SELECT Id, Name FROM agro_price";
            prices.Lookups["Id_work"] = "SELECT Id, Name FROM agro_work";
            prices.Lookups["Id_mobitel"] = "SELECT Mobitel_ID AS Id, Name FROM mobitels";
            prices.Lookups["Id_agregat"] = "SELECT Id, Name FROM agro_agregat";
            prices.Lookups["Id_unit"] = "SELECT Id, Name FROM agro_unit";
            yield return prices;
        }

        /// <summary>
        /// DBNull becomes 0; any other value goes through Convert, which throws on text that is not
        /// a number.
        /// </summary>
        private static int Int(object value)
        {
            return value == DBNull.Value ? 0 : Convert.ToInt32(value);
        }

        private static double Dbl(object value)
        {
            return value == DBNull.Value ? 0 : Convert.ToDouble(value);
        }

        /// <summary>
        /// Page chosen in the left list; null while nothing is selected.
        /// </summary>
        private DictionaryPage Page
        {
            get { return (DictionaryPage)_lbDictionaries.SelectedItem; }
        }

        #region Справочники

        /// <summary>
        /// Перечитывание выбранного справочника в таблицу окна
        /// </summary>
        public void LoadDictionary()
        {
            // Binding and columns are dropped first so the new table's columns can be built by
            // hand; with AutoGenerateColumns off, Id stays hidden.
            DataGridView grid = _gvDictionary.Grid;
            grid.DataSource = null;
            grid.Columns.Clear();
            grid.AutoGenerateColumns = false;
            _dtDictionary = _cn.GetDataSet(Page.Select, "dic").Tables[0];
            int caption = 0;
            foreach (DataColumn column in _dtDictionary.Columns)
            {
                // Id stays in the table for SaveDictionary but gets neither a grid column nor a
                // caption.
                if (column.ColumnName == "Id") continue;
                // Columns without a lookup become text columns; SquareGa is made read-only because
                // it comes from the zone join and no Fill writes it back.
                DataGridViewColumn gridColumn;
                string lookup;
                if (Page.Lookups.TryGetValue(column.ColumnName, out lookup))
                {
                    DataTable values = _cn.GetDataSet(lookup, "lookup").Tables[0];
                    // A row with Id 0 and an empty name goes first, so references of 0 show as
                    // blank instead of matching no combo item.
                    DataRow none = values.NewRow();
                    none["Id"] = 0;
                    none["Name"] = "";
                    values.Rows.InsertAt(none, 0);
                    gridColumn = new DataGridViewComboBoxColumn
                    {
                        CellTemplate = new Utilites.TotUtilites.LookupCell(), DataSource = values, ValueMember = "Id", DisplayMember = "Name", ValueType = typeof(int)
                    };
                }
                else
                    gridColumn = new DataGridViewTextBoxColumn { ReadOnly = column.ColumnName == "SquareGa" };
                gridColumn.Name = column.ColumnName;
                gridColumn.DataPropertyName = column.ColumnName;
                // The counter advances only for non-Id columns, so for fields Id_main takes
                // caption 0 and Comment caption 4.
                gridColumn.HeaderText = Page.Columns[caption++];
                grid.Columns.Add(gridColumn);
            }
            grid.DataSource = _dtDictionary;
            // An item is created only to test its type, so only the field groups page enables
            // building groups from a zone group.
            _btFromZones.Enabled = _cbZonesGroups.Enabled = Page.Create(0) is DictionaryAgroFieldGrp;
        }

        /// <summary>
        /// Запись в БД добавленных и измененных строк справочника
        /// </summary>
        public void SaveDictionary()
        {
            DataGridView grid = _gvDictionary.Grid;
            // Both calls push a pending cell edit into the DataTable first; otherwise the last
            // typed value would not yet mark its row Modified.
            grid.EndEdit();
            grid.BindingContext[_dtDictionary].EndCurrentEdit();
            foreach (DataRow row in _dtDictionary.Rows)
            {
                // Unchanged and Deleted rows are skipped; deletion goes through btDelete_Click.
                if (row.RowState != DataRowState.Added && row.RowState != DataRowState.Modified) continue;
                bool isNew = row.RowState == DataRowState.Added;
                // New rows get an item with id 0 and go through AddItem, while existing rows get
                // an item for their Id and go through EditItem. The item is disposed after each
                // row.
                using (DictionaryItem item = Page.Create(isNew ? 0 : Int(row["Id"])))
                {
                    if (_dtDictionary.Columns.Contains("Name")) item.Name = row["Name"].ToString();
                    item.Comment = row["Comment"].ToString();
                    Page.Fill(item, row);
                    if (isNew) item.AddItem(); else item.EditItem();
                }
            }
            // Reloading resets row states and picks up new ids, so a second Save does not add the
            // same rows again.
            LoadDictionary();
        }

        private void btAdd_Click(object sender, EventArgs e)
        {
            // The grid has no new-row line of its own, so the row is added to the table, and
            // editing starts in the first visible column of the last grid row.
            _dtDictionary.Rows.Add(_dtDictionary.NewRow());
            DataGridView grid = _gvDictionary.Grid;
            grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells[0];
            grid.BeginEdit(true);
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            SaveDictionary();
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
            // Deletion is delegated to a blank item that reads the grid selection; the table is
            // reloaded only when it reports a deletion.
            using (DictionaryItem item = Page.Create(0))
            {
                if (item.DeleteSelectedFromGrid(_gvDictionary)) LoadDictionary();
            }
        }

        private void btExcel_Click(object sender, EventArgs e)
        {
            using (DictionaryItem item = Page.Create(0))
            {
                // Handlers are attached before ExcelRead so status and progress show during the
                // import; afterwards the item is disposed and the page reloaded.
                item.ChangeStatusEvent += SetStatus;
                item.ChangeProgressBar += SetProgress;
                item.ExcelRead();
            }
            LoadDictionary();
        }

        private void btFromZones_Click(object sender, EventArgs e)
        {
            // The combo is bound to a DataTable, so the selection is a DataRowView; with no zone
            // groups nothing happens.
            DataRowView group = _cbZonesGroups.SelectedItem as DataRowView;
            if (group == null) return;
            using (DictionaryAgroFieldGrp fieldGroup = new DictionaryAgroFieldGrp())
                fieldGroup.CreateFromCheckZoneGrp(group["Title"].ToString(), Convert.ToInt32(group["Id"]));
            LoadDictionary();
        }

        private void SetStatus(string message)
        {
            _status.Text = message;
            // DoEvents repaints the label while an import runs on the UI thread.
            Application.DoEvents();
        }

        /// <summary>
        /// Сначала число строк, затем номер строки, -1 - конец
        /// </summary>
        private void SetProgress(int value)
        {
            // Progress protocol. The first value after a reset is the row count and sets Maximum,
            // at least 1, so a count of 0 still gives a valid bar. Later values are row numbers
            // clamped to Maximum. A negative value empties the bar and clears Tag for the next
            // run. Example: 250, then 1 to 250, then -1.
            if (value < 0)
                _progress.Value = 0;
            else if (_progress.Tag == null)
            {
                _progress.Maximum = Math.Max(value, 1);
                _progress.Tag = value;
            }
            else
                _progress.Value = Math.Min(value, _progress.Maximum);
            if (value < 0) _progress.Tag = null;
        }

        #endregion

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The connection is closed before the base method raises FormClosed.
            _cn.CloseMySQLConnection();
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Dictionary tab: list on the left, button bar on top, grid filling the rest, added in
        /// reverse because the last-added control docks first. DataError sets ThrowException to
        /// false, so a cell value a column cannot hold raises no exception. ComboCellFormatting is
        /// hooked for the combo columns.
        /// </summary>
        private void InitializeComponent()
        {
            _tabs = new TabControl { Dock = DockStyle.Fill, Name = "_tabs" };
            TabPage dictionaries = new TabPage(Resources.Dictionaries) { Name = "_tpDictionaries" };
            _lbDictionaries = new ListBox { Dock = DockStyle.Left, Width = 200, Name = "_lbDictionaries", IntegralHeight = false };
            _lbDictionaries.SelectedIndexChanged += delegate { LoadDictionary(); };

            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34, Name = "_buttons" };
            _btAdd = Button(buttons, "_btAdd", Resources.Add, btAdd_Click);
            _btSave = Button(buttons, "_btSave", Resources.Save, btSave_Click);
            _btDelete = Button(buttons, "_btDelete", Resources.Delete, btDelete_Click);
            _btExcel = Button(buttons, "_btExcel", Resources.ExcelImport, btExcel_Click);
            _cbZonesGroups = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 180, Name = "_cbZonesGroups" };
            buttons.Controls.Add(_cbZonesGroups);
            _btFromZones = Button(buttons, "_btFromZones", Resources.GroupeFieldsCreateAuto, btFromZones_Click);

            DataGridView grid = _gvDictionary.Grid;
            grid.Dock = DockStyle.Fill;
            grid.Name = "_gridDictionary";
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.AllowUserToAddRows = false;
            grid.ReadOnly = false;
            grid.RowHeadersVisible = true;
            grid.DataError += delegate(object sender, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; };
            grid.CellFormatting += Utilites.TotUtilites.ComboCellFormatting;

            dictionaries.Controls.Add(grid);
            dictionaries.Controls.Add(buttons);
            dictionaries.Controls.Add(_lbDictionaries);
            _tabs.TabPages.Add(dictionaries);

            StatusStrip statusStrip = new StatusStrip { Name = "_statusStrip" };
            _status = new ToolStripStatusLabel { Spring = true, TextAlign = ContentAlignment.MiddleLeft };
            _progress = new ToolStripProgressBar();
            statusStrip.Items.Add(_status);
            statusStrip.Items.Add(_progress);

            Controls.Add(_tabs);
            Controls.Add(statusStrip);
            ClientSize = new Size(1000, 600);
            Name = "AgroForm";
            Text = Resources.ApplicationName;
            StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// Creates an auto-sized button, hooks its click handler and adds it to parent, so bar
        /// order follows call order.
        /// </summary>
        private static Button Button(Control parent, string name, string text, EventHandler click)
        {
            Button button = new Button { Name = name, Text = text, AutoSize = true };
            button.Click += click;
            parent.Controls.Add(button);
            return button;
        }
    }
}
