// Stand-in for DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider: a System.Windows.Forms.ErrorProvider (SetError marks a control, an empty text clears it).
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public class DXErrorProvider : ErrorProvider
    {
        public DXErrorProvider()
        {
        }

        public DXErrorProvider(IContainer container) : base(container)
        {
        }
    }
}
