// Stand-in for DevExpress.XtraEditors.SimpleButton: a System.Windows.Forms.Button (Text, Image, Click, ImageLocation, Appearance font, StyleController).
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class SimpleButton : Button
    {
        private ImageLocation _imageLocation;
        private readonly AppearanceObject _appearance = new AppearanceObject();

        public AppearanceObject Appearance
        {
            get { return _appearance; }
        }

        /// <summary>The layout that would style the button; nothing is taken from it.</summary>
        public IStyleController StyleController { get; set; }

        protected override void OnCreateControl()
        {
            if (_appearance.Options.UseFont && _appearance.Font != null) Font = _appearance.Font;
            base.OnCreateControl();
        }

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
