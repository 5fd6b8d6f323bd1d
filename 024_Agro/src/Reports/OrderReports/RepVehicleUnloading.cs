/*
 * Builds a report of unloading events for vehicles that have an upload logic sensor, with the
 * driver, field and processed area for each event. RepVehicleUnloading is the report item that
 * owns the view; its Run method passes the period and the view's group and vehicle filters to
 * RepVehicleUnloadingData.GetData. GetData then loads GPS points vehicle by vehicle, fetching the
 * next vehicle's points in the background while it analyses the current one. AnalizData turns
 * periods where the sensor is active into RepVehicleUnloadingFields rows. Progress is passed back
 * through the ChangeStatus events of both classes. _lastOrderTid carries a value from one
 * processed-area query to the next within a single vehicle's analysis.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Agro.Dictionaries;
using Agro.Documents;
using Agro.Properties;
using Agro.Utilites;
using BaseReports;
using BaseReports.Procedure;
using static BaseReports.Procedure.Algorithm;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using TrackControl.General;
using TrackControl.General.DatabaseDriver;
using TrackControl.MySqlDal;
using TrackControl.Vehicles;

namespace Agro.Reports.OrderReports
{
    /// <summary>
    /// Report item that shows the unloading report in a RepVehiclesUnloadingView; every member
    /// casts _dataViewer back to that view type.
    /// </summary>
    public class RepVehicleUnloading : IReportItem
    {
        /// <summary>
        /// Created once in the constructor and filled on every Run, so the grid shows only the
        /// latest result.
        /// </summary>
        private readonly UserControl _dataViewer;
        public event Action<string, int> ChangeStatus;

        private readonly string _caption = Resources.ReportCombines;
        private readonly Image _largeImage = Shared.Harvester;
        private readonly Image _smallImage = Shared.Harvester;

        public RepVehicleUnloading()
        {
            _dataViewer = new RepVehiclesUnloadingView { Dock = DockStyle.Fill };
        }

        public UserControl DataViewer
        {
            get { return _dataViewer; }
        }

        public string Caption
        {
            get { return _caption; }
        }

        public Control ParentDataViewer
        {
            set { _dataViewer.Parent = value; }
        }

        public Image LargeImage
        {
            get { return _largeImage; }
        }

        public Image SmallImage
        {
            get { return _smallImage; }
        }

        /// <summary>
        /// Runs synchronously: GetData returns only after all vehicles are processed, so the status
        /// handler is attached only for the length of this call. The grid's data source is null
        /// when no vehicle matches the filters.
        /// </summary>
        public void Run(DateTime begin, DateTime end)
        {
            var analiz = new RepVehicleUnloadingData();
            // Relays the analyser's progress messages to this item's own ChangeStatus subscribers.
            analiz.ChangeStatus += OnChangeStatus;
            ((RepVehiclesUnloadingView) _dataViewer).gcReport.DataSource = analiz.GetData(begin, end, ((RepVehiclesUnloadingView) _dataViewer).VehicleGroup, ((RepVehiclesUnloadingView)_dataViewer).Vehicle);
            ((RepVehiclesUnloadingView) _dataViewer).Begin = begin;
            ((RepVehiclesUnloadingView) _dataViewer).End = end;
            // Detaching the handler keeps the short-lived analyser from holding a reference to
            // this item.
            analiz.ChangeStatus -= OnChangeStatus;
        }

        /// <summary>
        /// True when the grid shows at least one row after the last Run.
        /// </summary>
        public bool IsHasData
        {
            get
            {
                return ((RepVehiclesUnloadingView) _dataViewer).gvReport.RowCount > 0;
            }
        }

        public void ExportToExcel()
        {
            ((RepVehiclesUnloadingView) _dataViewer).ExportToExcel();
        }

        private void OnChangeStatus(string sMessage, int iValue)
        {
            ChangeStatus(sMessage, iValue);
        }

    }

    /// <summary>
    /// Collects unloading periods from GPS data. The instance keeps _lastOrderTid between
    /// GetNewRecord calls for the same vehicle.
    /// </summary>
    public class RepVehicleUnloadingData
    {
        public event Action<string, int> ChangeStatus;
        /// <summary>
        /// Signature used with BeginInvoke/EndInvoke so the database read for one vehicle runs on a
        /// background thread.
        /// </summary>
        private delegate IList<GpsData> GetDataGps(int mobitelId, DateTime begin, DateTime end);
        /// <summary>
        /// Order id returned by the previous processed-area query; 0 makes the next query search by
        /// date.
        /// </summary>
        private int _lastOrderTid;

        /// <summary>
        /// Pipelined loop. With vehicles A, B and C it starts A's fetch first. At i=1 it waits for
        /// A, starts B and analyses A. At i=2 it waits for B, starts C and analyses B. After the
        /// loop it waits for C and analyses it. With a single vehicle the loop is skipped and only
        /// the final step runs.
        /// </summary>
        public IList<RepVehicleUnloadingFields> GetData(DateTime begin, DateTime end, int teamId, int vehicleId)
        {
            var resultTrip = new List<RepVehicleUnloadingFields>();

            //Нашли машины с событиями
            var vehicles = SetVehiclesWithUnloadSensor(teamId, vehicleId);
            // SetVehiclesWithUnloadSensor has already shown a message in this case; callers get
            // null rather than an empty list.
            if (vehicles.Count == 0)
            {
                return null; 
            }

            //выбираем машину и её данные
            ChangeStatus(Resources.DataSelect, vehicles.Count);

            // The fetch is done through a delegate so that BeginInvoke can run it asynchronously.
            GetDataGps getDataGps = EnvokenGetData;

            //Асинхронный запрос первых данных из базы
            var arGetDataData = getDataGps.BeginInvoke(vehicles[0].MobitelId, begin, end, null, null);
            IList<GpsData> gpsDatas;
           
            //основной цикл
            for (var i = 1; i < vehicles.Count(); i++)
            {
                // The progress value is the zero-based index of the vehicle whose data is about to
                // be analysed.
                ChangeStatus(vehicles[i-1].Info, i - 1);

                //ждем данных
                while (!arGetDataData.IsCompleted)
                {
                    // Busy-waits while pumping the message loop so the window stays responsive
                    // during the fetch.
                    Application.DoEvents();
                }
                // EndInvoke is called before the next BeginInvoke, so only one fetch is ever
                // pending.
                gpsDatas = getDataGps.EndInvoke(arGetDataData);

                //ассинхронно запрашиваем новые данные по машинам
                arGetDataData = getDataGps.BeginInvoke(vehicles[i].MobitelId, begin, end, null, null);

                //проверка наличия данных
                if (gpsDatas != null && gpsDatas.Count > 0)
                {
                    //анализ и добавление результата
                    var analizData = AnalizData(vehicles[i - 1], gpsDatas);
                    if (analizData != null && analizData.Count > 0)
                    {
                        resultTrip.AddRange(analizData);
                    }
                }
            }

            //запрашиваем остаток данных
            gpsDatas = getDataGps.EndInvoke(arGetDataData);
            if (gpsDatas != null && gpsDatas.Count > 0)
            {
                // The last vehicle's status is reported only when it has data; its progress value
                // is the full count.
                ChangeStatus(vehicles[vehicles.Count()-1].Info, vehicles.Count());
                var analizData = AnalizData(vehicles[vehicles.Count()-1], gpsDatas);
                if (analizData != null && analizData.Count > 0)
                {
                    resultTrip.AddRange(analizData);
                }
            }

            // -1 marks the end of processing for status listeners.
            ChangeStatus(Resources.Ready, -1);
            return resultTrip;
        }

        /// <summary>
        /// Определение всех машин у которых есть выгрузные датчики
        /// </summary>
        /// <param name="teamId">Колектив</param>
        /// <param name="vehicleId">Машина</param>
        /// <returns></returns>
        private List<Vehicle> SetVehiclesWithUnloadSensor(int teamId, int vehicleId)
        {
            //сформировали список машин с в-датчиками
            var vehicles =
                DocItem.VehiclesModel.Vehicles.Where(veh => veh.LogicSensorUpload != null).ToList();
            // A vehicle id takes precedence over a group id; when both are 0 or less, every
            // vehicle with an upload sensor is kept.
            if (vehicleId > 0)
            {
                vehicles = vehicles.Where(veh => veh.Id == vehicleId).ToList();
            }
            else if (teamId > 0)
            {
                vehicles = vehicles.Where(veh => veh.Group.Id == teamId).ToList();
            }
            if (vehicles.Count == 0)
            {
                // Warns the user directly from the data layer; GetData then returns null.
                XtraMessageBox.Show(Resources.NoTransportSensorHopper, Resources.ApplicationName);
            }

            return vehicles;
        }

        /// <summary>
        /// Получение данных
        /// </summary>
        /// <param name="mobitelId"></param>
        /// <param name="begin"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        private IList<GpsData> EnvokenGetData(int mobitelId, DateTime begin, DateTime end)
        {
            return GpsDataProvider.GetGpsDataAllProtocols(mobitelId, begin, end);
        }

        /// <summary>
        /// Анализ данных по полевым работам
        /// </summary>
        /// <param name="vehicle">Машина</param>
        /// <param name="gpsDatas">gps данные</param>
        /// <returns></returns>
        private IList<RepVehicleUnloadingFields> AnalizData(Vehicle vehicle, IList<GpsData> gpsDatas)
        {
            // Reset for each vehicle, so that vehicle's first processed-area query is date based.
            _lastOrderTid = 0;
            //результирующий список
            var resultTrip = new List<RepVehicleUnloadingFields>();

            //признак выгрузки
            var isVehicleUnloading = false;
            //продолжительность выгрузки
            var eventDuration = TimeSpan.Zero;
            // Time of the previous point, updated on every iteration; each duration step is
            // measured from this point.
            var prevGpsPoint = DateTime.MinValue;
            var firstPoint = new GpsData();
            // A single sensor object per vehicle is passed to every record. Its Name becomes
            // EventName, and GetRfid uses it to read the key.
            var rfidSensor = new Sensor(13, vehicle.MobitelId);

            //идем по списку
            foreach (var gpsData in gpsDatas)
            {
                //если событие есть
                if (vehicle.LogicSensorUpload.IsActive(gpsData.Sensors, false))
                {
                    //накапливаем продолжительность
                    if (isVehicleUnloading)
                    {
                        // Adds the gap since the previous point. The first active point itself
                        // adds nothing, so a run with only one active point at the end of the data
                        // has zero duration.
                        eventDuration += gpsData.Time.Subtract(prevGpsPoint);
                    }
                    else
                    {
                        isVehicleUnloading = true;
                        // The start point gives the event time and anchors the driver and field
                        // search windows.
                        firstPoint = gpsData;
                    }
                }
                else
                //если вызгрузки нет
                {
                    //на случай если датчик дребезжит
                    //если выгрузка была
                    if (isVehicleUnloading && !IsBounceExist(vehicle, gpsDatas, gpsData))
                    {
                        //завершаем период
                        isVehicleUnloading = false;

                        //считаем продолжительность выгрузки
                        eventDuration += gpsData.Time.Subtract(prevGpsPoint);

                        //новая запись
                        var newRecord = GetNewRecord(vehicle, gpsDatas, firstPoint, rfidSensor, gpsData, eventDuration);
                        // Reset before the null check, because GetNewRecord returns null for
                        // zero-length periods.
                        eventDuration = TimeSpan.Zero;
                        if (newRecord != null)
                        {
                            resultTrip.Add(newRecord);
                        }
                    }
                }
                prevGpsPoint = gpsData.Time;
            }

            //для окончания анализа
            if (isVehicleUnloading)
            {
                // A period still open when the data ends is closed at the last point, with the
                // duration built up so far.
                var newRecord = GetNewRecord(vehicle, gpsDatas, firstPoint, rfidSensor, gpsDatas[gpsDatas.Count - 1], eventDuration);
                if (newRecord != null)
                {
                    resultTrip.Add(newRecord);
                }
            }


            return resultTrip;
        }

        /// <summary>
        /// Проверка дребезга датчика выгрузки
        /// </summary>
        /// <param name="vehicle">машина</param>
        /// <param name="gpsDatas">все точки</param>
        /// <param name="gpsData">текущий gps пакет</param>
        /// <returns>true - дребезг</returns>
        private bool IsBounceExist(Vehicle vehicle, IList<GpsData> gpsDatas, GpsData gpsData)
        {

            // Takes the first point, in list order, whose time is later than the current point;
            // points with equal timestamps are skipped.
            var curGps = gpsDatas.FirstOrDefault(gps => gps.Time > gpsData.Time);
            //если следующей точки нет или датчик в ней не активен - дребезга нет
            if (curGps == null || !vehicle.LogicSensorUpload.IsActive(curGps.Sensors, false))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Создание объекта новой записи
        /// </summary>
        /// <param name="vehicle">транспорт</param>
        /// <param name="gpsDatas">все gps точки</param>
        /// <param name="firstPoint">первая gps точка из диапазона</param>
        /// <param name="sensor"></param>
        /// <param name="gpsData">последняя точка из диапазона</param>
        /// <param name="duration">продолжительность</param>
        /// <returns></returns>
        private RepVehicleUnloadingFields GetNewRecord(Vehicle vehicle, IList<GpsData> gpsDatas, GpsData firstPoint, Sensor sensor, GpsData gpsData, TimeSpan duration)
        {
            // Zero-length periods produce no row; both callers skip null.
            if (duration == TimeSpan.Zero)
            {
                return null;
            }
            //поиск водителя
            var driverName = GetRfid(gpsDatas, firstPoint, sensor, gpsData);
            // The field is resolved from points up to the start of the unloading, not from the
            // points during it.
            var field = GetField(gpsDatas, firstPoint);
            double fieldProcArea = 0;
            double fieldArea = 0;
            string fieldName = "";
            string groupName = "";
            if (field != null)
            {
                fieldName = field.Name;
                groupName = field.Group.Name;
                fieldArea = field.AreaGa;
                // Queried only when a field was found, so _lastOrderTid changes only for records
                // that have a field.
                fieldProcArea = GetFieldProcAreaGa(firstPoint, vehicle, field);
            }

            var newRecord = new RepVehicleUnloadingFields
            {
                EventName = sensor.Name,
                DateEvent = firstPoint.Time,
                TimeDuration = duration,
                VehicleInfo = vehicle.Info,
                FieldName = fieldName,
                FieldsGroupName = groupName,
                FieldsAreaGa = fieldArea,
                FieldsProcAreaGa = fieldProcArea,
                DriversRfid = driverName
            };

            return newRecord;
        }

        /// <summary>
        /// Запрос имени водителя
        /// </summary>
        /// <param name="gpsDatas">все gps точки</param>
        /// <param name="firstPoint">первая gps точка из диапазона</param>
        /// <param name="sensor"></param>
        /// <param name="gpsData">последняя точка из диапазона</param>
        /// <returns></returns>
        private string GetRfid(IList<GpsData> gpsDatas, GpsData firstPoint, Sensor sensor, GpsData gpsData)
        {
            //ищем водителя
            var driverName = Resources.RfidDisable;
            // Without a sensor with a positive id, the driver column shows the RFID-disabled text.
            if (sensor != null && sensor.Id > 0)
            {
                // The window runs from 10 s before the period start to its end point. Points are
                // sorted newest first, so GetRfidName picks the most recent valid key.
                var gpses =
                    gpsDatas.Where(
                        gps => gps.Time <= gpsData.Time && gps.Time >= firstPoint.Time.Subtract(new TimeSpan(0, 0, 10)))
                        .OrderByDescending(gps => gps.Time)
                        .ToList();
                driverName = GetRfidName(sensor, gpsses: gpses);

            }
            return driverName;
        }

        /// <summary>
        /// Запрос поля
        /// </summary>
        /// <param name="gpsDatas">все gps точки</param>
        /// <param name="firstPoint">первая gps точка из диапазона</param>
        /// <returns></returns>
        private DictionaryAgroField GetField(IList<GpsData> gpsDatas, GpsData firstPoint)
        {
            // Looks back up to 10 minutes before the period start, newest first, so the field
            // nearest in time to the unloading wins.
            var gpses = gpsDatas.Where(gps => gps.Time <= firstPoint.Time &&
                                                   gps.Time >=
                                                   firstPoint.Time.Subtract(new TimeSpan(0, 10, 0)))
                .OrderByDescending(gps => gps.Time).ToList();
            return GetFieldFromZone(gpses);
        }

        /// <summary>
        /// Поиск поля по зонам, в которые попадают точки
        /// </summary>
        /// <param name="gpsDatas">данные GPS для проверки</param>
        /// <returns>Поле или нет</returns>
        private DictionaryAgroField GetFieldFromZone(IEnumerable<GpsData> gpsDatas)
        {
            DictionaryAgroField agroField = null;
            foreach (var item in gpsDatas)
            {
                // Zones are checked point by point; the first zone with a positive area that is
                // linked to a field ends the search.
                var zones = ZonesLocator.GetZonesWithPoint(item.LatLng);
                //Если к зоне привязано поле
                if (zones != null)
                {
                    foreach (var zone in zones)
                    {
                        if (zone.AreaGa > 0)
                        {
                            using (var dictionaryAgroField = new DictionaryAgroField())
                            {
                                // A zone that has no field gives an id of 0 or less and is
                                // skipped.
                                var id = dictionaryAgroField.GetIdFromZoneId(zone.Id);
                                if (id > 0)
                                {
                                    dictionaryAgroField.GetProperties(id);
                                    agroField = dictionaryAgroField;
                                }
                            }
                        }
                        if (agroField != null)
                        {
                            return agroField;
                        }
                    }
                }
            }
            // Reached with null when no point lies in a zone linked to a field, including when the
            // input is empty.
            return agroField;
        }


        /// <summary>
        /// Определение ИД ключа
        /// </summary>
        /// <param name="sensor">в-датчик ключа</param>
        /// <param name="gpsses">GPS записи по которым можно получить ключ</param>
        /// <returns></returns>
        private string GetRfidName(Sensor sensor, IEnumerable<GpsData> gpsses)
        {
            // Still holds the key from the last point checked when the loop ends without a match,
            // which decides between the no-card and disabled results.
            ushort key = 0;
            foreach (var gpsData in gpsses)
            {
                //получаем rfidKey
                key = (ushort)sensor.GetValue(gpsData.Sensors);
                // Only keys strictly between 0 and the sensor's maximum count as a card. The
                // maximum value itself is treated as no card.
                if (key > 0 && key < sensor.GetMaxRfidValue())
                {
                    var driver = new Driver(0, key, "");
                    if (driver.Id > 0)
                    {
                        // Known driver: full name with the key in brackets. Unknown key: the bare
                        // number.
                        return string.Format("{0} ({1})", driver.DriverFullName, key);
                    }
                    return key.ToString();
                }
            }
            // Because the list is sorted newest first, this compares against the oldest point in
            // the window. An empty list leaves key at 0 and gives the disabled text.
            if (key == sensor.GetMaxRfidValue())
            {
                return Resources.RfidNoCard;
            }
            return Resources.RfidDisable;
        }

        /// <summary>
        /// Returns the processed area in hectares for the field and vehicle up to the given point,
        /// reading it from the database, and stores the order id it returns in _lastOrderTid.
        /// </summary>
        private double GetFieldProcAreaGa(GpsData gpsData, Vehicle vehicle, DictionaryAgroField field)
        {
            if (field == null || vehicle == null)
            {
                return 0;
            }
            string commandText;
            var procAreaGa = 0.0;
            using (var connection = new DriverDb())
            {
                connection.ConnectDb();
                // The first record of a vehicle searches by a date window. Later records search by
                // the order id remembered from the previous query.
                if (_lastOrderTid == 0)
                {
                    var begin = TotUtilites.GetOrderDate(gpsData.Time);
                    // If the computed order start lies after the point, it moves back one day. For
                    // example, a start of 08:00 for a 05:00 point becomes 08:00 of the previous
                    // day.
                    if (begin > gpsData.Time)
                    {
                        begin = begin.AddDays(-1);
                    }
                    // The field and vehicle ids are formatted into the command text; the window
                    // bounds are passed as the DB and DE parameters.
                    commandText = string.Format(AgroQuery.OrderReports.GetFieldProcAreaGaDate, connection.ParamPrefics, field.Id, vehicle.MobitelId);
                    connection.NewSqlParameterArray(2);
                    connection.SetNewSqlParameter(connection.ParamPrefics + "DB", begin);
                    connection.SetNewSqlParameter(connection.ParamPrefics + "DE", gpsData.Time);
                }
                else
                {
                    // Only the end time is passed as a parameter here; the remembered order id is
                    // part of the command text.
                    commandText = string.Format(AgroQuery.OrderReports.GetFieldProcAreaGaId, connection.ParamPrefics, _lastOrderTid, field.Id, vehicle.MobitelId);
                    connection.NewSqlParameterArray(1);
                    connection.SetNewSqlParameter(connection.ParamPrefics + "DE", gpsData.Time);
                }
                connection.GetDataReader(commandText, connection.GetSqlParameterArray);
                if (connection.Read())
                {
                    // Null columns read as 0, which makes the next call fall back to the
                    // date-based query.
                    _lastOrderTid = (int)TotUtilites.NdbNullReader(connection, "MaxOrderTid", 0);
                    procAreaGa = (double)TotUtilites.NdbNullReader(connection, "AreaSum", 0.0);
                }
                connection.CloseDataReader();
                connection.CloseDbConnection();
            }

            return procAreaGa;
        }


     }

    /// <summary>
    /// One grid row for each unloading period; area values are in hectares and remain 0 when no
    /// field was found.
    /// </summary>
    public class RepVehicleUnloadingFields
    {
        public string EventName { get; set; }
        public string VehicleInfo { get; set; }
        public string DriversRfid { get; set; }
        public string FieldsGroupName { get; set; }
        public string FieldName { get; set; }
        public double FieldsAreaGa { get; set; }
        public double FieldsProcAreaGa { get; set; }
        public DateTime DateEvent { get; set; }
        public TimeSpan TimeDuration { get; set; }
    }

}
