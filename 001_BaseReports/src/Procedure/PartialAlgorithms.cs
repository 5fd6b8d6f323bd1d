/*
 * Works out fuel use and engine-off stop time for one vehicle from its GPS records and the sensor
 * readings in the shared cached data set. Public methods first pick fuel-rate sensors by algorithm
 * type. SelectValues or SelectValuesDiff then read calibrated per-record values into dictionaries
 * keyed by GPS record id. The Correct* methods turn raw counter readings into running totals,
 * estimating counter wrap through GetCalculatedValue and OverflowOccurred and fetching skipped
 * records by stored procedure, and CorrectForTwoSensors subtracts a second sensor's series.
 * Callers then take step-to-step differences and sum them by a speed or engine-rotation condition.
 * State comes through inherited members (CymerioDataSet, bz, set_row, GpsDatas, s_row); each
 * selection assigns s_row before calling Calibration(), and MAX_COUNT_PER_SEC changes between
 * overflow checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TrackControl.Reports;
using BaseReports.Properties;
using BaseReports.Procedure;
using TrackControl.Vehicles;
using TrackControl.Zones;
using TrackControl.General;
using TrackControl.General.Log;
using DevExpress.XtraEditors;
using System.Data;
using TrackControl.General.DatabaseDriver;
using System.Collections;
using BaseReports.Procedure.Calibration;

namespace BaseReports.Procedure
{
    /// <summary>
    /// Составлять сводки необходимо по значениям DataGPS
    /// </summary>
    public class PartialAlgorithms : Algorithm
    {
        /// <summary>
        /// Raw top count of the sensor counter. Multiplied by the sensor's K, it gives the reading
        /// at which the counter is taken to wrap in the overflow checks; for example, K = 0.5 gives
        /// 508.
        /// </summary>
        private const ushort MAX_SENSOR_BOARD_VALUE = 1016;
        /// <summary>
        /// Single-bit masks tested against GpsData.Events: 128 is bit 7, 262144 is bit 18, 524288
        /// is bit 19 and 1048576 is bit 20.
        /// </summary>
        private const uint EventBit7 = 128;
        private const uint EventBit18 = 262144;
        private const uint EventBit19 = 524288;
        private const uint EventBit20 = 1048576;
        /// <summary>
        /// Not a constant: it starts at 8 and each overflow check recomputes it when a rate is
        /// given. The last value stays on the instance and is reused by later checks that receive a
        /// negative rate.
        /// </summary>
        private int MAX_COUNT_PER_SEC = 8;

        /// <summary>
        /// Constructors by user.
        /// </summary>
        public PartialAlgorithms()
        {
        }
        /// <summary>
        /// Constructors by user.
        /// </summary>
        /// <param name="m_row">Selected item</param>
        public PartialAlgorithms(LocalCache.cymerioDataSet.mobitelsRow m_row)
        {
            // Binds the new instance to the given vehicle row through the inherited SelectItem.
            SelectItem(m_row);
        }

        /// <summary>
        /// Получение всех строк FuelReportRow для DataGps
        /// </summary>
        public LocalCache.cymerioDataSet.FuelReportRow[] GetFuelReportRow(GpsData[] d_rows)
        {
            // Walks FuelReport forward with a cursor, so it assumes report rows and d_rows come in
            // the same record order. Each GPS record resumes the scan at the last match rather
            // than at zero. For example, report ids [5,7,9] and record ids [7,8,9] give 7 at index
            // 1, then no match for 8, then 9 at index 2. A null array yields an empty result.
            List<LocalCache.cymerioDataSet.FuelReportRow> TempFuelReport =
                new List<LocalCache.cymerioDataSet.FuelReportRow>();
            if (d_rows != null)
            {
                int i;
                int j = 0;
                foreach (GpsData d_row in d_rows)
                {
                    // The inner loop breaks on a match, so i stays at the matched index. When
                    // nothing matches, i reaches Count.
                    for (i = j; i < CymerioDataSet.FuelReport.Count; i++)
                    {
                        if (CymerioDataSet.FuelReport[i].DataGPS_ID == d_row.Id)
                        {
                            j = i;
                            break;
                        }
                    }

                    // i equals Count only when the scan ran off the end, so records without a
                    // report row add nothing.
                    if (i < CymerioDataSet.FuelReport.Count)
                        TempFuelReport.Add(CymerioDataSet.FuelReport[i]);
                }
            }

            return TempFuelReport.ToArray();
        }

        /// <summary>
        /// Получение всех строк FuelReportRow телетрека за период
        /// </summary>
        public LocalCache.cymerioDataSet.FuelReportRow[] GetFuelReportRow(int mobitelId, DateTime beginTime,
                                                                           DateTime endTime)
        {
            //Обрабатываем CymerioDataSet.FuelReport
            List<LocalCache.cymerioDataSet.FuelReportRow> TempFuelReport =
                new List<LocalCache.cymerioDataSet.FuelReportRow>();
            // Takes the vehicle's child FuelReport rows through the data-set relation and keeps
            // those whose time falls inside the period. Both period ends are included.
            LocalCache.cymerioDataSet.FuelReportRow[] fuelReportRows =
                CymerioDataSet.mobitels.FindByMobitel_ID(mobitelId).GetFuelReportRows();
            foreach (LocalCache.cymerioDataSet.FuelReportRow fuelReportRow in fuelReportRows)
            {
                if (fuelReportRow.time_ >= beginTime && fuelReportRow.time_ <= endTime)
                    TempFuelReport.Add(fuelReportRow);
            }

            return TempFuelReport.ToArray();
        }

        /// <summary>
        /// Определение времени стоянки с выключенным зажиганием
        /// </summary>
        /// <param name="d_rows">Выборка данных для расчета</param>
        public TimeSpan GetTimeStopEnginOff(GpsData[] d_rows, double vmin, double rot_min)
        {
            // Zero is returned for an empty array. The method derives one rotation value per
            // record, from tachometer rows or from a rotation sensor, then adds up the intervals
            // in which both rotation and speed stay at or below their limits. It reads
            // d_rows.Length directly, so the array must not be null.
            TimeSpan TimeStopEnginOff = new TimeSpan(0);

            if (d_rows.Length > 0)
            {
                #region Try to set the engin-rotation from tachometer table

                // Uses the same forward-cursor scan as GetFuelReportRow. A match is detected after
                // the loop by j being below Count, so only matched tachometer rows are collected,
                // in record order.
                List<LocalCache.cymerioDataSet.TachometerValueRow> tachometerValue =
                    new List<LocalCache.cymerioDataSet.TachometerValueRow>();
                int j;
                int i = 0;
                foreach (GpsData d_row in d_rows)
                {
                    for (j = i; j < CymerioDataSet.TachometerValue.Count; j++)
                    {
                        if (CymerioDataSet.TachometerValue[j].Id == d_row.Id)
                        {
                            i = j;
                            break;
                        }
                    }

                    if (j < CymerioDataSet.TachometerValue.Count)
                        tachometerValue.Add(CymerioDataSet.TachometerValue[j]);
                }

                #endregion


                #region Get the rot series by type 8

                // Sensor-based rotation is used only when no tachometer rows matched. A type-8
                // sensor goes through the normal select and correct pair. The fallback type-29
                // sensor goes through the Diff pair, which builds a running total from records
                // that carry event bit 18.
                FuelRateDictionarys frDict = new FuelRateDictionarys();
                if (tachometerValue.Count == 0)
                {
                    frDict.fuelRateSensor1 = FindSensor(AlgorithmType.RotationValue8);
                    if (frDict.fuelRateSensor1 != null)
                    {
                        frDict.TypeAlgorithm1 = (int)AlgorithmType.RotationValue8;
                        SelectValues(frDict.ValSeries1, frDict.ValSeries2, frDict, d_rows);
                        CorrectValues(frDict.ValSeries1, frDict.ValSeries2, frDict, d_rows);
                    }
                    else
                    {
                        frDict.fuelRateSensor1 = FindSensor(AlgorithmType.RotationValue29);
                        if (frDict.fuelRateSensor1 != null)
                        {
                            frDict.TypeAlgorithm1 = (int)AlgorithmType.RotationValue29;
                            SelectValuesDiff(frDict.ValSeries1, frDict.ValSeries2, frDict, d_rows);
                            CorrectValuesDiff(frDict.ValSeries1, frDict.ValSeries2, frDict, d_rows);
                        }
                    }
                }

                #endregion

                DateTime StartTime = d_rows[0].Time;
                bool start = false;
                // The length of this array sets how many records the stop loop examines. If
                // neither source gives data it stays empty and the method returns zero.
                int[] rotationValues = new int[0];
                if (tachometerValue.Count > 0)
                {
                    // Tachometer values are paired with d_rows by position in the loop below, not
                    // by id.
                    rotationValues = new int[tachometerValue.Count];
                    for (i = 0; i < rotationValues.Length; i++)
                        rotationValues[i] = (int)tachometerValue[i].Value;
                }
                else
                {
                    if (frDict.ValSeries1.Count > 0)
                    {
                        rotationValues = new int[frDict.ValSeries1.Count];
                        // With a derived series, a record gets 100 when its sensor value differs
                        // from the previous record's value, otherwise 0. rot_min is forced to 0 so
                        // that any change counts as running. For example, values 10, 10, 12 give
                        // 0, 0, 100.
                        rot_min = 0;
                        // The series is read by each record's id, so every id up to
                        // rotationValues.Length must be a key of ValSeries1.
                        for (i = 1; i < d_rows.Length && i < rotationValues.Length; i++)
                            rotationValues[i] =
                                frDict.ValSeries1[d_rows[i].Id].value != frDict.ValSeries1[d_rows[i - 1].Id].value
                                    ? 100
                                    : 0;
                        // The first record has no predecessor and is treated as engine off.
                        rotationValues[0] = 0;
                    }
                }

                // This is a two-state loop. A stop opens at the first record where rotation and
                // speed are both at or below their limits, and closes at the first later record
                // where either goes above. The time between those two records is added. For
                // example, records at 0 s and 60 s standing still, then 120 s moving at 10 with
                // vmin 5, add 120 s.
                for (i = 0; i < rotationValues.Length; i++)
                {
                    // Начало стоянки: обороты не выше минимума и скорость не выше vmin
                    if (!start && rotationValues[i] <= rot_min && d_rows[i].Speed <= vmin)
                    {
                        start = true;
                        StartTime = d_rows[i].Time;
                    }
                    // Есть стоянка и (обороты выше минимума или скорость выше vmin)
                    else if (start && (rotationValues[i] > rot_min || d_rows[i].Speed > vmin))
                    {
                        TimeStopEnginOff += d_rows[i].Time - StartTime;
                        start = false;
                    }
                }

                // A stop still open after the loop is closed at the last record's time, so a
                // trailing stop is counted up to the end of the sample.
                if (start)
                {
                    TimeStopEnginOff += d_rows[d_rows.Length - 1].Time - StartTime;
                }
            }

            return TimeStopEnginOff;
        }

        /// <summary>
        /// Определение времени стоянки с выключенным зажиганием
        /// </summary>
        /// <param name="d_rows">Выборка данных для расчета</param>
        public TimeSpan GetTimeStopEnginOff(FuelRateDictionarys frDict, GpsData[] d_rows, double vmin, double rot_min)
        {
            // Same calculation as the overload above, but the rotation series comes from the
            // caller's frDict. It is cut down to the time span of d_rows instead of being rebuilt
            // from sensors.
            TimeSpan TimeStopEnginOff = new TimeSpan(0);

            if (d_rows.Length > 0)
            {
                #region Try to set the engin-rotation from tachometer table

                List<LocalCache.cymerioDataSet.TachometerValueRow> tachometerValue =
                    new List<LocalCache.cymerioDataSet.TachometerValueRow>();
                int j;
                int i = 0;
                foreach (GpsData d_row in d_rows)
                {
                    for (j = i; j < CymerioDataSet.TachometerValue.Count; j++)
                    {
                        if (d_row.Id == CymerioDataSet.TachometerValue[j].Id)
                        {
                            i = j;
                            break;
                        }
                    }

                    // Written with the operands in the opposite order to the first overload; it is
                    // still true only when the scan matched.
                    if (CymerioDataSet.TachometerValue.Count > j)
                        tachometerValue.Add(CymerioDataSet.TachometerValue[j]);
                }

                #endregion

                DateTime StartTime = d_rows[0].Time;
                DateTime EndTime = d_rows[d_rows.Length - 1].Time;

                #region Get the rot series within the period

                // Entries before StartTime are skipped, and the loop stops at the first entry
                // after EndTime. The cut is right only when ValSeries1 enumerates in time order.
                IDictionary<long, valueFuelSeries> rt = new Dictionary<long, valueFuelSeries>();
                foreach (var vFS in frDict.ValSeries1)
                {
                    if (StartTime <= vFS.Value.Time)
                    {
                        if (EndTime < vFS.Value.Time) break;
                        rt.Add(vFS.Key, vFS.Value);
                    }
                }

                #endregion

                bool start = false;
                int[] rotationValues = new int[0];
                if (tachometerValue.Count > 0)
                {
                    rotationValues = new int[tachometerValue.Count];
                    for (i = 0; i < rotationValues.Length; i++)
                        rotationValues[i] = (int)tachometerValue[i].Value;
                }
                else
                {
                    if (rt.Count > 0)
                    {
                        rotationValues = new int[rt.Count];
                        rot_min = 0;
                        // rt is read by record id, so each d_rows id below rt.Count must fall
                        // inside the cut window; a missing id throws KeyNotFoundException.
                        for (i = 1; i < d_rows.Length && i < rotationValues.Length; i++)
                            rotationValues[i] =
                                rt[d_rows[i].Id].value != rt[d_rows[i - 1].Id].value
                                    ? 100
                                    : 0;
                        rotationValues[0] = 0;
                    }
                }

                for (i = 0; i < rotationValues.Length; i++)
                {
                    // Начало стоянки: обороты не выше минимума и скорость не выше vmin
                    if (!start && rotationValues[i] <= rot_min && d_rows[i].Speed <= vmin)
                    {
                        start = true;
                        StartTime = d_rows[i].Time;
                    }
                    // Есть стоянка и (обороты выше минимума или скорость выше vmin)
                    else if (start && (rotationValues[i] > rot_min || d_rows[i].Speed > vmin))
                    {
                        TimeStopEnginOff += d_rows[i].Time - StartTime;
                        start = false;
                    }
                }

                if (start)
                {
                    TimeStopEnginOff += d_rows[d_rows.Length - 1].Time - StartTime;
                }
            }

            return TimeStopEnginOff;
        }

        /// <summary>
        /// Определение количества топлива,
        /// затраченного на движение ТС с включенным зажиганием
        /// с учетом добавлений и сливов
        /// </summary>
        /// <param name="gpsData">Выборка данных для расчета</param>
        public double GetFuelUseInMotionDrt(FuelRateDictionarys frDict, GpsData[] gpsData, double vmin)
        {
            // Uses the two-sensor difference series when it exists, otherwise the first sensor's
            // running total. It turns that into per-record increments and adds the increments of
            // records faster than vmin. It returns 0 for null or empty input or an empty series.
            double fuelUseInMotionDV = 0;

            if (gpsData != null && gpsData.Length > 0)
            {
                if (frDict.ValSeries1.Count > 0)
                {
                    // The ValSeries1 branch copies values into a new dictionary. The
                    // ValueSeriesSum branch uses frDict's own dictionary, which is only read here.
                    IDictionary<long, double> valSeries = new Dictionary<long, double>();
                    if (frDict.ValueSeriesSum.Count > 0)
                        valSeries = frDict.ValueSeriesSum;
                    else
                        foreach (var valSeries1 in frDict.ValSeries1)
                        {
                            valSeries.Add(valSeries1.Key, valSeries1.Value.value);
                        }

                    // fuelRate[i-1] holds the rise from record i-1 to record i, so consumption is
                    // charged to the earlier record, and the last slot is zero. For example,
                    // totals 0, 0.5, 1.2 with speeds 20, 0, 30 and vmin 5 give increments 0.5,
                    // 0.7, 0. Only index 0 qualifies, so the result is 0.5.
                    float[] fuelRate = new float[valSeries.Count];
                    int i;
                    for (i = 1; i < fuelRate.Length && i < gpsData.Length; i++)
                    {
                        fuelRate[i - 1] = (float)(valSeries[gpsData[i].Id] - valSeries[gpsData[i - 1].Id]);
                    }
                    fuelRate[fuelRate.Length - 1] = 0;

                    // Indexes gpsData up to the series length, so gpsData must hold at least as
                    // many records as the series has entries.
                    for (i = 0; i < fuelRate.Length; i++)
                    {
                        if (gpsData[i].Speed > vmin)
                        {
                            fuelUseInMotionDV += fuelRate[i];
                        }
                    }
                }
            }

            return fuelUseInMotionDV;
        }

        /// <summary>
        /// Определение количества топлива,
        /// затраченного на движение ТС с включенным зажиганием
        /// с учетом добавлений и сливов
        /// </summary>
        /// <param name="gpsData">Выборка данных для расчета</param>
        public double GetFuelUseInMotionDrt(GpsData[] gpsData, double vmin)
        {
            // Builds its own sensor dictionaries. It tries sensor types in this order: 8; then 24
            // and 25 searched together; then 27; then 29. The first type that yields a sensor
            // decides the correction path. It returns 0 when no type gives a sensor, and then sums
            // moving-record increments like the other overload.
            double fuelUseInMotionDV = 0;
            var fRD = new FuelRateDictionarys();

            if (gpsData != null && gpsData.Length > 0)
            {
                // Stays true only when a type-8 sensor was found, which selects the CorrectValues
                // path below. Every other type clears it.
                bool greatRez = true;

                #region Try to set the data by type of algorithm 8

                // The Exist flags are reset here and read after each FindSensorsDRT call to tell
                // whether that search found a sensor.
                fRD.FuelRateSensor1Exist = false;
                fRD.FuelRateSensor2Exist = false;
                fRD.Clear();
                FindSensorsDRT(fRD, AlgorithmType.FuelRate8);
                if (fRD.FuelRateSensor1Exist == false && fRD.FuelRateSensor2Exist == false)
                {
                    // Types 24 and 25 are both searched before the flags are checked, so either
                    // can supply a sensor.
                    FindSensorsDRT(fRD, AlgorithmType.FuelRate24);
                    FindSensorsDRT(fRD, AlgorithmType.FuelRate25);
                    if (fRD.FuelRateSensor1Exist == false && fRD.FuelRateSensor2Exist == false)
                    {
                        FindSensorsDRT(fRD, AlgorithmType.FuelRate27);
                        if (fRD.FuelRateSensor1Exist == false && fRD.FuelRateSensor2Exist == false)
                        {
                            FindSensorsDRT(fRD, AlgorithmType.FuelRate29);
                            if (fRD.FuelRateSensor1Exist == false && fRD.FuelRateSensor2Exist == false)
                            {
                                return 0;
                            }
                            // A type-29 sensor is not processed here; it is picked up by the
                            // FuelRate29 branch below.
                            greatRez = false;
                        }
                        else
                        {
                            // Types 24, 25 and 27 use CorrectValuesDrtAdd. That method keeps only
                            // small step changes, sets the start to zero and repairs jumps,
                            // instead of building running totals from increments.
                            SelectValues(fRD.ValSeries1, fRD.ValSeries2, fRD, gpsData);
                            CorrectValuesDrtAdd(fRD.ValSeries1, fRD.ValSeries2, fRD.fuelRateSensor1, fRD.fuelRateSensor2, gpsData);
                            CorrectForTwoSensors(fRD.ValSeries1, fRD.ValSeries2, fRD.ValueSeriesSum);
                            greatRez = false;
                        }
                    }
                    else
                    {
                        SelectValues(fRD.ValSeries1, fRD.ValSeries2, fRD, gpsData);
                        CorrectValuesDrtAdd(fRD.ValSeries1, fRD.ValSeries2, fRD.fuelRateSensor1, fRD.fuelRateSensor2, gpsData);
                        CorrectForTwoSensors(fRD.ValSeries1, fRD.ValSeries2, fRD.ValueSeriesSum);
                        greatRez = false;
                    }
                }

                #endregion

                // Type-8 path: the counter readings become running totals through CorrectValues,
                // then two sensors are combined.
                if (greatRez)
                {
                    SelectValues(fRD.ValSeries1, fRD.ValSeries2, fRD, gpsData);
                    CorrectValues(fRD.ValSeries1, fRD.ValSeries2, fRD, gpsData);
                    CorrectForTwoSensors(fRD.ValSeries1, fRD.ValSeries2, fRD.ValueSeriesSum);
                }
                // По устаревшему алгоритму расхода ДРТ
                else if (fRD.TypeAlgorithm1 == (int)DUTAlgorithms.FuelRate29 || fRD.TypeAlgorithm2 == (int)DUTAlgorithms.FuelRate29)
                {
                    // Runs when either sensor is type 29. Values build up only on records that
                    // carry event bit 18, and CorrectForTwoSensorsDiff subtracts the second sensor
                    // only when both sensors are type 29.
                    SelectValuesDiff(fRD.ValSeries1, fRD.ValSeries2, fRD, gpsData);
                    CorrectValuesDiff(fRD.ValSeries1, fRD.ValSeries2, fRD, gpsData);
                    CorrectForTwoSensorsDiff(fRD.ValSeries1, fRD.ValSeries2, fRD.ValueSeriesSum, fRD);
                }

                // The summation below is the same as in the overload that takes a prepared
                // dictionary.
                if (fRD.ValSeries1.Count > 0)
                {
                    IDictionary<long, double> valSeries = new Dictionary<long, double>();
                    if (fRD.ValueSeriesSum.Count > 0)
                        valSeries = fRD.ValueSeriesSum;
                    else
                        foreach (var valSeries1 in fRD.ValSeries1)
                        {
                            valSeries.Add(valSeries1.Key, valSeries1.Value.value);
                        }

                    float[] fuelRate = new float[valSeries.Count];
                    int i;
                    for (i = 1; i < fuelRate.Length && i < gpsData.Length; i++)
                    {
                        fuelRate[i - 1] = (float)(valSeries[gpsData[i].Id] - valSeries[gpsData[i - 1].Id]);
                    }
                    fuelRate[fuelRate.Length - 1] = 0.0f;

                    for (i = 0; i < fuelRate.Length; i++)
                    {
                        if (gpsData[i].Speed > vmin)
                        {
                            fuelUseInMotionDV += fuelRate[i];
                        }
                    }
                }
            }

            return fuelUseInMotionDV;
        }

        /// <summary>
        /// Определение количества топлива,
        /// затраченного при стоянке 
        /// </summary>
        /// <param name="d_rows">Выборка данных для расчета</param>
        public double GetFuelUseInStopDrt(FuelRateDictionarys frDict, GpsData[] d_rows, double vmin, double rot_min)
        {
            // Adds up the increments of records at or below vmin. When the vehicle has tachometer
            // rows, it also requires the engine rotation to be at least rot_min, so only standing
            // time with a running engine counts. Null or empty input returns 0.
            double fuelUseInMotionDV = 0;

            if (d_rows != null && d_rows.Length > 0)
            {
                #region Try to set the engin-rotation from tachometer table

                List<LocalCache.cymerioDataSet.TachometerValueRow> tachometerValue =
                    new List<LocalCache.cymerioDataSet.TachometerValueRow>();
                int j;
                int i = 0;
                // The scan runs only if the vehicle has any tachometer rows. Here a row is added
                // inside the loop at the moment of a match.
                if (bz.GetTachometerValueRows().Length > 0)
                {
                    foreach (GpsData d_row in d_rows)
                    {
                        for (j = i; j < CymerioDataSet.TachometerValue.Count; j++)
                        {
                            if (d_row.Id == CymerioDataSet.TachometerValue[j].Id)
                            {
                                tachometerValue.Add(CymerioDataSet.TachometerValue[j]);
                                i = j;
                                break;
                            }
                        }
                    }
                }
                #endregion

                if (frDict.ValSeries1.Count > 0)
                {
                    IDictionary<long, double> valSeries = new Dictionary<long, double>();
                    if (frDict.ValueSeriesSum.Count > 0)
                        valSeries = frDict.ValueSeriesSum;
                    else
                        foreach (var valSeries1 in frDict.ValSeries1)
                        {
                            valSeries.Add(valSeries1.Key, valSeries1.Value.value);
                        }

                    // Increments are formed the same way as in the motion methods: each record
                    // carries the rise to the next one, and the last slot is 0.
                    float[] fuelRate = new float[valSeries.Count];
                    for (i = 1; i < fuelRate.Length && i < d_rows.Length; i++)
                    {
                        fuelRate[i - 1] = (float)(valSeries[d_rows[i].Id] - valSeries[d_rows[i - 1].Id]);
                    }
                    fuelRate[fuelRate.Length - 1] = 0.0f;

                    // Tachometer row j is paired with d_rows[j] and fuelRate[j] by position. The j
                    // < fuelRate.Length test is evaluated before fuelRate[j] is read in the body.
                    if (tachometerValue.Count > 0)
                    {
                        for (j = 0; j < tachometerValue.Count; j++)
                        {
                            if (d_rows[j].Speed <= vmin && tachometerValue[j].Value >= rot_min && j < fuelRate.Length)
                            {
                                fuelUseInMotionDV += fuelRate[j];
                            }
                        }
                    }
                    else
                    {
                        // Without tachometer data every slow record counts, whatever the engine
                        // state.
                        for (i = 0; i < fuelRate.Length; i++)
                        {
                            if (d_rows[i].Speed <= vmin)
                            {
                                fuelUseInMotionDV += fuelRate[i];
                            }
                        }
                    }
                }
            }

            return fuelUseInMotionDV;
        }

        /// <summary>
        /// Определение количества топлива,
        /// затраченного при стоянке 
        /// </summary>
        /// <param name="d_rows">Выборка данных для расчета</param>
        public double GetFuelUseInStopDrt(GpsData[] d_rows, double vmin, double rot_min)
        {
            // Same sensor search as the motion overload with its own dictionaries, followed by the
            // standing-time summation with the optional tachometer condition.
            double fuelUseInMotionDV = 0;
            var fRD = new FuelRateDictionarys();

            if (d_rows != null && d_rows.Length > 0)
            {
                #region Try to set the engin-rotation from tachometer table

                List<LocalCache.cymerioDataSet.TachometerValueRow> tachometerValue =
                    new List<LocalCache.cymerioDataSet.TachometerValueRow>();
                int j;
                int i = 0;
                if (bz.GetTachometerValueRows().Length > 0)
                {
                    foreach (GpsData d_row in d_rows)
                    {
                        for (j = i; j < CymerioDataSet.TachometerValue.Count; j++)
                        {
                            if (d_row.Id == CymerioDataSet.TachometerValue[j].Id)
                            {
                                tachometerValue.Add(CymerioDataSet.TachometerValue[j]);
                                i = j;
                                break;
                            }
                        }
                    }
                }
                #endregion

                // Same meaning as in the motion overload: true only when a type-8 sensor was
                // found.
                bool greatRez = true;

                #region Try to set the data by type of algorithm 8

                fRD.FuelRateSensor1Exist = false;
                fRD.FuelRateSensor2Exist = false;
                fRD.Clear();
                FindSensorsDRT(fRD, AlgorithmType.FuelRate8);
                if (fRD.FuelRateSensor1Exist == false && fRD.FuelRateSensor2Exist == false)
                {
                    FindSensorsDRT(fRD, AlgorithmType.FuelRate24);
                    FindSensorsDRT(fRD, AlgorithmType.FuelRate25);
                    if (fRD.FuelRateSensor1Exist == false && fRD.FuelRateSensor2Exist == false)
                    {
                        FindSensorsDRT(fRD, AlgorithmType.FuelRate27);
                        if (fRD.FuelRateSensor1Exist == false && fRD.FuelRateSensor2Exist == false)
                        {
                            FindSensorsDRT(fRD, AlgorithmType.FuelRate29);
                            if (fRD.FuelRateSensor1Exist == false && fRD.FuelRateSensor2Exist == false)
                            {
                                return 0;
                            }
                            greatRez = false;
                        }
                        else
                        {
                            SelectValues(fRD.ValSeries1, fRD.ValSeries2, fRD, d_rows);
                            CorrectValuesDrtAdd(fRD.ValSeries1, fRD.ValSeries2, fRD.fuelRateSensor1, fRD.fuelRateSensor2, d_rows);
                            CorrectForTwoSensors(fRD.ValSeries1, fRD.ValSeries2, fRD.ValueSeriesSum);
                            greatRez = false;
                        }
                    }
                    else
                    {
                        SelectValues(fRD.ValSeries1, fRD.ValSeries2, fRD, d_rows);
                        CorrectValuesDrtAdd(fRD.ValSeries1, fRD.ValSeries2, fRD.fuelRateSensor1, fRD.fuelRateSensor2, d_rows);
                        CorrectForTwoSensors(fRD.ValSeries1, fRD.ValSeries2, fRD.ValueSeriesSum);
                        greatRez = false;
                    }
                }

                #endregion

                if (greatRez)
                {
                    SelectValues(fRD.ValSeries1, fRD.ValSeries2, fRD, d_rows);
                    CorrectValues(fRD.ValSeries1, fRD.ValSeries2, fRD, d_rows);
                    CorrectForTwoSensors(fRD.ValSeries1, fRD.ValSeries2, fRD.ValueSeriesSum);
                }
                // По устаревшему алгоритму расхода ДРТ
                else
                {
                    // Unlike the motion overload, the Diff corrections below also run for types
                    // 24, 25 and 27. CorrectValuesDiff acts only on type-29 sensors, and
                    // CorrectForTwoSensorsDiff returns unless both sensors are type 29, so those
                    // series pass through unchanged.
                    if (fRD.TypeAlgorithm1 == (int)DUTAlgorithms.FuelRate29 || fRD.TypeAlgorithm2 == (int)DUTAlgorithms.FuelRate29)
                    {
                        SelectValuesDiff(fRD.ValSeries1, fRD.ValSeries2, fRD, d_rows);
                    }
                    CorrectValuesDiff(fRD.ValSeries1, fRD.ValSeries2, fRD, d_rows);
                    CorrectForTwoSensorsDiff(fRD.ValSeries1, fRD.ValSeries2, fRD.ValueSeriesSum, fRD);
                }

                if (fRD.ValSeries1.Count > 0)
                {
                    IDictionary<long, double> valSeries = new Dictionary<long, double>();
                    if (fRD.ValueSeriesSum.Count > 0)
                        valSeries = fRD.ValueSeriesSum;
                    else
                        foreach (var valSeries1 in fRD.ValSeries1)
                        {
                            valSeries.Add(valSeries1.Key, valSeries1.Value.value);
                        }

                    float[] fuelRate = new float[valSeries.Count];
                    for (i = 1; i < fuelRate.Length && i < d_rows.Length; i++)
                    {
                        fuelRate[i - 1] = (float)(valSeries[d_rows[i].Id] - valSeries[d_rows[i - 1].Id]);
                    }
                    fuelRate[fuelRate.Length - 1] = 0.0f;

                    // Same positional pairing of tachometer rows with records as in the overload
                    // above.
                    if (tachometerValue.Count > 0)
                    {
                        for (j = 0; j < tachometerValue.Count; j++)
                        {
                            if (d_rows[j].Speed <= vmin && tachometerValue[j].Value >= rot_min && j < fuelRate.Length)
                            {
                                fuelUseInMotionDV += fuelRate[j];
                            }
                        }
                    }
                    else
                    {
                        for (i = 0; i < fuelRate.Length; i++)
                        {
                            if (d_rows[i].Speed <= vmin)
                            {
                                fuelUseInMotionDV += fuelRate[i];
                            }
                        }
                    }
                }
            }

            return fuelUseInMotionDV;
        }

        /// <summary>
        /// Общий расход топлива
        /// </summary>
        public double TotalExpenseDUT(GpsData[] d_rows, out double FuelStart, out double FuelEnd,
                                             out double FuelAdd, out double FuelSub)
        {
            // Returns start level plus refills minus end level, rounded to two decimals. For
            // example, start 50, refills 40 and end 60 give 30. All out values stay 0 when the
            // sample is empty, when no tank values exist, or when either end record has no tank
            // value.
            FuelStart = 0;
            FuelEnd = 0;
            FuelAdd = 0;
            FuelSub = 0;

            if (d_rows.Length == 0)
            {
                return 0;
            }

            // Runs the whole mileage and fuel pipeline on every call before any tank value is
            // read.
            var fD = TotalExpenseDUTPrepareData();

            if (fD.ValueFuelSum.Count == 0)
            {
                return 0;
            }

            // Both end records must have a tank value; otherwise the result is 0 and FuelStart and
            // FuelEnd stay 0.
            if (!fD.ValueFuelSum.ContainsKey(d_rows[0].Id) ||
                !fD.ValueFuelSum.ContainsKey(d_rows[d_rows.Length - 1].Id))
            {
                return 0;
            }

            FuelStart = Math.Round(fD.ValueFuelSum[d_rows[0].Id].value, 2);
            FuelEnd = Math.Round(fD.ValueFuelSum[d_rows[d_rows.Length - 1].Id].value, 2);


            LocalCache.cymerioDataSet.FuelReportRow[] FuelReport = GetFuelReportRow(d_rows);
            if (FuelReport.Length > 0)
            {
                // Positive dValue entries add up to refills and negative ones to drains. For
                // example, +40, -5 and -3 give FuelAdd 40 and FuelSub -8, which is reported as 8
                // below.
                foreach (var fuelReportRow in FuelReport)
                {
                    if (fuelReportRow.dValue > 0)
                        FuelAdd += fuelReportRow.dValue;
                    else if (fuelReportRow.dValue < 0)
                        FuelSub += fuelReportRow.dValue;
                }
            }

            FuelAdd = Math.Round(FuelAdd, 2);
            FuelSub = Math.Round(-FuelSub, 2);

            // FuelSub is not part of the formula. Any drop in level, drained or burned, shows in
            // the start/end difference.
            return Math.Round((FuelStart + FuelAdd - FuelEnd), 2);
        }

        /// <summary>
        /// Runs the Kilometrage algorithm and then the Fuel7 algorithm on the current vehicle. A
        /// fresh Fuel instance bound to the same vehicle then fills a FuelDictionarys, whose
        /// ValueFuelSum is later read by GPS record id.
        /// </summary>
        private FuelDictionarys TotalExpenseDUTPrepareData()
        {
            // Вычисляем пробег
            Algorithm alg = new Kilometrage();
            alg.SelectItem(bz);
            alg.Run();

            // Вычисляем топливо
            alg = new Fuel(AlgorithmType.Fuel7);
            alg.SelectItem(bz);
            alg.Run();
            
            // Прогружаем данные
            Fuel fuelCl = new Fuel();
            fuelCl.SelectItem(bz);

            var uFD = new FuelDictionarys();
            fuelCl.GettingValuesDUT(uFD);
            return uFD;
        }

        /// <summary>
        /// Fills frDict over all GpsDatas with the non-29 select and correct pair, which build
        /// running totals from counter increments. It builds the two-sensor difference only when
        /// neither sensor is type 29.
        /// </summary>
        public void GettingValuesDRT(FuelRateDictionarys frDict)
        {
            SelectValues(frDict.ValSeries1, frDict.ValSeries2, frDict, GpsDatas);
            CorrectValues(frDict.ValSeries1, frDict.ValSeries2, frDict, GpsDatas);

            if (frDict.TypeAlgorithm1 != (int)DUTAlgorithms.FuelRate29 &&
                frDict.TypeAlgorithm2 != (int)DUTAlgorithms.FuelRate29)
            {
                CorrectForTwoSensors(frDict.ValSeries1, frDict.ValSeries2, frDict.ValueSeriesSum);
            }
        }

        /// <summary>
        /// Diff variant: only type-29 sensors are read and built up on event bit 18. The two-sensor
        /// difference is built here only when neither type is 29, so with type-29 sensors it needs
        /// two series already filled in frDict.
        /// </summary>
        public void GettingValuesDRTDiff(FuelRateDictionarys frDict)
        {
            SelectValuesDiff(frDict.ValSeries1, frDict.ValSeries2, frDict, GpsDatas);
            CorrectValuesDiff(frDict.ValSeries1, frDict.ValSeries2, frDict, GpsDatas);

            if (frDict.TypeAlgorithm1 != (int)DUTAlgorithms.FuelRate29 &&
                frDict.TypeAlgorithm2 != (int)DUTAlgorithms.FuelRate29)
            {
                CorrectForTwoSensors(frDict.ValSeries1, frDict.ValSeries2, frDict.ValueSeriesSum);
            }
        }

        /// <summary>
        /// Same as the Diff variant but never builds a two-sensor difference.
        /// </summary>
        protected void GettingValuesDRTDiffer(FuelRateDictionarys frDict)
        {
            SelectValuesDiff(frDict.ValSeries1, frDict.ValSeries2, frDict, GpsDatas);
            CorrectValuesDiff(frDict.ValSeries1, frDict.ValSeries2, frDict, GpsDatas);
        }

        /// <summary>
        /// Uses the CorrectValuesDrtAdd correction for types 24, 25 and 27. It combines the two
        /// sensors under the same type-29 rule as the other variants.
        /// </summary>
        public void GettingValuesDRTAdd(FuelRateDictionarys frDict)
        {
            SelectValues(frDict.ValSeries1, frDict.ValSeries2, frDict, GpsDatas);
            CorrectValuesDrtAdd(frDict.ValSeries1, frDict.ValSeries2, frDict.fuelRateSensor1, frDict.fuelRateSensor2, GpsDatas);

            if (frDict.TypeAlgorithm1 != (int)DUTAlgorithms.FuelRate29 &&
              frDict.TypeAlgorithm2 != (int)DUTAlgorithms.FuelRate29)
            {
                CorrectForTwoSensors(frDict.ValSeries1, frDict.ValSeries2, frDict.ValueSeriesSum);
            }
        }

        /// <summary>
        /// Fueler mode uses one sensor: the second series and sensor are dropped after Clear.
        /// Passing null as the second series is never touched, because fuelRateSensor2 was just set
        /// to null and that branch is skipped.
        /// </summary>
        public void GettingValuesFuelerDRTDiff(FuelRateDictionarys frDict, int IsMovingUse)
        {
            frDict.Clear();
            frDict.ValSeries2 = null;
            frDict.fuelRateSensor2 = null;

            SelectValuesDiff(frDict.ValSeries1, null, frDict, GpsDatas);
            // IsMovingUse 0 holds the total steady on moving records; see CorrectFuelerValueDiff.
            CorrectFuelerValueDiff(frDict.ValSeries1, frDict.fuelRateSensor1, IsMovingUse);
        }

        /// <summary>
        /// Non-29 counterpart of the fueler setup: running totals come from counter increments,
        /// with the same single-sensor reset.
        /// </summary>
        public void GettingValuesFuelerDRT(FuelRateDictionarys frDict, int IsMovingUse)
        {
            frDict.Clear();
            frDict.ValSeries2 = null;
            frDict.fuelRateSensor2 = null;

            SelectValues(frDict.ValSeries1, null, frDict, GpsDatas);
            CorrectFuelerValue(frDict.ValSeries1, frDict.fuelRateSensor1, IsMovingUse);
        }

        public void GettingValuesFuelerDUTs(FuelRateDictionarys frDict, int IsMovingUse)
        {
            // Resets the level-sensor lists and reads one calibrated series per sensor over all
            // GpsDatas.
            frDict.ClearDut();

            SelectValuesDUT(frDict.ValueDutSeries, frDict.fuelDutSensors, GpsDatas);
        }


        #region SupportMethods

        /// <summary>
        /// Appends one dictionary per sensor to valueSeriesDut, in sensor order, so list index i
        /// belongs to fuelDutSensor[i]. A null sensor row or a null calibration ends the whole
        /// method, so later sensors get no series. A repeated record id keeps its first value.
        /// </summary>
        protected void SelectValuesDUT(List<IDictionary<long, double>> valueSeriesDut,
            List<LocalCache.cymerioDataSet.sensorsRow> fuelDutSensor, GpsData[] d_rows_sv)
        {
            Calibration.Calibrate calibrate = null;

            foreach (var sensorRow in fuelDutSensor)
            {
                calibrate = null;
                if (sensorRow != null)
                {
                    // Each sensor row is added to s_rowListDut right before Calibration() is
                    // called for it.
                    s_rowListDut.Add(sensorRow);
                    calibrate = Calibration();
                }
                if (calibrate == null)
                {
                    return;
                }
                var rezVal = new Dictionary<long, double>();
                
                foreach (var d_row in d_rows_sv)
                {
                    if (!rezVal.ContainsKey(d_row.Id))
                    {
                        rezVal.Add(d_row.Id,
                            calibrate.GetUserValue(d_row.Sensors, sensorRow.Length, sensorRow.StartBit,
                                sensorRow.K, sensorRow.B, sensorRow.S));
                    }
                }
                valueSeriesDut.Add(rezVal);
            }
        }

        /// <summary>
        /// Reads calibrated values only for sensors of type 29, storing the value and time under
        /// each record id. Add has no duplicate check, so a repeated record id throws
        /// ArgumentException. Nothing is added when calibration is null.
        /// </summary>
        protected void SelectValuesDiff(IDictionary<long, valueFuelSeries> valueSeries1,
                               IDictionary<long, valueFuelSeries> valueSeries2,
                               FuelRateDictionarys frd, GpsData[] d_rows_sv)
        {
            BaseReports.Procedure.Calibration.Calibrate cB1 = null;
            BaseReports.Procedure.Calibration.Calibrate cB2 = null;
            if (frd.fuelRateSensor1 != null && frd.TypeAlgorithm1 == (int)DUTAlgorithms.FuelRate29)
            {
                // s_row is assigned before Calibration() is called, and the second sensor
                // overwrites it. After the call s_row refers to the last sensor read.
                s_row = frd.fuelRateSensor1;
                cB1 = Calibration();
                if (cB1 != null)
                {
                    for (int i = 0; i < d_rows_sv.Length; i++)
                    {
                        var gpsVal = new valueFuelSeries();
                        gpsVal.value =
                            cB1.GetUserValue(d_rows_sv[i].Sensors, frd.fuelRateSensor1.Length,
                                frd.fuelRateSensor1.StartBit, frd.fuelRateSensor1.K, frd.fuelRateSensor1.B,
                                frd.fuelRateSensor1.S);
                        gpsVal.Time = d_rows_sv[i].Time;
                        valueSeries1.Add(d_rows_sv[i].Id, gpsVal);
                    }
                }
            }
            if (frd.fuelRateSensor2 != null && frd.TypeAlgorithm2 == (int)DUTAlgorithms.FuelRate29)
            {
                s_row = frd.fuelRateSensor2;
                cB2 = Calibration();

                if (cB2 != null)
                {
                    for (int i = 0; i < d_rows_sv.Length; i++)
                    {
                        var gpsVal = new valueFuelSeries();
                        gpsVal.value =
                            cB2.GetUserValue(d_rows_sv[i].Sensors, frd.fuelRateSensor2.Length,
                                frd.fuelRateSensor2.StartBit, frd.fuelRateSensor2.K, frd.fuelRateSensor2.B,
                                frd.fuelRateSensor2.S);
                        gpsVal.Time = d_rows_sv[i].Time;
                        valueSeries2.Add(d_rows_sv[i].Id, gpsVal);
                    }
                }
            }
        }

        /// <summary>
        /// Reads calibrated values for sensors of any type except 29. The first series skips
        /// repeated ids and swallows any add failure. The second series uses a plain Add, which
        /// throws on a repeated id.
        /// </summary>
        protected void SelectValues(IDictionary<long, valueFuelSeries> valueSeries1,
                               IDictionary<long, valueFuelSeries> valueSeries2,
                               FuelRateDictionarys frd, GpsData[] d_rows_sv)
        {
            BaseReports.Procedure.Calibration.Calibrate cB1 = null;
            BaseReports.Procedure.Calibration.Calibrate cB2 = null;
            if (frd.fuelRateSensor1 != null && frd.TypeAlgorithm1 != (int)DUTAlgorithms.FuelRate29)
            {
                s_row = frd.fuelRateSensor1;
                cB1 = Calibration();
                if (cB1 != null)
                {
                    for (int i = 0; i < d_rows_sv.Length; i++)
                    {
                        var gpsVal = new valueFuelSeries();
                        gpsVal.value =
                            cB1.GetUserValue(d_rows_sv[i].Sensors, frd.fuelRateSensor1.Length,
                                frd.fuelRateSensor1.StartBit, frd.fuelRateSensor1.K, frd.fuelRateSensor1.B,
                                frd.fuelRateSensor1.S);
                        gpsVal.Time = d_rows_sv[i].Time;
                        try
                        {
                            if (!valueSeries1.ContainsKey(d_rows_sv[i].Id))
                            {
                                valueSeries1.Add(d_rows_sv[i].Id, gpsVal);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            if (frd.fuelRateSensor2 != null && frd.TypeAlgorithm2 != (int)DUTAlgorithms.FuelRate29)
            {
                s_row = frd.fuelRateSensor2;
                cB2 = Calibration();

                if (cB2 != null)
                {
                    for (int i = 0; i < d_rows_sv.Length; i++)
                    {
                        var gpsVal = new valueFuelSeries();
                        gpsVal.value =
                            cB2.GetUserValue(d_rows_sv[i].Sensors, frd.fuelRateSensor2.Length,
                                frd.fuelRateSensor2.StartBit, frd.fuelRateSensor2.K, frd.fuelRateSensor2.B,
                                frd.fuelRateSensor2.S);
                        gpsVal.Time = d_rows_sv[i].Time;
                        valueSeries2.Add(d_rows_sv[i].Id, gpsVal);
                    }
                }
            }
        }

        /// <summary>
        /// Applies the DrtAdd correction to each non-null sensor's series whatever its algorithm
        /// type.
        /// </summary>
        protected void CorrectValuesDrtAdd(IDictionary<long, valueFuelSeries> valueSeries1,
                                  IDictionary<long, valueFuelSeries> valueSeries2,
                                  LocalCache.cymerioDataSet.sensorsRow fuelRateSensor1, LocalCache.cymerioDataSet.sensorsRow fuelRateSensor2, GpsData[] gpsData)
        {
            if (fuelRateSensor1 != null)
            {
                CorrectSeriesValuesDrtAdd(valueSeries1, fuelRateSensor1, gpsData);
            }
            if (fuelRateSensor2 != null)
            {
                CorrectSeriesValuesDrtAdd(valueSeries2, fuelRateSensor2, gpsData);
            }
        }

        /// <summary>
        /// Builds running totals from event bit 18 only for sensors of type 29; others are left as
        /// read.
        /// </summary>
        protected void CorrectValuesDiff(IDictionary<long, valueFuelSeries> valueSeries1,
                                  IDictionary<long, valueFuelSeries> valueSeries2,
                                   FuelRateDictionarys frd, GpsData[] gpsData)
        {
            if (frd.fuelRateSensor1 != null && frd.TypeAlgorithm1 == (int)DUTAlgorithms.FuelRate29)
            {
                CorrectSeriesValuesDiff(valueSeries1, frd.fuelRateSensor1, gpsData);
            }
            if (frd.fuelRateSensor2 != null && frd.TypeAlgorithm2 == (int)DUTAlgorithms.FuelRate29)
            {
                CorrectSeriesValuesDiff(valueSeries2, frd.fuelRateSensor2, gpsData);
            }
        }

        /// <summary>
        /// Builds running totals from counter increments only for sensors not of type 29.
        /// </summary>
        protected void CorrectValues(IDictionary<long, valueFuelSeries> valueSeries1,
                                  IDictionary<long, valueFuelSeries> valueSeries2,
                                   FuelRateDictionarys frd, GpsData[] gpsData)
        {
            if (frd.fuelRateSensor1 != null && frd.TypeAlgorithm1 != (int)DUTAlgorithms.FuelRate29)
            {
                CorrectSeriesValues(valueSeries1, frd.fuelRateSensor1, gpsData);
            }
            if (frd.fuelRateSensor2 != null && frd.TypeAlgorithm2 != (int)DUTAlgorithms.FuelRate29)
            {
                CorrectSeriesValues(valueSeries2, frd.fuelRateSensor2, gpsData);
            }
        }

        /// <summary>
        /// Turns raw readings into a total that starts at zero. Only steps smaller than 2 in size
        /// survive. Zeroed points take the previous total, and jumps above 10 are flattened. For
        /// example, 100, 101, 102, 102, 103 becomes 0, 1, 1, 2, 3: the repeated 102 has a zero step
        /// and is carried forward. A single-entry series fails on the last-step index, and the
        /// error box is shown.
        /// </summary>
        private void CorrectSeriesValuesDrtAdd(IDictionary<long, valueFuelSeries> series,
                                          LocalCache.cymerioDataSet.sensorsRow sensor, GpsData[] gpsData)
        {
            try
            {
                if (series.Count == 0)
                {
                    return;
                }
                var fuelRateDrt = new double[series.Count];
                fuelRateDrt[0] = 0;
                var valueFuelSerDrt = new KeyValuePair<long, valueFuelSeries>[series.Count];
                // Writing through Value.value compiles only because valueFuelSeries is a reference
                // type. Every change to this array therefore changes the objects held in series.
                series.CopyTo(valueFuelSerDrt, 0);
                int i;
                for (i = 1; i < series.Count; i++)
                {
                    // Slot i-1 holds the drop from reading i-1 to reading i, so a rising counter
                    // gives negative numbers.
                    fuelRateDrt[i - 1] = valueFuelSerDrt[i - 1].Value.value - valueFuelSerDrt[i].Value.value;
                }
                // The last slot repeats the final step as an absolute value, so the last reading
                // is judged by the same size rule.
                fuelRateDrt[series.Count - 1] = Math.Abs(valueFuelSerDrt[series.Count - 2].Value.value -
                                                         valueFuelSerDrt[series.Count - 1].Value.value);
                for (i = 0; i < series.Count; i++)
                {
                    // Steps of 2 or more count as faults and are zeroed together with zero steps.
                    if (Math.Abs(fuelRateDrt[i]) >= 2)
                    {
                        fuelRateDrt[i] = 0;
                    }
                }

                if (Math.Abs(fuelRateDrt[0]) >= 2)
                {
                    fuelRateDrt[0] = 0;
                }

                for (i = 0; i < series.Count; i++)
                {
                    // A reading whose step was zeroed is replaced with 0. The next loop treats
                    // that 0 as a gap.
                    if (fuelRateDrt[i] == 0)
                    {
                        valueFuelSerDrt[i].Value.value = 0;
                    }
                }

                double curRez = 0;
                int pozCurRez = 0;
                int t;
                // Leading gaps are filled with the first surviving reading, so the series starts
                // from a real value.
                for (t = 0; t < series.Count; t++)
                {
                    if (valueFuelSerDrt[t].Value.value != 0)
                    {
                        curRez = valueFuelSerDrt[t].Value.value;
                        pozCurRez = t;
                        break;
                    }
                }
                for (i = 0; i < pozCurRez; i++)
                {
                    valueFuelSerDrt[i].Value.value = curRez;
                }
                // curRez becomes the starting reading. Surviving readings are shifted down by it,
                // and each gap copies the value before it, so the series starts at 0.
                curRez = valueFuelSerDrt[0].Value.value;
                for (t = 0; t < series.Count; t++)
                {
                    if (valueFuelSerDrt[t].Value.value != 0)
                    {
                        valueFuelSerDrt[t].Value.value = valueFuelSerDrt[t].Value.value - curRez;
                    }
                    else if (t - 1 >= 0)
                    {
                        valueFuelSerDrt[t].Value.value = valueFuelSerDrt[t - 1].Value.value;
                    }
                    else
                    {
                        valueFuelSerDrt[t].Value.value = 0;
                    }
                }
                for (i = 0; i < series.Count; i++)
                {
                    fuelRateDrt[i] = valueFuelSerDrt[i].Value.value;
                }
                double tempVal = 0;
                double curVal = 0;
                bool repairBool = false;
                // A step larger than 10 is cut to a flat step, and the size of that first jump is
                // stored. Each following big step is moved down by the same jump, so the series
                // keeps its shape. Any small step ends repair mode. For example, 0, 1, 15, 16
                // becomes 0, 1, 1, 2.
                for (i = 0; i < series.Count - 1; i++)
                {
                    if (Math.Abs(fuelRateDrt[i] - fuelRateDrt[i + 1]) > 10 && repairBool == false)
                    {
                        tempVal = fuelRateDrt[i + 1];
                        curVal = fuelRateDrt[i];
                        fuelRateDrt[i + 1] = fuelRateDrt[i];
                        repairBool = true;
                    }
                    else if (Math.Abs(fuelRateDrt[i] - fuelRateDrt[i + 1]) > 10 && repairBool != false)
                    {
                        fuelRateDrt[i + 1] = curVal + (fuelRateDrt[i + 1] - tempVal);
                    }
                    else
                    {
                        repairBool = false;
                    }
                }
                // The final point gets the same cut against the second-to-last point.
                if (Math.Abs(fuelRateDrt[series.Count - 1] - fuelRateDrt[series.Count - 2]) > 10)
                {
                    fuelRateDrt[series.Count - 1] = fuelRateDrt[series.Count - 2];
                }
                // Results are written back by key, so series keys stay the same and only values
                // change.
                for (i = 0; i < series.Count; i++)
                {
                    series[valueFuelSerDrt[i].Key].value = fuelRateDrt[i];
                }
            }
            catch (Exception ex)
            {
                // Errors are shown in a modal box rather than thrown. Values already written to
                // the shared objects before the failure remain.
                XtraMessageBox.Show(ex.Message + "\n" + ex.StackTrace, "Error CorrectSeriesValuesDrtAdd",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Fetches the records logged between two log ids through the getDiapasone or
        /// getDiapasone64 stored procedure. It turns each row into a GpsData with time, packet id,
        /// events, sensor bytes and a value calibrated with the given sensor's fields.
        /// </summary>
        private List<GpsData> getAdditionsData(LocalCache.cymerioDataSet.sensorsRow sensor, int prevLogId, int curLogId, int mobitelId, Boolean Is64Packet)
        {
            DataTable dtOut = null;
            using (DriverDb db = new DriverDb())
            {
                db.NewSqlConnection(db.CS);
                db.NewSqlCommand();

                db.CommandSqlConnection();
                db.CommandTimeout(800);
                db.CommandType(CommandType.StoredProcedure);
                if (Is64Packet)
                {
                    db.CommandText("getDiapasone64");
                }
                else
                {
                    db.CommandText("getDiapasone");
                }
                db.CommandParametersAdd(db.ParamPrefics + "mobile", db.GettingInt32(), mobitelId);
                db.CommandParametersAdd(db.ParamPrefics + "prevLogId", db.GettingInt32(), prevLogId);
                db.CommandParametersAdd(db.ParamPrefics + "currLogId", db.GettingInt32(), curLogId);

                db.SqlConnectionOpen();
                db.SqlDataReader = db.CommandExecuteReader();
                dtOut = db.GetDataTable(db.GetCommand);
                db.SqlConnectionClose();
            }

            List<GpsData> gpsData = new List<GpsData>();

            if (dtOut != null)
            {
                var calibrateClass = Calibration();

                for (int i = 0; i < dtOut.Rows.Count; i++)
                {
                    DateTime time = new DateTime();
                    try
                    {
                        String sTime = dtOut.Rows[i]["time"].ToString();
                        // An empty time is replaced with a fixed default timestamp; a row whose
                        // time still fails to parse is skipped.
                        if (sTime == "")
                            sTime = "01.01.2001 00:00:00";

                        time = System.Convert.ToDateTime(sTime);
                    }
                    catch (Exception)
                    {
                        continue;
                    }

                    var gpsRow = new GpsData();
                    gpsRow.Time = time;
                    System.Convert.ToUInt32(dtOut.Rows[i]["DataGps_ID"].ToString());
                    gpsRow.SrvPacketID = System.Convert.ToInt64(dtOut.Rows[i]["srvPack"].ToString());
                    gpsRow.Events = System.Convert.ToUInt32(dtOut.Rows[i]["Events"].ToString());
                    byte[] sens;
                    // For 64-bit packets the sensor text is read as Base64, and as raw ASCII bytes
                    // if that fails; a second failure shows a box and returns the records built so
                    // far. The bytes are right-aligned in 25 bytes and then reversed, so [a,b,c]
                    // becomes [c,b,a,0,...]. More than 25 bytes makes CopyTo throw.
                    if (Is64Packet)
                    {
                        byte[] tempArr;
                        sens = null;
                        tempArr = new byte[25];
                        try
                        {
                            sens = System.Convert.FromBase64String(
                                            dtOut.Rows[i]["sensor"].ToString());
                        }
                        catch (Exception)
                        {
                            try
                            {
                                sens = System.Text.Encoding.ASCII.GetBytes(dtOut.Rows[i]["sensor"].ToString());
                            }
                            catch (Exception exp)
                            {
                                DevExpress.XtraEditors.XtraMessageBox.Show(exp.Message + "\n" + exp.StackTrace, "Exception of convert string to byte");

                                return gpsData;
                            }
                        }
                        sens.CopyTo(tempArr, 25 - sens.Length);
                        Array.Reverse(tempArr);
                        gpsRow.Sensors = tempArr;
                    }
                    else
                    {
                        // Otherwise the sensor column is a decimal ulong, split into 8 bytes in
                        // the platform's byte order.
                        ulong sens1 = Convert.ToUInt64(dtOut.Rows[i]["sensor"].ToString());
                        gpsRow.Sensors = BitConverter.GetBytes(sens1);
                    }

                    gpsRow.SensorValue = calibrateClass.GetUserValue(gpsRow.Sensors, sensor.Length,
                                                                 sensor.StartBit, sensor.K,
                                                                 sensor.B, sensor.S);
                    gpsData.Add(gpsRow);
                }
            }
            return gpsData;
        }

        /// <summary>
        /// Builds a running total in which only records with event bit 18 add their reading, and
        /// all others repeat the previous total. For example, readings 5, 3, 4 with the bit set on
        /// the first and third records give 5, 5, 9. Position i of the copied array is paired with
        /// gpsData[i], so both must be in the same record order.
        /// </summary>
        private void CorrectSeriesValuesDiff(IDictionary<long, valueFuelSeries> series,
                                        LocalCache.cymerioDataSet.sensorsRow sensor, GpsData[] gpsData)
        {
            if (series.Count == 0)
            {
                return;
            }
            if (sensor == null)
            {
                return;
            }

            var valueFuelSerDrt = new KeyValuePair<long, valueFuelSeries>[series.Count];
            series.CopyTo(valueFuelSerDrt, 0);
            double repV = 0;
            for (var i = 0; i < valueFuelSerDrt.Length; i++)
            {
                if ((gpsData[i].Events & EventBit18) == EventBit18)
                {
                    repV += series[valueFuelSerDrt[i].Key].value;
                }
                series[valueFuelSerDrt[i].Key].value = repV;
            }
        }

        /// <summary>
        /// Turns counter readings into a running total from zero. A rise adds its difference. A
        /// drop, taken as a counter reset, adds the new reading plus, when event bits allow, an
        /// estimate of the counts lost before the wrap. Zero runs inside the total are then
        /// replaced by averages. For example, raw 100, 110, 115 gives 0, 10, 15.
        /// </summary>
        private void CorrectSeriesValues(IDictionary<long, valueFuelSeries> series,
                                        LocalCache.cymerioDataSet.sensorsRow sensor, GpsData[] gpsData)
        {
            if (series.Count == 0)
            {
                return;
            }

            double[] fuelRateDrt = new double[series.Count];
            fuelRateDrt[0] = 0;

            var valueFuelSerDrt = new KeyValuePair<long, valueFuelSeries>[series.Count];
            series.CopyTo(valueFuelSerDrt, 0);

            // Starts empty and is fetched again only when a drop spans a gap of more than one log
            // id. Otherwise the array from an earlier fetch is reused, filtered by the current
            // time window.
            TrackControl.Vehicles.GpsData[] vhGPS = new TrackControl.Vehicles.GpsData[0];

            for (var i = 1; i < series.Count; i++)
            {
                if (valueFuelSerDrt[i].Value.value >= valueFuelSerDrt[i - 1].Value.value)
                {
                    fuelRateDrt[i] = valueFuelSerDrt[i].Value.value - valueFuelSerDrt[i - 1].Value.value;
                }
                else
                {
                    ////////////////////////////////////DrtRepair/////////////////////////////////////////////
                    fuelRateDrt[i] = valueFuelSerDrt[i].Value.value;

                    #region old algorythm
                    // The wrap estimate is made only when bit 7 is clear on the previous record
                    // and bits 19 and 20 are clear on the current one.
                    if ((gpsData[i - 1].Events & EventBit7) == 0 &&
                        (gpsData[i].Events & EventBit20) == 0 &&
                        (gpsData[i].Events & EventBit19) == 0)
                    {
                        DateTime previousTime = valueFuelSerDrt[i - 1].Value.Time;
                        int previousLogId = gpsData[i - 1].LogId;
                        DateTime currentTime = valueFuelSerDrt[i].Value.Time;
                        int currentLogId = gpsData[i].LogId;

                        if (currentLogId - previousLogId > 1)
                        {
                            vhGPS = getAdditionsData(sensor, previousLogId, currentLogId, bz.Mobitel_ID, bz.Is64bitPackets).ToArray();
                        }

                        // отбираем данные только положительные и в интервале
                        List<GpsData> interimArray = new List<GpsData>();
                        // Keeps fetched records that are flagged Valid and lie strictly between
                        // the two readings' times.
                        if (vhGPS != null)
                        {
                            for (int j = 0; j < vhGPS.Length; j++)
                            {
                                if (vhGPS[j].Valid && vhGPS[j].Time > previousTime && vhGPS[j].Time < currentTime)
                                {
                                    interimArray.Add(vhGPS[j]);
                                }
                            }
                        }
                        GpsData[] additionalArray = interimArray.ToArray();

                        // -1 when there is no settings row. OverflowOccurred then keeps the
                        // existing MAX_COUNT_PER_SEC, and the measured rate below can never
                        // replace it.
                        double FuelRate = -1;
                        double prevVal = valueFuelSerDrt[i - 1].Value.value;
                        double curVal = valueFuelSerDrt[i].Value.value;
                        if (set_row != null)
                        {
                            FuelRate = set_row.AvgFuelRatePerHour;
                        }

                        double timeInterval = 0;
                        double res1 = 0;
                        bool resBool = false;
                        if (additionalArray != null)
                        {
                            // The last fetched record with a zero reading marks when the counter
                            // restarted. Its time shortens the interval used for the measured
                            // rate.
                            for (int k = additionalArray.Length - 1; k >= 0; k--)
                            {
                                if (additionalArray[k].SensorValue == 0)
                                {
                                    previousTime = additionalArray[k].Time;
                                    resBool = true;
                                    break;
                                }
                            }
                            // The interval is converted to hours; 90 minutes gives 1.5.
                            timeInterval = (currentTime - previousTime).TotalMilliseconds / 1000 / 3600;
                            if (timeInterval > 0)
                                if (resBool)
                                {
                                    // Measured rate equals the drop divided by hours. It replaces
                                    // the configured hourly rate only when it is positive and
                                    // lower. For example, 1000 down to 10 over 1.5 h gives 660.
                                    res1 = (prevVal - curVal) / timeInterval;
                                    if (res1 > 0 && res1 < FuelRate)
                                    {
                                        FuelRate = res1;
                                    }
                                }
                        }

                        // Adds the counts estimated between the previous reading and the counter
                        // top when OverflowOccurred finds a wrap plausible.
                        var rezVal = GetCalculatedValue(prevVal, previousTime,
                            curVal, currentTime, sensor.K, FuelRate);
                        fuelRateDrt[i] += rezVal;
                    }
                    #endregion

                    //////////////////////////////////end/////////////////////////////////////////////
                }
            }
            // Running total: the first record is 0, and each later one adds its increment.
            series[valueFuelSerDrt[0].Key].value = 0;
            for (var i = 1; i < valueFuelSerDrt.Length; i++)
            {
                series[valueFuelSerDrt[i].Key].value = series[valueFuelSerDrt[i - 1].Key].value + fuelRateDrt[i];
            }
            List<int> changePoint = new List<int>();
            bool startRez = true;

            #region find changepoint
            // Records where the total changes between zero and non-zero, in start/end pairs. A
            // zero run still open at the end is closed with the last index, so the list always has
            // an even count.
            for (int i = 0; i < series.Count; i++)
            {
                double rezVal1 = series[valueFuelSerDrt[i].Key].value;
                if (rezVal1 == 0 && startRez != false)
                {
                    changePoint.Add(i);
                    startRez = false;
                }
                else if (rezVal1 != 0 && startRez == false)
                {
                    startRez = true;
                    changePoint.Add(i);
                }
            }
            if (startRez == false)
            {
                changePoint.Add(series.Count - 1);
            }
            #endregion
            #region Делаем аппроксимацию средним значением
            // The zero run that begins at index 0 is left alone. Any other run ending before the
            // last record is filled with the mean of the totals just before and just after it. For
            // example, 10, 0, 0, 14 becomes 10, 12, 12, 14. A run that reaches the end stays zero.
            for (int i = 0; i < changePoint.Count; i += 2)
            {
                if (changePoint[i] != 0)
                {
                    double tempRez;
                    double rezVal1;
                    tempRez = series[valueFuelSerDrt[changePoint[i] - 1].Key].value;

                    if (changePoint[i + 1] != series.Count - 1)
                    {
                        rezVal1 = series[valueFuelSerDrt[changePoint[i + 1]].Key].value;

                        double av = (tempRez + rezVal1) / 2;
                        for (int j = changePoint[i]; j < changePoint[i + 1]; j++)
                        {
                            series[valueFuelSerDrt[j].Key].value = av;
                        }
                    }
                }
            }
            #endregion
        }
        #region Обработка технического переполнения (утечка)
        /// <summary>
        /// Returns how many counts were left before the counter top, 1016 × K minus the previous
        /// reading, when a wrap is plausible and that amount is not negative. Otherwise it returns
        /// 0. For example, K = 0.5 and a previous reading of 500 give 8.
        /// </summary>
        public double GetCalculatedValue(double prevValue, System.DateTime prevTime,
                                double curValue, System.DateTime curTime, double sensorK, double setAvgFuelRatePerHour)
        {
            if (OverflowOccurred(prevValue, prevTime, curValue, curTime, sensorK, setAvgFuelRatePerHour))
            {
                
				double rezVal = 1016*sensorK - prevValue;
                if (rezVal >= 0)
                {
                    return rezVal;
                }
            }
            return 0;
        }
        #endregion

        /// <summary>
        /// Runs the counter correction on each series with the sensor at the same list index, so
        /// both lists must line up. With IsMovingUse 0 it then holds each total steady on moving
        /// records, as in CorrectFuelerValueDiff. Records are paired with GpsDatas by position.
        /// </summary>
        private void CorrectFuelerValueDUT(List<IDictionary<long, valueFuelSeries>> seriesList,
                                        List<LocalCache.cymerioDataSet.sensorsRow> sensorList, int IsMovingUse)
        {
            if (seriesList.Count == 0)
            {
                return;
            }
            int iSens = 0;
            
            foreach (var series in seriesList)
            {
                LocalCache.cymerioDataSet.sensorsRow sensor = sensorList[iSens];
                CorrectSeriesValues(series, sensor, GpsDatas);
                if (IsMovingUse == 0)
                {
                    // prevVal tracks the uncorrected total, so each step is measured on original
                    // values. A moving record repeats the previous corrected total, and a standing
                    // record adds its own step. For example, totals 0, 2, 5, 6 with speeds 0, 10,
                    // 0, 0 give 0, 0, 3, 4.
                    KeyValuePair<long, valueFuelSeries>[] valueFuelSerDrt = new KeyValuePair<long, valueFuelSeries>[series.Count];
                    series.CopyTo(valueFuelSerDrt, 0);
                    var prevVal = valueFuelSerDrt[0].Value.value;
                    for (var i = 1; i < valueFuelSerDrt.Length; i++)
                    {
                        var valNew = series[valueFuelSerDrt[i].Key].value - prevVal;
                        prevVal = series[valueFuelSerDrt[i].Key].value;

                        if (GpsDatas[i].Speed > 0)
                        {
                            series[valueFuelSerDrt[i].Key].value = series[valueFuelSerDrt[i - 1].Key].value;
                        }
                        else
                        {
                            series[valueFuelSerDrt[i].Key].value = series[valueFuelSerDrt[i - 1].Key].value + valNew;
                        }
                    }
                }
                iSens++;
            }
        }

        /// <summary>
        /// Single-series version: builds running totals through the counter correction, then with
        /// IsMovingUse 0 drops the growth recorded while moving.
        /// </summary>
        private void CorrectFuelerValue(IDictionary<long, valueFuelSeries> series,
                                        LocalCache.cymerioDataSet.sensorsRow sensor, int IsMovingUse)
        {
            if (series.Count == 0)
            {
                return;
            }

            #region Корректируем со смещением для текущего значения на один шаг
            CorrectSeriesValues(series, sensor, GpsDatas);
            #endregion
            if (IsMovingUse == 0)
            {
                KeyValuePair<long, valueFuelSeries>[] valueFuelSerDrt = new KeyValuePair<long, valueFuelSeries>[series.Count];
                series.CopyTo(valueFuelSerDrt, 0);
                // Same hold-while-moving pass as the list version, with records paired to GpsDatas
                // by position.
                var prevVal = valueFuelSerDrt[0].Value.value;
                for (var i = 1; i < valueFuelSerDrt.Length; i++)
                {
                    var valNew = series[valueFuelSerDrt[i].Key].value - prevVal;
                    prevVal = series[valueFuelSerDrt[i].Key].value;

                    if (GpsDatas[i].Speed > 0)
                    {
                        series[valueFuelSerDrt[i].Key].value = series[valueFuelSerDrt[i - 1].Key].value;
                    }
                    else
                    {
                        series[valueFuelSerDrt[i].Key].value = series[valueFuelSerDrt[i - 1].Key].value + valNew;
                    }
                }
            }
        }

        /// <summary>
        /// Event-bit-18 version of the fueler correction: builds the running total from flagged
        /// records only, then with IsMovingUse 0 drops the growth on moving records.
        /// </summary>
        private void CorrectFuelerValueDiff(IDictionary<long, valueFuelSeries> series,
                                       LocalCache.cymerioDataSet.sensorsRow sensor, int IsMovingUse)
        {
            if (series.Count == 0)
            {
                return;
            }

            #region Корректируем со смещением для текущего значения на один шаг
            CorrectSeriesValuesDiff(series, sensor, GpsDatas);
            #endregion

            if (IsMovingUse == 0)
            {
                KeyValuePair<long, valueFuelSeries>[] valueFuelSerDrt = new KeyValuePair<long, valueFuelSeries>[series.Count];
                series.CopyTo(valueFuelSerDrt, 0);
                // prevVal keeps the uncorrected total, so a held value on a moving record does not
                // change the steps measured after it.
                var prevVal = valueFuelSerDrt[0].Value.value;
                for (var i = 1; i < valueFuelSerDrt.Length; i++)
                {
                    var valNew = series[valueFuelSerDrt[i].Key].value - prevVal;
                    prevVal = series[valueFuelSerDrt[i].Key].value;

                    if (GpsDatas[i].Speed > 0)
                    {
                        series[valueFuelSerDrt[i].Key].value = series[valueFuelSerDrt[i - 1].Key].value;
                    }
                    else
                    {
                        series[valueFuelSerDrt[i].Key].value = series[valueFuelSerDrt[i - 1].Key].value + valNew;
                    }
                }
            }
        }

        /// <summary>
        /// Finds the two records' times by id in GpsDatas, where First throws if an id is missing.
        /// It reports a wrap when the interval's seconds × K × MAX_COUNT_PER_SEC reach the counts
        /// from the previous reading to the counter top plus the current reading.
        /// </summary>
        private bool OverflowOccurredOld(KeyValuePair<long, double> previous, KeyValuePair<long, double> current, double sensorK)
        {
            if (set_row != null)
            {
                MAX_COUNT_PER_SEC = (int)(set_row.AvgFuelRatePerHour * 2 / 3600 / sensorK);
            }
            var timeInterval = (Algorithm.GpsDatas.First(gps => gps.Id == current.Key).Time -
                                Algorithm.GpsDatas.First(gps => gps.Id == previous.Key).Time).TotalSeconds
                               * sensorK * MAX_COUNT_PER_SEC;
            var diff = MAX_SENSOR_BOARD_VALUE * sensorK - previous.Value + current.Value;
            return timeInterval >= diff;
        }

        /// <summary>
        /// A wrap is plausible when the most the counter could advance in the interval is at least
        /// the distance from the previous reading to the top plus the current reading. For example,
        /// rate 3600 and K 0.5 give a maximum of 4; 60 s then allow 120 against 508 - 500 + 10 =
        /// 18, so the check is true.
        /// </summary>
        private bool OverflowOccurred(double prevValue, DateTime prevTime,
                                double curValue, DateTime curTime, double sensorK, double setAvgFuelRatePerHour)
        {
            // A negative rate keeps the stored MAX_COUNT_PER_SEC. The int cast truncates, so rates
            // giving less than one count per second set it to 0 and leave the allowance at 0.
            if (setAvgFuelRatePerHour >= 0)
            {
                MAX_COUNT_PER_SEC = (int)(setAvgFuelRatePerHour * 2 / 3600 / sensorK);
            }

            System.TimeSpan t = curTime - prevTime;
            double timeInterval = t.TotalMilliseconds / 1000;
            double diff = timeInterval * sensorK * MAX_COUNT_PER_SEC;
            double diff1 = MAX_SENSOR_BOARD_VALUE * sensorK - prevValue + curValue;
            return diff >= diff1;
        }

        /// <summary>
        /// Корректировка суммарного расхода из двух показаний датчика
        /// </summary>
        protected void CorrectForTwoSensors(IDictionary<long, valueFuelSeries> valueSeris1,
                            IDictionary<long, valueFuelSeries> valueSeris2, IDictionary<long, double> valueSerisSum)
        {
            // Builds first-minus-second for each key of the first series and keeps entries already
            // present. It runs only when both series have data, so with one sensor the sum stays
            // empty and callers use ValSeries1. For example, 120 and 20 give 100. A key missing
            // from the second series is rethrown as InvalidOperationException.
            if (valueSeris1.Count > 0 && valueSeris2.Count > 0)
            {
                foreach (var valSer1 in valueSeris1)
                {
                    try
                    {
                        if (!valueSerisSum.ContainsKey(valSer1.Key))
                        {
                            valueSerisSum.Add(valSer1.Key, valueSeris1[valSer1.Key].value - valueSeris2[valSer1.Key].value);
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new InvalidOperationException(ex.Message, ex);
                    }
                }
            }
        }

        /// <summary>
        /// Корректировка суммарного расхода из двух показаний датчика
        /// </summary>
        protected void CorrectForTwoSensorsDiff(IDictionary<long, valueFuelSeries> valueSeris1,
                            IDictionary<long, valueFuelSeries> valueSeris2, IDictionary<long, double> valueSerisSum, FuelRateDictionarys frDct)
        {
            // Does nothing unless both sensors are type 29; the subtraction after that is the same
            // as in CorrectForTwoSensors.
            if (frDct.TypeAlgorithm1 != (int)DUTAlgorithms.FuelRate29 ||
              frDct.TypeAlgorithm2 != (int)DUTAlgorithms.FuelRate29)
                return;
            if (valueSeris1.Count > 0 && valueSeris2.Count > 0)
            {
                foreach (var valSer1 in valueSeris1)
                {
                    try
                    {
                        if (!valueSerisSum.ContainsKey(valSer1.Key))
                        {
                            valueSerisSum.Add(valSer1.Key, valueSeris1[valSer1.Key].value - valueSeris2[valSer1.Key].value);
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new InvalidOperationException(ex.Message, ex);
                    }
                }
            }
        }

        #endregion
    }
}
