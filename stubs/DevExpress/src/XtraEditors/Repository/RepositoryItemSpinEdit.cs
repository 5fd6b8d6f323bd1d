// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit: the settings of a SpinEdit, passed to its NumericUpDown.
using System.ComponentModel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemSpinEdit : ISupportInitialize
    {
        private readonly SpinEdit _owner;
        private readonly EditorButtonCollection _buttons = new EditorButtonCollection();
        private readonly MaskProperties _mask = new MaskProperties();

        public RepositoryItemSpinEdit(SpinEdit owner)
        {
            _owner = owner;
        }

        public EditorButtonCollection Buttons
        {
            get { return _buttons; }
        }

        public MaskProperties Mask
        {
            get { return _mask; }
        }

        public decimal Increment
        {
            get { return _owner.Increment; }
            set { _owner.Increment = value; }
        }

        /// <summary>
        /// 0 caps the value at 0 here; DevExpress treats MaxValue and MinValue both 0 as unlimited.
        /// </summary>
        public decimal MaxValue
        {
            get { return _owner.Maximum; }
            set { _owner.Maximum = value; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
