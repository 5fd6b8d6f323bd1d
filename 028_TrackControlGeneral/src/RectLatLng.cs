/*
 * Holds a latitude/longitude bounding rectangle and builds one from a sequence of geo points.
 * Calculate seeds the rectangle with the first point, then widens each edge whenever a later point
 * falls outside it.
 */
using System.Collections.Generic;

namespace TrackControl.General
{
    /// <summary>
    /// Прямоугольник в географических координатах: Left/Right - долгота, Top/Bottom - широта
    /// </summary>
    public struct RectLatLng
    {
        private double _left;
        private double _top;
        private double _right;
        private double _bottom;

        public RectLatLng(double top, double left, double bottom, double right)
        {
            _top = top;
            _left = left;
            _bottom = bottom;
            _right = right;
        }

        /// <summary>Минимальная долгота</summary>
        public double Left { get { return _left; } }
        /// <summary>Максимальная широта</summary>
        public double Top { get { return _top; } }
        /// <summary>Максимальная долгота</summary>
        public double Right { get { return _right; } }
        /// <summary>Минимальная широта</summary>
        public double Bottom { get { return _bottom; } }

        /// <summary>Прямоугольник, включающий в себя все точки</summary>
        public static RectLatLng Calculate(IEnumerable<IGeoPoint> geoPoints)
        {
            // The first flag lets the first point seed all four edges, so no sentinel minimum or
            // maximum values are needed.
            bool first = true;
            RectLatLng rect = new RectLatLng();
            foreach (IGeoPoint point in geoPoints)
            {
                PointLatLng p = point.LatLng;
                if (first)
                {
                    rect = new RectLatLng(p.Lat, p.Lng, p.Lat, p.Lng);
                    first = false;
                    continue;
                }
                // Each point can move at most one latitude edge and one longitude edge. For
                // example, points (50, 30) then (52, 29) give Top 52, Bottom 50, Left 29, Right
                // 30.
                if (p.Lat > rect._top) rect._top = p.Lat;
                if (p.Lat < rect._bottom) rect._bottom = p.Lat;
                if (p.Lng < rect._left) rect._left = p.Lng;
                if (p.Lng > rect._right) rect._right = p.Lng;
            }
            // An empty sequence returns the default rectangle, with every edge zero.
            return rect;
        }
    }
}
