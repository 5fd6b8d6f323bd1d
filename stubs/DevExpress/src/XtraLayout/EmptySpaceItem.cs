// Stand-in for DevExpress.XtraLayout.EmptySpaceItem: an empty layout cell.
namespace DevExpress.XtraLayout
{
    public class EmptySpaceItem : BaseLayoutItem
    {
    }
}
