// Stand-in for DevExpress.XtraLayout.LayoutControl: a System.Windows.Forms.Panel holding the controls at the places the designer gave them (no automatic arrangement).
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DevExpress.XtraLayout
{
    public class LayoutControl : Panel, IStyleController, ISupportInitialize
    {
        public LayoutControlGroup Root { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
