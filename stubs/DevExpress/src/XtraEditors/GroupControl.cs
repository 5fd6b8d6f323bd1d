// Stand-in for DevExpress.XtraEditors.GroupControl: a System.Windows.Forms.GroupBox with a one-line caption, an Appearance and init brackets.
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

        /// <summary>The caption is drawn on one line: only the first line of the text is kept.</summary>
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value == null ? null : value.Split('\n')[0]; }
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
