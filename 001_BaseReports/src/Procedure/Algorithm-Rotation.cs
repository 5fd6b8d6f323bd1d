/*
 * Turns the readings of an engine-revolution sensor into an engine on/off report for one vehicle.
 * SelectItem decodes the sensor value for each GPS point into TachometerValue rows. Run then
 * copies each point's distance, speed, time and position into those rows. It walks the rows and
 * writes alternating Working and IsntWorking RotateReport rows. Along the way it sums on and off
 * time into _summary and time and distance into revolution bands. AfterReportFilling passes both
 * to subscribers. SelectItem must run before Run, and Run does nothing once a report exists for
 * the vehicle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using LocalCache;

using TrackControl.General;
using TrackControl.Vehicles;
using TrackControl.Reports;

using BaseReports;
using BaseReports.Procedure;

namespace BaseReports.Procedure
{
    // класс для расчета оборотов двигателя
    public class Rotation : Algorithm, IAlgorithm
    {
        /// <summary>
        /// These are the default upper limits of the revolution bands, used when the vehicle has
        /// none stored. The last value, 100000, catches any reading above 7000.
        /// </summary>
        private int[] ROTATION_BAND = new int[] { 200, 400, 600, 800, 1000, 1200, 1400, 
            1600, 1800, 2000, 2200, 2400, 2600, 2800, 3000, 3200, 3400, 3600, 3800, 4000, 
            4200, 4400, 4600, 4800, 5000, 5200, 5400, 5600, 5800, 6000, 6200, 6400, 6600, 
            6800, 7000, 100000 };

        /// <summary>
        /// Структура для хранения данных итога по вращению дигателя за выбранный дипазон
        /// </summary>
        public struct Summary
        {
            public TimeSpan EngineOnTime;       // Время работы двигателя
            public TimeSpan EngineOffTime;      // Время простоя двигателя
            public List<BoundRow> Bound;   // Лимиты вращения двигателя
            public bool IsBoundsDefault;   // Признак отсутствия лимитов вращения двигателя для выбранного ТС
        }

        // итог по вращению автомобилей
        private Summary _summary;

        /// <summary>
        /// Each key is a band's upper limit. Each value holds the time and distance the engine was
        /// on while the reading fell in that band. Being sorted, the keys come out in ascending
        /// order.
        /// </summary>
        private SortedDictionary<int, TimeSpan_Double> _motoTimeBand;
        
        public override void Run()
        {
            try
            {
                // поиск обработанных данных отчета по выбранному ТС
                cymerioDataSet.RotateReportRow[] reportRows =
                    (cymerioDataSet.RotateReportRow[])
                    CymerioDataSet.RotateReport.Select(String.Concat("MobitelId=", bz.Mobitel_ID));

                // A report already exists for this vehicle, so running again would only duplicate
                // its rows.
                if (reportRows.Length != 0) return;

                // выбор необработанных данных выбранного ТС
                cymerioDataSet.TachometerValueRow[] rows =
                    (cymerioDataSet.TachometerValueRow[])
                    CymerioDataSet.TachometerValue.Select(String.Concat("MobitelId=", bz.Mobitel_ID));

                // An empty result means SelectItem found no sensor or no points for this vehicle.
                if (rows.Length == 0) return;

                BeforeReportFilling(Properties.Resources.EngineRevolutions, rows.Length);               

                _summary = new Summary();
                _motoTimeBand = new SortedDictionary<int, TimeSpan_Double>();

                GetBound();

                cymerioDataSet.TachometerValueRow prewRow = rows[0];
                TimeSpan engineOnTimeStep = new TimeSpan();

                // первая запись
                DateTime prewTime = new DateTime();

                // пробег за предыдущую точку
                DateTime prewTimeMotoTimeBand = new DateTime();
                // The band timer starts from the time of the GPS point that matches the first
                // tachometer row.
                GpsData gps_data = GpsDatas.First(gps => gps.Id == rows[0].Id);
                if (gps_data != null) prewTimeMotoTimeBand = gps_data.Time;

                // The first row only sets the starting engine and motion state. The main loop
                // therefore begins at index 1.
                bool isEngineOnPrew = rows[0].Value > 0;
                bool isEngineOnPrewMotoTimeBand = isEngineOnPrew;
                bool isMotionPrew = false;

                // берем параметр скорость,если функция выозвращает null считаем, что движения нет
                gps_data = GpsDatas.First(gps => gps.Id == rows[0].Id);
                if (gps_data != null) isMotionPrew = gps_data.Speed > 0;

                // если стоит моточасы и  нет движения начала отсчета времени равно 
                // времени первой записи
                if (isEngineOnPrew && !isMotionPrew)
                {
                    gps_data = GpsDatas.First(gps => gps.Id == rows[0].Id);
                    if (gps_data != null) prewTime = gps_data.Time;
                }
                
                // счетчик progress
                int countRefill = 0;
                int i = 0;
                
                // This copy goes by index. It relies on the rows being in the same order as
                // GpsDatas and no longer than it, as SelectItem creates one row per point in that
                // order.
                foreach (cymerioDataSet.TachometerValueRow row in rows)
                {
                    row.Distance = GpsDatas[i].Dist;
                    row.Speed = GpsDatas[i].Speed;
                    row.Time = GpsDatas[i].Time;
                    row.LatLng = GpsDatas[i].LatLng;
                    i++;
                }
                
                for (int i1 = 1; i1 < rows.Length; i1++)
                {
                    try
                    {
                        // While the engine is on, engineOnTimeStep collects the time spent
                        // standing still. A stop starts the timer and the next moving point adds
                        // the elapsed time. For example, a stop at 10:00 followed by motion at
                        // 10:05 adds 5 minutes.
                        if (isEngineOnPrew)//Состояние работы двигателя
                        {
                            if ((isMotionPrew != false) && (rows[i1].Speed == default(Double)))
                            {
                                prewTime = rows[i1].Time;
                                isMotionPrew = false;
                            }
                            else if (!isMotionPrew && rows[i1].Speed > default(Double))
                            {
                                engineOnTimeStep += rows[i1].Time - prewTime;
                                isMotionPrew = true;
                            }
                        }

                        // двигатель включен
                        if (!isEngineOnPrew && rows[i1].Value > 0)
                        {
                            // добавление в отчет
                            addEngineOffToReport(prewRow, rows[i1]);
                            
                            // текущее состояние двигателя изменено на включен
                            isEngineOnPrew = true;
                            
                            // предыдущие значения
                            prewRow = rows[i1];
                            
                            // если начало вычисления не инициализировано
                            if (!isMotionPrew) prewTime = rows[i1].Time;
                        }
                        // двигатель выключен
                        else if (isEngineOnPrew && rows[i1].Value == 0)
                        {
                            // If the vehicle was standing when the engine went off, the open
                            // stationary period is closed at this point.
                            if (!isMotionPrew)
                                engineOnTimeStep += rows[i1].Time - prewTime;
                            
                            // добавление в отчет
                            addEngineOnToReport(prewRow, rows[i1], engineOnTimeStep);
                            
                            // текущее состояние двигателя изменено на выключен
                            isEngineOnPrew = false;
                            
                            // для вычисления простоя, при движении
                            engineOnTimeStep = new TimeSpan();
                            
                            // предыдущие значения
                            prewRow = rows[i1];
                        }

                        // заполнение _motoTimeBand
                        if (isEngineOnPrewMotoTimeBand) updateMotoTimeBand(rows[i1], prewTimeMotoTimeBand);

                        prewTimeMotoTimeBand = rows[i1].Time;
                        isEngineOnPrewMotoTimeBand = isEngineOnPrew;

                        // Progress is reported about once per hundredth of the rows. With 500 rows
                        // the limit is 5, so it fires when the old counter value reaches 6, that
                        // is every seventh row.
                        if (countRefill++ > (rows.Length / 100))
                        {
                            countRefill = 0;
                            ReportProgressChanged(i1);
                        }
                    }
                    catch (Exception)
                    {
                        // An exception in one step ends the loop. The last interval is still
                        // closed below using the state reached so far.
                        break;
                    }
                }

                // последняя строка - ТС включен
                if (isEngineOnPrew)
                {
                    if (!isMotionPrew)
                        engineOnTimeStep += GpsDatas.First(gps => gps.Id == rows[rows.Length - 1].Id).Time - prewTime;

                    addEngineOnToReport(prewRow, rows[rows.Length - 1], engineOnTimeStep);
                }
                else
                {
                    addEngineOffToReport(prewRow, rows[rows.Length - 1]);
                }

                AfterReportFilling();
            }
            catch (Exception error)
            {
                // work-around... Может генерить ошибку при построении диаграммы
                XtraMessageBox.Show((error.Message + "\n" + error.StackTrace),
                    "Error Rotation", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Decodes the type-SEVEN sensor for every GPS point of the vehicle. The rows are created
        /// only once per vehicle.
        /// </summary>
        public override void SelectItem(cymerioDataSet.mobitelsRow m_row)
        {
            // подготовка основных данных
            base.SelectItem(m_row);

            // проверка наличия данных для указанного ТС
            if (CymerioDataSet.TachometerValue.Select(String.Format("MobitelId={0}", m_row.Mobitel_ID)).Length != 0)
                return;

            // выбор датчика с указанным типом Alg_ID
            cymerioDataSet.sensorsRow s_row = FindSensor(AlgorithmType.SEVEN);
            // Without a matching sensor no values are created, so Run later finds no rows and
            // returns.
            if (s_row == null) return;

            // калибровка датчика (как в генерации загрузки 2008 контроллера)
            Calibration.Calibrate calibrate = this.Calibration();
            foreach (GpsData gpsData in GpsDatas)
            {
                cymerioDataSet.TachometerValueRow tachometerValueRow = CymerioDataSet.TachometerValue.NewTachometerValueRow();
                tachometerValueRow.Id = gpsData.Id;
                tachometerValueRow.MobitelId = m_row.Mobitel_ID;
                tachometerValueRow.SensorId = s_row.id;

                // The value is read with a factor of 1, so the all-bits test below sees the raw
                // value before K is applied.
                tachometerValueRow.Value =
                    calibrate.GetUserValue(gpsData.Sensors, s_row.Length, s_row.StartBit, 1, s_row.B, s_row.S);

                // значение датчика со всеми установленными битами обнуляется,
                // остальные значения умножаются на коэффициент
                if (s_row.Length != 1 && tachometerValueRow.Value == ((1 << s_row.Length) - 1))
                    tachometerValueRow.Value = 0;
                else
                    tachometerValueRow.Value *= s_row.K;

                CymerioDataSet.TachometerValue.AddTachometerValueRow(tachometerValueRow);
            }
        }

        protected override void AfterReportFilling()
        {
            base.AfterReportFilling();

            Application.DoEvents();
            // Subscribers get the struct _summary as a copy. The band dictionary and the Bound
            // list are shared references.
            OnAction(this, new RotationEventArgs(bz.Mobitel_ID, _summary, _motoTimeBand));
        }

        /// <summary>
        /// Writes a Working interval from initialPoint to finalPoint. The stationary time collected
        /// in Run is stored as BreakTime. The interval is added to EngineOnTime.
        /// </summary>
        private void addEngineOnToReport(cymerioDataSet.TachometerValueRow initialPoint,
            cymerioDataSet.TachometerValueRow finalPoint, TimeSpan breakTime)
        {
            cymerioDataSet.RotateReportRow rotateReportRow = CymerioDataSet.RotateReport.NewRotateReportRow();
            rotateReportRow.MobitelId = bz.Mobitel_ID;
            rotateReportRow.State = Properties.Resources.Working;
            rotateReportRow.InitialTime = initialPoint.Time;
            rotateReportRow.InitialPointId = initialPoint.Id;
            rotateReportRow.FinalTime = finalPoint.Time;
            rotateReportRow.FinalPointId = finalPoint.Id;
            rotateReportRow.Interval = rotateReportRow.FinalTime - rotateReportRow.InitialTime;
            rotateReportRow.BreakTime = breakTime;

            // обновление итого по моточасам
            _summary.EngineOnTime += rotateReportRow.Interval;

            CymerioDataSet.RotateReport.AddRotateReportRow(rotateReportRow);
        }

        /// <summary>
        /// Writes an IsntWorking interval, located at its start point, and adds its length to
        /// EngineOffTime.
        /// </summary>
        private void addEngineOffToReport(cymerioDataSet.TachometerValueRow initialPoint, 
            cymerioDataSet.TachometerValueRow finalPoint)
        {
            cymerioDataSet.RotateReportRow rotateReportRow = CymerioDataSet.RotateReport.NewRotateReportRow();
            rotateReportRow.MobitelId = bz.Mobitel_ID;
            rotateReportRow.State = Properties.Resources.IsntWorking;
            rotateReportRow.Location = FindLocation((PointLatLng)initialPoint.LatLng);
            rotateReportRow.InitialTime = initialPoint.Time;
            rotateReportRow.InitialPointId = initialPoint.Id;
            rotateReportRow.FinalTime = finalPoint.Time;
            rotateReportRow.FinalPointId = finalPoint.Id;
            rotateReportRow.Interval = rotateReportRow.FinalTime - rotateReportRow.InitialTime;

            // обновление итога по простоям
            _summary.EngineOffTime += rotateReportRow.Interval;

            CymerioDataSet.RotateReport.AddRotateReportRow(rotateReportRow);
        }

        /// <summary>
        /// Adds the time since the previous point and this row's distance to the first bound, in
        /// Bound list order, that is greater than the reading. With the default bounds, a reading
        /// of 350 goes under key 400. A reading at or above every bound is not recorded.
        /// </summary>
        private void updateMotoTimeBand(cymerioDataSet.TachometerValueRow row, DateTime prewTime)
        {
            TimeSpan ts = row.Time - prewTime;
            foreach (BoundRow b in _summary.Bound)
            {
                if (row.Value < b.Bound)
                {
                    if (_motoTimeBand.ContainsKey(b.Bound))
                    {
                        _motoTimeBand[b.Bound].ts += ts;
                        _motoTimeBand[b.Bound].db += row.Distance;
                        break;
                    }
                    
                    TimeSpan_Double ts_d = new TimeSpan_Double(ts, row.Distance);
                    _motoTimeBand.Add(b.Bound, ts_d);
                    break;
                }
            }
        }

        /// <summary>
        /// Loads the vehicle's stored band limits. When there are none, it fills the returned list
        /// with the defaults, all with Id 0, and sets IsBoundsDefault.
        /// </summary>
        private void GetBound()
        {
            // получение лимитов
            _summary.Bound = MobitelsRotateBandsProvider.SelectRecords(bz.Mobitel_ID);

            // лимиты не найдены
            if (_summary.Bound.Count == 0)
            {
                for (int i = 0; i < ROTATION_BAND.Length; i++)
                {
                    BoundRow row = new BoundRow(0, ROTATION_BAND[i]);
                    _summary.Bound.Add(row);
                }
                _summary.IsBoundsDefault = true;
            }
            else
            {
                _summary.IsBoundsDefault = false;
            }
        }
    }

    /// <summary>
    /// Holds one band's upper revolution limit and its record Id.
    /// </summary>
    public class BoundRow
    {
        public int Bound { get; set; }
        
        public int Id { get; set; }

        public BoundRow(int id, int bound)
        {
            Bound = bound;
            Id = id;
        }

        public BoundRow()
        {
        }
    }

    /// <summary>
    /// Carries the vehicle id, the engine totals and the band totals from Rotation to its
    /// subscribers. All three are read-only after construction.
    /// </summary>
    public class RotationEventArgs : EventArgs
    {
        private int _id;
        private Rotation.Summary _summary;
        private SortedDictionary<int, TimeSpan_Double> _motoTimeBand = new SortedDictionary<int, TimeSpan_Double>();

        public RotationEventArgs(int id, Rotation.Summary summary, SortedDictionary<int, TimeSpan_Double> motoTimeBand)
        {
            _id = id;
            _summary = summary;
            _motoTimeBand = motoTimeBand;
        }

        public int Id 
        {
            get { return _id; }
        }

        public Rotation.Summary Summary
        {
            get { return _summary; }
        }

        public SortedDictionary<int, TimeSpan_Double> MotoTimeBand
        {
            get { return _motoTimeBand; }
        }
    }
}
