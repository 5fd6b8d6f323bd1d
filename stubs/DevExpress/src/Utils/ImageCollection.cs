// Stand-in for DevExpress.Utils.ImageCollection: a list of images taken by index.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.Utils
{
    public class ImageCollection : Component
    {
        private readonly List<Image> _images = new List<Image>();

        public List<Image> Images
        {
            get { return _images; }
        }
    }
}
