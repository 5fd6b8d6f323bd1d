using System;
using TrackControl.General;

namespace TrackControl.Vehicles
{
    /// <summary>
    /// Класс, который описывает логику для таблицы terminal.
    /// </summary>
    public class Mobitel : Entity
    {
        private string _login;      // Логин устройства
        private string _simNumber;  // SIM-карта
        /// <summary>
        /// Feeds Vehicle.TimeStatus. The three-argument constructor leaves it at DateTime.MinValue.
        /// </summary>
        private DateTime _lastTimeGps;  // Последнее время получения GPS-корректной точки
        public string Login
        {
            // Read-only; the login is fixed at construction.
            get { return _login; }
        }

        public string SimNumber
        {
            get { return _simNumber; }
            set { _simNumber = value; }
        }
        public DateTime LastTimeGps
        {
            get { return _lastTimeGps; }
            set { _lastTimeGps = value; }
        }
        /// <summary>
        /// True if terminal has more than 32 bit mask
        /// </summary>
        public bool Is64BitPackets { get; set; }
        /// <summary>
        /// The distance point between adjacent is small - They differ by less than  SystemDefaults.PointDistanceThreshold
        /// Is not drawn routes line between adjacent
        /// </summary>
        public bool IsNotDrawDgps { get; set; }
        public Mobitel(int id, string login, string simNumber)
        {
            Id = id;
            _login = login;
            _simNumber = simNumber;
        }

        public Mobitel(int id, string login, string simNumber, DateTime lastTimeGps)
        {
            Id = id;
            _login = login;
            _simNumber = simNumber;
            _lastTimeGps = lastTimeGps;
           
        }
    }
}
