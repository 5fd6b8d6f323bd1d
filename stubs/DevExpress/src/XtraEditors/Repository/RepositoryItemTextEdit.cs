// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemTextEdit: a plain text editor of a grid row.
namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTextEdit : RepositoryItem
    {
    }
}
