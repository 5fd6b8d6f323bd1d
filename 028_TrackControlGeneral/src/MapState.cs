namespace TrackControl.General
{
    /// <summary>
    /// Plain holder of zoom and centre; nothing here checks the zoom range, so any clamping is left
    /// to the caller.
    /// </summary>
    public class MapState
    {
        private int _zoom;
        private PointLatLng _center;

        /// <summary>
        /// Уровень масштабирования
        /// </summary>
        public int Zoom
        {
            get { return _zoom; }
            set { _zoom = value; }
        }

        /// <summary>
        /// центр отображаемого региона
        /// </summary>
        public PointLatLng Center
        {
            get { return _center; }
            set { _center = value; }
        }

        ///<summary>Инициализация состояния карты</summary>
        ///<param name="zoom">уровень масштабирования</param>
        ///<param name="center">центр отображаемого региона</param>
        public MapState(int zoom, PointLatLng center)
        {
            _zoom = zoom;
            _center = center;
        }
    }
}
