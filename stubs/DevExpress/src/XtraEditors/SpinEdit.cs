// Stand-in for DevExpress.XtraEditors.SpinEdit: a System.Windows.Forms.NumericUpDown (Value, EditValue, EditValueChanging, Properties).
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class SpinEdit : NumericUpDown
    {
        private readonly RepositoryItemSpinEdit _properties;
        private decimal _shown;

        /// <summary>Raised before a value the user entered is taken; Cancel keeps the old one.</summary>
        public event ChangingEventHandler EditValueChanging;

        public SpinEdit()
        {
            // no limits until MaxValue is set, as in a new SpinEdit
            Minimum = decimal.MinValue;
            Maximum = decimal.MaxValue;
            _properties = new RepositoryItemSpinEdit(this);
            _shown = Value;
        }

        public RepositoryItemSpinEdit Properties
        {
            get { return _properties; }
        }

        public object EditValue
        {
            get { return Value; }
            set { Value = Convert.ToDecimal(value); }
        }

        protected override void OnValueChanged(EventArgs e)
        {
            if (Value != _shown && EditValueChanging != null)
            {
                ChangingEventArgs args = new ChangingEventArgs(_shown, Value);
                EditValueChanging(this, args);
                if (args.Cancel)
                {
                    Value = _shown;
                    return;
                }
            }
            _shown = Value;
            base.OnValueChanged(e);
        }
    }
}
