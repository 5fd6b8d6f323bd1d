/*
 * Two checklist controls for access settings, one listing program modules and one listing report
 * settings. Both start with every item checked and share the Access helpers. UnChecked returns the
 * items left unchecked. UncheckUnvisible resets every item, leaving unchecked only those whose Id
 * matches an entry in the given list.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BaseReports.ReportListSetting;
using TrackControl.General;

namespace TrackControl.Setting
{
    /// <summary>
    /// Список модулей программы с флажками (все отмечены)
    /// </summary>
    public class ModulesList : UserControl
    {
        private readonly CheckedListBox _list;

        public ModulesList(BindingList<TCModule> modules)
        {
            // DisplayMember shows each module by its Name property.
            _list = new CheckedListBox { Name = "_list", Dock = DockStyle.Fill, CheckOnClick = true, DisplayMember = "Name" };
            foreach (TCModule module in modules)
                _list.Items.Add(module, true);
            Controls.Add(_list);
        }

        public IList<IEntity> UnChecked
        {
            get { return Access.UnChecked(_list); }
        }

        public void UncheckUnvisible(List<TCModule> unvisible)
        {
            Access.UncheckUnvisible(_list, unvisible.Cast<IEntity>());
        }
    }

    /// <summary>
    /// Список отчетов с флажками (все отмечены)
    /// </summary>
    public class ReportsList : UserControl
    {
        private readonly CheckedListBox _list;

        public ReportsList()
        {
            _list = new CheckedListBox { Name = "_list", Dock = DockStyle.Fill, CheckOnClick = true, DisplayMember = "Caption" };
            // The report items come from the settings list of a new ReportListCtrl, shown by their
            // Caption.
            foreach (ReportSetting report in new ReportListCtrl().Settings)
                _list.Items.Add(report, true);
            Controls.Add(_list);
        }

        public IList<IEntity> UnChecked
        {
            get { return Access.UnChecked(_list); }
        }

        public void UncheckUnvisible(List<ReportSetting> unvisible)
        {
            Access.UncheckUnvisible(_list, unvisible.Cast<IEntity>());
        }
    }

    internal static class Access
    {
        /// <summary>
        /// Walks the items by index and casts each one to IEntity, so every item added must be an
        /// IEntity.
        /// </summary>
        public static IList<IEntity> UnChecked(CheckedListBox list)
        {
            List<IEntity> items = new List<IEntity>();
            for (int i = 0; i < list.Items.Count; i++)
                if (!list.GetItemChecked(i)) items.Add((IEntity)list.Items[i]);
            return items;
        }

        /// <summary>
        /// Sets every item, not only the matching ones: an item is checked when no entry of
        /// unvisible shares its Id. An empty list checks all items; Ids 2 and 7 leave just those
        /// two unchecked.
        /// </summary>
        public static void UncheckUnvisible(CheckedListBox list, IEnumerable<IEntity> unvisible)
        {
            for (int i = 0; i < list.Items.Count; i++)
                list.SetItemChecked(i, !unvisible.Any(e => e.Id == ((IEntity)list.Items[i]).Id));
        }
    }
}
