using System;
using System.Collections.Generic;
using System.Drawing;

namespace TrackControl.General
{
    /// <summary>
    /// Маршрут
    /// </summary>
    public class Track
    {
        private int _id;
        private Color _color;
        private float _width;
        private double _widthAgregatMeter;
        private Color _colorAgregat;
        private List<IGeoPoint> _geoPoints;
        private RectLatLng _bounds;
        private object _tag;
        private bool _isActive;

        /// <summary>
        /// Id маршрута
        /// </summary>
        public int Id
        {
            get { return _id; }
        }

        /// <summary>
        /// Цвет маршрута
        /// </summary>
        public Color Color
        {
            get { return _color; }
            set { _color = value; }
        }

        /// <summary>
        /// Толщина маршрута
        /// </summary>
        public float Width
        {
            get { return _width; }
            set { _width = value; }
        }
        /// <summary>
        /// Ширина трека в метрах
        /// </summary>
        public double WidthAgregatMeter
        {
            // The constructors never set this or ColorAgregat, so they stay 0 and Color.Empty
            // until assigned.
            get { return _widthAgregatMeter; }
            set { _widthAgregatMeter = value; }
        }

        /// <summary>
        /// Цвет агрегатированной линии
        /// </summary>
        public Color ColorAgregat
        {
            get { return _colorAgregat; }
            set { _colorAgregat = value; }
        }
        /// <summary>
        /// Последовательность геоточек маршрута
        /// </summary>
        public List<IGeoPoint> GeoPoints
        {
            get
            {
                // Callers get a fresh list on each read and cannot change the track's points
                // through it. A track built from an empty sequence has no list, and the copy then
                // fails and yields null.
                try
                {
                    // копия геоточек
                    return new List<IGeoPoint>(_geoPoints);
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Последняя точка маршрута
        /// </summary>
        public IGeoPoint LastPoint
        {
            // Expects a track built from at least one point.
            get { return _geoPoints[_geoPoints.Count - 1]; }
        }
        /// <summary>
        /// Размеры траектории
        /// </summary>
        public RectLatLng Bounds
        {
            get { return _bounds; }
        }
        /// <summary>
        /// Связанные данные
        /// </summary>
        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        public bool IsActive
        {
            get
            {
                return _isActive;
            }
            set
            {
                _isActive = value;
            }
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="id">ID маршрута</param>
        /// <param name="color">Цвет маршрута</param>
        /// <param name="width">Толщина маршрута</param>
        /// <param name="geoPoints">Последовательность геоточек маршрута</param>
        public Track(int id, Color color, float width, IEnumerable<IGeoPoint> geoPoints)
        {
            // An empty sequence returns here, leaving id 0, default colour and width, no point
            // list and default bounds. The sequence is read up to three times, so a lazy source
            // must yield the same points on each pass.
            if (!geoPoints.GetEnumerator().MoveNext())
                return;

            _id = id;
            _color = color;
            _width = width;
             // The track keeps its own list, so later changes to the caller's collection do not
             // reach it.
             _geoPoints = new List<IGeoPoint>(geoPoints);
            // Bounds are computed from the caller's sequence, not from the copy.
            _bounds = RectLatLng.Calculate(geoPoints);
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="id">ID маршрута</param>
        /// <param name="geoPoints">Последовательность геоточек маршрута</param>
        public Track(int id, IEnumerable<IGeoPoint> geoPoints)
            : this(id, Color.Navy, 1f, geoPoints)
        { 
        }
        /// <summary>
        /// Same as the main constructor with width 1.
        /// </summary>
        public Track( int id, IEnumerable< IGeoPoint > geoPoints, Color colorTrack ) : this( id, colorTrack, 1f, geoPoints ) {
        }
    } // class Track
}
