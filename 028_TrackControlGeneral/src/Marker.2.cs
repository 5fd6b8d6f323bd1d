/*
 * Describes one map marker. Its type, id, position and short description are fixed at
 * construction. The title, detailed text, active flag, sensor state and an arbitrary tag remain
 * settable.
 */
using Color = System.Drawing.Color;

namespace TrackControl.General
{
    public class Marker
    {
        private MarkerType _markerType;
        public MarkerType MarkerType
        {
            get { return _markerType; }
        }

        private int _id;
        public int Id
        {
            get { return _id; }
        }

        private PointLatLng _point;
        public PointLatLng Point
        {
            get { return _point; }
        }

        private string _title;
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        private string _descriptoin;
        public string Descriptoin
        {
            get { return _descriptoin; }
        }

        private string _descriptoinDetailed;
        public string DescriptoinDetailed
        {
            get { return _descriptoinDetailed; }
            set { _descriptoinDetailed = value; }
        }

        private bool _isActive;
        public bool IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }

        private int _logicSensorState = 2;
        public int LogicSensorState
        {
            get { return _logicSensorState; }
            set { _logicSensorState = value; }
        }

        /// <summary>
        /// Caller-owned payload that the marker itself never reads.
        /// </summary>
        object _tag;
        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        /// <summary>
        /// The description argument goes into Descriptoin, while DescriptoinDetailed and
        /// LogicSensorState keep their defaults of null and 2.
        /// </summary>
        public Marker(MarkerType markerType, int id, PointLatLng point, string title, string description)
        {
            _markerType = markerType;
            _id = id;
            _point = point;
            _title = title;
            _descriptoin = description;
        }
    }
}
