// Stand-in for DevExpress.XtraGrid.GridControl: a panel that shows the DataGridView of its MainView, bound to DataSource.
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class GridControl : Panel
    {
        private ColumnView _mainView;
        private object _dataSource;
        private readonly GridLevelNode _levelTree;

        public GridControl()
        {
            _levelTree = new GridLevelNode(ShowDetail);
        }

        /// <summary>Detail views of the relations of the data: each shows, under the main view, the child rows of its current row.</summary>
        public GridLevelNode LevelTree
        {
            get { return _levelTree; }
        }

        public void ForceInitialize()
        {
            if (_mainView != null) _mainView.Bind(_dataSource);
        }

        /// <summary>
        /// DevExpress nests detail views inside expanded master rows; here each is a separate grid
        /// docked below at half the control's height when first added, and nothing appears while
        /// MainView is unset.
        /// </summary>
        private void ShowDetail(string relationName, ColumnView view)
        {
            if (_mainView == null) return;
            DataGridView detail = view.Grid;
            if (!Controls.Contains(detail))
            {
                detail.Dock = DockStyle.Bottom;
                detail.Height = Height / 2;
                Controls.Add(detail);
            }
            if (_mainView.Grid.BindingContext == null) _mainView.Grid.BindingContext = new BindingContext();
            detail.BindingContext = _mainView.Grid.BindingContext;
            detail.AutoGenerateColumns = true;
            detail.DataSource = _dataSource;
            detail.DataMember = relationName;
        }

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
