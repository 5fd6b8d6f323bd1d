// Stand-in for DevExpress.XtraEditors.IStyleController: what styles an editor (a LayoutControl); the stand-in editors take nothing from it.
namespace DevExpress.XtraEditors
{
    public interface IStyleController
    {
    }
}
