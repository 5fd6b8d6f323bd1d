using System;
using System.Collections.Generic;
using System.Drawing;

namespace TrackControl.General
{
    /// <summary>Гео трек</summary>
    public class Track
    {
        /// <summary>Идентификатор трека</summary>
        private int _id;
        /// <summary>Цвет</summary>
        private Color _color;
        /// <summary>Ширина линии</summary>
        private float _width;
        /// <summary>Шаблон ширины линии (агрегат и заправка)</summary>
        private double _widthAgregatMeter;
        /// <summary>Цвет линии (агрегат и заправка)</summary>
        private Color _colorAgregat;
        /// <summary>Гео точки</summary>
        private List<IGeoPoint> _geoPoints;
        /// <summary>Прямоугольник, включающий в себя все точки трека</summary>
        private RectLatLng _bounds;
        /// <summary>тэг</summary>
        private object _tag;
        /// <summary>Активен ли трек</summary>
        private bool _isActive;
        
        /// <summary>Идентификатор трека</summary>
        public int Id { get { return _id; } }
        /// <summary>Цвет</summary>
        public Color Color { get { return _color; } set { _color = value; } }
        /// <summary>Ширина линии</summary>
        public float Width { get { return _width; } set { _width = value; } }
        /// <summary>Шаблон ширины линии (агрегат и заправка)</summary>
        public double WidthAgregatMeter { get { return _widthAgregatMeter; } set { _widthAgregatMeter = value; } }
        /// <summary>Цвет линии (агрегат и заправка)</summary>
        public Color ColorAgregat { get { return _colorAgregat; } set { _colorAgregat = value; } }
        /// <summary>Гео точки трека</summary>
        public List<IGeoPoint> GeoPoints
        {
            get
            {
                try
                {
                    // Returns a copy so callers cannot change the track's points. For a track
                    // built from no points the list is null, the copy throws, and null is
                    // returned.
                    return new List<IGeoPoint>(_geoPoints);
                }
                catch(Exception)
                {
                    return null;
                }
            }
        }
        /// <summary>Последняя точка</summary>
        public IGeoPoint LastPoint
        {
            // Throws for a track built from no points.
            get { return _geoPoints[_geoPoints.Count - 1]; }
        }
        /// <summary>Прямоугольник, включающий в себя все точки трека</summary>
        public RectLatLng Bounds
        {
            get { return _bounds; }
        }
        /// <summary>Тэг</summary>
        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }
        /// <summary>Активен ли трек</summary>
        public bool IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }

        /// <summary>Инициализация экземпляра трека</summary>
        /// <param name="id">Идентификатор трека</param>
        /// <param name="color">Цвет</param>
        /// <param name="width">Ширина линии</param>
        /// <param name="geoPoints">Гео точки трека</param>
        public Track(int id, Color color, float width, IEnumerable<IGeoPoint> geoPoints)
        {
            // The sequence is enumerated here, again for the copy and again for the bounds, so it
            // must be re-enumerable. An empty sequence leaves every field at its default: list
            // null, width 0, default bounds.
            var e = geoPoints.GetEnumerator();
            if (!e.MoveNext())
                return;

            _id = id;
            _color = color;
            _width = width;
            // Copied so later changes to the caller's collection don't reach the track; the bounds
            // below are computed once and never refreshed.
            _geoPoints = new List<IGeoPoint>(geoPoints);
            _bounds = RectLatLng.Calculate(geoPoints);
        }

        /// <summary>Инициализация экземпляра трека</summary>
        /// <param name="id">Идентификатор трека</param>
        /// <param name="geoPoints">Гео точки трека</param>
        public Track(int id, IEnumerable<IGeoPoint> geoPoints)
            : this(id, Color.Navy, 1, geoPoints)
        {
        }

        /// <summary>Initialize</summary>
        /// <param name="id">id</param>
        /// <param name="geoPoints">points</param>
        /// <param name="colorTrack">color</param>
        public Track(int id, IEnumerable<IGeoPoint> geoPoints, System.Drawing.Color colorTrack)
            : this(id, colorTrack, 1, geoPoints)
        {
        }
    }
}
