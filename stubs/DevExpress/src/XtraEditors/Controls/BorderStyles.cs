// Stand-in for DevExpress.XtraEditors.Controls.BorderStyles: the border kinds an editor's Properties.BorderStyle takes.
namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles
    {
        Default,
        NoBorder
    }
}
