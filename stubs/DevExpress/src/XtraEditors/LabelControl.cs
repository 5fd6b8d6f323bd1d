// Stand-in for DevExpress.XtraEditors.LabelControl: a System.Windows.Forms.Label that applies its Appearance (back colour, image).
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class LabelControl : Label
    {
        private readonly AppearanceObject _appearance = new AppearanceObject();
        private LabelAutoSizeMode _autoSizeMode = LabelAutoSizeMode.Default;

        public AppearanceObject Appearance
        {
            get { return _appearance; }
        }

        /// <summary>HTML tags are not drawn by a Label; the text is shown as it is.</summary>
        public bool AllowHtmlString { get; set; }

        public new LabelAutoSizeMode AutoSizeMode
        {
            get { return _autoSizeMode; }
            set
            {
                _autoSizeMode = value;
                AutoSize = value != LabelAutoSizeMode.None;
            }
        }

        public ImageAlignToText ImageAlignToText { get; set; }

        /// <summary>The layout that would style the label; nothing is taken from it.</summary>
        public IStyleController StyleController { get; set; }

        protected override void OnCreateControl()
        {
            if (_appearance.Options.UseBackColor) BackColor = _appearance.BackColor;
            if (_appearance.Options.UseFont && _appearance.Font != null) Font = _appearance.Font;
            if (_appearance.Options.UseImage && _appearance.Image != null)
            {
                Image = _appearance.Image;
                ImageAlign = ContentAlignment.TopLeft;
                TextAlign = ContentAlignment.TopLeft;
                if (ImageAlignToText == ImageAlignToText.LeftTop)
                    Padding = new Padding(Image.Width + 4, Padding.Top, Padding.Right, Padding.Bottom);
            }
            base.OnCreateControl();
        }
    }
}
