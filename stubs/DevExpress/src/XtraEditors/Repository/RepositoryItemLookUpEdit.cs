// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit: the list a LookUpEdit offers (DataSource).
using System;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Holds only DataSource; DevExpress adds DisplayMember and ValueMember.
    /// </summary>
    public class RepositoryItemLookUpEdit
    {
        private object _dataSource;

        internal event EventHandler DataSourceChanged;

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                if (DataSourceChanged != null) DataSourceChanged(this, EventArgs.Empty);
            }
        }
    }
}
