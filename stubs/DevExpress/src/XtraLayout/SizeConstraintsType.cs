// Stand-in for DevExpress.XtraLayout.SizeConstraintsType.
namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType
    {
        Default,
        Custom,
        SupportHorzAlignment
    }
}
