using System;
using System.Collections.Generic;
using System.Diagnostics;

using BaseReports.Procedure;
using BaseReports.Procedure.Calibration;

using LocalCache;
using TrackControl.General;
using TrackControl.Vehicles;

namespace ReportsOnPassengerTraffic
{
    /// <summary>
    /// This is the shared pipeline for passenger-flow reports. It finds the sensors, reads the
    /// cumulative counter series, repairs counter wrap, splits the trip into stops or door
    /// openings, and records the passengers counted at each one. Subclasses supply the report name
    /// and FillReport.
    /// </summary>
    internal class BasePassTrafficAlgorithm : Algorithm
    {
        #region .  Internal Data  .

        private const string NOT_IMPLEMENTED_EXCEPTION = "Метод {0} должен быть перекрыт потомками. "
            + "Не следует вызывать его напрямую в классе BasePassTrafficAlgorithm.";

        // Максимальное количество пассажиров в секунду.
        private const byte MAX_PASS_PER_SEC = 6;
        // Максимальное значение датчика на плате ДУТ-БНСТ.
        private const ushort MAX_SENSOR_BOARD_VALUE = 1016; // 1016 ≈ 255 * (10 / 2,5 [Vref])

        private ReportPassZonesModel _model;

        /// <summary>
        /// Внутреннее представление данных отчета о пассажиропотоке.
        /// </summary>
        private PassTrafficDataSet dataset;

        // Строки в таблице датчиков, соответствующие точным алгоритмам.
        private cymerioDataSet.sensorsRow passSensor1;
        private cymerioDataSet.sensorsRow passSensor2;
        private cymerioDataSet.sensorsRow doorSensor1;
        private cymerioDataSet.sensorsRow doorSensor2;

        /// <summary>
        /// Ключи: идентификаторы записей данных мониторинга.
        /// Значения: пересчитанные по первому датчику значения количества пассажиров.
        /// </summary>
        private IDictionary<int, uint> correctValueSeries1;
        /// <summary>
        /// Ключи: идентификаторы записей данных мониторинга.
        /// Значения: пересчитанные по второму датчику значения количества пассажиров.
        /// </summary>
        private IDictionary<int, uint> correctValueSeries2;

        /// <summary>
        /// Ключи: идентификаторы записей данных мониторинга.
        /// Значения: объекты с результирующими данными количества пассажиров:
        /// - Sensor1Value - значения количества пассажиров в точке с признаками
        /// остановки транспорта по первому датчику;
        /// - Sensor2Value - значения количества пассажиров в точке с признаками
        /// остановки транспорта по второму датчику.
        /// </summary>
        private IDictionary<int, SensorValuesOnStop> sensorValuesOnStops;

        private Calibrate calibrate;

        private int progressCounter; // Счетчик для отрисовки прогресса

        #endregion

        #region . Properties .
        // Внутреннее представление данных отчета о пассажиропотоке.
        protected PassTrafficDataSet Dataset { get { return dataset; } }

        protected cymerioDataSet.sensorsRow PassSensor1 { get { return passSensor1; } }
        protected cymerioDataSet.sensorsRow PassSensor2 { get { return passSensor2; } }
        protected cymerioDataSet.sensorsRow DoorSensor1 { get { return doorSensor1; } }
        protected cymerioDataSet.sensorsRow DoorSensor2 { get { return doorSensor2; } }

        protected bool PassengerSensor1Exists { get { return PassSensor1 != null; } }
        protected bool PassengerSensor2Exists { get { return PassSensor2 != null; } }
        protected bool DoorSensor1Exists { get { return DoorSensor1 != null; } }
        protected bool DoorSensor2Exists { get { return DoorSensor2 != null; } }

        protected IDictionary<int, uint> CorrectValueSeries1 { get { return correctValueSeries1; } }
        protected IDictionary<int, uint> CorrectValueSeries2 { get { return correctValueSeries2; } }

        protected IDictionary<int, SensorValuesOnStop> SensorValuesOnStops { get { return sensorValuesOnStops; } }
        #endregion

        public BasePassTrafficAlgorithm(ReportPassZonesModel model)
        {
            _model = model;

            // The data set comes from the shared instance, not a private copy. Results from
            // earlier runs stay there unless FillReport handles them.
            dataset = PassTrafficDataSetCreator.GetDataSet();

            // The sorted dictionary keeps stop results ordered by monitoring record id, no matter
            // which sensor saved them first.
            sensorValuesOnStops = new SortedDictionary<int, SensorValuesOnStop>();

            calibrate = new Calibrate();

            // The series dictionaries are created once and reused on every Run. ClearSeries must
            // empty them before the next vehicle, or Add in SelectValues throws on a repeated
            // record id.
            CreateSeries();
        }

        #region .  Methods .
        public override void Run()
        {
            FindSensors();

            // With no records or no passenger sensor there is nothing to count. Sensor references
            // are still cleared so the next run does not inherit this vehicle's sensors.
            if (d_rows.Length == 0 || (passSensor1 == null && passSensor2 == null))
            {
                FreeSensorReferences();
                return;
            }

            // Stop results left over from a previous vehicle must not mix with this one.
            SensorValuesOnStops.Clear();

            try
            {
                SelectValues();
                // Correction needs the raw readings selected first. Both steps run inside the try,
                // so the series are cleared even if either throws.
                CorrectValues();

                ProbeTriggeringCount();
                FillReport();
            }
            finally
            {
                // The finally block empties the series and sensor fields even when counting or
                // filling throws. Both persist across runs on this instance.
                ClearSeries();
                FreeSensorReferences();

                AfterReportFilling();

                // The action notification is raised on every path that reaches selection, including
                // a failed one.
                OnAction(this, null);
            }
        }

        protected void InternalInit(int maxProgressCount)
        {
            BeforeReportFilling(GetReportName(), maxProgressCount);
        }

        /// <summary>
        /// Увеличивает счетчик прогресса построения отчета и информирует об этом объект, 
        /// подписанный на событие изменения позиции прогресса отчета.
        /// </summary>
        protected void ProgressIncrement()
        {
            // The counter is never reset here, so progress keeps growing across runs unless a
            // subclass handles it.
            this.ReportProgressChanged(++progressCounter);
        }

        private void CreateSeries()
        {
            correctValueSeries1 = new Dictionary<int, uint>();
            correctValueSeries2 = new Dictionary<int, uint>();
        }
        
        private void ClearSeries()
        {
            correctValueSeries1.Clear();
            correctValueSeries2.Clear();
        }

        /// <summary>
        /// The relation algorithm id picks the role: 9 is passenger sensor 1, 10 is passenger
        /// sensor 2, 11 is door sensor 1, 12 is door sensor 2. If several sensors share an id, the
        /// last one enumerated wins.
        /// </summary>
        private void FindSensors()
        {
            foreach (cymerioDataSet.sensorsRow sensor in m_row.GetsensorsRows())
            {
                foreach (cymerioDataSet.relationalgorithmsRow algorithm in sensor.GetrelationalgorithmsRows())
                {
                    switch (algorithm.AlgorithmID)
                    {
                        case 9:
                            passSensor1 = sensor;
                            break;
                        case 10:
                            passSensor2 = sensor;
                            break;
                        case 11:
                            doorSensor1 = sensor;
                            break;
                        case 12:
                            doorSensor2 = sensor;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Called on every exit path of Run, so a sensor found for one vehicle never carries over
        /// to another.
        /// </summary>
        private void FreeSensorReferences()
        {
            passSensor1 = null;
            passSensor2 = null;
            doorSensor1 = null;
            doorSensor2 = null;
        }

        /// <summary>
        /// Возвращает наименование отчета, используемое при отображении информации о ходе построения отчета.
        /// </summary>
        protected virtual string GetReportName()
        {
            throw new NotImplementedException(string.Format(NOT_IMPLEMENTED_EXCEPTION, "GetReportName"));
        }

        protected virtual void FillReport()
        {
            throw new NotImplementedException(string.Format(NOT_IMPLEMENTED_EXCEPTION, "FillReport"));
        }
        #endregion

        #region .  Selects & Corrects values  .
        /// <summary>
        /// Выбирает данные с датчиков пассажиропотока.
        /// </summary>
        private void SelectValues()
        {
            // Выбрать данные с датчиков пассажиропотока.
            foreach (GpsData gpsData in d_rows)
            {
                // Выбрать данные с датчика пассажиропотока политы ExS.
                if (PassengerSensor1Exists)
                    CorrectValueSeries1.Add((int)gpsData.Id, (uint)calibrate.GetUserValue(gpsData.Sensors,
                        PassSensor1.Length, PassSensor1.StartBit, PassSensor1.K));
                // Выбрать данные с датчика пассажиропотока типа ARI151.
                if (PassengerSensor2Exists)
                    CorrectValueSeries2.Add((int)gpsData.Id, (uint)calibrate.GetUserValue(gpsData.Sensors,
                        PassSensor2.Length, PassSensor2.StartBit, PassSensor2.K));
            }
        }

        protected DateTime GetTimeById(int dataGpsId)
        {
            cymerioDataSet.dataviewRow dataRow = cymerioDataSet.dataview.FindByDataGps_ID(dataGpsId);
            if (dataRow == null)
            {
                // Every record id in a series must have a row in the dataview. Otherwise overflow
                // checks and stop times cannot be computed and the report aborts.
                throw new ApplicationException(string.Format(Properties.Resources.BasePassTrNotStringException + " {0}.", dataGpsId));
            }
            return dataRow.time;
        }

        private void CorrectValues()
        {
            if (PassengerSensor1Exists)
            {
                // Сформировать правильные серии значений для датчика пассажиропотока типа ExS.
                CorrectSeriesValues(CorrectValueSeries1, PassSensor1);
            }

            if (PassengerSensor2Exists)
            {
                // Сформировать правильные серии значений для датчика пассажиропотока типа ARI151.
                CorrectSeriesValues(CorrectValueSeries2, PassSensor2);
            }
        }

        /// <summary>
        /// Корректирует данные с датчика.
        /// </summary>
        /// <param name="series">Содержит данные с датчика.</param>
        private void CorrectSeriesValues(IDictionary<int, uint> series, cymerioDataSet.sensorsRow sensor)
        {
            // The series must not be empty; Run guarantees this because d_rows is non-empty
            // whenever a passenger sensor exists. valueChanges[i - 1] holds the change from
            // reading i - 1 to reading i.
            uint[] valueChanges = new uint[series.Count]; valueChanges[series.Count - 1] = 0;
            KeyValuePair<int, uint>[] kvpArray = new KeyValuePair<int, uint>[series.Count];
            series.CopyTo(kvpArray, 0);
            // Серия корректированных данных.
            for (int i = 1; i < kvpArray.Length; i++)
            {
                // A non-decreasing cumulative counter means the change is simply the difference.
                if (kvpArray[i].Value >= kvpArray[i - 1].Value)
                {
                    valueChanges[i - 1] = kvpArray[i].Value - kvpArray[i - 1].Value;
                    continue;
                }

                // Считаем, что произошло переполнение сумматора нарастающего итога.
                valueChanges[i - 1] = kvpArray[i].Value;
                // For a drop, the reading is taken as a wrap of the board maximum only if that
                // many passengers could have passed in the elapsed time. Example: K = 1, previous
                // 1000, current 10, 5 s apart. The allowed change is 5 * 1 * 6 = 30 and the wrap
                // change is 1016 - 1000 + 10 = 26. Since 30 >= 26, the change is 26. Otherwise
                // only the current value, 10, is counted, as after a reset.
                if (OverflowOccurred(kvpArray[i - 1], kvpArray[i], sensor.K))
                {
                    valueChanges[i - 1] += (uint)(
                        (MAX_SENSOR_BOARD_VALUE * sensor.K) - kvpArray[i - 1].Value);
                }
            }

            // The corrected series is rebased so the first record holds 0. Later entries are
            // cumulative from there, and only values change, never keys.
            series[kvpArray[0].Key] = 0;
            for (int i = 1; i < kvpArray.Length; i++)
            {
                series[kvpArray[i].Key] = series[kvpArray[i - 1].Key] + valueChanges[i - 1];
            }
        }

        private bool OverflowOccurred(KeyValuePair<int, uint> previous, KeyValuePair<int, uint> current,
            double sensorK)
        {
            // The allowed growth scales with elapsed seconds, the sensor factor K and the
            // 6-passengers-per-second ceiling. Both record ids must exist in the dataview, or
            // GetTimeById throws.
            double validChange = (GetTimeById(current.Key) - GetTimeById(previous.Key)).TotalSeconds
                * sensorK * MAX_PASS_PER_SEC;
            double actualChange = MAX_SENSOR_BOARD_VALUE * sensorK - previous.Value + current.Value;
            return validChange >= actualChange;
        }

        /// <summary>
        /// With Conditional("DEBUG"), calls to this method and the assert below are removed from
        /// release builds.
        /// </summary>
        [Conditional("DEBUG")]
        private void InspectCollection<T>(ICollection<T> collection)
        {
            T[] array = new T[collection.Count];
            collection.CopyTo(array, 0);
        }

        [Conditional("DEBUG")]
        private void AssertAdjacentValues(uint previos, uint current)
        {
            Trace.Assert(current >= previos);
        }
        #endregion

        #region .  Probes triggering count  .
        // Определить срабатывания датчиков пассажиропотока.
        private void ProbeTriggeringCount()
        {
            // A passenger sensor paired with a door sensor is split by door openings. Without a
            // door sensor, it is split by vehicle stops found from speed.
            if (PassengerSensor1Exists)
            {
                if (DoorSensor1Exists)
                {
                    PairedSensorCounting(CorrectValueSeries1, DoorSensor1, true);
                }
                else
                {
                    UnpairedSensorCounting(CorrectValueSeries1, true);
                }
            }
            if (PassengerSensor2Exists)
            {
                if (DoorSensor2Exists)
                {
                    PairedSensorCounting(CorrectValueSeries2, DoorSensor2, false);
                }
                else
                {
                    UnpairedSensorCounting(CorrectValueSeries2, false);
                }
            }
        }

        private void SavePassCount(int dataGpsId, uint value, DateTime time, bool firstSensor)
        {
            // Both passenger sensors can report at the same record, so their values merge into one
            // entry. Time is set only when the entry is first created.
            if (SensorValuesOnStops.ContainsKey(dataGpsId))
            {
                if (firstSensor)
                {
                    SensorValuesOnStops[dataGpsId].Sensor1Value = value;
                }
                else
                {
                    SensorValuesOnStops[dataGpsId].Sensor2Value = value;
                }
            }
            else
            {
                var sensorValsOnStop = new SensorValuesOnStop();
                sensorValsOnStop.Time = time;
                if (firstSensor)
                {
                    sensorValsOnStop.Sensor1Value = value;
                }
                else
                {
                    sensorValsOnStop.Sensor2Value = value;
                }
                SensorValuesOnStops.Add(dataGpsId, sensorValsOnStop);
            }
        }

        /// <summary>
        /// Указывает, что точка (<paramref name="latitude"/>, <paramref name="longitude"/>)
        /// находится в зоне исключения, если таковая имеется.
        /// </summary>
        private bool PointInExclusionZones(double latitude, double longitude)
        {
            IZone zone;
            foreach (var zoneId in _model.RepPassZones)
            {
                // Zone ids with no matching zone are skipped. An empty zone list means no point is
                // ever excluded.
                zone = ZonesModel.GetById(zoneId.ZoneID);
                if (zone != null && zone.Contains(new PointLatLng(latitude, longitude)))
                {
                    return true;
                }
            }
            return false;
        }

        // Метод обрабатывает серию с нечетными срабатываниями датчика пассажиропотока
        // при наличии доступа к точным алгоритмам.
        private void UnpairedSensorCounting(IDictionary<int, uint> series, bool firstSensor)
        {
            var kvpArray = new KeyValuePair<int, uint>[series.Count];
            series.CopyTo(kvpArray, 0);

            int indexStart = 0;
            int indexFinish = 0;
            int lastIndex = kvpArray.Length - 1;
            // Each pass resumes from the previous stop's finish index. The loop ends once that
            // reaches the last record.
            while (indexFinish < lastIndex)
            {
                if (!LocateStoppingStart(kvpArray, indexFinish, out indexStart))
                    break;
                // A stop that begins at the last record has no following readings to count, so it
                // is dropped.
                if (indexStart == lastIndex)
                    break;

                // Определить завершение остановки транспорта.
                if (!LocateStoppingFinish(kvpArray, indexStart, out indexFinish))
                    indexFinish = lastIndex;

                uint valueStart = kvpArray[indexStart].Value;
                // The baseline is the reading just before the stop, so passengers already counted
                // at the first stopped record are included.
                if (indexStart > 0)
                    valueStart = kvpArray[indexStart - 1].Value;

                uint valueFinish = kvpArray[indexFinish].Value;

                // Only a positive increase is recorded, and it is keyed by the record where the
                // stop started.
                if (valueStart < valueFinish)
                    SavePassCount(kvpArray[indexStart].Key, valueFinish - valueStart, GetTimeById(kvpArray[indexStart].Key), firstSensor);
            }
        }

        // Локализует начало остановки транспорта.
        private bool LocateStoppingStart(KeyValuePair<int, uint>[] kvpArray, int start, out int index)
        {
            index = start;

            for (int i = start; i < kvpArray.Length; i++)
            {
                index = i;
                // The row is used without a null check, so every record id must be present in the
                // dataview.
                cymerioDataSet.dataviewRow dataRow = cymerioDataSet.dataview.FindByDataGps_ID(kvpArray[i].Key);

                // Cначала транспорт должен остановиться...
                if (IsMoving(dataRow.speed))
                {
                    continue;
                }

                // ...и только потом мы проверяем, что остановка не входит в зону исключения.
                // В противном случае остановка не истинная 
                // (ложная остановка в зоне исключения).
                // Тогда следует продолжить цикл
                // и найти следующую остановку в новом месте.
                if (PointInExclusionZones(dataRow.Lat, dataRow.Lon))
                    continue;

                return true;
            }

            return false;
        }

        // Локализует завершение остановки транспорта.
        private bool LocateStoppingFinish(KeyValuePair<int, uint>[] kvpArray, int start, out int index)
        {
            DateTime timeStart = cymerioDataSet.dataview.FindByDataGps_ID(kvpArray[start].Key).time;
            // DayOfYear alone is compared, so a stop that runs into the next calendar day closes
            // at the first record of that day. A standing vehicle overnight is therefore split
            // into two stops.
            int dateStart = timeStart.DayOfYear;

            index = start;

            for (int i = start; i < kvpArray.Length; i++)
            {
                index = i;
                cymerioDataSet.dataviewRow dataRow = cymerioDataSet.dataview.FindByDataGps_ID(kvpArray[i].Key);

                if (!IsMoving(dataRow.speed))
                {
                    // Остановка сформировалась часам к 23:00.
                    // отправка данных в 23 : 59 (приблизительно).
                    // Как правило, транспорт до полночи не трогается.
                    // Нужно распознать смену дат..
                    if (IsNextDayAfterStart(dateStart, dataRow.time.DayOfYear))
                    {
                        return true;
                    }

                    continue;
                }

                return true;
            }
            return false;
        }

        // Определить, находится ли транспорт в движении.
        private bool IsMoving(double speed)
        {
            // Speeds up to and including 0.1 count as standing still.
            return speed > 0.1;
        }

        private bool IsNextDayAfterStart(int dateStart, int dateFinish)
        {
            return dateFinish > dateStart;
        }

        // Метод обрабатывает серию с четными срабатываниями датчика пассажиропотока
        // при наличии доступа к точным алгоритмам.
        private void PairedSensorCounting(IDictionary<int, uint> series, cymerioDataSet.sensorsRow doorSensor, bool firstSensor)
        {
            var kvpArray = new KeyValuePair<int, uint>[series.Count];
            series.CopyTo(kvpArray, 0);

            int indexOpened = 0;// Индекс значения показаний пассажиропотока при открытии двери.
            int indexClosed = 0;// Индекс значения показаний пассажиропотока при закрытии двери.
            int lastIndex = kvpArray.Length - 1;// Индекс последнего значения в серии.
            // Each pass resumes from the previous door-closed index. When a closed index is also
            // the next start, it is tested again as an opening.
            while (indexClosed < lastIndex)
            {
                if (!LocateDoorOpened(kvpArray, doorSensor, indexClosed, out indexOpened))
                    break;
                // An opening at the last record has no closing reading, so it is dropped.
                if (indexOpened == lastIndex)
                    break;

                // Определить закрытие двери.
                if (!LocateDoorClosed(kvpArray, doorSensor, indexOpened, out indexClosed))
                    indexClosed = lastIndex;

                // The passenger count is the rise in the counter between opening and closing. It
                // is recorded under the closing record, unlike speed-based stops.
                if (kvpArray[indexOpened].Value < kvpArray[indexClosed].Value)
                    SavePassCount(kvpArray[indexClosed].Key, kvpArray[indexClosed].Value - kvpArray[indexOpened].Value,
                        GetTimeById(kvpArray[indexClosed].Key), firstSensor);
            }
        }

        // Локализует начало открытия двери в точке с признаками остановки транспорта.
        private bool LocateDoorOpened(KeyValuePair<int, uint>[] kvpArray, cymerioDataSet.sensorsRow doorSensor,
            int start, out int index)
        {
            index = start;

            for (int i = start; i < kvpArray.Length; i++)
            {
                index = i;

                cymerioDataSet.dataviewRow dataRow = cymerioDataSet.dataview.FindByDataGps_ID(kvpArray[i].Key);

                // В первую очередь нужно проверить остановку.
                if (!IsDoorOpened((byte)doorSensor.K, dataRow.sensor, doorSensor.StartBit, doorSensor.Length))
                    continue;
                // ...и только потом, когда будет понятно, что зафиксирована остановка,
                // потока пассажиров не может быть, когда местоположение транспортного средства
                // находится в зоне исключения.
                if (PointInExclusionZones(dataRow.Lat, dataRow.Lon))
                    continue;

                return true;
            }

            return false;
        }

        // Локализует завершение (закрытие) остановки транспорта.
        private bool LocateDoorClosed(KeyValuePair<int, uint>[] kvpArray, cymerioDataSet.sensorsRow doorSensor,
            int start, out int index)
        {
            index = start;

            for (int i = start; i < kvpArray.Length; i++)
            {
                index = i;

                cymerioDataSet.dataviewRow dataRow = cymerioDataSet.dataview.FindByDataGps_ID(kvpArray[i].Key);

                // The first record whose door value differs from the open code counts as the
                // closing.
                if (!IsDoorOpened((byte)doorSensor.K, dataRow.sensor, doorSensor.StartBit, doorSensor.Length))
                    return true;
            }

            return false;
        }

        // Определить, открыта ли дверь транспортного средства.
        private bool IsDoorOpened(byte openedDoorCriterion, ulong sensorValue, int sensorStartBit, int sensorLength)
        {
            // Получить видимое пользователю значение с датчика двери.
            var userValue = (byte)calibrate.GetUserValue(sensorValue, sensorLength, sensorStartBit, 1);
            // Calibration with factor 1 gives the raw bit-field value, which must equal the open
            // code exactly.
            return openedDoorCriterion == userValue;
        }
        #endregion
    }

    /// <summary>
    /// Holds one stop's counts from each passenger sensor; a sensor that did not report at this
    /// record stays at 0.
    /// </summary>
    internal class SensorValuesOnStop
    {
        private uint sensor1Value;
        private uint sensor2Value;
        private DateTime time;

        public uint Sensor1Value
        {
            get
            {
                return sensor1Value;
            }
            set
            {
                sensor1Value = value;
            }
        }

        public uint Sensor2Value
        {
            get
            {
                return sensor2Value;
            }
            set
            {
                sensor2Value = value;
            }
        }
        
        /// <summary>
        /// The uint sum is unchecked by default, so it wraps silently if both values are very
        /// large.
        /// </summary>
        public uint Total { get { return sensor1Value + sensor2Value; } }
            

        public DateTime Time
        {
            get
            {
                return time;
            }
            set
            {
                time = value;
            }
        }
    }
}
