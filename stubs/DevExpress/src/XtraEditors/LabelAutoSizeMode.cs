// Stand-in for DevExpress.XtraEditors.LabelAutoSizeMode.
namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode
    {
        None,
        Horizontal,
        Vertical,
        Default
    }
}
