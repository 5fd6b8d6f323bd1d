/*
 * Holds the image and colour used to draw a control zone: the colour is blue and the icon null
 * until they are set.
 */
using System.Drawing;
using TrackControl.General;

namespace TrackControl.Zones
{
    /// <summary>
    /// Стиль отображения контрольной зоны: значок и цвет.
    /// </summary>
    public class ZonesStyle : IZoneStyle
    {
        private Image _icon;
        private Color _color = Color.Blue;

        public Image Icon
        {
            get { return _icon; }
            set { _icon = value; }
        }

        public Color Color
        {
            get { return _color; }
            set { _color = value; }
        }
    }
}
