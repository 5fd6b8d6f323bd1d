// Stand-in for DevExpress.XtraEditors.MemoEdit: a multi-line, scrolling, read-only System.Windows.Forms.TextBox.
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class MemoEdit : TextBox
    {
        private readonly RepositoryItemMemoEdit _properties = new RepositoryItemMemoEdit();

        public MemoEdit()
        {
            Multiline = true;
            // Read-only here; DevExpress's MemoEdit is editable by default.
            ReadOnly = true;
            ScrollBars = ScrollBars.Both;
        }

        public RepositoryItemMemoEdit Properties
        {
            get { return _properties; }
        }
    }
}
