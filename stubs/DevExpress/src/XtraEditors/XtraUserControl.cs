// Stand-in for DevExpress.XtraEditors.XtraUserControl: a System.Windows.Forms.UserControl.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class XtraUserControl : UserControl
    {
    }
}
