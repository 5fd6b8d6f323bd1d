/*
 * Implements a control zone as a polygon of latitude/longitude vertices. Setting Points recomputes
 * the cached bounding rectangle and marks the geometry as changed. Bounds, AreaKm, Contains and
 * BoundContains all read that cache, so vertices must be replaced through the setter, not edited
 * in place.
 */
using System;
using TrackControl.General;

namespace TrackControl.Zones
{
    /// <summary>
    /// Контрольная зона: многоугольник из точек в градусах.
    /// </summary>
    public class Zone : Entity, IZone
    {
        private string _name;
        private string _description;
        private ZonesGroup _group;
        private PointLatLng[] _points = new PointLatLng[0];
        private RectLatLng _bounds;
        private ZonesStyle _style;
        private object _tag;
        /// <summary>
        /// Starts true so that a new zone counts as changed; it is cleared only through the
        /// IsGeometryChanged setter.
        /// </summary>
        private bool _isGeometryChanged = true;

        public Zone(string name, string description, ZonesGroup group, ZonesStyle style)
        {
            _name = name;
            _description = description;
            _group = group;
            _style = style;
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public ZonesGroup Group
        {
            get { return _group; }
            set { _group = value; }
        }

        /// <summary>
        /// Вершины зоны; при установке пересчитывается описывающий прямоугольник.
        /// </summary>
        public PointLatLng[] Points
        {
            get { return _points; }
            set
            {
                // A null array is stored as an empty one, so other members never see null.
                _points = value ?? new PointLatLng[0];
                _isGeometryChanged = true;
                // The first vertex seeds all four edges; with no vertices the bounds stay all
                // zero.
                _bounds = _points.Length == 0 ? new RectLatLng() : new RectLatLng(_points[0].Lat, _points[0].Lng, _points[0].Lat, _points[0].Lng);
                foreach (PointLatLng p in _points)
                {
                    // Each vertex can only widen the rectangle; revisiting the first vertex
                    // changes nothing.
                    _bounds = new RectLatLng(Math.Max(_bounds.Top, p.Lat), Math.Min(_bounds.Left, p.Lng),
                        Math.Min(_bounds.Bottom, p.Lat), Math.Max(_bounds.Right, p.Lng));
                }
            }
        }

        public bool IsGeometryChanged
        {
            get { return _isGeometryChanged; }
            set { _isGeometryChanged = value; }
        }

        public RectLatLng Bounds
        {
            get { return _bounds; }
        }

        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        public IZoneStyle Style
        {
            get { return _style; }
        }

        /// <summary>
        /// Площадь в км²: многоугольник переносится на плоскость (км по меридиану и по параллели
        /// средней широты зоны) и считается по формуле площади Гаусса.
        /// </summary>
        public double AreaKm
        {
            get
            {
                if (_points.Length < 3)
                    return 0;
                // The mid-latitude in radians scales longitude degrees by its cosine. For example,
                // a zone between 50° and 52° uses cos(51°) ≈ 0.629.
                double midLat = (_bounds.Top + _bounds.Bottom) / 2 * Math.PI / 180;
                const double kmPerDegree = 111.195;
                double sum = 0;
                for (int i = 0; i < _points.Length; i++)
                {
                    PointLatLng a = _points[i];
                    // The modulo wraps from the last vertex back to the first, which closes the
                    // polygon.
                    PointLatLng b = _points[(i + 1) % _points.Length];
                    sum += (a.Lng * b.Lat - b.Lng * a.Lat);
                }
                // The shoelace sum is in square degrees; it becomes km² through 111.195 km per
                // degree, applied twice, and the cosine. For example, a 0.01° by 0.01° square at
                // 51° gives 0.0001 × 12364 × 0.629 ≈ 0.78 km². Abs makes the result independent of
                // vertex order.
                return Math.Abs(sum) / 2 * kmPerDegree * kmPerDegree * Math.Cos(midLat);
            }
        }

        /// <summary>
        /// Площадь в гектарах.
        /// </summary>
        public double AreaGa
        {
            get { return AreaKm * 100; }
        }

        /// <summary>
        /// Точка внутри многоугольника (подсчёт пересечений луча с рёбрами).
        /// </summary>
        public bool Contains(PointLatLng point)
        {
            // The bounds test rejects distant points cheaply and also returns false for a zone
            // with no vertices.
            if (!BoundContains(point))
                return false;
            bool inside = false;
            // j trails i by one vertex and starts at the last one, so each edge (j, i) is visited
            // once, including the closing edge.
            for (int i = 0, j = _points.Length - 1; i < _points.Length; j = i++)
            {
                // An edge counts only if it straddles the point's latitude, which also rules out a
                // zero divisor, and if its crossing lies east of the point. An odd number of
                // crossings means the point is inside.
                if (((_points[i].Lat > point.Lat) != (_points[j].Lat > point.Lat)) &&
                    (point.Lng < (_points[j].Lng - _points[i].Lng) * (point.Lat - _points[i].Lat) / (_points[j].Lat - _points[i].Lat) + _points[i].Lng))
                {
                    inside = !inside;
                }
            }
            return inside;
        }

        public bool BoundContains(PointLatLng point)
        {
            // The comparisons are inclusive, so points on the rectangle's border count as inside
            // it.
            return _points.Length > 0 && point.Lat <= _bounds.Top && point.Lat >= _bounds.Bottom &&
                point.Lng >= _bounds.Left && point.Lng <= _bounds.Right;
        }
    }
}
