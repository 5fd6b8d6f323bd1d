// Stand-in for DevExpress.Utils.AppearanceObject: the colours, image and font a control applies when its Use* options are set.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class AppearanceObject
    {
        private readonly AppearanceOptions _options = new AppearanceOptions();

        public Color BackColor { get; set; }

        public Image Image { get; set; }

        private Font _font = Control.DefaultFont;

        internal event System.EventHandler FontChanged;

        public Font Font
        {
            get { return _font; }
            set
            {
                _font = value;
                if (FontChanged != null) FontChanged(this, System.EventArgs.Empty);
            }
        }

        public AppearanceOptions Options
        {
            get { return _options; }
        }
    }
}
