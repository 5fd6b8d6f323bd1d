// Stand-in for DevExpress.XtraEditors.Controls.ComboBoxItemCollection: the items of a combo box editor.
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Controls
{
    public class ComboBoxItemCollection : Collection<object>
    {
        public void AddRange(object[] items)
        {
            foreach (object item in items) Add(item);
        }
    }
}
