// Stand-in for DevExpress.XtraGrid.GridControl: a panel that shows the DataGridView of its MainView, bound to DataSource.
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class GridControl : Panel
    {
        private ColumnView _mainView;
        private object _dataSource;

        public ColumnView MainView
        {
            get { return _mainView; }
            set
            {
                if (_mainView != null) Controls.Remove(_mainView.Grid);
                _mainView = value;
                if (_mainView == null) return;
                _mainView.Grid.Dock = DockStyle.Fill;
                Controls.Add(_mainView.Grid);
                _mainView.Bind(_dataSource);
            }
        }

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                if (_mainView != null) _mainView.Bind(value);
            }
        }
    }
}
