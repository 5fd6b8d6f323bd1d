// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItem: the settings of an in-place editor of a grid row.
using System.ComponentModel;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : ISupportInitialize
    {
        public string Name { get; set; }

        public bool AutoHeight { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
