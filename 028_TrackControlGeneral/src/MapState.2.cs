/*
 * Holds a map zoom level and a center point as one mutable object. Both are set by the constructor
 * and can be changed through their properties.
 */
namespace TrackControl.General
{
    public class MapState
    {
        private int _zoom;
        public int Zoom
        {
            get { return _zoom; }
            set { _zoom = value; }
        }

        private PointLatLng _center;
        public PointLatLng Center
        {
            get { return _center; }
            set { _center = value; }
        }

        public MapState(int zoom, PointLatLng center)
        {
            _zoom = zoom;
            _center = center;
        }
    }
}
