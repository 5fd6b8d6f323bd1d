// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit: the settings of a MemoEdit, changed between BeginInit and EndInit.
using System.ComponentModel;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemMemoEdit : ISupportInitialize
    {
        public bool IsLoading { get; private set; }

        public void BeginInit()
        {
            IsLoading = true;
        }

        public void EndInit()
        {
            IsLoading = false;
        }
    }
}
