// Stand-in for DevExpress.XtraEditors.ImageLocation: where a button draws its image.
namespace DevExpress.XtraEditors
{
    public enum ImageLocation
    {
        Default,
        TopLeft,
        TopCenter,
        TopRight,
        MiddleLeft,
        MiddleCenter,
        MiddleRight,
        BottomLeft,
        BottomCenter,
        BottomRight
    }
}
