// Stand-in for DevExpress.XtraEditors.Mask.MaskProperties: the edit mask of an editor (kept, not applied).
namespace DevExpress.XtraEditors.Mask
{
    public class MaskProperties
    {
        public string EditMask { get; set; }
    }
}
