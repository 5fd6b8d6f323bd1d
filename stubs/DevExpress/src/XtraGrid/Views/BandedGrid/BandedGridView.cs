// Stand-in for DevExpress.XtraGrid.Views.BandedGrid.BandedGridView: a grid view (bands are not drawn).
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class BandedGridView : GridView
    {
    }
}
