/*
 * Holds one map marker. The type, id, coordinates and short description are fixed by the
 * constructor and exposed read-only. The title, detailed description, active flag, logic sensor
 * state and an untyped tag can be changed afterwards by the caller. The detailed description,
 * active flag and tag keep their defaults (null, false, null) until they are assigned, because the
 * constructor never sets them.
 */
using System.Drawing;

namespace TrackControl.General
{
    /// <summary>
    /// Метка на карте
    /// </summary>
    public class Marker
    {
        /// <summary>Тип метки</summary>
        private MarkerType _markerType;
        /// <summary>id</summary>
        private int _id;
        /// <summary>Координаты метки</summary>
        private PointLatLng _point;
        /// <summary>Заголовок</summary>
        private string _title;
        /// <summary>Краткое описание</summary>
        private string _descriptoin;
        /// <summary>Расширенное описание (по умолчанию отображается во всплывающем окошке)</summary>
        private string _descriptoinDetailed;
        /// <summary>Явлрется ли метка активной</summary>
        private bool _isActive;
        /// <summary>Тэг</summary>
        private object _tag;
        /// <summary>Состояние дискретного датчика</summary>
        private int _logicSensorState = 2;        

        /// <summary>
        /// This and Id, Point and Descriptoin have no setter, so their values stay as the
        /// constructor left them for the marker's lifetime.
        /// </summary>
        public MarkerType MarkerType
        {
            get { return _markerType; }
        }
        public int Id
        {
            get { return _id; }
        }
        public PointLatLng Point
        {
            get { return _point; }
        }
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }
        public string Descriptoin
        {
            get { return _descriptoin; }
        }
        public string DescriptoinDetailed
        {
            get { return _descriptoinDetailed; }
            set { _descriptoinDetailed = value; }
        }
        public bool IsActive
        {
            get { return _isActive; }
            set { _isActive = value; }
        }
        /// <summary>
        /// Starts at 2 from the field initializer, which the constructor leaves untouched.
        /// </summary>
        public int LogicSensorState
        {
            get { return _logicSensorState; }
            set { _logicSensorState = value; }
        }

        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        /// <summary>Инициализация метки</summary>
        /// <param name="markerType">Тип метки</param>
        /// <param name="point">Координаты метки</param>
        /// <param name="title">Заголовок</param>
        /// <param name="description">Описание</param>
        public Marker(MarkerType markerType, int id, PointLatLng point, string title, string description)
        {
            // The id parameter has no XML doc entry, but it is stored just like the others.
            _markerType = markerType;
            _id = id;
            _point = point;
            _title = title;
            _descriptoin = description;
        }
    }
}
