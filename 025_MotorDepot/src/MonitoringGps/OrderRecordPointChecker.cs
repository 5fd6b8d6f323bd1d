/*
 * Follows one order line through incoming GPS points until the vehicle either enters the line
 * object's zone or leaves it, depending on the event type given. Each accepted point adds its
 * distance from the point before. The finishing point writes entry or exit time, distance and
 * hours into the line entity and directly into md_ordert, and, when tracking online, into the
 * event log. A checker whose object has no zone starts finished, and PrevGpsData lets a caller
 * start a checker from the point the previous one finished on.
 */
using System;
using TrackControl.General;
using TrackControl.General.DatabaseDriver;
using TrackControl.Notification;
using TrackControl.Online;
using TrackControl.Vehicles;

namespace MotorDepot.MonitoringGps
{
    /// <summary>
    /// Луч заказ-наряда: ждет въезда транспорта в зону объекта строки заказа (Inside) или выезда из неё
    /// (Outside) по точкам GPS; факт (время въезда/выезда, путь, время) пишет в md_ordert, при слежении
    /// онлайн - событие в журнал (md_log).
    /// </summary>
    public class OrderRecordPointChecker
    {
        public const string LogEnter = "Въезд в объект";
        public const string LogExit = "Выезд из объекта";
        public const string LogLate = "Опоздание к объекту";
        public const string LogOverTime = "Превышено время на объекте";

        private readonly ordert _record;
        private readonly ZoneEventTypes _zoneEventType;
        private readonly OnlineVehicle _vehicle;
        /// <summary>
        /// Allowed hours before a late-arrival or overstay event is logged; zero or less turns both
        /// events off.
        /// </summary>
        private readonly double _delayHours;
        /// <summary>
        /// Points earlier than this are ignored; it is also the base for the arrival deadline and
        /// for the time to the object.
        /// </summary>
        private readonly DateTime? _startTime;
        private readonly bool _isOnline;
        private readonly IZone _zone;
        private double _distance;
        private GpsData _lastGpsData;
        /// <summary>
        /// Set only when the delay event was actually written, so each checker logs at most one
        /// such event; offline it stays false.
        /// </summary>
        private bool _isDelayLogged;

        /// <summary>Записано событие журнала.</summary>
        public static event VoidHandler UpdateLog;

        public OrderRecordPointChecker(ordert orderRecord, ZoneEventTypes zoneEventType, OnlineVehicle vehicle,
            double delayHours, DateTime? startTime, bool isOnline)
        {
            _record = orderRecord;
            _zoneEventType = zoneEventType;
            _vehicle = vehicle;
            _delayHours = delayHours;
            _startTime = startTime;
            _isOnline = isOnline;
            if (orderRecord.md_object != null && orderRecord.md_object.zones != null)
                _zone = EntityFrameworkModelConverter.ConvertZoneEfToModel(orderRecord.md_object.zones);
            // Без зоны проверять нечего.
            IsCheckerFinish = _zone == null;
        }

        public OnlineVehicle Vehicle
        {
            get { return _vehicle; }
        }

        public ordert Record
        {
            get { return _record; }
        }

        public bool IsCheckerFinish { get; private set; }

        /// <summary>Точка, с которой начинается луч (последняя точка предыдущего луча).</summary>
        public GpsData PrevGpsData { get; set; }

        public void CheckDataGps(GpsData gpsData)
        {
            if (IsCheckerFinish || gpsData == null) return;
            if (_startTime != null && gpsData.Time < _startTime.Value) return;
            // The first accepted point becomes the ray's start when no earlier checker passed one,
            // so its own distance step is zero.
            if (PrevGpsData == null) PrevGpsData = gpsData;
            // Each step from the point before it (the first from the start of the ray).
            _distance += СGeoDistance.GetDistance((_lastGpsData ?? PrevGpsData).LatLng, gpsData.LatLng);
            _lastGpsData = gpsData;
            // The zone is not null here, because a checker without a zone is finished and returns
            // above.
            bool inside = _zone.Contains(gpsData.LatLng);

            if (_zoneEventType == ZoneEventTypes.Inside)
            {
                if (!inside)
                {
                    // Deadline is start plus delay: start 08:00 and delay 1.5 give 09:30, so a
                    // point outside the zone at 09:31 logs the late event once.
                    DateTime due = (_startTime ?? gpsData.Time).AddHours(_delayHours);
                    if (_delayHours > 0 && _startTime != null && gpsData.Time > due && !_isDelayLogged)
                        _isDelayLogged = Log(gpsData.Time.ToString(), LogLate, gpsData);
                    return;
                }
                _record.TimeEnter = gpsData.Time;
                _record.DistanceToObjectFact = (decimal)Math.Round(_distance, 2);
                // Hours are counted from the start time, or from the ray's start point when there
                // is no start time: start 08:00 and entry 09:45 give 1.75.
                _record.TimeToObjectFact = (decimal)Math.Round((gpsData.Time - (_startTime ?? PrevTime(gpsData))).TotalHours, 2);
                Finish(LogEnter, gpsData);
            }
            else
            {
                if (inside)
                {
                    // Overstay counts from the recorded entry: entry 10:00, delay 0.5 and a point
                    // still inside at 10:31 log the event once.
                    if (_delayHours > 0 && _record.TimeEnter != null && !_isDelayLogged
                        && (gpsData.Time - _record.TimeEnter.Value).TotalHours > _delayHours)
                        _isDelayLogged = Log(gpsData.Time.ToString(), LogOverTime, gpsData);
                    return;
                }
                _record.TimeExit = gpsData.Time;
                // The distance this checker covered from its start point up to the exit point.
                _record.DistanceInObject = (decimal)Math.Round(_distance, 2);
                // Time in the object is set only when the entry time is known.
                if (_record.TimeEnter != null)
                    _record.TimeStopFactInObject = (decimal)Math.Round((gpsData.Time - _record.TimeEnter.Value).TotalHours, 2);
                _record.IsClose = true;
                Finish(LogExit, gpsData);
            }
            PrevGpsData = gpsData;
        }

        private DateTime PrevTime(GpsData gpsData)
        {
            return PrevGpsData == null ? gpsData.Time : PrevGpsData.Time;
        }

        private void Finish(string message, GpsData gpsData)
        {
            // Marked finished first, so a caller looking for the vehicle's next unfinished checker
            // moves on.
            IsCheckerFinish = true;
            PrevGpsData = gpsData;
            SaveFacts();
            // The log value is the object's name, or empty text when the line has no object.
            Log(_record.md_object == null ? "" : _record.md_object.Name, message, gpsData);
        }

        private bool Log(string value, string message, GpsData gpsData)
        {
            // Offline checking writes no log and returns false, so the delay flag stays unset.
            if (!_isOnline) return false;
            bool written = LogController.SetLogRecord(_record, value, message, gpsData);
            // UpdateLog is static and fires for every record written by any checker.
            if (written && UpdateLog != null) UpdateLog();
            return written;
        }

        // Факт строки заказа (md_ordert).
        private void SaveFacts()
        {
            using (var k = new DriverDb())
            {
                k.ConnectDb();
                // The fact columns are written by line Id, outside the entity context, so the line
                // must already be stored; the parameter prefix comes from the driver.
                var sql = string.Format(@"UPDATE md_ordert SET TimeEnter = {0}TimeEnter, TimeExit = {0}TimeExit,
                    DistanceToObjectFact = {0}DistanceToObjectFact, TimeToObjectFact = {0}TimeToObjectFact,
                    TimeStopFactInObject = {0}TimeStopFactInObject, DistanceInObject = {0}DistanceInObject, IsClose = {0}IsClose
                    WHERE Id = {0}Id", k.ParamPrefics);
                // Eight parameters: the seven fact columns and the Id.
                k.NewSqlParameterArray(8);
                k.SetNewSqlParameter(k.ParamPrefics + "TimeEnter", _record.TimeEnter);
                k.SetNewSqlParameter(k.ParamPrefics + "TimeExit", _record.TimeExit);
                k.SetNewSqlParameter(k.ParamPrefics + "DistanceToObjectFact", _record.DistanceToObjectFact);
                k.SetNewSqlParameter(k.ParamPrefics + "TimeToObjectFact", _record.TimeToObjectFact);
                k.SetNewSqlParameter(k.ParamPrefics + "TimeStopFactInObject", _record.TimeStopFactInObject);
                k.SetNewSqlParameter(k.ParamPrefics + "DistanceInObject", _record.DistanceInObject);
                k.SetNewSqlParameter(k.ParamPrefics + "IsClose", _record.IsClose);
                k.SetNewSqlParameter(k.ParamPrefics + "Id", _record.Id);
                k.ExecuteNonQueryCommand(sql, k.GetSqlParameterArray);
            }
        }
    }
}
