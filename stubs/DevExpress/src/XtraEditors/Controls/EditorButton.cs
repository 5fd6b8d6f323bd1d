// Stand-in for DevExpress.XtraEditors.Controls.EditorButton: a button of an editor (a spin editor draws its own arrows).
namespace DevExpress.XtraEditors.Controls
{
    public class EditorButton
    {
    }
}
