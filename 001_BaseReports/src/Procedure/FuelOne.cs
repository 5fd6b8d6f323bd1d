/*
 * Finds fuelings and discharges in fuel-level sensor readings along one vehicle's GPS track, adds
 * them as FuelReport rows and builds per-sensor and overall summaries. Run first calls
 * GettingValuesDUT, which calibrates each sensor's reading at every point of Algorithm.GpsDatas,
 * fills gaps of non-positive readings, smooths within each kilometrage row and sums the sensors
 * into ValueFuelSum. It then reshapes the kilometrage rows, and for each row
 * CountBeginAndEndFuelValue picks begin and end levels, by trend-line extrapolation or by a search
 * inside the stop as useMinMaxAlgoritm selects. Positions in each sensor series are read as
 * positions in Algorithm.GpsDatas, and fuelDictionary is cleared when Run ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;

using TrackControl.General;
using TrackControl.Reports;
using TrackControl.Vehicles;

using BaseReports.Procedure.Calibration;

using TrackControl.General.DatabaseDriver;
namespace BaseReports.Procedure
{
    /// <summary>
    /// The AlgorithmType given to the constructor or to SettingAlgoritm decides which sensors
    /// FindSensorsDUT picks, and it is stamped on every report row. The fields below are state
    /// shared between Run and its helpers for the length of one run.
    /// </summary>
    public class FuelOne : PartialAlgorithms,
                           IAlgorithm
    {
        #region Private variables
        
        /// <summary>
        /// Mode 5 collapses all kilometrage rows into one span covering the whole trip, and Run
        /// then searches that span as in mode 2.
        /// </summary>
        private const int MIN_MAX_ALL_TIME_IS_STOP = 5;
        /// <summary>
        /// Mode 3 is resolved per row in Run. A preliminary mode-0 estimate picks mode 1 for a rise
        /// and mode 2 for a drop, and the row is skipped when begin and end are equal.
        /// </summary>
        private const int MIN_MAX_AGGREGATE_ON_STOP_ONLY_OUT = 3;
        /// <summary>
        /// Mode 2 takes each stretch where the level changes faster than half the hourly norm. It
        /// skips TestTrueFueling and TestTrueDischarge, and close same-sign rows are merged
        /// afterwards.
        /// </summary>
        private const int MIN_MAX_AGGREGATE_ON_STOP = 2;
        /// <summary>
        /// Mode 1 takes the largest rise inside the stop, from the lowest level before the highest
        /// one.
        /// </summary>
        private const int MIN_MAX_ONE = 1;
        /// <summary>
        /// Mode 0 estimates the levels from trend lines fitted to the movement on each side of the
        /// stop.
        /// </summary>
        private const int MIN_MAX_DISABLE = 0;

        /// <summary>
        /// Half-width of the window that average uses. It is 1 unless set_row supplies band.
        /// SelectItem and GettingValuesDUT both reset it, so smoothing uses the setting current
        /// when the readings are loaded.
        /// </summary>
        private int width;
        private LocalCache.cymerioDataSet.KilometrageReportRow[] kilometrage_rows;
        private AlgorithmType algType;

        /// <summary>
        /// Holds the sensors, one series per sensor keyed by GPS point id, and ValueFuelSum. Run
        /// fills it through GettingValuesDUT at its start and clears it at its end. The public
        /// GettingValuesDUT overloads can fill another instance instead.
        /// </summary>
        public Fuel_Dictionarys fuelDictionary;

        private double fuelingEdge; // предельная разница топлива при котором учитывается факт заправки(слива)
        /// <summary>
        /// Smallest drop, in sensor units, that counts as a discharge; it is the counterpart of
        /// fuelingEdge for falling levels. Both default to 10 for each sensor in Run.
        /// </summary>
        private double fuelingDischarge;
        /// <summary>
        /// Read per hour in TestTrueFueling and converted to per second in mode 2. Run sets it to
        /// 33 unless set_row gives AvgFuelRatePerHour.
        /// </summary>
        private double flowmeterNorm; // норма топлива в час

        /// <summary>
        /// Reset to set_row's mode for each sensor. In mode 3 Run changes it row by row, and the
        /// helpers read whatever value it holds at the moment they run.
        /// </summary>
        private int useMinMaxAlgoritm;  // ищем в середине остановки минимум и максимум 

        public LocalCache.cymerioDataSet.KilometrageReportRow[] Kilometrage_rows
        {
            get { return kilometrage_rows; }
            set { kilometrage_rows = value; }
        }

        /// <summary>
        /// Run appends one entry per sensor, at the same index n as fuelDictionary's series and
        /// sensors.
        /// </summary>
        public List<Summary> summary
        {
            get { return _summary; }
        }

        /// <summary>
        /// Largest gap between the end of one row and the start of the next same-sign row that
        /// CombineSimilarActions still merges. set_row.FuelerMaxTimeStop replaces the 2-minute
        /// default.
        /// </summary>
        private TimeSpan timeForCombine = new TimeSpan(0, 2, 0); // временной интервал для объединения похожих операций 
        
        private List<Summary> _summary = new List<Summary>();
        /// <summary>
        /// Totals over all sensors, sent with Fuel_EventArgs at the end of Run.
        /// </summary>
        protected Summary summaryAll = new Summary();



        #endregion

        #region Public constructor
        /// <summary>
        /// param has to be an AlgorithmType. Anything else, null included, throws with the
        /// AlgorithmTypeError resource text. width starts at 1 and fuelDictionary starts empty.
        /// </summary>
        public FuelOne(Object param)
        {


            if (param is AlgorithmType)
            {
                algType = (AlgorithmType)param;
            }
            else
            {
                throw new Exception(global::BaseReports.Properties.Resources.AlgorithmTypeError);
            }

            width = 1;
            fuelDictionary = new Fuel_Dictionarys();

        }


        #endregion

        #region Protected Methods
        /// <summary>
        /// Trimmed mean around ind. The window runs from ind-width up to but not including
        /// ind+width, clipped to lower and upper. The minimum and maximum are each dropped once
        /// when more than two values remain. Example: width 2, ind 5, bounds 0 and 200 give
        /// positions 3 to 6. For values 10, 11, 30 and 12 the sum is 63, minus 10 and 30, which is
        /// 23, divided by 2 gives 11.5.
        /// </summary>
        protected Double average(Double[] data, Int32 lower, Int32 upper, Int32 ind)
        {
            if (data.Length == 0) return 0.0; //длина ноль приведет к исключению в методе Min/Max

            ///Границы интервала
            Int32 low;
            Int32 hi;
            ///Если точка запрашиваемая попадает самое начало
            if (ind - width < lower)
                low = lower;
            else
                low = ind - width;

            if (ind + width > upper)
                hi = upper;
            else
                hi = ind + width;

            // An empty window, with low equal to hi, would divide by zero below, so the point
            // itself is returned.
            if (low == hi) return data[low];

            // upper can lie past the last index, as with the doubling bounds in AverageFuel, so
            // the window end is clipped to the array length.
            if (hi > data.Length)
                hi = data.Length;

            Double result = 0.0;

            Double begin = data[Min(data, low, hi)];
            Double end = data[Max(data, low, hi)];
            for (Int32 i = low; i < hi; i++)
                result = result + data[i];
            // With one or two values nothing is trimmed. For width 1 the window holds only ind-1
            // and ind, because hi is exclusive, and the plain mean of those two is returned.
            if (hi - low - 2 > 0)
            {
                result -= (begin + end);
                return result / (hi - low - 2);
            }

            return result / (hi - low);
        }


        /// <summary>
        /// Returns the index of the first smallest value in [begin, end); ties keep the earliest
        /// index. An empty array or an empty range returns begin unchanged.
        /// </summary>
        protected int Min(Double[] data, Int32 begin, Int32 end)
        {
            int result = begin;
            if (data.Length > 0)
            {
                Double min = data[begin];
                for (int i = begin + 1; i < end; i++)
                    if (min > data[i])
                    {
                        min = data[i];
                        result = i;
                    }
            }

            return result;
        }

        /// <summary>
        /// Returns the index of the first largest value in [begin, end). The loop re-reads begin,
        /// which cannot replace itself because the comparison is strict. An empty array or an empty
        /// range returns begin.
        /// </summary>
        protected Int64 Max(Double[] data, Int64 begin, Int64 end)
        {
            Int64 result = begin;
            if (data.Length > 0)
            {
                Double max = data[begin];
                for (Int64 i = begin; i < end; i++)
                    if (max < data[i])
                    {
                        max = data[i];
                        result = i;
                    }
            }
            return result;
        }
        // поиск индекса с наибольшим изменением значения по дисперсии 
        private Int64 disp(Int64 begin, Int64 end, int n)
        {
            // A negative begin is moved to 0. value[i] holds the squared step between the smoothed
            // levels at begin+i-1 and begin+i, divided by size-1. That division scales every entry
            // alike and so does not move the maximum, and value[0] stays 0. Example: levels 50,
            // 51, 80 and 82 with begin 0 and end 4 give steps 1, 29 and 2, so position 2, the
            // point just after the jump, is returned.
            if (begin < 0)
            {
                begin = 0;
            }


            Int64 size = end - begin;
            // An end before begin returns position 0, the first point of the series, rather than
            // begin.
            if (size < 0)
            {
                return 0;
            }
            Double[] value = new Double[size];
            // Positions follow the order of the copied Values. Run uses the returned position to
            // index Algorithm.GpsDatas, so the series and the track must line up.
            ValuePairFuel[] valuePair = new ValuePairFuel[fuelDictionary.valueFuelArrayDict[n].Count];
            fuelDictionary.valueFuelArrayDict[n].Values.CopyTo(valuePair, 0);

            for (int i = 1; i < size; i++)
            {
                Double dValue = valuePair[i + begin].averageValue - valuePair[i + begin - 1L].averageValue;
                value[i] = (dValue * dValue) / (size - 1);
            }
            return begin + Max(value, 0, size);
        }

        //вычисление экстремума методом наименьших квадратов
        private Double GetValueMetodomLine(Double[] points, int need, ref Boolean go_top)
        {
            go_top = false; // для линии, которая идет вверх  значения true, для идущие вниз - false 
            Double result = 0.0;
            // x, x2, y and xy are sums over index i of i, i squared, the level, and i times the
            // level. The two least-squares normal equations are solved from these sums for the
            // slope k and the intercept b.
            Double x = 0.0;
            Double x2 = 0.0;
            Double y = 0.0;

            Double xy = 0.0;
            int i;
            for (i = 0; i < points.Length; i++)
            {
                x += i;
                x2 += i * i;
                y += points[i];
                xy += i * points[i];
            }

            Double k = (y / x - points.Length * (xy) / (x * x)) / (1 - points.Length * x2 / (x * x));
            Double b = (xy - k * x2) / x;

            result = k * need + b;
            Double[] sigma = new Double[points.Length];
            for (i = 0; i < points.Length; i++)
            {
                sigma[i] = Math.Abs(i * k + b - points[i]);
            }
            // With three or more points, the point with the largest residual is dropped from the
            // sums and the line is refitted on the rest. In the example every residual is 0, so
            // point 0 is dropped, and the refit again gives k 2 and b 10.
            if (sigma.Length > 2)
            {
                Int64 max_ind = Max(sigma, 0, sigma.Length);
                x -= max_ind;
                x2 -= max_ind * max_ind;
                y -= points[max_ind];

                xy -= max_ind * points[max_ind];

                k = (y / x - (points.Length - 1) * (xy) / (x * x)) / (1 - (points.Length - 1) * x2 / (x * x));
                b = (xy - k * x2) / x;

            }

            // go_top follows the final slope. The estimate at need comes from the refit when k is
            // finite; otherwise the first fit's estimate from above stays.
            if (k > 0)
            {
                go_top = true;
            }
            if (!Double.IsInfinity(k) && !Double.IsNaN(k))
            {
                result = k * need + b;
            }

            return result;
        }
        #endregion

        #region IAlgorithm Members
        /// <summary>
        /// After the base selection, width is taken from set_row.band, or 1 when set_row is null.
        /// </summary>
        void IAlgorithm.SelectItem(LocalCache.cymerioDataSet.mobitelsRow m_row)
        {
            base.SelectItem(m_row);

            width = 1;

            if (set_row != null)
            {
                width = set_row.band;
            }
        }
        /// <summary>
        /// Per sensor: smooth the readings, split the trip into stops, find candidate events,
        /// validate them and add report rows, then build that sensor's summary. The overall summary
        /// follows. Nothing runs without a selected vehicle, GPS points and kilometrage rows, nor
        /// for a vehicle that already has fuel report rows (they would be added twice).
        /// </summary>
        public override void Run()
        {
            if (bz == null) return;
            if (bz.GetFuelReportRows() != null)
                if (bz.GetFuelReportRows().Length != 0 || Algorithm.GpsDatas.Length == 0)
                    return;

            if (bz.GetKilometrageReportRows() == null || bz.GetKilometrageReportRows().Length == 0)
                return;

            // fueling, discharge and their counts are reset for each sensor below. k, path and
            // interval keep the last sensor's values and feed the overall summary after the loop.
            // k stays 0 when set_row is null, so discharges then add nothing to Total.
            Double fueling = 0.0, discharge = 0.0;
            int fuelingCount = 0;
            int dischargeCount = 0;

            ///Получаем значения ДУТов
            GettingValuesDUT(fuelDictionary); /// заполнение массива valueFuelArrayDict


            // Finding no sensor means there is no series, and Run stops before any summary, before
            // AfterReportFilling and before the event.
            if (fuelDictionary.fuelSensors.Count == 0) return;  // если нет датчиков-то прекращаем алгоритм

            int n = 0;
            int k = 0;
            double path = 0;
            TimeSpan interval = new TimeSpan ();
            for (n = 0; n < fuelDictionary.valueFuelArrayDict.Count; n++)
            {
                // An empty series for any sensor ends Run here. Later sensors, the overall summary
                // and the Fuel_EventArgs notification are then all skipped.
                if (fuelDictionary.valueFuelArrayDict[n].Count == 0) return;

                _summary.Add(new Summary());
               


                // Before and After are the smoothed levels at the first and the last GPS point.
                // Both point ids have to be in the series, or the lookup throws.
                _summary[n].Before = fuelDictionary.valueFuelArrayDict[n][Algorithm.GpsDatas[0].Id].averageValue;
                _summary[n].After = fuelDictionary.valueFuelArrayDict[n][Algorithm.GpsDatas[Algorithm.GpsDatas.Length - 1].Id].averageValue;



                // Defaults are restored for each sensor; set_row, when present, overrides them.
                fuelingEdge = 10.0;
                fuelingDischarge = 10.0;
                flowmeterNorm = 33.0;
                useMinMaxAlgoritm = MIN_MAX_DISABLE;
                Boolean isOnlyOutStop = false;

                if (set_row != null)
                {
                    fuelingEdge = set_row.FuelingEdge;
                    fuelingDischarge = set_row.FuelingDischarge;
                    flowmeterNorm = set_row.AvgFuelRatePerHour;
                    // k is 1 when set_row.FuelrateWithDischarge is positive, and it weights
                    // Discharge in Total.
                    k = set_row.FuelrateWithDischarge > 0 ? 1 : 0;
                    useMinMaxAlgoritm = set_row.FuelingMinMaxAlgorithm;
                    if (useMinMaxAlgoritm == MIN_MAX_AGGREGATE_ON_STOP_ONLY_OUT) {
                        isOnlyOutStop = true;
                    }


                    timeForCombine = set_row.FuelerMaxTimeStop;
                }

                Int32 indicators = bz.GetKilometrageReportRows().Length * 2;

                BeforeReportFilling(global::BaseReports.Properties.Resources.Fuel, indicators);

                LocalCache.cymerioDataSet.KilometrageReportRow[] tmpKilimetrage_rows;
                // Mode 5 turns the whole trip into one row, searched as in mode 2. Otherwise,
                // neighbouring rows of the same kind are merged, and short moves between stops are
                // folded into the stops around them.
                if (useMinMaxAlgoritm == MIN_MAX_ALL_TIME_IS_STOP) {
                    useMinMaxAlgoritm = MIN_MAX_AGGREGATE_ON_STOP;
                    tmpKilimetrage_rows = GetOneTotalKilometrageReportRow(bz.GetKilometrageReportRows());
                }
                else
                {
                    LocalCache.cymerioDataSet.KilometrageReportRow[] _krr = CombineAdjacentStopsOrMoves(bz.GetKilometrageReportRows());
                    tmpKilimetrage_rows = CorrectingKilometrage(_krr);
                }
                

                // Progress is reported every 66th row. endPre climbs from 0 to 65, and the row
                // that finds it above 64 calls ReportProgressChanged with ii and resets it.
                const Byte percent = 64;
                Byte endPre = 0;
                for (int ii = 0; ii < tmpKilimetrage_rows.Length; ii++)
                {
                    LocalCache.cymerioDataSet.KilometrageReportRow current = tmpKilimetrage_rows[ii];
                    Double beginVal = 0.0;
                    Double endVal = 0.0;

                    long begIndex = -1;
                    long endIndex = -1;
                    Boolean mse = true;

                    if (isOnlyOutStop) // только по остановкам ищем мин и макс
                    {
                        // Mode 3 makes a preliminary pass with mode 0 to estimate the levels. A
                        // rise selects mode 1, a drop selects mode 2, and an unchanged level skips
                        // the row. The values found here are discarded just below.
                        useMinMaxAlgoritm = MIN_MAX_DISABLE;
                        CountBeginAndEndFuelValue(ii, tmpKilimetrage_rows, ref beginVal, ref endVal, ref begIndex, ref endIndex, mse, n);
                        if (endVal > beginVal) {
                            useMinMaxAlgoritm = MIN_MAX_ONE;
                        }
                        else if (endVal < beginVal) {
                            useMinMaxAlgoritm = MIN_MAX_AGGREGATE_ON_STOP;
                        }
                        else {
                            continue;
                        }
                    }

                    beginVal = 0.0;
                    endVal = 0.0;

                    begIndex = -1;
                    endIndex = -1;
                    mse = true;
                   
                    // The first call, with mse true, returns true in every mode. Later calls
                    // resume from the previous endIndex and return true only when mode 2 finds
                    // another fast-changing stretch, so one row can yield several events in mode
                    // 2. When the first call finds nothing, the row's own first and last levels
                    // are still tested.
                    while (CountBeginAndEndFuelValue(ii, tmpKilimetrage_rows, ref beginVal, ref endVal, ref begIndex, ref endIndex, mse, n))
                    {
                        mse = false;
                        
                        // A rise above fuelingEdge or a drop above fuelingDischarge is a
                        // candidate. Example: begin 40 and end 95 with an edge of 10 is a rise of
                        // 55 and is tested. Begin 60 and end 55 is a drop of 5 and is ignored.
                        if (endVal - beginVal > fuelingEdge || beginVal - endVal > fuelingDischarge)
                        {
                            if (TestTrueFueling(beginVal, endVal, tmpKilimetrage_rows, ii, n))
                            // проверка слива по заправке на соседней остановке
                            // проверка симметрии изменения топлива относительно норматива расхода
                            {
                                if (TestTrueDischarge(tmpKilimetrage_rows[ii], beginVal, endVal))
                                // проверка по оборотам мотора во время остановки
                                {

                                    // Each accepted event becomes one row for this vehicle and
                                    // sensor. dValue is end minus begin, so fuelings are positive
                                    // and discharges negative. The begin and end times come from
                                    // the points at begIndex and endIndex.
                                    LocalCache.cymerioDataSet.FuelReportRow fuelReport_row;
                                    fuelReport_row = Algorithm.CymerioDataSet.FuelReport.NewFuelReportRow();

                                    fuelReport_row.mobitel_id = bz.Mobitel_ID;
                                    fuelReport_row.sensor_id = fuelDictionary.fuelSensors[n].id;
                                    fuelReport_row.Location = current.Location;
                                    fuelReport_row.beginValue = beginVal;
                                    fuelReport_row.endValue = endVal;
                                    fuelReport_row.dValue = endVal - beginVal;
                                    fuelReport_row.beginTime = Algorithm.GpsDatas[begIndex].Time;
                                    fuelReport_row.endTime = Algorithm.GpsDatas[endIndex].Time;
                                    // The point with the largest single step between begIndex and
                                    // endIndex supplies the event's level, id, time and
                                    // coordinates.
                                    Int64 indx = disp(begIndex, endIndex, n);
                                    fuelReport_row.pointValue = fuelDictionary.valueFuelArrayDict[n][Algorithm.GpsDatas[indx].Id].averageValue;
                                    fuelReport_row.DataGPS_ID = Algorithm.GpsDatas[indx].Id;
                                    fuelReport_row.date_ = Algorithm.GpsDatas[indx].Time.ToShortDateString();
                                    fuelReport_row.Times = Algorithm.GpsDatas[indx].Time.ToLongTimeString();
                                    fuelReport_row.time_ = Algorithm.GpsDatas[indx].Time;
                                    fuelReport_row.Lat = Algorithm.GpsDatas[indx].LatLng.Lat;
                                    fuelReport_row.Lon = Algorithm.GpsDatas[indx].LatLng.Lng;
                                    fuelReport_row.GenerateType = "system";
                                    fuelReport_row.TypeAlgorythm = (int)algType;
                                    fuelReport_row.NamesDut = fuelDictionary.fuelSensors[n].Name;
                                    Algorithm.CymerioDataSet.FuelReport.AddFuelReportRow(fuelReport_row);

                                }
                            }
                        }
                    }

                    if (endPre > percent)
                    {
                        ReportProgressChanged(ii);
                        endPre = 0;
                    }
                    else endPre++;
                }
               

                // useMinMaxAlgoritm here holds whatever the last examined row left in it. In mode
                // 3 the merge therefore runs only when that last row chose mode 2.
                if (useMinMaxAlgoritm == MIN_MAX_AGGREGATE_ON_STOP) {
                    // объединяем действия  ближайшие по времени одного знака, но разделенные  остановками(чаще вего это погрешность расчета)
                    CombineSimilarActions(n);
                }


                // fueling, discharge and their counts are reset for each sensor and count only
                // that sensor's rows. Here a dValue of zero counts as a discharge.
                fueling = 0.0;
                discharge = 0.0;
                fuelingCount = 0;
                dischargeCount = 0;
                if (bz.GetFuelReportRows() != null)
                {
                    foreach (LocalCache.cymerioDataSet.FuelReportRow fuelReport_row in bz.GetFuelReportRows())
                    {
                        if (fuelReport_row.sensor_id != fuelDictionary.fuelSensors[n].id) continue;
                        if (fuelReport_row.dValue > 0)
                        {
                            fueling += fuelReport_row.dValue;
                            fuelingCount++;
                        }
                        else
                        {
                            discharge += fuelReport_row.dValue;
                            dischargeCount++;
                        }
                    }
                }

                _summary[n].Fueling = fueling;
                _summary[n].FuelingCount = fuelingCount;
                _summary[n].Discharge = discharge;
                _summary[n].DischargeCount = dischargeCount;
                // Total is the fuel used: Before + Fueling - After + k * Discharge. Example:
                // Before 60, Fueling 100, After 40 and Discharge -20 give 100 with k 1, and 120
                // with k 0. Rate is Total per 100 units of bz.path; a zero path gives an infinite
                // or NaN rate.
                _summary[n].Total = _summary[n].Before + _summary[n].Fueling - _summary[n].After +
                                    k * _summary[n].Discharge;
                _summary[n].Rate = _summary[n].Total * 100.0 / bz.path;
                path = (Double)bz.path;


                // длительность поездки с учетом остановок
                interval = Algorithm.GpsDatas[Algorithm.GpsDatas.Length-1].Time - Algorithm.GpsDatas[0].Time;

                // The time of zero-distance rows is subtracted from the trip span, leaving the
                // moving time. Example: a 5-hour span with 1.5 hours of stops leaves 3.5 hours,
                // and a path of 210 gives AvgSpeed 60. AvgSpeed stays 0 when no moving time
                // remains.
                foreach (LocalCache.cymerioDataSet.KilometrageReportRow krr in bz.GetKilometrageReportRows())
                {
                    if (krr.Distance == 0)
                        interval = interval.Subtract(krr.Interval);
                }
                if (interval.TotalHours > 0)
                {
                    _summary[n].AvgSpeed = (Double)bz.path / interval.TotalHours;
                }

            }


            // подведение итогов
            if (fuelDictionary.valueFuelArrayDict.Count > 0)
            {
                // Overall Before and After come from the summed smoothed levels of all sensors at
                // the first and the last point.
                summaryAll.Before = fuelDictionary.ValueFuelSum[Algorithm.GpsDatas[0].Id].averageValue;
                summaryAll.After = fuelDictionary.ValueFuelSum[Algorithm.GpsDatas[Algorithm.GpsDatas.Length - 1].Id].averageValue;
            }

            Double discharg = 0.0;
            Double fuel = 0.0;
            int allFuelingCount = 0; // количество заправок 
            int allDischargeCount = 0; // количество сливов

            // The overall figures scan the whole FuelReport table, not one vehicle's or one
            // sensor's rows. Here a zero dValue counts as neither a fueling nor a discharge.
            foreach (LocalCache.cymerioDataSet.FuelReportRow fr in Algorithm.CymerioDataSet.FuelReport) {
                if (fr.dValue > 0) {
                    fuel += fr.dValue;
                    allFuelingCount++;
                }
                else if (fr.dValue < 0) {
                    discharg += fr.dValue;
                    allDischargeCount++;
                }
            }
            summaryAll.Discharge = discharg;
            summaryAll.Fueling = fuel;
            // k, path and interval are the values left by the last sensor's pass.
            summaryAll.Total = summaryAll.Before + summaryAll.Fueling - summaryAll.After +
                               k * summaryAll.Discharge;
            summaryAll.DischargeCount = allDischargeCount;
            summaryAll.FuelingCount = allFuelingCount;
            if (interval.TotalHours > 0)
            {
                summaryAll.AvgSpeed = path / interval.TotalHours;
            }

            summaryAll.Rate = summaryAll.Total * 100.0 / path;


            AfterReportFilling();

            Algorithm.OnAction(this, new Fuel_EventArgs(bz.Mobitel_ID, summaryAll));

            Application.DoEvents();
            // The readings are dropped after each run. A caller that needs the series afterwards
            // fills its own Fuel_Dictionarys through GettingValuesDUT.
            fuelDictionary.Clear();
        }

        
        /// <summary>
        /// Replaces the shared track in Algorithm.GpsDatas and the vehicle row that Run reads; call
        /// it before Run.
        /// </summary>
        public void SetD_rows(TrackControl.Vehicles.GpsData[] rows, LocalCache.cymerioDataSet.mobitelsRow mRow)
        {
            Algorithm.GpsDatas = rows;
            bz = mRow;
        }


        /// <summary>
        /// Makes the same AlgorithmType check as the constructor. The new type takes effect at the
        /// next FindSensorsDUT call.
        /// </summary>
        public void SettingAlgoritm(Object param)
        {
            if (param is AlgorithmType)
            {
                algType = (AlgorithmType)param;
            }
            else
            {
                throw new Exception(global::BaseReports.Properties.Resources.AlgorithmTypeError);
            }
        }


        #endregion

        #region Получаем значения ДУТов
        /// <summary>
        /// The steps run in a fixed order. The dictionary is cleared, sensors are found for
        /// algType, one empty series is made per sensor, width is set, and readings are calibrated
        /// and smoothed. Only then are the sensors summed, because the sum reads the smoothed
        /// values.
        /// </summary>
        public void GettingValuesDUT(Fuel_Dictionarys fuelDict)
        {
            fuelDict.Clear();

            ///  Находим даатчики
            FindSensorsDUT(fuelDict.fuelSensors, algType);

            // Without sensors the dictionary stays empty, which Run treats as nothing to do.
            if (fuelDict.fuelSensors.Count == 0)
            {
                return;
            }




            ///  заполняем запомогательный массив на количество массивов сенсоров
            fuelDict.GenerFuelDictonary(fuelDict.fuelSensors.Count);


            width = 1;
            if (set_row != null)
            {
                width = set_row.band;
            }

            ///  Выбираем  значения топлива
            SelectFuelValues(fuelDict, Algorithm.GpsDatas);



            // Errors from summing are shown in a message box and not rethrown, so the caller goes
            // on with whatever ValueFuelSum holds.
            try
            {
                CorrectFuelForTwoSensors(fuelDict);
            }
            catch (Exception exp)
            {
                XtraMessageBox.Show(exp.Message,"Error Getting Values DUT", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Sets the shared Algorithm.GpsDatas before loading, which also changes the track that
        /// every later user of that field sees.
        /// </summary>
        public void GettingValuesDUT(Fuel_Dictionarys fuelDict, TrackControl.Vehicles.GpsData[] gpsDatas)
        {
            Algorithm.GpsDatas = gpsDatas;

            GettingValuesDUT(fuelDict);
        }


        /// <summary>
        /// Works like the overload above, but first switches algType so a different sensor type is
        /// read. The new type stays set afterwards.
        /// </summary>
        public void GettingValuesDUTAlgorithm(Fuel_Dictionarys fuelDict, TrackControl.Vehicles.GpsData[] gpsDatas, Object param)
        {
            Algorithm.GpsDatas = gpsDatas;
            SettingAlgoritm(param);
            GettingValuesDUT(fuelDict);
        }

        /// <summary>
        /// Loads rows through the stored procedure getDiapasone, or getDiapasone64 when Is64Packet
        /// is set, passing the vehicle id and two log ids. Each row becomes a GpsData whose
        /// SensorValue is the given sensor's calibrated reading. One calibration from Calibration()
        /// serves all rows.
        /// </summary>
        List<GpsData> getAdditionsData(LocalCache.cymerioDataSet.sensorsRow sensor, int prevLogId,
            int curLogId, int mobitelId, Boolean Is64Packet)
        {
            DataTable dataGpsDataTable = null;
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
                dataGpsDataTable = db.GetDataTable(db.GetCommand);
                db.SqlConnectionClose();
            }

            List<GpsData> resultList = new List<GpsData>();


            if (dataGpsDataTable != null)
            {
                Calibrate calibration = Calibration();

                for (int i = 0; i < dataGpsDataTable.Rows.Count; i++)
                {
                    GpsData gpsData = new GpsData();
                    gpsData.Time = Convert.ToDateTime(dataGpsDataTable.Rows[i]["time"].ToString());
                    // DataGps_ID is parsed as an unsigned 32-bit number before widening, so a
                    // value outside that range throws.
                    long tmp = Convert.ToUInt32(dataGpsDataTable.Rows[i]["DataGps_ID"].ToString());
                    gpsData.Id = tmp;
                    gpsData.SrvPacketID = Convert.ToInt64(dataGpsDataTable.Rows[i]["srvPack"].ToString());
                    gpsData.Events = Convert.ToUInt32(dataGpsDataTable.Rows[i]["Events"].ToString());
                    
                    if (Is64Packet)
                    {
                        // The stored bytes are right-aligned in a 25-byte buffer and the buffer is
                        // reversed, so the last stored byte ends at index 0. Example: stored bytes
                        // A, B and C fill positions 22 to 24 and end up as C, B, A followed by
                        // zeros. More than 25 stored bytes make the offset negative, and CopyTo
                        // throws.
                        Byte[] sens = new Byte[25];
                        if (dataGpsDataTable.Rows[i]["sensor"] != null)
                        {
                            Byte[] tmpSens = (Byte[] )dataGpsDataTable.Rows[i]["sensor"];
                            tmpSens.CopyTo(sens, (25 - tmpSens.Length));
                            Array.Reverse(sens);
                            gpsData.Sensors = sens;
                        }

                    }
                    else
                    {
                        // Otherwise the sensor word is stored as an integer and split into 8 bytes
                        // in the platform's byte order.
                        ulong sensVal = Convert.ToUInt64(dataGpsDataTable.Rows[i]["sensor"].ToString());
                        gpsData.Sensors = BitConverter.GetBytes(sensVal);
                    }

                    gpsData.SensorValue = calibration.GetUserValue(gpsData.Sensors, sensor.Length, 
                        sensor.StartBit, sensor.K, sensor.B, sensor.S);

                    resultList.Add(gpsData);
                }
            }
            return resultList;
        }

        /// <summary>
        /// One calibration is made per existing sensor and a missing sensor gets null, so
        /// calibrations[i] stays paired with fuelSensors[i]. Raw and smoothed
        /// values both start as the calibrated reading.
        /// </summary>
        protected void SelectFuelValues(Fuel_Dictionarys fuelDict, TrackControl.Vehicles.GpsData[] d_rows_sv)
        {

            List<Calibration.Calibrate> calibrations = new List<Calibration.Calibrate>();
            for (int i = 0; i < fuelDict.fuelSensors.Count; i++)
            {
                if (fuelDict.FuelSensorExist(i))
                {
                    s_row = fuelDict.fuelSensors[i];
                    calibrations.Add(Calibration());
                }
                else
                {
                    calibrations.Add(null);
                }
            }

            if (d_rows_sv != null)
            {
                // Every point adds one entry per sensor, keyed by its id, in track order. A
                // repeated point id makes Add throw.
                for (int j = 0; j < d_rows_sv.Length; j++)
                {
                    TrackControl.Vehicles.GpsData d = d_rows_sv[j];
                    for (int i = 0; i < calibrations.Count; i++)
                    {
                        if (calibrations[i] != null)
                        {
                            double sensVal = calibrations[i].GetUserValue(
                                d.Sensors,
                                fuelDict.fuelSensors[i].Length,
                                fuelDict.fuelSensors[i].StartBit,
                                fuelDict.fuelSensors[i].K,
                                fuelDict.fuelSensors[i].B,
                                fuelDict.fuelSensors[i].S);
                            fuelDict.valueFuelArrayDict[i].Add(d.Id, new ValuePairFuel(sensVal, sensVal));
                        }
                    }
                }    
            }
            
            // Every series is smoothed; AverageFuel skips empty ones.
            for (int i = 0; i < fuelDict.valueFuelArrayDict.Count; i++)
            {
                AverageFuel(fuelDict.valueFuelArrayDict[i]);
            }

        }


        /// <summary>
        /// Makes two passes over one series. First, readings that are not positive are replaced by
        /// a neighbouring positive reading. Then averageValue is recomputed with average inside
        /// each kilometrage row, so smoothing does not mix points of different rows. ValuePairFuel
        /// is a reference type, since its fields are assigned through the indexer, so valuePair and
        /// valueSeries share the same objects.
        /// </summary>
        public void AverageFuel(IDictionary<long, ValuePairFuel> valueSeries)
        {
            if (valueSeries.Count > 0)
            {
                LocalCache.cymerioDataSet.KilometrageReportRow[] kilometrage_row = bz.GetKilometrageReportRows();

                Double[] value = new double[valueSeries.Count];
                long[] keys = new long[valueSeries.Count];
                valueSeries.Keys.CopyTo(keys, 0);
                ValuePairFuel[] valuePair = new ValuePairFuel[valueSeries.Count];
                valueSeries.Values.CopyTo(valuePair, 0);

                // lower marks the start of an open run of non-positive readings, and is -1 when no
                // run is open. A run after a positive reading takes the reading just before it. A
                // run at the start takes the first positive reading after it. Example: 0, 0, 50,
                // 0, 0, 48 becomes 50, 50, 50, 50, 50, 48.
                Int32 lower = -1;
                // Обнуляем значения за пределами поездки       
                for (int i = 0; i < valuePair.Length; i++)
                {
                    if (valuePair[i].value > 0)
                    {
                        if (lower > 0)
                        {
                            for (int j = lower; j < i; j++)
                            {
                                valueSeries[keys[j]].value = valuePair[lower - 1].value;
                            }
                        }
                        else if (lower == 0)
                        {
                            for (int j = i; j >= lower; j--)
                            {
                                valueSeries[keys[j]].value = valuePair[i].value;
                            }
                        }
                        lower = -1;
                    }
                    else if (lower < 0 && i >= 0)
                    {
                        lower = i;
                    }
                }

                // A series ending in zero takes its last positive reading from there to the end:
                // 50, 48, 0, 0 becomes 50, 48, 48, 48. If every reading is zero, j ends at -1 and
                // nothing changes.
                if (valuePair[valuePair.Length - 1].value == 0)
                {
                    int j = valuePair.Length - 1;
                    for (; j >= 0 && valuePair[j].value == 0; j--)
                    {
                        ; // ничего не делаем
                    }
                    for (int i = j; i >= 0 && i < valuePair.Length; i++)
                    {
                        valueSeries[keys[i]].value = valuePair[j].value;
                    }
                }

                valueSeries.Values.CopyTo(valuePair, 0);
                // value is rebuilt from the filled pairs, and it is what average reads, while
                // averageValue is written back into the series.
                value = ValuePairFuel.GetValue(valuePair);

                Int32 lowerBound = 0;
                Int32 upperdBound = 200;

                // Without kilometrage rows, the series is cut into blocks whose upper bound
                // doubles. For 500 points that gives [0,200) and [200,400); the loop then stops at
                // 800. The tail [400,500) is smoothed below with upper 800, which average clips to
                // the array.
                if (kilometrage_row.Length == 0)
                {
                    for (; upperdBound < valueSeries.Count; upperdBound = upperdBound << 1)
                    //по сотне точек усредняем, начиная с двухсотой
                    {
                        for (int i = lowerBound; (i < upperdBound) && (i < valueSeries.Count); i++)
                        {
                            valueSeries[keys[i]].averageValue = average(value, lowerBound, upperdBound, i);
                        }

                        lowerBound = upperdBound;
                    }


                    for (int i = lowerBound; i < valueSeries.Count; i++)
                    {
                        valueSeries[keys[i]].averageValue = average(value, lowerBound, upperdBound, i);
                    }
                }

                // Each row smooths the positions from its first point up to, but not including,
                // its last point. An id not found in the series counts as position 0. Points in no
                // row's range keep the unfilled averageValue they were built with.
                foreach (LocalCache.cymerioDataSet.KilometrageReportRow krr in kilometrage_row)
                {
                    lowerBound = Array.IndexOf(keys, krr.InitialPointId);
                    upperdBound = Array.IndexOf(keys, krr.FinalPointId);
                    if (lowerBound < 0) lowerBound = 0;
                    if (upperdBound < 0) upperdBound = 0;


                    for (int i = lowerBound; i < upperdBound; i++)
                    {
                        valueSeries[keys[i]].averageValue = average(value, lowerBound, upperdBound, i);
                    }


                }

                {
                    // Points after the last row's range are smoothed among themselves.
                    for (int i = upperdBound; i < valueSeries.Count; i++)
                    {
                        valueSeries[keys[i]].averageValue = average(value, upperdBound, valueSeries.Count, i);
                    }

                }
            }
        }


        /// <summary>
        /// Builds ValueFuelSum, keyed by point id, holding the sum over all sensors of raw values
        /// and of smoothed values. Despite the name avgSensors it is a sum. The keys are taken from
        /// the longest sensor's series, so every sensor is expected to share the same ids in the same
        /// order. Ids already present are kept as they were.
        /// </summary>
        protected void CorrectFuelForTwoSensors(Fuel_Dictionarys fuelDict)
        {
            try
            {
                // The longest series supplies the key order; among equally long series the
                // earliest one wins.
                int maxSize = 0;
                int indexMaxSize = 0;
                for (int i = 0; i < fuelDict.valueFuelArrayDict.Count; i++)
                {
                    if (fuelDict.valueFuelArrayDict[i].Count > maxSize)
                    {
                        maxSize = fuelDict.valueFuelArrayDict[i].Count;
                        indexMaxSize = i;
                    }
                }

                long[] masKey = null;
                if (fuelDict.valueFuelArrayDict.Count > 0)
                {
                    masKey = new long[fuelDict.valueFuelArrayDict[indexMaxSize].Count];
                    fuelDict.valueFuelArrayDict[indexMaxSize].Keys.CopyTo(masKey, 0);
                }

                if (fuelDict.valueFuelArrayDict.Count > 0)
                {
                    for (int i = 0; i < fuelDict.valueFuelArrayDict[indexMaxSize].Count; i++)
                    {
                        double avgSensors = 0;
                        double sumValue = 0;
                        for (int j = 0; j < fuelDict.valueFuelArrayDict.Count; j++)
                        {


                            // A series shorter than i is skipped. A series long enough that still
                            // lacks masKey[i] makes the lookup throw; the message box below then
                            // shows it, and ValueFuelSum keeps only the ids added so far.
                            if (fuelDict.valueFuelArrayDict[j].Count > i)
                            {
                                avgSensors += fuelDict.valueFuelArrayDict[j][masKey[i]].value;
                                sumValue += fuelDict.valueFuelArrayDict[j][masKey[i]].averageValue;
                            }
                        }

                        if (!fuelDict.ValueFuelSum.ContainsKey(masKey[i]))
                        {
                            fuelDict.ValueFuelSum.Add(masKey[i], new ValuePairFuel(avgSensors, sumValue));
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                XtraMessageBox.Show(exp.Message + "\n" + exp.StackTrace,"Error CorrectFuelForTwoSensors", MessageBoxButtons.OK);
            }
        }



        /// <summary>
        /// Returns the position of a point id in ValueFuelSum's key order, or -1 when it is absent.
        /// Each call copies all keys, so the cost grows with the series length.
        /// </summary>
        private Int64 FindIndexInSumValue(long dgs_id)
        {
            long[] keys = new long[fuelDictionary.ValueFuelSum.Count];
            fuelDictionary.ValueFuelSum.Keys.CopyTo(keys, 0);
            return Array.IndexOf(keys, dgs_id);
        }
        /// <summary>
        /// Does the same lookup in sensor n's own series. Callers use these positions to index both
        /// that series and Algorithm.GpsDatas.
        /// </summary>
        private Int64 FindIndexInSumValue(long dgs_id, int n)
        {
            long[] keys = new long[fuelDictionary.valueFuelArrayDict[n].Count];
            fuelDictionary.valueFuelArrayDict[n].Keys.CopyTo(keys, 0);
            Int64 result = Array.IndexOf(keys, dgs_id);
            return result;
        }

        /// <summary>
        /// Acts only on a stop at least TimeGetFuelAfterStop + TimeGetFuelBeforeMotion long. For
        /// the begin level it takes the raw reading (value, not averageValue) at this vehicle's
        /// first point no earlier than the stop start plus TimeGetFuelAfterStop. For the end level
        /// it takes the last point no later than the finish minus TimeGetFuelBeforeMotion. Example:
        /// a stop from 10:00 to 10:30 with 3 and 2 minutes uses points from 10:03 to 10:28. A zero
        /// delay for the side asked, no such point, or a missing id leaves dValue unchanged.
        /// Exceptions are shown and swallowed.
        /// </summary>
        void MoveFuelValueOnTime(ref Double dValue, LocalCache.cymerioDataSet.KilometrageReportRow kilometrage_row, Boolean isBeginStop, int n)
        {
            try
            {
                if (set_row != null)
                {
                    if (kilometrage_row.Interval >= set_row.TimeGetFuelAfterStop + set_row.TimeGetFuelBeforeMotion)
                    {
                        TimeSpan timeDelta = set_row.TimeGetFuelBeforeMotion;
                        if (isBeginStop)
                        {
                            timeDelta = set_row.TimeGetFuelAfterStop;
                        }
                        if (timeDelta.TotalSeconds > 0)
                        {
                            GpsData[] tmpGpsDatas = (from gps in Algorithm.GpsDatas
                                                     where (gps.Time >= kilometrage_row.InitialTime + set_row.TimeGetFuelAfterStop &&
                                                        gps.Time <= kilometrage_row.FinalTime - set_row.TimeGetFuelBeforeMotion &&
                                                        gps.Mobitel == bz.Mobitel_ID)
                                                     select gps).ToArray();
                            if (tmpGpsDatas.Length > 0)
                            {
                                if (isBeginStop)
                                {
                                    if (fuelDictionary.valueFuelArrayDict[n].ContainsKey(tmpGpsDatas[0].Id))
                                    {
                                        dValue = fuelDictionary.valueFuelArrayDict[n][tmpGpsDatas[0].Id].value;
                                    }
                                }
                                else
                                {
                                    if (fuelDictionary.valueFuelArrayDict[n].ContainsKey(tmpGpsDatas[tmpGpsDatas.Length - 1].Id))
                                    {
                                        dValue = fuelDictionary.valueFuelArrayDict[n][tmpGpsDatas[tmpGpsDatas.Length - 1].Id].value;
                                    }
                                }
                            }

                        }
                    }

                }
            }
            catch (Exception exp)
            {

                XtraMessageBox.Show(exp.Message + "\n"+exp.StackTrace, "Error MoveFuelValueOnTime");
            }
        }

        /// <summary>
        /// Returns true as soon as any point's calibrated ignition reading is above 0. Returns
        /// false when there is no ignition sensor or there are no points.
        /// </summary>
        private Boolean TestIgnition(TrackControl.Vehicles.GpsData[] gpsDatas)
        {
            Boolean result = false;
            LocalCache.cymerioDataSet.sensorsRow ignitionSensor = FindSensor(AlgorithmType.IGNITION);
            if (ignitionSensor != null)
            {
                Calibration.Calibrate calibration = Calibration();
                foreach (GpsData gpsData in gpsDatas)
                {
                    if (calibration.GetUserValue(gpsData.Sensors, ignitionSensor.Length,
                        ignitionSensor.StartBit, ignitionSensor.K, ignitionSensor.B, ignitionSensor.S) > 0)
                    {
                        result = true;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns stop rows only. Each stop is kept as it is, except that a stop, the short move
        /// after it and the next row are folded into one zero-distance row when the move looks like
        /// standing still. Moves are dropped. The loop stops two rows early so i + 2 always exists,
        /// and the last rows are handled after it.
        /// </summary>
        LocalCache.cymerioDataSet.KilometrageReportRow[] CorrectingKilometrage(LocalCache.cymerioDataSet.KilometrageReportRow[] kr_row)
        {
            List<LocalCache.cymerioDataSet.KilometrageReportRow> tmpKrr = new List<LocalCache.cymerioDataSet.KilometrageReportRow>();
            Boolean addRow = false;
            int lastMerged = -1;
            TimeSpan timeBreak = new TimeSpan(0, 5, 0);
            if (set_row != null)
            {
                timeBreak = set_row.TimeBreak;
            }

            for (int i = 0; i < kr_row.Length - 2; i++)
            {
                
                Application.DoEvents();
                {
                    if (kr_row[i].Distance == 0 && kr_row[i].State != Properties.Resources.Movement)
                    {
                        addRow = false;
                        TimeSpan movementDelta = kr_row[i + 1].Interval;
                        // The move must be shorter than 1.2 times timeBreak, which is under 6
                        // minutes for the 5-minute default.
                        if (movementDelta.TotalSeconds < timeBreak.TotalSeconds * 1.2)
                        {
                            List<GpsData> tmpGpsData = new List<GpsData>();
                            foreach(GpsData gps in Algorithm.GpsDatas) {
                                if (gps.Time >= kr_row[i + 1].InitialTime && gps.Time <= kr_row[i + 1].FinalTime) {
                                    tmpGpsData.Add(gps);
                                }
                            }
                            GpsData[] gpsDatas;
                            gpsDatas = tmpGpsData.ToArray();


                            Dictionary<long, double> gpsDataSpeed = new Dictionary<long, double>();
                            tmpGpsData.ForEach(gpsData => gpsDataSpeed.Add(gpsData.Id, gpsData.Speed));
                            // Each Spoint from FindMin is read as a zero-speed stretch whose X and
                            // Y are point ids, and the time from X to Y is summed into fuelTime.
                            // First() throws if either id is not on the track.
                            Spoint[] speed = Algorithm.FindMin(gpsDataSpeed, 0);
                            Boolean isIgnition = TestIgnition(gpsDatas);
                            if ((speed.Length != 0) || (gpsDatas.Length == 1) || isIgnition)
                            {
                                // если есть точки со скоростью 0 км/ч   
                                // или в движении одна точка
                                // или включено зажигание
                               
                                TimeSpan fuelTime = new TimeSpan();
                                foreach (Spoint point in speed)
                                {
                                    DateTime time1 = (from gps in Algorithm.GpsDatas
                                                     where (gps.Id == point.Y)
                                                     select gps).First().Time;
                                    
                                    DateTime time2 = (from gps in Algorithm.GpsDatas
                                                      where (gps.Id == point.X)
                                                      select gps).First().Time;
                                    
                                    fuelTime += (time1 - time2);
                                }


                                // get 2/3 interval
                                if (fuelTime.TotalSeconds >= 2*movementDelta.TotalSeconds / 3)
                                {
                                    
                                    // Example: a 4-minute move with 3 minutes at zero speed
                                    // passes, since 3 is at least 2/3 of 4. The stop, the move and
                                    // the following row become one row from the stop's start to
                                    // the later row's end, and i moves past all three.
                                    LocalCache.cymerioDataSet.KilometrageReportRow newItem = Algorithm.CymerioDataSet.KilometrageReport.NewKilometrageReportRow();
                                    newItem.MobitelId = kr_row[i].MobitelId;
                                    newItem.InitialPointId = kr_row[i].InitialPointId;
                                    newItem.FinalPointId = kr_row[i + 2].FinalPointId;
                                    newItem.Distance = 0.0;
                                    newItem.InitialTime = kr_row[i].InitialTime;
                                    newItem.Location = kr_row[i].Location;
                                    newItem.FinalTime = kr_row[i + 2].FinalTime;
                                    newItem.Interval = newItem.FinalTime - newItem.InitialTime;
                                    tmpKrr.Add(newItem);


                                    lastMerged = i + 2;
                                    i+=2;
                                    addRow = true;
                                    continue;
                                }

                            }
                        }
                        tmpKrr.Add(kr_row[i]);
                    }
                }
            }
            // addRow reflects only the last stop examined. If it was merged into one of the last
            // two rows, the tail was already consumed. Otherwise the last row is added if it is a
            // stop, else the one before it.
            if (!addRow || lastMerged < kr_row.Length - 2)
            {
                // A single row with non-zero distance gives an empty array, because the loop never
                // runs and the tail adds nothing.
                if (kr_row[kr_row.Length - 1].Distance == 0)
                {
                    tmpKrr.Add(kr_row[kr_row.Length - 1]);

                }
                else if (kr_row.Length >= 2)
                {
                    tmpKrr.Add(kr_row[kr_row.Length - 2]);
                }

            }
            return tmpKrr.ToArray();
        }

        /// <summary>
        /// Turns each run of consecutive stops into one stop row and each run of moves into one
        /// move row, so stops and moves alternate. Example: stop, stop, move, move, move, stop
        /// gives stop, move, stop. A zero-distance row whose State is Movement counts as a move.
        /// </summary>
        private LocalCache.cymerioDataSet.KilometrageReportRow[] CombineAdjacentStopsOrMoves(LocalCache.cymerioDataSet.KilometrageReportRow[] krRows)
        {
            List<LocalCache.cymerioDataSet.KilometrageReportRow> krRowsCombined = new List<LocalCache.cymerioDataSet.KilometrageReportRow>();
            List<LocalCache.cymerioDataSet.KilometrageReportRow> krRowsStops = new List<LocalCache.cymerioDataSet.KilometrageReportRow>();
            List<LocalCache.cymerioDataSet.KilometrageReportRow> krRowsMoves = new List<LocalCache.cymerioDataSet.KilometrageReportRow>();

            for (int i = 0; i < krRows.Length; i++)
            {
                if (krRows[i].Distance == 0 && krRows[i].State != Properties.Resources.Movement) //found the stop
                {
                    if (krRowsMoves.Count() > 0)
                    {
                        GetCombinedMoves(krRowsMoves, krRowsCombined);
                    }
                    krRowsMoves.Clear();

                    krRowsStops.Add(krRows[i]);
                }
                else  //found the move
                {
                    if (krRowsStops.Count() > 0)
                    {
                        GetCombinedStops(krRowsStops, krRowsCombined);
                    }
                    krRowsStops.Clear();

                    krRowsMoves.Add(krRows[i]);
                }
            }

            if (krRowsStops.Count() > 0)
            {
                GetCombinedStops(krRowsStops, krRowsCombined);
            }
            else
                if (krRowsMoves.Count() > 0)
                {
                    GetCombinedMoves(krRowsMoves, krRowsCombined);
                }

            return krRowsCombined.ToArray();
        }

        // выдаем один интревал рассчетов топлива для остановок
        private LocalCache.cymerioDataSet.KilometrageReportRow[] GetOneTotalKilometrageReportRow(LocalCache.cymerioDataSet.KilometrageReportRow[] krRows)
        {
            // The single row spans from the first row's start to the last row's end. Distance,
            // Location and State come from the first zero-distance row, or from row 0 when there
            // is none. krRows must not be empty.
            List<LocalCache.cymerioDataSet.KilometrageReportRow> krRowsCombined = new List<LocalCache.cymerioDataSet.KilometrageReportRow>();
            int index = 0;
            for (int i = 0; i < krRows.Length; i++)
            {
                if (krRows[i].Distance == 0)
                {
                    index = i;
                    break;
                }
            }
            
            LocalCache.cymerioDataSet.KilometrageReportRow tmpRow = Algorithm.CymerioDataSet.KilometrageReport.NewKilometrageReportRow();
            tmpRow.MobitelId = krRows[index].MobitelId;
            tmpRow.Distance = krRows[index].Distance;
            tmpRow.Location = krRows[index].Location;
            tmpRow.State = krRows[index].State;
            tmpRow.InitialPointId = krRows[0].InitialPointId;
            tmpRow.FinalPointId = krRows[krRows.Count()-1].FinalPointId;
            tmpRow.InitialTime = krRows[0].InitialTime;
            tmpRow.FinalTime = krRows[krRows.Count() - 1].FinalTime;
            tmpRow.Interval = tmpRow.FinalTime - tmpRow.InitialTime;
            krRowsCombined.Add(tmpRow);
            return krRowsCombined.ToArray();
        }

        /// <summary>
        /// Builds one stop row from the first run member's start to the last member's end, with the
        /// Location and State of the first member.
        /// </summary>
        private void GetCombinedStops(List<LocalCache.cymerioDataSet.KilometrageReportRow> stopsRows,
            List<LocalCache.cymerioDataSet.KilometrageReportRow> krRowsCombinedStops)
        {
            LocalCache.cymerioDataSet.KilometrageReportRow tmpRow = Algorithm.CymerioDataSet.KilometrageReport.NewKilometrageReportRow();
            tmpRow.MobitelId = stopsRows[0].MobitelId;
            tmpRow.InitialPointId = stopsRows[0].InitialPointId;
            tmpRow.FinalPointId = stopsRows[stopsRows.Count - 1].FinalPointId;
            tmpRow.Distance = 0;

            tmpRow.InitialTime = stopsRows[0].InitialTime;
            tmpRow.Location = stopsRows[0].Location;
            tmpRow.FinalTime = stopsRows[stopsRows.Count - 1].FinalTime;
            tmpRow.Interval = tmpRow.FinalTime - tmpRow.InitialTime;
            tmpRow.State = stopsRows[0].State;

            krRowsCombinedStops.Add(tmpRow);
        }

        /// <summary>
        /// Works like GetCombinedStops, but Distance is the sum of the run's distances, and
        /// Location is not set.
        /// </summary>
        private void GetCombinedMoves(List<LocalCache.cymerioDataSet.KilometrageReportRow> movesRows,
                    List<LocalCache.cymerioDataSet.KilometrageReportRow> krRowsCombinedStops)
        {
            LocalCache.cymerioDataSet.KilometrageReportRow tmpRow = Algorithm.CymerioDataSet.KilometrageReport.NewKilometrageReportRow();
            tmpRow.MobitelId = movesRows[0].MobitelId;
            tmpRow.InitialPointId = movesRows[0].InitialPointId;
            tmpRow.FinalPointId = movesRows[movesRows.Count - 1].FinalPointId;
            tmpRow.Distance = 0;
            foreach (LocalCache.cymerioDataSet.KilometrageReportRow krr in movesRows) {
                tmpRow.Distance += krr.Distance;
            }
            tmpRow.InitialTime = movesRows[0].InitialTime;
            tmpRow.FinalTime = movesRows[movesRows.Count - 1].FinalTime;
            tmpRow.Interval = tmpRow.FinalTime - tmpRow.InitialTime;
            tmpRow.State = movesRows[0].State;

            krRowsCombinedStops.Add(tmpRow);
        }


        private Int64 FindStartIndexLine(LocalCache.cymerioDataSet.KilometrageReportRow[] tmpKilimetrage_rows, int current_stop,
                                        ref bool inStop, long beginIndex, int n) // индекс с которого начинать брать линии для экстраполяции
        {
            // Starts from the previous row's last point. If the gap before this row is shorter
            // than the approximation time, the start moves back into the previous row, scaled by
            // that row's length over the approximation time, and inStop is set. Example: a
            // 20-minute previous row over positions 100 to 140 with 10 minutes gives 140 - 40 / 2
            // = 120. Otherwise, beginIndex 200, previous end 140, a 30-minute gap and 10 minutes
            // give 200 - 5 - 60 / 3 = 175. Needs current_stop of 1 or more, and the result is not
            // allowed below 0.
            Int64 beginSearchIndex = FindIndexInSumValue(tmpKilimetrage_rows[current_stop - 1].FinalPointId, n);

            TimeSpan timeMove = tmpKilimetrage_rows[current_stop].InitialTime - tmpKilimetrage_rows[current_stop - 1].FinalTime;
            TimeSpan aproxim = GetAproximationTime();
            if (timeMove < aproxim)
            {
                // если время между остановками менее времени аппроксимации то функция будет одна и та же для экстраполяции
                timeMove = tmpKilimetrage_rows[current_stop - 1].FinalTime -
                                    tmpKilimetrage_rows[current_stop - 1].InitialTime;
                Double mul = timeMove.TotalMinutes / aproxim.TotalMinutes;
                if (mul <= 0)
                {
                    mul = 1;
                }
                beginSearchIndex = (Int32)(beginSearchIndex - (
                                beginSearchIndex -
                                FindIndexInSumValue(tmpKilimetrage_rows[current_stop - 1].InitialPointId, n)
                                ) / mul
                                );
                inStop = true;
            }
            else if (aproxim.TotalMinutes > 0 && timeMove.TotalMinutes > 0)
            {
                beginSearchIndex = (Int32)(beginIndex - 5 - (beginIndex - beginSearchIndex) / (timeMove.TotalMinutes / aproxim.TotalMinutes));
            }
            else
            {
                beginSearchIndex = beginIndex;
            }
            if (beginSearchIndex < 0)
            {
                beginSearchIndex = 0;
            }
            return beginSearchIndex;
        }

        private Int64 FindFinishIndexLine(LocalCache.cymerioDataSet.KilometrageReportRow[] tmpKilimetrage_rows, int current_stop,
                                          ref bool inStop, long end, int n) // конечный индекс если предполагается экстраполяция
        {
            // Starts from the next row's first point, looked up in ValueFuelSum. With a gap
            // shorter than the approximation time, the leftover time decides how far into the next
            // row the line reaches, and inStop is set. Example: a 4-minute gap with 10 minutes
            // leaves 6; a 12-minute next row over positions 300 to 348 then gives 300 + 48 / 2 =
            // 324. Otherwise del is the whole number of approximation times in the gap: end 250,
            // next start 310 and a 30-minute gap give 250 + 60 / 3 = 270. Needs a row after
            // current_stop.
            Int64 result = FindIndexInSumValue(tmpKilimetrage_rows[current_stop + 1].InitialPointId);
            TimeSpan timeMove = tmpKilimetrage_rows[current_stop + 1].InitialTime - tmpKilimetrage_rows[current_stop].FinalTime;
            TimeSpan aproxim = GetAproximationTime();
            if (timeMove < aproxim)
            {
                // если время между остановками менее времени аппроксимации то функция будет одна и та же для экстраполяции
                aproxim = aproxim - timeMove;
                timeMove = tmpKilimetrage_rows[current_stop + 1].FinalTime -
                                    tmpKilimetrage_rows[current_stop + 1].InitialTime;
                Double mul = timeMove.TotalMinutes / aproxim.TotalMinutes;
                if (mul <= 0)
                {
                    mul = 1;
                }
                if (timeMove.TotalMinutes > 0)
                {
                    result = (Int32)(result + (
                                FindIndexInSumValue(tmpKilimetrage_rows[current_stop + 1].FinalPointId) - result) / mul
                                );
                }
                inStop = true;
            }
            else if(aproxim.TotalMinutes > 0)
            {
                Int32 del = (Int32)(timeMove.TotalMinutes / aproxim.TotalMinutes);
                if (del > 0)
                    result = (end + (result - end) / del);
            }
            else
            {
                result = end;
            }

            return result;
        }

        /// <summary>
        /// Sets how much movement on each side of a stop the trend lines draw on:
        /// set_row.FuelApproximationTime, or 10 minutes.
        /// </summary>
        private TimeSpan GetAproximationTime()
        {
            if (set_row != null)
            {
                return set_row.FuelApproximationTime;
            }
            else
            {
                return new TimeSpan(0, 10, 0);
            }
        }

        /// <summary>
        /// Returns len smoothed levels of sensor n starting at position beginIndex. A negative len
        /// gives none, and positions past the end repeat the last level.
        /// </summary>
        private double[] SelectLinePoints(int len, Int64 beginIndex, int n)
        {
            if (len < 0) len = 0;
            double[] result = new double[len];
            ValuePairFuel[] valuePair = new ValuePairFuel[fuelDictionary.valueFuelArrayDict[n].Count];
            fuelDictionary.valueFuelArrayDict[n].Values.CopyTo(valuePair, 0);
            for (int j = 0; j < result.Length; j++)
            {
                long ind = (Int64)(beginIndex + j);
                if (ind >= valuePair.Length) ind = valuePair.Length-1;
                result[j] = valuePair[ind].averageValue;
            }

            return result;
        }


        /// <summary>
        /// определяем начало и конец заправки
        /// </summary>
        private Boolean CountBeginAndEndFuelValue(int numStop,
            LocalCache.cymerioDataSet.KilometrageReportRow[] tmpKilimetrage_rows, ref double beginValue, ref double endValue,
              ref Int64 beginIndex, ref Int64 endIndex, Boolean newSearch, int n)
        {
            // true keeps Run's loop going. It is cleared on every repeated call and set again only
            // by mode 2.
            Boolean result = true; // продолжать поиск
            if (newSearch)
            {
                // A new search starts at the row's first point, and a repeated search resumes at
                // the previous endIndex.
                beginIndex = FindIndexInSumValue(tmpKilimetrage_rows[numStop].InitialPointId, n);
            }
            else
            {
                beginIndex = endIndex;
            }

            endIndex = FindIndexInSumValue(tmpKilimetrage_rows[numStop].FinalPointId, n);
            // The defaults are the smoothed levels at the row's first and last point. An id
            // missing from the series leaves the caller's value, which is 0 from Run.
            if (fuelDictionary.valueFuelArrayDict[n].ContainsKey(tmpKilimetrage_rows[numStop].InitialPointId))
            {
                beginValue = fuelDictionary.valueFuelArrayDict[n][tmpKilimetrage_rows[numStop].InitialPointId].averageValue;
            }
            if (fuelDictionary.valueFuelArrayDict[n].ContainsKey(tmpKilimetrage_rows[numStop].FinalPointId))
            {
                endValue = fuelDictionary.valueFuelArrayDict[n][tmpKilimetrage_rows[numStop].FinalPointId].averageValue;
            }

            if (!newSearch)  // первый запуск на новом интервале  если не первый то выход
            {
                result = false;
            }

            // In mode 0 the begin level is the trend of the movement before the stop, extrapolated
            // to its last point. The end level is the trend after the stop, extrapolated back to
            // its first point. MoveFuelValueOnTime may then replace either one with a reading
            // inside the stop. The first row has no movement before it, and the last row none
            // after it.
            if (useMinMaxAlgoritm == MIN_MAX_DISABLE)
            {
                if (numStop != 0) // коррекция для самого первого движения, линия экстраполяции игнорируется
                {        
                    
                    // определяем начальный индекс для линии экстраполяции
                    Boolean inStop = false; // если примерное время заправки также была остановка
                    Int64 startLineIndex = FindStartIndexLine(tmpKilimetrage_rows, numStop, ref inStop, beginIndex, n);

                    double[] points;
                    // The line uses positions startLineIndex + 1 up to beginIndex - 3, stopping
                    // short of the stop. Start 175 and beginIndex 200 give 22 points, 176 to 197,
                    // and the line is read at the last of them.
                    points = SelectLinePoints((int)(beginIndex - startLineIndex - 3), startLineIndex + 1, n);
                    // если есть из чего выбрать
                    if (points.Length >= 2)
                    {
                        Boolean go_top = false;
                        Double value = GetValueMetodomLine(points, points.Length - 1, ref go_top);
                        // A rising line above the measured level averages the two: a line at 52
                        // and a level of 50 give 51. Otherwise the line replaces the level, unless
                        // the fit window reached into the previous stop.
                        if (go_top && beginValue - value < 0) // тренд линия направлена вверх
                        {
                            beginValue = (value + beginValue) / 2;
                        }
                        else if (!inStop)
                        {
                            beginValue = value;
                        }

                    }
                    MoveFuelValueOnTime(ref beginValue, tmpKilimetrage_rows[numStop], true, n);
                }


                if (numStop + 1 < tmpKilimetrage_rows.Length)
                {
                    Boolean inStop = false; //если примерное время заправки также была остановка
                    Int64 endLineIndex = FindFinishIndexLine(tmpKilimetrage_rows, numStop, ref inStop, endIndex, n);
                    double[] tmpPoints;
                    // The line after the stop starts at endIndex and is read at its first point.
                    tmpPoints = SelectLinePoints((int)(endLineIndex - endIndex), endIndex, n);

                    if (tmpPoints.Length >= 2)
                    {
                        Boolean go_top = false;
                        Double value = GetValueMetodomLine(tmpPoints, 0, ref go_top);
                        // A rising line below the measured end level averages the two. Otherwise
                        // the line replaces the level when the window stayed in movement or the
                        // two differ by less than fuelingEdge.
                        if (go_top && endValue - value > 0) // тренд линия направлена вверх
                        {
                            endValue = (value + endValue) / 2;
                        }
                        else if (!inStop || Math.Abs(endValue - value) < fuelingEdge)
                        {
                            endValue = value;
                        }

                    }
                    MoveFuelValueOnTime(ref endValue, tmpKilimetrage_rows[numStop], false, n);
                }
            }
            else // ищем в середине остановки максимум и минимум
            {
                ValuePairFuel[] valuePair = new ValuePairFuel[fuelDictionary.valueFuelArrayDict[n].Count];
                fuelDictionary.valueFuelArrayDict[n].Values.CopyTo(valuePair, 0); 
                Double maxValueGoCome = 0.0;
                Double minValueGoCome = 0.0;
                Int64 indexOfMax = -1;
                Int64 indexOfMin = beginIndex;

                // Mode 1 acts on the first call only. It finds the first highest level before
                // endIndex, then the lowest level before that. Example: 30, 29, 31, 70, 72, 71
                // gives 72 at position 4 and 29 at position 1, a rise of 43, which replaces the
                // row's values when above fuelingEdge. The maximum starts from 0, so a range
                // without positive levels finds nothing and the row's values stay.
                if (useMinMaxAlgoritm == MIN_MAX_ONE)
                {
                    if (newSearch == true)
                    {
                        for (Int64 i = beginIndex; (i < valuePair.Length) && (i < endIndex); i++)
                        {
                            if (valuePair[i].averageValue > maxValueGoCome)
                            {
                                maxValueGoCome = valuePair[i].averageValue;
                                indexOfMax = i;
                            }
                        }
                        minValueGoCome = maxValueGoCome;
                        indexOfMin = indexOfMax;


                        for (Int64 i = beginIndex; (i < valuePair.Length) && (i < indexOfMax); i++)
                        {
                            if (valuePair[i].averageValue < minValueGoCome)
                            {
                                minValueGoCome = valuePair[i].averageValue;
                                indexOfMin = i;
                            }
                        }

                        if ((indexOfMin < indexOfMax) && (maxValueGoCome - minValueGoCome > fuelingEdge))
                        {
                            endValue = maxValueGoCome;
                            beginValue = minValueGoCome;
                            endIndex = indexOfMax;
                            beginIndex = indexOfMin;
                        }
                    }
                }
                else
                    if (useMinMaxAlgoritm == MIN_MAX_AGGREGATE_ON_STOP || useMinMaxAlgoritm == MIN_MAX_AGGREGATE_ON_STOP_ONLY_OUT)
                    {
                        // ищем участок в остановке, где уровень топлива меняется быстрее нормы расхода
                        Double normFowm = flowmeterNorm / (60 * 60);
                        Boolean isChangeFuel = false;
                        indexOfMax = endIndex;
                        // normFowm is the hourly norm per second: 33 per hour is about 0.0092 per
                        // second. A step counts as fast when twice its rate exceeds that, as with
                        // 0.5 over 30 seconds, about 0.0167 per second. The stretch runs from the
                        // first fast step to the first slow step after it. Rates use
                        // Algorithm.GpsDatas at the same positions, so two points with equal times
                        // give an infinite rate, or NaN when the level is also unchanged.
                        for (Int64 i = beginIndex; (i < valuePair.Length - 1) && (i < endIndex - 1); i++)
                        {
                            Double changeVal = Math.Abs((valuePair[i].averageValue - valuePair[i + 1].averageValue) 
                                   /(Algorithm.GpsDatas[i + 1].Time - Algorithm.GpsDatas[i].Time).TotalSeconds
                                  );
                            if (changeVal * 2 > normFowm )
                            {
                                if (!isChangeFuel)
                                {
                                    indexOfMin = i;
                                }
                                isChangeFuel = true;

                            }
                            else if ( isChangeFuel )
                            {
                                isChangeFuel = false;
                                indexOfMax=i;
                                break;
                            }
                        }
                        // A stretch still fast at the end of the range, or no stretch at all, sets
                        // indexOfMax to endIndex and is rejected below. Only a stretch that calms
                        // down inside the row becomes an event.
                        if (isChangeFuel) indexOfMax = endIndex;
                        maxValueGoCome = valuePair[indexOfMax].averageValue;
                        minValueGoCome = valuePair[indexOfMin].averageValue;
                        if ((indexOfMin < indexOfMax) && 
                            (indexOfMax != endIndex) && (indexOfMin != endIndex - 1))
                        {
                            result = true;
                            endValue = maxValueGoCome;
                            beginValue = minValueGoCome;
                            beginIndex = indexOfMin;
                            endIndex = indexOfMax;
                        }
                    }

            }
            return result;
        }

        /// <summary>
        /// Asks whether normal consumption during the movement beside the stop explains the change.
        /// For each side with a positive level and a positive time, it compares the level change
        /// over the move minus norm times hours, taken as an absolute value, with val. A difference
        /// within half the threshold counts as a match. The event is kept when zero or two sides
        /// match and rejected when exactly one does. Mode 2 always passes.
        /// </summary>
        Boolean TestTrueFueling(double beginVal, double endVal, LocalCache.cymerioDataSet.KilometrageReportRow[] tmpKilimetrage_rows,
            int numStop, int n)
        {

            int countTest = 0;
            
            double endPrevFuel = 0.0;
            double beginNextFuel = 0.0;
            
            TimeSpan prevMoveTime = new TimeSpan(0, 0, 0);
            TimeSpan nextMoveTime = new TimeSpan(0, 0, 0);
            
            if (useMinMaxAlgoritm == MIN_MAX_AGGREGATE_ON_STOP) return true;

            if (numStop != 0)
            {
                
                prevMoveTime = tmpKilimetrage_rows[numStop].InitialTime - tmpKilimetrage_rows[numStop - 1].FinalTime;
                // Indexing the sensor's series throws KeyNotFoundException when the row's point id
                // is missing from it.
                endPrevFuel = fuelDictionary.valueFuelArrayDict[n][tmpKilimetrage_rows[numStop - 1].FinalPointId].averageValue;
            }

            if (numStop + 1 < tmpKilimetrage_rows.Length)
            {
                nextMoveTime = tmpKilimetrage_rows[numStop + 1].InitialTime - tmpKilimetrage_rows[numStop].FinalTime;
                beginNextFuel = fuelDictionary.valueFuelArrayDict[n][tmpKilimetrage_rows[numStop + 1].InitialPointId].averageValue;
                
            }


            // val is the drop, tested against the discharge threshold, or the rise, tested against
            // the fueling threshold when the rise exceeds fuelingEdge.
            Double val = beginVal - endVal;
            Double fuelEdge = fuelingDischarge;
            if (endVal - beginVal > fuelingEdge)
            {
                fuelEdge = fuelingEdge;
                val = endVal - beginVal;
            }
            if (prevMoveTime.TotalHours > 0 && endPrevFuel > 0)
            {
                Double valPrev = endPrevFuel - beginVal;
                Double compar = Math.Abs(valPrev - flowmeterNorm * prevMoveTime.TotalHours);
                // Example: begin 80 and end 50 give val 30 and a threshold of 5. A previous 1-hour
                // move ending at 143, with norm 33, gives |63 - 33| = 30, which is a match. With
                // no match after the stop the count is 1, and the event is rejected.
                if (Math.Abs(compar - val) < fuelEdge / 2)
                {
                    countTest++;
                }
            }
            if (nextMoveTime.TotalHours > 0 && beginNextFuel > 0)
            {
                Double valNext = endVal - beginNextFuel;
                Double compar = Math.Abs(valNext - flowmeterNorm * nextMoveTime.TotalHours);
                if (Math.Abs(compar - val) < fuelEdge / 2)
                {
                    countTest++;
                }
            }
            return (countTest % 2) == 0;
        }

        /// <summary>
        /// Applies only to drops above fuelingDischarge, and only when there is one tachometer row
        /// per point of ValueFuelSum, so positions in both line up. It adds up the time the engine
        /// runs at RotationMain or above during the stop. If that time at the average hourly rate
        /// could burn more than the drop, the drop is not counted. Example: 1.5 hours at 30 per
        /// hour allows 45, which is more than a drop of 20, so the result is false. Rises and mode
        /// 2 always pass.
        /// </summary>
        Boolean TestTrueDischarge(LocalCache.cymerioDataSet.KilometrageReportRow km_rows, Double fuelStart, Double fuelEnd)
        {
            Boolean result = true;
            if (useMinMaxAlgoritm == MIN_MAX_AGGREGATE_ON_STOP) return result;
                LocalCache.cymerioDataSet.TachometerValueRow[] rotVal_row = bz.GetTachometerValueRows();
            if (rotVal_row.Length > 0 &&
                (fuelStart - fuelEnd) > fuelingDischarge &&
                rotVal_row.Length == fuelDictionary.ValueFuelSum.Count)
            {
                int ROTATE_MAIN = 10; // обороты, выше которых мотор в основном режиме, ниже остановка по идлы
                double FuelRateAvg = 30;
                if (set_row != null)
                {
                    ROTATE_MAIN = set_row.RotationMain;
                    FuelRateAvg = set_row.AvgFuelRatePerHour;
                }

                Int64 beginIndex = FindIndexInSumValue(km_rows.InitialPointId); // индекс начала остановки
                Int64 endIndex = FindIndexInSumValue(km_rows.FinalPointId);     // индекс конца остановки

                ValuePairFuel[] valuePair = new ValuePairFuel[fuelDictionary.ValueFuelSum.Count];
                fuelDictionary.ValueFuelSum.Values.CopyTo(valuePair, 0);

                TimeSpan timeMotion = new TimeSpan(0);
                Int64 startRotate = -1;
                Int64 endRotate = -1;
                // A run opens at the first reading at or above the threshold while no run is open.
                // It closes at the next reading below the threshold, adding the time between the
                // two points. First() throws if a tachometer row's id is not on the track.
                for (Int64 i = beginIndex; (i < endIndex) ; i++)
                {
                    if (rotVal_row[i].Value >= ROTATE_MAIN && endRotate >= startRotate)
                    {
                        startRotate = i;
                    }

                    if (endRotate < startRotate && rotVal_row[i].Value < ROTATE_MAIN)
                    {
                        endRotate = i;
                        TimeSpan tmpTime = timeMotion;
                        DateTime endTime = (from gps in Algorithm.GpsDatas
                                            where (gps.Id == rotVal_row[endRotate].Id)
                                            select gps).First().Time;
                        DateTime beginTime = (from gps in Algorithm.GpsDatas
                                              where (gps.Id == rotVal_row[startRotate].Id)
                                              select gps).First().Time;
                        timeMotion = tmpTime + (endTime - beginTime);

                    }
                }

                // A run still open at the stop's end is closed at the point at endIndex.
                if (endRotate < startRotate)
                {
                    timeMotion += (from gps in Algorithm.GpsDatas
                                        where (gps.Id == rotVal_row[endIndex].Id)
                                        select gps).First().Time -
                                  (from gps in Algorithm.GpsDatas
                                        where (gps.Id == rotVal_row[startRotate].Id)
                                        select gps).First().Time;
                }
                



                Double maxAllowableFuel = timeMotion.TotalHours * FuelRateAvg;
                if (maxAllowableFuel > 0 && maxAllowableFuel > fuelStart - fuelEnd) //если за время работы мотора могло израсходоваться больше топлива, чем слилось, то это ложный слив
                {
                    result = false;   // слив не засчитывается
                }
                
            }
            return result;
        }
        /// <summary>
        /// Works on this sensor's rows in the order GetFuelReportRows returns them. A row whose
        /// dValue has the same sign, and which begins within timeForCombine of the kept row's end,
        /// is folded into the kept row. The kept row takes its endValue and endTime, dValue is
        /// recomputed, and the later row is removed from FuelReport. Example: a fueling from 20 to
        /// 40 ending at 10:00 and one from 41 to 60 starting at 10:01 become one row from 20 to 60
        /// with dValue 40.
        /// </summary>
        private void CombineSimilarActions(int n)
        {
            if (bz.GetFuelReportRows() != null)
            {
                LocalCache.cymerioDataSet.FuelReportRow[] fRows;
                fRows = bz.GetFuelReportRows().Where(r => r.sensor_id == fuelDictionary.fuelSensors[n].id).ToArray();

                if (fRows.Length > 1)
                {
                    LocalCache.cymerioDataSet.FuelReportRow prevFuel = fRows[0];
                    for (int i = 1; i < fRows.Length; i++)
                    {
                        if (Math.Sign(prevFuel.dValue) == Math.Sign(fRows[i].dValue))
                        {
                            if (fRows[i].beginTime.Subtract(prevFuel.endTime) <= timeForCombine)
                            {
                                prevFuel.endValue = fRows[i].endValue;
                                prevFuel.dValue = prevFuel.endValue - prevFuel.beginValue;
                                prevFuel.endTime = fRows[i].endTime;
                                Algorithm.CymerioDataSet.FuelReport.RemoveFuelReportRow(fRows[i]);
                            } 
                            else 
                            {
                                prevFuel = fRows[i];
                            }
                        } 
                        else 
                        {
                            prevFuel = fRows[i];
                        }
                    }
                }
            }
        }




        #endregion

        /// <summary>
        /// Holds a per-sensor or overall result. Before and After are the trip's first and last
        /// levels. Fueling and Discharge are summed dValue with their counts, with Discharge
        /// summing values at or below zero. Total is the consumption, Rate is consumption per 100
        /// units of path, and AvgSpeed is path over moving time.
        /// </summary>
        public class Summary
    {
            public Double Before;
            public Double After;
            public Double Fueling;
            public Int32 FuelingCount;
            public Double Discharge;
            public Int32 DischargeCount;
            public Double Total;
            public Double Rate;
            public Double AvgSpeed;

            public Summary()
            {
                
            }
        }

    }


}
