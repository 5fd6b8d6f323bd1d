/*
 * Lets the user pick a dictionary from a list and edit its rows in a grid through one
 * BindingSource. LoadDictionaries lists the dictionary objects the role may read. Picking one maps
 * its TypeEF to a dictionary code, checks the edit right, has DictController fill the grid and
 * then adds combo columns for navigation properties. Add, save and delete go through
 * DictController and show the dictionary again afterwards; History shows the edit log for that
 * code. Combo columns are unbound: their cells hold display text copied from the entities, and
 * LookupChanged writes the chosen item back.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using MotorDepot.AccessObjects;
using TrackControl.General;
using TrackControl.General.Core;
using TrackControl.MotorDepot;

namespace MotorDepot
{
    /// <summary>
    /// Справочники модуля: список справочников, которые видит роль, и таблица выбранного (добавление, правка,
    /// удаление, история изменений). Править можно справочники, на которые у роли есть право правки.
    /// </summary>
    public class MdDictionariesList : UserControl
    {
        internal readonly ListBox lbDictionaries = new ListBox { Dock = DockStyle.Left, Width = 220 };
        internal readonly GridControl gcDict = new GridControl { Dock = DockStyle.Fill };
        internal readonly BindingSource bsMotorDepotEntity = new BindingSource();
        /// <summary>
        /// Each view is built with its columns in advance; which one the grid shows depends on the
        /// dictionary picked.
        /// </summary>
        internal readonly GridView gvEnterpise = View("Name:Название", "Dispartchable:Диспетчеризация", "Current:Текущее", "Remark:Примечание");
        internal readonly GridView gvCargo = View("Name:Название", "Unit:Ед. изм.", "Remark:Примечание");
        internal readonly GridView gvTranspType = View("Name:Название", "Remark:Примечание");
        internal readonly GridView gvAlarmType = View("Name:Название", "Remark:Примечание");
        internal readonly GridView gvObjGr = View("Name:Название", "Remark:Примечание");
        internal readonly GridView gvObject = View("Name:Название", "Number:Номер", "NumberParent:Номер объекта-родителя", "DelayTime:Время задержки", "Remark:Примечание");
        internal readonly GridView gvCateg = View("Name:Название", "Remark:Примечание");
        internal readonly GridView gvState = View("Name:Название", "MaxTime:Макс. время", "Tariffication:Тарификация", "Remark:Примечание");
        internal readonly GridView gvRoute = View("Distance:Расстояние", "Time:Время", "Remark:Примечание");
        internal readonly GridView gvLoading = View("TimeLoading:Время погрузки", "TimeUnLoading:Время разгрузки", "Remark:Примечание");
        internal readonly GridView gvShift = View("Name:Название", "Start:Начало", "End:Окончание", "DinnerStart:Начало обеда", "DinnerEnd:Окончание обеда", "Remark:Примечание");
        internal readonly GridView gvPriority = View("Name:Название", "Remark:Примечание");
        /// <summary>
        /// The tariff view gets its columns in the constructor, because View only builds plain
        /// GridViews.
        /// </summary>
        internal readonly BandedGridView bgvTariff = new BandedGridView();
        /// <summary>
        /// Sources for the combo columns; each column copies its DataSource from one of these.
        /// </summary>
        internal readonly RepositoryItemLookUpEdit rleObjGroup = new RepositoryItemLookUpEdit();
        internal readonly RepositoryItemLookUpEdit rleZones = new RepositoryItemLookUpEdit();
        internal readonly RepositoryItemLookUpEdit rleObject = new RepositoryItemLookUpEdit();
        internal readonly RepositoryItemLookUpEdit rleCargo = new RepositoryItemLookUpEdit();
        internal readonly RepositoryItemLookUpEdit rleVehCategory = new RepositoryItemLookUpEdit();
        internal readonly Button btAdd = new Button { Text = "Добавить", AutoSize = true };
        internal readonly Button btSave = new Button { Text = "Сохранить", AutoSize = true };
        internal readonly Button btDelete = new Button { Text = "Удалить", AutoSize = true };
        internal readonly Button btHistory = new Button { Text = "История", AutoSize = true };

        /// <summary>
        /// Stays None until a dictionary is picked; while it is None, Add, Save, Delete and History
        /// do nothing.
        /// </summary>
        private MdDictionaries _active = MdDictionaries.None;
        /// <summary>
        /// The role's edit right for the shown dictionary; it gates AddRow and the three edit
        /// buttons.
        /// </summary>
        private bool _editable;

        public MdDictionariesList()
        {
            MainMD.Columns(bgvTariff, "DateIssue:Дата внедрения", "TMove:Тариф пробег", "TMoveBt:Тариф пробег ком.", "TTime:Тариф время",
                "TTimeBt:Тариф время ком.", "TTimeStop:Тариф простой", "TTimeStopBt:Тариф простой ком.", "LimitKm:Лимит");
            gcDict.DataSource = bsMotorDepotEntity;
            var bar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            bar.Controls.AddRange(new Control[] { btAdd, btSave, btDelete, btHistory });
            Controls.Add(gcDict);
            Controls.Add(bar);
            // The list is docked first on the left, then the bar across the top of the rest, and
            // the grid fills what remains.
            Controls.Add(lbDictionaries);
            lbDictionaries.DisplayMember = "Name";
            lbDictionaries.SelectedIndexChanged += delegate { ShowDictionary(); };
            btAdd.Click += delegate { AddRow(); };
            btSave.Click += delegate { Save(); };
            btDelete.Click += delegate { Delete(); };
            btHistory.Click += delegate { ShowHistory(); };
        }

        private static GridView View(params string[] fields)
        {
            var view = new GridView();
            MainMD.Columns(view, fields);
            return view;
        }

        /// <summary>Справочники (md_acs_objects), видимые роли пользователя.</summary>
        internal void LoadDictionaries()
        {
            var user = Singleton<MdUser>.Instance;
            lbDictionaries.Items.Clear();
            // Only objects of the dictionaries type, in Id order, that also pass the role's read
            // check; administrators pass every check.
            foreach (var d in DictController.ContextMotorDepot.acs_objectsSet.Where(o => o.IdType == (int)UserAccessObjectsTypes.DictionariesMd)
                .OrderBy(o => o.Id).ToList())
                if (user.IsObjectVisibleForRole(d.TypeEF, (int)EnumRoleReadFlags.IS_READ))
                    lbDictionaries.Items.Add(d);
        }

        internal MdDictionaries Active
        {
            get { return _active; }
        }

        private void ShowDictionary()
        {
            var d = lbDictionaries.SelectedItem as acs_objects;
            // An empty selection, for example after the list is cleared, leaves the grid as it is.
            if (d == null) return;
            _active = DictController.GetDictionaryCode(d.TypeEF);
            // Editing needs the IS_EDIT right; IS_READ alone was enough to list the dictionary.
            _editable = Singleton<MdUser>.Instance.IsObjectVisibleForRole(d.TypeEF, (int)EnumRoleReadFlags.IS_EDIT);
            // The new list may be shorter than the shown one (rows added and not saved): the grid must not stay on a row it lacks.
            bsMotorDepotEntity.Position = 0;
            DictController.SetViewDataSource(this, _active, _editable);
            // Bound again now that the binding source holds the dictionary's rows: the grid's columns then
            // write cell edits into the entities.
            gcDict.DataSource = bsMotorDepotEntity;
            AddLookups();
            // Read-only dictionaries can still be viewed and their history shown; only add, save
            // and delete are disabled.
            btAdd.Enabled = btSave.Enabled = btDelete.Enabled = _editable;
        }

        // Lookup columns (navigation properties) of the shown dictionary, filled from the repository lists.
        private void AddLookups()
        {
            // The lookups are chosen by which prepared view the grid shows; other views get none.
            var view = (GridView)gcDict.MainView;
            // The route view uses rleObject for both ends, so both columns offer the same objects.
            if (view == gvObject) { Lookup(view, "md_object_group", "Группа объектов", rleObjGroup, "Name"); Lookup(view, "zones", "Контрольная зона", rleZones, "Name"); }
            if (view == gvRoute) { Lookup(view, "md_object_from", "Объект откуда", rleObject, "Name"); Lookup(view, "md_object_to", "Объект куда", rleObject, "Name"); }
            if (view == gvLoading) { Lookup(view, "md_object", "Объект", rleObject, "Name"); Lookup(view, "md_cargo", "Груз", rleCargo, "Name"); }
            if (view == bgvTariff) Lookup(view, "vehicle_category", "Категория транспорта", rleVehCategory, "Name");
        }

        private static void Lookup(GridView view, string field, string caption, RepositoryItemLookUpEdit edit, string display)
        {
            // Removing any column of that name first keeps repeated ShowDictionary calls from
            // adding a second one.
            if (view.Grid.Columns.Contains(field)) view.Grid.Columns.Remove(field);
            // Not bound to the entity: Mono's combo cell holds the shown text (no value member is used), so the
            // cells are filled from the entities here and LookupChanged sets the chosen item on the entity.
            var column = new DataGridViewComboBoxColumn
            {
                Name = field, HeaderText = caption,
                DataSource = edit.DataSource, DisplayMember = display, DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton
            };
            view.Grid.Columns.Add(column);
            // LookupChanged is detached while the cells are filled, so that writing display text
            // does not write back to the entities, and it is attached again after.
            view.Grid.CellValueChanged -= LookupChanged;
            foreach (DataGridViewRow row in view.Grid.Rows)
                row.Cells[field].Value = Convert.ToString(Property(Property(row.DataBoundItem, field), display));
            view.Grid.CellValueChanged += LookupChanged;
            // Removed before being added, so the handler stays attached once however often Lookup
            // runs.
            view.Grid.EditingControlShowing -= KeepCellValue;
            view.Grid.EditingControlShowing += KeepCellValue;
        }

        // Mono's combo editor opens on the item its list was at (the first, or the one picked in another row) and
        // its text becomes the cell's value: it opens on the cell's own item, so leaving it changes nothing.
        private static void KeepCellValue(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            var combo = e.Control as ComboBox;
            // FindStringExact gives -1 for text not in the list, such as an empty cell, which
            // leaves the editor with no item selected.
            if (combo != null) combo.SelectedIndex = combo.FindStringExact(Convert.ToString(((DataGridView)sender).CurrentCell.Value));
        }

        private static object Property(object item, string name)
        {
            // A name the type lacks makes GetProperty return null, and the call throws.
            return item == null ? null : item.GetType().GetProperty(name).GetValue(item, null);
        }

        // The row's entity gets the item of the lookup whose text was chosen.
        private static void LookupChanged(object sender, DataGridViewCellEventArgs e)
        {
            var grid = (DataGridView)sender;
            var column = grid.Columns[e.ColumnIndex] as DataGridViewComboBoxColumn;
            // Only combo columns and data rows are handled; edits in other columns are left to the
            // binding.
            if (column == null || e.RowIndex < 0) return;
            object entity = grid.Rows[e.RowIndex].DataBoundItem;
            object text = grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            // Sets the entity's property named like the column to the first lookup item whose
            // display text equals the cell text. No match sets null, and among items sharing a
            // text the first wins.
            entity.GetType().GetProperty(column.Name).SetValue(entity, ((System.Collections.IList)column.DataSource).Cast<object>()
                .FirstOrDefault(i => Equals(Convert.ToString(Property(i, column.DisplayMember)), text)), null);
        }

        private GridView ActiveView
        {
            // The tariff view is used here through this cast as well.
            get { return gcDict.MainView as GridView; }
        }

        internal void AddRow()
        {
            // With no dictionary or no edit right, no row is added.
            if (_active == MdDictionaries.None || !_editable) return;
            bsMotorDepotEntity.AddNew();
            // The binding source appends the new row, so focus moves to the grid's last row.
            ActiveView.FocusedRowHandle = ActiveView.Grid.Rows.Count - 1;
        }

        internal void Save()
        {
            if (_active == MdDictionaries.None) return;
            // The grid edit is ended first so that a cell still being edited reaches its entity;
            // then the binding source commits a pending new row before saving.
            ActiveView.Grid.EndEdit();
            bsMotorDepotEntity.EndEdit();
            DictController.SaveItem(this, _active);
            // Shows the dictionary again so the grid and lookup cells reflect what was stored.
            ShowDictionary();
        }

        internal void Delete()
        {
            if (_active == MdDictionaries.None) return;
            // The user sees a message on failure; the dictionary is reread either way.
            if (!DictController.DeleteItem(this, _active))
                XtraMessageBox.Show("Запись не удалена", MDController.MesCaption);
            ShowDictionary();
        }

        private void ShowHistory()
        {
            if (_active == MdDictionaries.None) return;
            // The dictionary edit log, filtered by the code of the shown dictionary.
            var table = UserBaseProvider.GetLog(UserLogTypes.Dictionary_Edit, (int)_active);
            // The dialog is modal and is disposed when closed.
            using (var form = new XtraForm { Text = "История изменений", Width = 700, Height = 400 })
            {
                var grid = new DataGridView { Dock = DockStyle.Fill, DataSource = table, ReadOnly = true };
                form.Controls.Add(grid);
                form.ShowDialog(this);
            }
        }
    }
}
