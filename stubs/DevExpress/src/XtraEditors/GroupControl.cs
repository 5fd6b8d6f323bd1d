// Stand-in for DevExpress.XtraEditors.GroupControl: a System.Windows.Forms.GroupBox with an Appearance and init brackets.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class GroupControl : GroupBox, ISupportInitialize
    {
        private readonly AppearanceObject _appearance = new AppearanceObject();

        public AppearanceObject Appearance
        {
            get { return _appearance; }
        }

        public void BeginInit()
        {
            SuspendLayout();
        }

        public void EndInit()
        {
            if (_appearance.Options.UseBackColor) BackColor = _appearance.BackColor;
            ResumeLayout(false);
        }
    }
}
