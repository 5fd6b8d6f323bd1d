// Stand-in for DevExpress.XtraEditors.RadioGroup: a panel of System.Windows.Forms radio buttons, one per item of Properties.Items; EditValue is the value of the checked one.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class RadioGroup : Panel
    {
        private readonly RepositoryItemRadioGroup _properties = new RepositoryItemRadioGroup();
        private object _editValue;

        public event EventHandler EditValueChanged;

        public RepositoryItemRadioGroup Properties
        {
            get { return _properties; }
        }

        public object EditValue
        {
            get { return _editValue; }
            set
            {
                if (Equals(_editValue, value)) return;
                _editValue = value;
                foreach (Control c in Controls)
                {
                    RadioButton rb = c as RadioButton;
                    if (rb != null) rb.Checked = Equals(((RadioGroupItem)rb.Tag).Value, value);
                }
                if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>The buttons are made from the items when the control is created, one under another.</summary>
        protected override void OnCreateControl()
        {
            int top = 2;
            if (Controls.Count == 0)
            foreach (RadioGroupItem item in _properties.Items)
            {
                RadioButton rb = new RadioButton();
                rb.Text = item.Description;
                rb.Tag = item;
                rb.AutoSize = true;
                rb.Location = new System.Drawing.Point(4, top);
                rb.Checked = Equals(item.Value, _editValue);
                rb.CheckedChanged += delegate { if (rb.Checked) EditValue = item.Value; };
                Controls.Add(rb);
                top += 24;
            }
            base.OnCreateControl();
        }
    }
}
