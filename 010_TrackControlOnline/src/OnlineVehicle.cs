using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using TrackControl.General;
using TrackControl.Vehicles;
using TrackControl.Online.Properties;
using DevExpress.XtraEditors.Controls;
namespace TrackControl.Online
{
    /// <summary>
    /// Состояние транспортного средства.
    /// </summary>
    public enum MotionState
    {
        /// <summary>
        /// Состояние не определено.
        /// </summary>
        NotDetected,
        /// <summary>
        /// Транспортное средство в движении.
        /// </summary>
        Moving,
        /// <summary>
        /// Транспортное средство внепланово остановилось.
        /// </summary>
        /// <remarks>
        /// Внеплановая остановка это возникающие по разным причинам
        /// кратковременные остановки, связанные с дорожной ситуацией.
        /// </remarks>
        Stopped,
        /// <summary>
        /// Транспортное средство припарковалось.
        /// </summary>
        /// <remarks>
        /// Парковка это остановка на период, который превышает разрешенное значение.
        /// Парковка назначается в настройках по умолчанию и может быть изменена пользователем.
        /// </remarks>
        Parking,
        /// <summary>
        /// Нарушение режима движения.
        /// </summary>
        /// <remarks>
        /// Нарушение возникает, когда скорость транспортного средства
        /// превышает допустимый предел.
        /// </remarks>
        Unsafe
    }
    /// <summary>
    /// Live wrapper over an IVehicle: identity and descriptive properties pass through to the
    /// wrapped vehicle, while GPS, power, speed, trail and motion state are kept here and updated
    /// by the polling loop.
    /// </summary>
    public class OnlineVehicle : IVehicle
    {

        public int LogicSensorState { get { return _logicSensorState; } set { _logicSensorState = value; } }
        private IVehicle _vehicle;
        private object _tag;
        /// <summary>
        /// Int32.MinValue marks that no log record has been seen yet for this vehicle.
        /// </summary>
        private int _lastLogId = Int32.MinValue;
        private GpsSignal _gpsSignal = GpsSignal.Undefined;
        private float? _speed;
        /// <summary>
        /// Fixed at 60 here; there is no setter, so SpeedLimit always reports this value.
        /// </summary>
        private float _speedLimit = 60;
        /// <summary>
        /// A zero-speed spell of five minutes or more turns Stopped into Parking, both in
        /// UpdateMotionState and in the StateInfo label.
        /// </summary>
        private TimeSpan _allowedStopTime = new TimeSpan(0, 5, 0);
        private DateTime? _lastTime;
        private MotionState _motionState;
        private PowerSource _powerSource = PowerSource.Undefined;
        private List<GpsData> _onlineData = new List<GpsData>();
        private GpsData _lastPoint;
        private bool _isSelected;
        private DateTime? _firstPointTime;
        private DateTime? _motionBeginTime;
        private DateTime? _motionEndTime;
        private int _logicSensorState = (int)TrackControl.Vehicles.LogicSensorStates.Undefined;
        /// <summary>
        /// Инициализирует экземпляр класса.
        /// </summary>
        /// <param name="vehicle">Транспортное средство.</param>
        public OnlineVehicle(IVehicle vehicle)
        {
            // The wrapped vehicle is not null-checked; every pass-through member dereferences it.
            _vehicle = vehicle;
        }
        /// <summary>
        /// Идентификатор сущности.
        /// </summary>
        public int Id
        {
            get { return _vehicle.Id; }
            // Writes are ignored so the id always comes from the wrapped vehicle.
            set { }
        }
        /// <summary>
        /// Новая запись.
        /// </summary>
        public bool IsNew
        {
            get { return _vehicle.IsNew; }
        }
        /// <summary>
        /// Объект слежения.
        /// </summary>
        public Mobitel Mobitel
        {
            get { return _vehicle.Mobitel; }
        }
        /// <summary>
        /// Марка объекта слежения.
        /// </summary>
        public string CarMaker
        {
            get { return _vehicle.CarMaker; }
        }
        /// <summary>
        /// Модель объекта слежения.
        /// </summary>
        public string CarModel
        {
            get { return _vehicle.CarModel; }
        }
        /// <summary>
        /// Государственный регистрационный номер объекта слежения.
        /// </summary>
        public string RegNumber
        {
            get { return _vehicle.RegNumber; }
        }
        /// <summary>
        /// Водитель.
        /// </summary>
        public Driver Driver
        {
            get { return _vehicle.Driver; }
        }
        /// <summary>
        /// Стиль объекта слежения.
        /// </summary>
        public VehicleStyle Style
        {
            get { return _vehicle.Style; }
        }
        /// <summary>
        /// Датчики транспортного средства.
        /// </summary>
        public List<Sensor> Sensors
        {
            get { return _vehicle.Sensors; }
        }
        /// <summary>
        /// Рассчитывает разность между локальным временем и временем online данных.
        /// </summary>
        /// <returns>
        /// Разность между локальным временем и временем online данных.
        /// </returns>
        public int TimeStatus()
        {
            return _vehicle.TimeStatus();
        }
        /// <summary>
        /// Объект, содержащий определяемые пользователем данные, связанные с данным экземпляром.
        /// </summary>
        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }
        /// <summary>
        /// Привязывае слежение к транспортному средству.
        /// </summary>
        public void Bind()
        {
            // Lets code holding only the IVehicle reach this live wrapper through its Tag.
            _vehicle.Tag = this;
        }
        /// <summary>
        /// Получает идентификатор объекта слежения.
        /// </summary>
        /// <value>
        /// Идентификатор объекта слежения.
        /// </value>
        public int MobitelId
        {
            get { return Mobitel.Id; }
        }
        /// <summary>
        /// Получает иконку транспортного средства.
        /// </summary>
        /// <value>
        /// Иконка транспортного средства.
        /// </value>
        public Image Icon
        {
            get { return Style.Icon; }
        }
        /// <summary>
        /// Марка и модель автомобиля.
        /// </summary>
        /// <value>
        /// Марка и модель автомобиля.
        /// </value>
        public string MarkModel
        {
            get { return String.Format("{0} {1}", _vehicle.CarMaker, _vehicle.CarModel); }
        }
        /// <summary>
        /// Возвращает имя водителя.
        /// </summary>
        /// <value>
        /// Имя водителя.
        /// </value>
        public string DriverName
        {
            get 
            {
                if (_vehicle.Driver != null)
                    return String.Format("{0} {1}", _vehicle.Driver.LastName, _vehicle.Driver.FirstName);
                return String.Empty;
            }
        }
        /// <summary>
        /// Идентификатор последнего сохраненного объекта GpsData.
        /// </summary>
        public int LastLogId
        {
            get { return _lastLogId; }
            set { _lastLogId = value; }
        }
        /// <summary>
        /// Наличие gps навигации.
        /// </summary>
        public GpsSignal GpsSignal
        {
            get { return _gpsSignal; }
            set { _gpsSignal = value; }
        }
        /// <summary>
        /// Наличие GPS выраженное числом.
        /// </summary>
        public int IntGpsSignal
        {
            get { return (int)_gpsSignal; }
        }
        /// <summary>
        /// Эти данные предоставлены GPS оборудованием или рассчитаны по GPS координатам.
        /// </summary>
        public float? Speed
        {
            get { return _speed; }
            set { _speed = value; }
        }
        /// <summary>
        /// Устанавливаемое правилом значение разрешенной скорости объкта.
        /// </summary>
        public double SpeedLimit
        {
            get { return _speedLimit; }
        }
        /// <summary>
        /// Время получения последних данных с объекта слежения.
        /// </summary>
        public DateTime? LastTime
        {
            get { return _lastTime; }
            set { _lastTime = value; }
        }
        /// <summary>
        /// Состояния движения транспортного средства.
        /// </summary>
        public MotionState MotionState
        {
            get { return _motionState; }
        }
        /// <summary>
        /// Наличие бортового питания у объекта слежения.
        /// </summary>
        public PowerSource PowerSource
        {
            get { return _powerSource; }
            set { _powerSource = value; }
        }
        /// <summary>
        /// Наличие бортового питания выраженное в числе.
        /// </summary>
        public int IntPowerSource
        {
            get { return (int)_powerSource; }
        }
        /// <summary>
        /// Трек транспортного средства.
        /// </summary>
        public Track Track
        {
            get
            {
                // Works on a copy so the filter does not enumerate the list the polling thread
                // appends to and trims.
                var data = new List<GpsData>(_onlineData);
                var points = new List<IGeoPoint>();
                data.ForEach(p =>
                {
                    if (p.Valid)
                    {
                        var point = p.LatLng;
                        // Points with a zero latitude or zero longitude are dropped even when
                        // flagged valid, so they never reach the map.
                        if (point.Lat != 0 && p.LatLng.Lng != 0)
                            points.Add(p);
                    }
                });
                // Null rather than an empty track when no point survives the filter, so callers
                // must check for null.
                if (points.Count > 0)
                    return new Track(Mobitel.Id, points);
                return null;
            }
        }
        /// <summary>
        /// Получаемые от транспортных средств online данные.
        /// </summary>
        public List<GpsData> OnlineData
        {
            get { return _onlineData; }
        }
        /// <summary>
        /// Последняя точка трека транспортного средстна.
        /// </summary>
        public GpsData LastPoint
        {
            get { return _lastPoint; }
            set { _lastPoint = value; }
        }
        /// <summary>
        /// Признак выделении транспортного средства.
        /// </summary>
        public bool IsSelected
        {
            get { return _isSelected; }
            set { _isSelected = value; }
        }
        /// <summary>
        /// Состояние транспорта в модуле "Автопредприятие" (vehicle_state.Id) и номер его заказа в работе.
        /// </summary>
        public int OrderState { get; set; }
        public string OrderNumber { get; set; }
        /// <summary>
        /// Время движения с начала текущего движения (по последним данным); null, если транспорт не движется.
        /// </summary>
        public TimeSpan? TimeMoving()
        {
            if (_motionState != MotionState.Moving || _lastTime == null) return null;
            DateTime? begin = _motionBeginTime ?? _firstPointTime;
            if (begin == null) return null;
            return _lastTime.Value - begin.Value;
        }
        /// <summary>
        /// Обновляет данные о состоянии движения.
        /// </summary>
        public void UpdateMotionState()
        {
            // The first reported time becomes the fallback start for stop-duration and display
            // math when no transition time has been recorded yet.
            if (_firstPointTime == null)
                _firstPointTime = _lastTime;
            // Если скорость больше нуля.
            if (0f < _speed)
            {
                // Если состояния было зафиксировано состояние парковки, то фиксируем
                // время когда транспортное средство начало двигаться.
                if (_motionState == MotionState.Parking)
                {
                    // The start of motion is only recorded when leaving Parking; a
                    // Stopped-to-Moving change keeps the earlier begin time and end time.
                    _motionBeginTime = _lastTime;
                    _motionEndTime = null;
                }
                _motionState = MotionState.Moving;
            }
            // Если скорость равна нулю.
            else if (0f == _speed)
            {
                // Если состояние не определено.
                if (_motionState == MotionState.NotDetected)
                    _motionState = MotionState.Stopped;
                // Если состояния было зафиксировано состояние движения, то фиксируем
                // время когда транспортное средство остановилось.
                else if (_motionState == MotionState.Moving)
                {
                    // Moving to Stopped does not go straight to Parking; the allowed stop time is
                    // measured from here.
                    _motionState = MotionState.Stopped;
                    _motionEndTime = _lastTime;
                }
                // Если зафиксирована остановка и стоит на месте дольше разрешенного, то фиксируем
                // состояние как стоянка и время когда транспортное средство остановилось.
                else if (_motionState == MotionState.Stopped)
                {
                    // Example: motion ended at 10:00 and this point is at 10:05, so the stop is 5
                    // minutes, which equals the allowed 5 minutes and switches to Parking. Without
                    // a recorded end, the first point time is the start.
                    var stopTime = _lastTime - (_motionEndTime ?? _firstPointTime);
                    if (stopTime >= _allowedStopTime)
                    {
                        _motionState = MotionState.Parking;
                        // Clearing the begin time lets the next Moving transition record a fresh
                        // start.
                        _motionBeginTime = null;
                    }
                }
            }
        }
        /// <summary>
        /// Получает текстовое описание времени состояния транспортного средства.
        /// </summary>
        public string StateInfo
        {
            get
            {
                // Durations below are measured against the local clock, not against the time of
                // the last point.
                var sb = new StringBuilder();
                switch (_motionState)
                {
                    case MotionState.Moving:
                        sb.AppendFormat("{0}  ", Resources.Moving);
                        TimeSpan span;
                        if (_motionBeginTime != null)
                        {
                            // A known start of motion is shown as an exact duration; otherwise the
                            // time since the first point is a lower bound, marked with ">".
                            span = DateTime.Now - _motionBeginTime.Value;
                            sb.Append("  ");
                        }
                        else
                        {
                            // Reaching this branch with no first point time throws;
                            // UpdateMotionState sets it before any state change, from the last
                            // time.
                            span = DateTime.Now - _firstPointTime.Value;
                            sb.Append("> ");
                        }
                        if (span.Days > 0)
                            sb.AppendFormat("{0} {1}. ", span.Days, Resources.DaysShort);
                        sb.AppendFormat("{0:00}:{1:00}:{2:00}", span.Hours, span.Minutes, span.Seconds);
                        break;
                    case MotionState.Stopped:
                        if (_motionEndTime != null)
                        {
                            span = DateTime.Now - _motionEndTime.Value;
                            // Shows Parking once the wall-clock stop passes the limit, before
                            // UpdateMotionState has switched the state on a new point.
                            if (span < _allowedStopTime)
                                sb.AppendFormat("{0}   ", Resources.Stop);
                            else
                                sb.AppendFormat("{0}      ", Resources.Parking);
                        }
                        else
                        {
                            span = DateTime.Now - _firstPointTime.Value;
                            if (span < _allowedStopTime)
                                sb.AppendFormat("{0} > ", Resources.Stop);
                            else
                                sb.AppendFormat("{0}    > ", Resources.Parking);
                        }
                        // Example: 1 day, 2 h 3 min 4 s prints the day part, then "02:03:04";
                        // hours never exceed 23 because days are split out.
                        if (span.Days > 0)
                            sb.AppendFormat("{0} {1}. ", span.Days, Resources.DaysShort);
                        sb.AppendFormat("{0:00}:{1:00}:{2:00}", span.Hours, span.Minutes, span.Seconds);
                        break;
                    case MotionState.Parking:
                        sb.AppendFormat("{0}    ", Resources.Parking);
                        if (_motionEndTime != null)
                        {
                            span = DateTime.Now - _motionEndTime.Value;
                            sb.Append("  ");
                        }
                        else
                        {
                            span = DateTime.Now - _firstPointTime.Value;
                            sb.Append("> ");
                        }
                        if (span.Days > 0)
                            sb.AppendFormat("{0} {1}. ", span.Days, Resources.DaysShort);
                        sb.AppendFormat("{0:00}:{1:00}:{2:00}", span.Hours, span.Minutes, span.Seconds);
                        break;
                    case MotionState.NotDetected:
                    case MotionState.Unsafe:
                    default:
                        // No label is shown before the first classification or for Unsafe, which
                        // this class never assigns.
                        return string.Empty;
                }
                return sb.ToString();
            }
        }
    }
}
