/*
 * Carries one tracker reading: position, altitude, time, validity, speed, event flags, raw sensor
 * bytes, and distance from the previous point. It also holds several radio, power and satellite
 * readings. Every member is a plain get/set with no checks or conversions, so values are kept
 * exactly as assigned. ToString formats time, coordinates, speed and distance into one line.
 */
using System;
using System.Diagnostics;

using TrackControl.General;

namespace TrackControl.Vehicles
{
    /// <summary>
    /// Класс, описывающий структуру GPS-данных от трекера.
    /// </summary>
    public class GpsData : Entity64, IGeoPoint
    {
        private int _logID;
        private PointLatLng _latLng;
        private int _altitude;
        private int _mobitel;
        private DateTime _time;
        private bool _valid;
        private float _speed;
        private uint _events;
        private string _sevents;
        private double _accel;
        private double _dist; // удаление текущей точки от предыдущей в метрах

        public int LogId
        {
            // DebuggerStepThrough makes the debugger step over these accessors instead of into
            // them; the same applies to the other marked accessors.
            [DebuggerStepThrough]
            get { return _logID; }
            [DebuggerStepThrough]
            set { _logID = value; }
        }

        public PointLatLng LatLng
        {
            [DebuggerStepThrough]
            get { return _latLng; }
            [DebuggerStepThrough]
            set { _latLng = value; }
        }

        public int Altitude
        {
            [DebuggerStepThrough]
            get { return _altitude; }
            [DebuggerStepThrough]
            set { _altitude = value; }
        }

        public int Mobitel
        {
            [DebuggerStepThrough]
            get { return _mobitel; }
            [DebuggerStepThrough]
            set { _mobitel = value; }
        }

        public DateTime Time
        {
            [DebuggerStepThrough]
            get { return _time; }
            [DebuggerStepThrough]
            set { _time = value; }
        }

        public bool Valid
        {
            [DebuggerStepThrough]
            get { return _valid; }
            [DebuggerStepThrough]
            set { _valid = value; }
        }

        public float Speed
        {
            [DebuggerStepThrough]
            get { return _speed; }
            [DebuggerStepThrough]
            set { _speed = value; }
        }
        /// <summary>
        /// Raw sensor bytes stored as given, with no decoding here. The property is null until set.
        /// </summary>
        public byte[] Sensors { get; set; }

        public uint Events
        {
            [DebuggerStepThrough]
            get { return _events; }
            [DebuggerStepThrough]
            set { _events = value; }
        }

        /// <summary>
        /// Text counterpart of Events. The two are set independently, and neither is derived from
        /// the other in this class.
        /// </summary>
        public string sEvents
        {
            get { return _sevents; }
            set { _sevents = value; }
        }

        public double Accel
        {
            get { return _accel; }
            set { _accel = value; }
        }
        /// <summary>
        /// удаление текущей точки от предыдущей в метрах
        /// </summary>
        public double Dist
        {
            [DebuggerStepThrough]
            get { return _dist; }
            [DebuggerStepThrough]
            set
            {
                _dist = value;
            }
        }
        public int UnixTime { get; set; }
        public Double Direction { get; set; }
        public override string ToString()
        {
            // {0:g} gives the current culture's short date and time. {1:N5} and {2:N5} round the
            // coordinates to five decimals with group separators, so Lat 50.4501234 prints as
            // "50.45012". Speed and Dist use default formatting.
            return String.Format("Time:{0:g} Lat:{1:N5} Lng:{2:N5} Speed:{3} Dist:{4}",
                _time,
                _latLng.Lat, _latLng.Lng,
                _speed, _dist);
        }
        public double SensorValue { get; set; }
        public short Voltage { get; set; }
        public double sVoltage { get; set; }
        public short RssiGsm { get; set; }
        public short SensorsSet { get; set; }
        public short Satellites { get; set; }
        /// <summary>
        /// Kept separately from LatLng; nothing in this class links the two positions.
        /// </summary>
        public PointLatLng LatLngDgps { get; set; }
        public Int64 SrvPacketID { get; set; }
    }
}
