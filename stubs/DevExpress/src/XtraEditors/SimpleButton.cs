// Stand-in for DevExpress.XtraEditors.SimpleButton: a System.Windows.Forms.Button (Text, Image, Click, ImageLocation).
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class SimpleButton : Button
    {
        private ImageLocation _imageLocation;

        /// <summary>MiddleCenter puts the image in the middle of the button, the others beside the text.</summary>
        public ImageLocation ImageLocation
        {
            get { return _imageLocation; }
            set
            {
                _imageLocation = value;
                ImageAlign = value == ImageLocation.MiddleCenter ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
            }
        }
    }
}
