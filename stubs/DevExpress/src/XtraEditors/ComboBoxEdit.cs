// Stand-in for DevExpress.XtraEditors.ComboBoxEdit: a drop-down list System.Windows.Forms.ComboBox showing Properties.Items (EditValue, EditValueChanged).
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ComboBoxEdit : ComboBox
    {
        private readonly RepositoryItemComboBox _properties = new RepositoryItemComboBox();

        public event EventHandler EditValueChanged;

        public ComboBoxEdit()
        {
            // Text can't be typed in this stub, unlike DevExpress's ComboBoxEdit, which by default
            // accepts typed text.
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public RepositoryItemComboBox Properties
        {
            get { return _properties; }
        }

        public IStyleController StyleController { get; set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object EditValue
        {
            get { return SelectedItem; }
            set
            {
                syncItems();
                SelectedItem = value;
            }
        }

        protected override void OnDropDown(EventArgs e)
        {
            object current = SelectedItem;
            syncItems();
            SelectedItem = current;
            base.OnDropDown(e);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            EventHandler handler = EditValueChanged;
            if (handler != null) handler(this, e);
        }

        /// <summary>The list shows the items of Properties as they are now.</summary>
        private void syncItems()
        {
            if (Items.Count == _properties.Items.Count) return;
            Items.Clear();
            foreach (object item in _properties.Items) Items.Add(item);
        }
    }
}
