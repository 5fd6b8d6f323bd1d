// Stand-in for DevExpress.XtraEditors.LookUpEdit: a drop-down System.Windows.Forms.ComboBox over Properties.DataSource; EditValue is the chosen item (null when none).
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class LookUpEdit : ComboBox
    {
        private readonly RepositoryItemLookUpEdit _properties = new RepositoryItemLookUpEdit();

        public LookUpEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            _properties.DataSourceChanged += delegate
            {
                Items.Clear();
                IEnumerable list = _properties.DataSource as IEnumerable;
                if (list != null)
                    foreach (object item in list) Items.Add(item);
            };
        }

        public RepositoryItemLookUpEdit Properties
        {
            get { return _properties; }
        }

        /// <summary>
        /// EditValue here is the whole chosen item; DevExpress's LookUpEdit gives that item's
        /// ValueMember field instead.
        /// </summary>
        public object EditValue
        {
            get { return SelectedItem; }
            set { SelectedIndex = value == null ? -1 : Items.IndexOf(value); }
        }
    }
}
