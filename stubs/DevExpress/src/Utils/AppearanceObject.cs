// Stand-in for DevExpress.Utils.AppearanceObject: the colours and image a control applies when its Use* options are set.
using System.Drawing;

namespace DevExpress.Utils
{
    public class AppearanceObject
    {
        private readonly AppearanceOptions _options = new AppearanceOptions();

        public Color BackColor { get; set; }

        public Image Image { get; set; }

        public Font Font { get; set; }

        public AppearanceOptions Options
        {
            get { return _options; }
        }
    }
}
