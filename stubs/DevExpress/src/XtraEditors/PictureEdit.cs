// Stand-in for DevExpress.XtraEditors.PictureEdit: a System.Windows.Forms.PictureBox that applies its Properties (back colour, border, size mode).
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class PictureEdit : PictureBox
    {
        private readonly RepositoryItemPictureEdit _properties = new RepositoryItemPictureEdit();

        public RepositoryItemPictureEdit Properties
        {
            get { return _properties; }
        }

        protected override void OnCreateControl()
        {
            if (_properties.Appearance.Options.UseBackColor) BackColor = _properties.Appearance.BackColor;
            BorderStyle = _properties.BorderStyle == BorderStyles.NoBorder ? BorderStyle.None : BorderStyle.FixedSingle;
            // Squeeze draws unscaled here; DevExpress Squeeze shrinks large images to fit.
            SizeMode = _properties.SizeMode == PictureSizeMode.Stretch ? PictureBoxSizeMode.StretchImage
                : _properties.SizeMode == PictureSizeMode.Zoom ? PictureBoxSizeMode.Zoom : PictureBoxSizeMode.Normal;
            base.OnCreateControl();
        }
    }
}
