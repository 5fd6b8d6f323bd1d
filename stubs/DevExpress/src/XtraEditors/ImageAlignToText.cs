// Stand-in for DevExpress.XtraEditors.ImageAlignToText: where a label's image stands beside its text.
namespace DevExpress.XtraEditors
{
    public enum ImageAlignToText
    {
        None,
        LeftTop,
        LeftCenter,
        TopCenter
    }
}
