/*
 * Holds one clicked route vertex: its fixed coordinates, a geocoded address, the cumulative route
 * distance up to it and the map marker drawn for it.
 */
using TrackControl.General;

namespace TrackControl.Reports
{
    public class RoutePoint
    {
        #region .Fields
        private double _lng;
        private double _lat;
        private string _location;
        PointLatLng _point;
        double distance;
        Marker markerPoint;

        #endregion .Fields

        #region .Properties

        public double Lng
        {
            get { return _lng; }
        }

        public double Lat
        {
            get { return _lat; }
        }

        public string Location
        {
            get { return _location; }
            set { _location = value; }
        }
        #endregion .Properties

        #region .ctor

        /// <summary>
        /// The coordinates have no setters, so Point, which is built once from them, always matches
        /// Lat and Lng.
        /// </summary>
        public RoutePoint(double lat, double lng)
        {
            _lat = lat;
            _lng = lng;
            _point = new PointLatLng(_lat, _lng);
        }

        #endregion .ctor


        public PointLatLng Point
        {
            get { return _point; }
        }

        /// <summary>
        /// This is the running total from the first point, set when the route is built, so the
        /// first point keeps 0.
        /// </summary>
        public double Distance
        {
            get { return distance; }
            set { distance = value; }
        }

        public Marker MarkerPoint
        {
            get { return markerPoint; }
            set { markerPoint = value; }
        }
    }
}
