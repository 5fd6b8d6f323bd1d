// Stand-in for DevExpress.XtraEditors.SimpleButton: a System.Windows.Forms.Button (Text, Image, Click).
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class SimpleButton : Button
    {
    }
}
