// Stand-in for DevExpress.XtraTab.XtraTabPage: a System.Windows.Forms.TabPage.
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage
    {
    }
}
