// Stand-in for DevExpress.XtraEditors.Controls.EditorButton: a button of an editor (a spin editor draws its own arrows, a combo box its drop-down).
namespace DevExpress.XtraEditors.Controls
{
    public class EditorButton
    {
        public EditorButton()
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; set; }
    }
}
