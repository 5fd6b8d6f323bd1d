// Stand-in for DevExpress.XtraEditors.CheckEdit: a System.Windows.Forms.CheckBox whose EditValue is the boxed Checked state.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class CheckEdit : CheckBox
    {
        public event EventHandler EditValueChanged
        {
            add { CheckedChanged += value; }
            remove { CheckedChanged -= value; }
        }

        public object EditValue
        {
            get { return Checked; }
            set { Checked = Convert.ToBoolean(value); }
        }
    }
}
