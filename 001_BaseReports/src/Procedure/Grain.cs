/*
 * Finds rises and drops in calibrated sensor readings taken along a GPS track, and writes them as
 * Grain_Report rows plus a Summary. GettingValuesDUT reads every configured sensor at each point
 * of Algorithm.GpsDatas, fills zero gaps, smooths each mileage segment and sums the sensors into
 * GrainDictionary.ValueGrainSum. Run reshapes the kilometrage rows into stop segments and asks
 * CountBeginAndEndGrainValue for start and end levels under the selected mode. It then filters the
 * candidates with thresholds, TestTrueGraining and TestTrueDischarge, and totals them. In several
 * places a position in ValueGrainSum is also used as a position in Algorithm.GpsDatas.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using LocalCache;
using TrackControl.General;
using TrackControl.General.DatabaseDriver;
using TrackControl.GMap;
using TrackControl.Reports;
using BaseReports.Properties;
using TrackControl.Vehicles;
using ControlCalibration = BaseReports.Procedure.Calibration.Calibrate;
using KilometrageReportRow = LocalCache.cymerioDataSet.KilometrageReportRow;
using sensorsRow = LocalCache.cymerioDataSet.sensorsRow;
using TachometerValueRow = LocalCache.cymerioDataSet.TachometerValueRow;

namespace BaseReports.Procedure
{
    /// <summary>
    /// State carried between calls: Run reloads width and the thresholds each time,
    /// GettingValuesDUT fills GrainDictionary, a completed Run clears it again, and _summary keeps
    /// the totals of the last run that got past sensor loading.
    /// </summary>
    public class Grain : PartialAlgorithms, IAlgorithm
    {
        #region Объявление и инициализация переменных

        private const int MIN_MAX_ALL_TIME_IS_STOP = 5;
        private const int MIN_MAX_AGGREGATE_ON_STOP_ONLY_OUT = 3;
        private const int MIN_MAX_AGGREGATE_ON_STOP = 2;
        private const int MIN_MAX_ONE = 1;
        private const int MIN_MAX_DISABLE = 0;

        /// <summary>
        /// Half-width of the smoothing window used by average. It is 1 by default and is replaced
        /// by set_row.band in SelectItem and GettingValuesDUT. A value of 0 makes average return
        /// the raw sample.
        /// </summary>
        int width;

        KilometrageReportRow[] kilometrage_rows;
        /// <summary>
        /// Пробеги машин
        /// </summary>
        public KilometrageReportRow[] Kilometrage_rows
        {
            get { return kilometrage_rows; }
            set { kilometrage_rows = value; }
        }

        /// <summary>
        /// Passed to FindSensorsDUT to choose which sensors are read. It is set only by the
        /// constructor or SettingAlgoritm, and both reject anything that is not an AlgorithmType.
        /// </summary>
        AlgorithmType algType;                          // Вид алгоритма и Вид выбранного алгоритма
        /// <summary>
        /// Holds the per-sensor series and their sum, keyed by GPS point id. Every positional
        /// lookup in this class (FindIndexInSumValue, disp, SelectLinePoints, the mode 1 and 2
        /// scans) relies on the key order of ValueGrainSum.
        /// </summary>
        public GrainDictionarys GrainDictionary;
        /// <summary>
        /// Minimum rise for a segment to count as a fill. It is 10 unless Run takes
        /// set_row.FuelingEdge.
        /// </summary>
        private double GrainingEdge;
        /// <summary>
        /// Minimum drop for a segment to count as a drain. It is 10 unless Run takes
        /// set_row.FuelingDischarge.
        /// </summary>
        private double GrainingDischarge;
        /// <summary>
        /// Expected use per hour: 33 by default, otherwise set_row.AvgFuelRatePerHour. Mode 2 uses
        /// it as the rate threshold, and TestTrueGraining uses it as the expected use over the gaps
        /// between rows.
        /// </summary>
        private double flowmeterNorm;
        /// <summary>
        /// Run also accepts 5, which it turns into mode 2 over one row covering the whole track. It
        /// treats 3 by choosing mode 1 or 2 separately for each segment.
        /// </summary>
        private int useMinMaxAlgoritm = 0; // 0 - двупроходный, 1 - алгоритм с хронологическим экстремумом, 2 - алгоритм с подсчетом по скорости, 3 - авто выбор

        #endregion


        /// <summary>
        /// Largest gap between one report row's end and the next same-signed row's start that
        /// CombineSimilarActions still merges. It is 2 minutes unless Run takes
        /// set_row.FuelerMaxTimeStop.
        /// </summary>
        private TimeSpan timeForCombine = new TimeSpan(0, 2, 0);

        /// <summary>
        /// Returns a copy of the struct from the last Run that reached the totals stage. It keeps
        /// its default value until such a run.
        /// </summary>
        public Summary summary
        {
            get { return _summary; }
        }
        private Summary _summary;

        /// <summary>
        /// Конструктор
        /// </summary>
        public Grain()
        {

        }

        /// <summary>
        /// Конструктор с параметром
        /// </summary>
        /// <param name="param">Алгоритм для обработки</param>
        public Grain(object param)
        {
        
            // Anything other than an AlgorithmType aborts construction, so an instance built this
            // way always has a sensor type to search for.
            if (param is AlgorithmType)
                algType = (AlgorithmType)param;
            else
                throw new Exception(Resources.AlgorithmTypeError);


            // Starts with a smoothing half-width of 1 and an empty dictionary. The parameterless
            // constructor sets neither, so GrainDictionary stays null there until it is assigned.
            width = 1;

            GrainDictionary = new GrainDictionarys();
        }

        #region Math

        /// <summary>
        /// Рассчет среднего значения в диапазоне данных.
        /// </summary>
        /// <param name="data">Массив данных в котором надо высчитать.</param>
        /// <param name="lower">Нижняя граница диапазона значений для высчитывания усредненного значения.</param>
        /// <param name="upper">Верхняя граница диапазона значений для высчитывания усредненного значения.</param>
        /// <param name="ind">Индекс данных для которых высчитывается усредненного значения</param>
        /// <returns>Усредненное значение в указанном диапазоне данных.</returns>
        protected double average(double[] data, int lower, int upper, int ind)
        {
            // Returns 0 for an empty series instead of indexing into it.
            if (data.Length == 0)
                return 0;

            // The window is [ind - width, ind + width), clipped to [lower, upper]. For example,
            // width 2, ind 5, lower 0 and upper 200 gives indices 3 to 6.
            int low = ((ind - width < lower) ? (lower) : (ind - width));
            int hight = ((ind + width > upper) ? (upper) : (ind + width));
            // When the window collapses, as with width 0, the raw sample is used.
            if (low == hight)
                return data[low];
           
            // Keeps the exclusive end inside the array when upper lies past the data, as in the
            // tail smoothing of AverageGrain.
            if (hight > data.Length)
                hight = data.Length;
            double result = 0;

            // The extremes are found so that they can be dropped as outliers below.
            double max = data[Max(data, low, hight)];
            double min = data[Min(data, low, hight)];

            for (int i = low; i < hight; i++)
                result += data[i];

            // With more than two samples, the highest and lowest are removed before dividing. For
            // data 10, 12, 40, 11: the sum is 73, minus 10 and 40 leaves 23, and 23 / 2 = 11.5.
            if ((hight - low - 2) > 0)
            {
                result -= min + max;
                return result / (hight - low - 2);
            }
             // Windows of one or two samples are averaged as they are.
             return result / (hight - low);
        }

        /// <summary>
        /// Возвращает индекс минимального значения в указанном диапазоне
        /// </summary>
        /// <param name="data">Массив данных в котором будем искать</param>
        /// <param name="begin">От куда начинаем поиск</param>
        /// <param name="end">Где заканчиваем</param>
        /// <returns>Индекс минимального значения данных в заданном диапазоне</returns>
        protected int Min(double[] data, int begin, int end)
        {
            // Scans [begin, end) and returns the first index holding the smallest value. It
            // returns begin when data is empty or the range holds one element.
            int min = begin;
            if (data.Length > 0)
            {
                double mn = data[begin];
                for (int i = begin + 1; i < end; i++)
                    if (mn > data[i])
                    {
                        mn = data[i];
                        min = i;
                    }
            }
            return min;
        }

        /// <summary>
        /// Возвращает индекс максимального значения в указанном диапазоне
        /// </summary>
        /// <param name="data">Массив данных в котором будем искать</param>
        /// <param name="begin">От куда начинаем поиск</param>
        /// <param name="end">Где заканчиваем</param>
        /// <returns>Индекс максимального значения данных в заданном диапазоне</returns>
        protected long Max(double[] data, long begin, long end)
        {
            // Like Min, but for the largest value. The comparison is strict, so ties keep the
            // earliest index, and begin is returned when data is empty or nothing exceeds
            // data[begin].
            long max = begin;
            if (data.Length > 0)
            {
                double mx = data[begin];
                for (long i = begin; i < end; i++)
                    if (mx < data[i])
                    {
                        mx = data[i];
                        max = i;
                    }
            }
            return max;
        }

        /// <summary>
        /// Высчисляем место перехода
        /// </summary>
        /// <param name="begin">Начало диапазона</param>
        /// <param name="end">Конец диапазона</param>
        /// <returns>Место перехода</returns>
        private long disp(long begin, long end)
        {
            // Negative starts are clamped so that positions count from the first sample.
            if (begin < 0)
                begin = 0;

            // A reversed range yields position 0. An empty range yields begin, because Max returns
            // its start for an empty array.
            long count = end - begin;
            if (count < 0)
                return 0;

            // ГСКО
            double[] Total = new double[count];
            // Copies the smoothed series in key order so it can be indexed by position, the same
            // positions Run then uses in Algorithm.GpsDatas.
            ValuePairs[] PointValues = new ValuePairs[GrainDictionary.ValueGrainSum.Count];
            GrainDictionary.ValueGrainSum.Values.CopyTo(PointValues, 0);
            // Total[i] holds the squared step between neighbours i - 1 and i, and Total[0] stays
            // 0. Dividing by count - 1 scales every entry alike, so it does not move the maximum.
            for (int i = 1; i < count; i++)
                Total[i] = (PointValues[i + begin].averageValue - PointValues[i + begin - 1].averageValue) * (PointValues[i + begin].averageValue - PointValues[i + begin - 1].averageValue) / (count - 1);
            // Returns the position of the steepest step. Smoothed levels 10, 10, 30, 31 from begin
            // give steps 0, 400 and 1, so begin + 2 is returned, and Run takes the time and
            // coordinates of that point for the event.
            return begin + Max(Total, 0, count);
        }

        /// <summary>
        /// Возвращяет значение рассчитанное по методу наименьших квадратов.
        /// </summary>
        /// <param name="points">Точки для построения.</param>
        /// <param name="need">Значение между в которое надо угадать.</param>
        /// <param name="go_top">Если график идет вверх(полодительный угол наклона) то возвращает true.</param>
        /// <returns>Значение рассчитанное по методу наименьших квадратов.</returns>
        private double GetValueMetodomLine(double[] points, int need, out bool go_top)
        {
            go_top = false;
            double result = 0;
           

            // Sums for a least-squares line over x = 0..n-1: S is the sum of x, SS the sum of x
            // squared, L the sum of y, and LS the sum of x times y.
            double S = 0;
            double SS = 0;
            double SL = 0;
            double LS = 0;
            double L = 0;

            for (int i = 0; i < points.Length; i++)
            {
                S += i;
                SS += i * i;
                L += points[i];
                LS += i * points[i];
            }
            // Slope and intercept come from the normal equations, divided through by S squared.
            // For points 1 and 3 this gives a = 2 and b = 1, so need = 1 yields 3. A single point
            // makes S zero, so callers pass at least two.
            double a = (L / S - points.Length * LS / (S * S)) / (1 - points.Length * SS / (S * S));
            double b = (LS - a * SS) / S;

            result = a * need + b;

            // Absolute residual of every point against the first fit.
            double[] relative = new double[points.Length];

            for (int i = 0; i < points.Length; i++)
                relative[i] = Math.Abs(i * a + b - points[i]);

            // With three or more points, the worst-fitting point is taken out of the sums and the
            // line is refitted on n - 1 points, so one spike does not tilt the extrapolation.
            if (relative.Length > 2)
            {
                long max = Max(relative, 0, relative.Length);

                S -= max;
                SS -= max * max;
                L -= points[max];
                LS -= max * points[max];
                a = (L / S - (points.Length - 1) * LS / (S * S)) / (1 - (points.Length - 1) * SS / (S * S));
                b = (LS - a * SS) / S;
            }
            
            // go_top follows the sign of the slope after the refit.
            if (a > 0)
                go_top = true;

            // If the refit gives infinity or NaN, the value from the first fit is kept.
            if (!(Double.IsInfinity(a) || Double.IsNaN(a)))
                result = a * need + b;

            return result;
        }

        #endregion

        /// <summary>
        /// Метод, который будет выполняться в момент выделения нового поставщика
        /// </summary>
        /// <param name="m_row">Выбран.</param>
        void IAlgorithm.SelectItem(LocalCache.cymerioDataSet.mobitelsRow m_row)
        {
            // Lets the base class take the new item, then reloads the smoothing half-width from
            // set_row.band, falling back to 1 when there are no settings.
            base.SelectItem( m_row );
            width = 1;

            if(set_row != null)
                 width  = set_row.band;
         
           
        }
        
        #region IAlgorithm Members

        /// <summary>
        /// Запуск алгоритма
        /// </summary>
        public override void Run()
        {
            // Nothing is done while bz is null.
            if (bz == null)
                return;
                
                
            // When bz returns a report row array, the run stops if that array is not empty or if
            // Algorithm.GpsDatas is empty. A null array skips this check.
            if (bz.GetGrain_ReportRows() != null)
            {
                int grainRowsCount = bz.GetGrain_ReportRows().Length;

                   if(grainRowsCount != 0 || Algorithm.GpsDatas.Length == 0)
                        return;
            }

            // The segments to scan come from these kilometrage rows, so without them there is
            // nothing to do.
            if (bz.GetKilometrageReportRows() == null || bz.GetKilometrageReportRows().Length == 0)
                return;

          
            double grainingValues = 0;
            double grainingCount = 0;

            double dischargeValues = 0;
            double dischargeCount = 0;

            // Clear empties the whole Grain_Report table, not only rows for bz.Mobitel_ID.
            Algorithm.CymerioDataSet.Grain_Report.Clear();

            // GettingValuesDUT builds ValueGrainSum, which is the only part of GrainDictionary the
            // rest of Run reads. ValueGrainSensorsClear is called right after it.
            GettingValuesDUT(GrainDictionary);
            GrainDictionary.ValueGrainSensorsClear();

            // With no sensors or no points, this returns before _summary is replaced, so the
            // previous summary stays in place.
            if (GrainDictionary.ValueGrainSum.Count == 0)
                return;

            _summary = new Summary();
            // Before and After are the smoothed summed levels at the first and last GPS point.
            _summary.Before = GrainDictionary.ValueGrainSum[Algorithm.GpsDatas[0].Id].averageValue;
            _summary.After = GrainDictionary.ValueGrainSum[Algorithm.GpsDatas[Algorithm.GpsDatas.Length - 1].Id].averageValue;

            // These defaults apply when set_row is null; otherwise each is overwritten from the
            // settings.
            GrainingEdge = 10;
            GrainingDischarge = 10;
            flowmeterNorm = 33;
            int discharge = 0;
            useMinMaxAlgoritm = 0;
            bool autoSelectAlgoritm = false;
            if (set_row != null)
            {
                GrainingEdge = set_row.FuelingEdge;
                GrainingDischarge = set_row.FuelingDischarge;
                flowmeterNorm = set_row.AvgFuelRatePerHour;
                // discharge is a 0 or 1 multiplier that decides whether drains enter Total below.
                discharge = (set_row.FuelrateWithDischarge > 0) ? 1 : 0;
                useMinMaxAlgoritm = set_row.FuelingMinMaxAlgorithm;
                // Mode 3 only sets the automatic flag; the loop below reassigns useMinMaxAlgoritm
                // for every segment.
                if(useMinMaxAlgoritm == 3)
                    autoSelectAlgoritm = true;
                timeForCombine = set_row.FuelerMaxTimeStop;
            }

            // BeforeReportFilling receives twice the number of kilometrage rows as its progress
            // size.
            int countLogPackets = (bz.GetKilometrageReportRows().Length * 2);

            BeforeReportFilling(Resources.Fuel, countLogPackets);

            KilometrageReportRow[] correctingKilometragesRows;
            if (useMinMaxAlgoritm == 5) // если алгоритм "полностью с максимумом", значит стартовая точка - это начало месяца, а финишная - последняя
            {
                // Mode 5 runs the rate-based search of mode 2 on a single row that spans from the
                // first point to the last.
                useMinMaxAlgoritm = 2;
                correctingKilometragesRows = GetOneTotalKilometrageReportRow(bz.GetKilometrageReportRows());
            }
            else
            {
                // Other modes first collapse runs of stops and runs of moves.
                // CorrectingKilometrage then keeps only stop rows and merges stops split by short
                // breaks, so the loop walks stop segments.
                KilometrageReportRow[] kilometragesRows = CombineAdjacentStopsOrMoves(bz.GetKilometrageReportRows());
                correctingKilometragesRows = CorrectingKilometrage(kilometragesRows);
            }

            // counter is a byte. The progress call fires once it passes 64, which happens at stops
            // 65, 131, 197 and so on.
            byte counter = 0;
            List<double> addValue = new List<double>(); // Все значения заправок
            for (int NumStop = 0; NumStop < correctingKilometragesRows.Length; NumStop++)
            {
                KilometrageReportRow tmpKilimetrage_row = correctingKilometragesRows[NumStop];

                double beginValue = 0;
                double endValue = 0;

                long beginIndex = -1;
                long endIndex = -1;
                // Automatic choice: a mode 0 pass gives the segment's start and end level. A rise
                // selects the extremum search (1), a drop selects the rate search (2), and equal
                // levels skip the segment.
                if (autoSelectAlgoritm)
                {
                    useMinMaxAlgoritm = 0;
                    CountBeginAndEndGrainValue(NumStop, correctingKilometragesRows, ref beginValue, ref endValue, ref beginIndex, ref endIndex, true);
                    if (endValue > beginValue)
                        useMinMaxAlgoritm = 1;
                    else if (endValue < beginValue)
                        useMinMaxAlgoritm = 2;
                    else
                        continue;
                }

                // The trial pass's results are discarded so the real search starts from clean
                // values.
                beginValue = 0;
                endValue = 0;
                beginIndex = -1;
                endIndex = -1;
                bool isNewSearchAdditions = true;
                // The first call always returns true. Later calls return true only when mode 2
                // finds a further event, and each continuation starts where the previous event
                // ended.
                while (CountBeginAndEndGrainValue(NumStop, correctingKilometragesRows, ref beginValue, ref endValue, ref beginIndex, ref endIndex, isNewSearchAdditions))
                {
                    isNewSearchAdditions = false;

                    // A candidate needs a rise above GrainingEdge or a drop above
                    // GrainingDischarge. With both at 10, a change from 50 to 58 is ignored and a
                    // change from 50 to 65 passes.
                    if (((endValue - beginValue) > GrainingEdge) || ((beginValue - endValue) > GrainingDischarge))
                    {
                        // Both plausibility checks return true in mode 2.
                        if (TestTrueGraining(beginValue, endValue, correctingKilometragesRows, NumStop)
                            && TestTrueDischarge(correctingKilometragesRows[NumStop] , beginValue, endValue))
                        {   // Нашли заправку\слив
                            LocalCache.cymerioDataSet.Grain_ReportRow newItem = Algorithm.CymerioDataSet.Grain_Report.NewGrain_ReportRow();

                            newItem.mobitel_id = bz.Mobitel_ID;
                            // s_row is the sensor SelectGrainValues assigned last, so every row of
                            // this run carries that sensor's id.
                            newItem.sensor_id = s_row.id;

                            newItem.Location = tmpKilimetrage_row.Location;

                            newItem.beginValue = beginValue;
                            newItem.endValue = endValue;
                            // Signed change: positive for a rise, negative for a drop. It is also
                            // kept in addValue for the summary.
                            double feelValue = endValue - beginValue;
                            addValue.Add(feelValue);
                            newItem.dValue = feelValue;
                            newItem.beginTime = Algorithm.GpsDatas[beginIndex].Time;
                            newItem.endTime = Algorithm.GpsDatas[endIndex].Time;

                            // The reported point is where the smoothed level steps hardest between
                            // beginIndex and endIndex, not the event's start or end.
                            long dispIndex = disp(beginIndex, endIndex);

                            // dispIndex is a position in ValueGrainSum and is used unchanged as a
                            // position in Algorithm.GpsDatas.
                            newItem.pointValue = GrainDictionary.ValueGrainSum[Algorithm.GpsDatas[dispIndex].Id].averageValue;
                            newItem.DataGPS_ID = Algorithm.GpsDatas[dispIndex].Id;
                            newItem.date_ = Algorithm.GpsDatas[dispIndex].Time.ToShortDateString();
                            newItem.Times = Algorithm.GpsDatas[dispIndex].Time.ToLongTimeString();
                            newItem.time_ = Algorithm.GpsDatas[dispIndex].Time;
                            newItem.Lat = Algorithm.GpsDatas[dispIndex].LatLng.Lat;
                            newItem.Lon = Algorithm.GpsDatas[dispIndex].LatLng.Lng;
                            newItem.GenerateType = "system";

                            Algorithm.CymerioDataSet.Grain_Report.AddGrain_ReportRow(newItem);
                        }
                    }
                }
                if (counter > 64) { ReportProgressChanged(NumStop); counter = 0; }  // Отображаем изменения 
                else counter++;
            }

            // Only mode 2 merges nearby events. In automatic mode this depends on the mode left by
            // the last segment, which stays 0 when that segment was skipped. Mode 5 always merges.
            if (useMinMaxAlgoritm == 2)
                CombineSimilarActions();

            // The summary uses addValue, which is filled before CombineSimilarActions, so report
            // rows merged there still count as separate events here.
            int count = addValue.Count;
            for (int i = 0; i < count; i++)
            {   // Подсчет заправок и сливов
                double tmp = addValue[i];
                // Positive changes count as fills; everything else, zero included, counts as a
                // drain.
                if (tmp > 0)
                {
                    grainingValues += tmp;
                    grainingCount++;
                }
                else
                {
                    dischargeValues += tmp;
                    dischargeCount++;
                }
            }

            _summary.Graining = grainingValues;
            _summary.GrainingCount = (int)grainingCount;

            _summary.Discharge = dischargeValues;
            _summary.DischargeCount = (int)dischargeCount;

            // Total = Before + fills - After, plus the drain sum when discharge is 1. For example,
            // Before 100, fills 50, After 60 and drains -20 give 90, or 70 with the flag set.
            _summary.Total = _summary.Before 
                + _summary.Graining
                - _summary.After
                + discharge * _summary.Discharge;

            _summary.Rate = _summary.Total * 100 / bz.path; // сколько заправлено/слито топлива на 100 км                

            // Moving time is the span from the first to the last GPS point, minus the intervals of
            // zero-distance kilometrage rows. AvgSpeed is set only when some moving time remains.
            TimeSpan movingInterval = Algorithm.GpsDatas[Algorithm.GpsDatas.Length - 1].Time - Algorithm.GpsDatas[0].Time;

            foreach (KilometrageReportRow kr in bz.GetKilometrageReportRows())
            {
                if (kr.Distance == 0)
                    movingInterval = movingInterval.Subtract(kr.Interval);
            }
            if (movingInterval.TotalHours > 0)
                _summary.AvgSpeed = (bz.path / movingInterval.TotalHours);

            // The sensor series are dropped after the run, so another search needs
            // GettingValuesDUT again.
            GrainDictionary.Clear();

            // Ends progress reporting, then passes the summary through Algorithm.OnAction together
            // with bz.Mobitel_ID.
            AfterReportFilling();

            Algorithm.OnAction(this, new GrainEventArgs(bz.Mobitel_ID, _summary));
            Application.DoEvents();
        }

        /// <summary>
        /// Result of one Run: the levels at the first and last point, the sum and count of rises,
        /// the sum (negative) and count of drops, Total, Total per 100 of bz.path, and the average
        /// speed over moving time.
        /// </summary>
        public struct Summary
        {
            public double Before;
            public double After;
            public double Graining;
            public int GrainingCount;
            public double Discharge;
            public int DischargeCount;
            public double Total;
            public double Rate;
            public double AvgSpeed;
        }

        /// <summary>
        /// Sets the shared point array and bz, both of which Run and GettingValuesDUT read, so this
        /// must come before them.
        /// </summary>
        public void SetD_rows(GpsData[] rows, LocalCache.cymerioDataSet.mobitelsRow mRow)
        {
            Algorithm.GpsDatas = rows;
            bz = mRow;
        }

        /// <summary>
        /// Changes the sensor type used by the next GettingValuesDUT and rejects non-AlgorithmType
        /// values just as the constructor does.
        /// </summary>
        public void SettingAlgoritm(object param)
        {
            if (param is AlgorithmType)
                algType = (AlgorithmType)param;
            else
                throw new Exception(Resources.AlgorithmTypeError);
        }

        #endregion

        #region SupportingMethods Получение данных для алгоритма

        /// <summary>
        /// Получение значений ДУТ
        /// </summary>
        /// <param name="GrainDict">Словарь с данными ДУТ</param>
        public void GettingValuesDUT(GrainDictionarys GrainDict)
        {
            // Starts from an empty dictionary, so values from an earlier call cannot mix in.
            GrainDict.Clear();

            // Fills GrainSensors with sensors of algType. If there are none, ValueGrainSum stays
            // empty and Run stops early.
            FindSensorsDUT(GrainDict.GrainSensors, algType);

            if ( GrainDict.GrainSensors.Count == 0)//Если нет ДУТ датчиков то выходим
                return;

            // Creates one series per sensor so that SelectGrainValues can address them by sensor
            // position.
            GrainDict.GenerGrainDictonary(GrainDict.GrainSensors.Count);

            // The band is reloaded here because the averaging inside SelectGrainValues reads
            // width.
            width = 1;
            if (set_row != null)
                width = set_row.band;

            SelectGrainValues(GrainDict, Algorithm.GpsDatas); //Выбираем информацию с датчиков ДУТ

            // Errors while summing are shown in a message box and are not thrown to the caller.
            try
            {
                CorrectGrainForTwoSensors(GrainDict); // Если два датчика срезаем разницу
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, "Error Getting Values DUT");
            }
        }

        /// <summary>
        /// Определение значений ДУТ
        /// </summary>
        /// <param name="GrainDict">Словарь с данными ДУТ</param>
        /// <param name="gpsDatas"></param>
        public void GettingValuesDUT(GrainDictionarys GrainDict, GpsData[] gpsDatas)
        {
            // Replaces the shared Algorithm.GpsDatas before loading, so later Run calls see these
            // points as well.
            Algorithm.GpsDatas = gpsDatas;
            GettingValuesDUT(GrainDict);
        }

        /// <summary>
        /// Загружает из базы данных значения датчика в диапазоне пакетов
        /// </summary>
        /// <param name="sensor">датчик</param>
        /// <param name="prevLogId">начальный пакет диапазона</param>
        /// <param name="curLogId">конечный пакет диапазона</param>
        /// <param name="mobitelId">телетрек</param>
        /// <param name="Is64Packet">64-байтовые пакеты</param>
        /// <returns>список значений датчика</returns>
        private List<GpsData> getAdditionsData(LocalCache.cymerioDataSet.sensorsRow sensor, int prevLogId, int curLogId, int mobitelId, bool Is64Packet)
        {
            DataTable dataTable = null;

            using (DriverDb db = new DriverDb())
            {
                db.NewSqlConnection(db.CS);
                db.NewSqlCommand();
                db.CommandSqlConnection();
                db.CommandTimeout(800);
                db.CommandType(CommandType.StoredProcedure);
                if (Is64Packet)
                    db.CommandText("getDiapasone64");
                else
                    db.CommandText("getDiapasone");
                db.CommandParametersAdd(db.ParamPrefics + "mobile", db.GettingInt32(), mobitelId);
                db.CommandParametersAdd(db.ParamPrefics + "prevLogId", db.GettingInt32(), prevLogId);
                db.CommandParametersAdd(db.ParamPrefics + "currLogId", db.GettingInt32(), curLogId);
                db.SqlConnectionOpen();
                db.SqlDataReader = db.CommandExecuteReader();
                dataTable = db.GetDataTable(db.GetCommand);
                db.SqlConnectionClose();
            }

            List<GpsData> gpsList = new List<GpsData>();
            if (dataTable != null)
            {
                ControlCalibration calibr = Calibration();
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    GpsData gpsData = new GpsData();
                    gpsData.Time = Convert.ToDateTime(dataTable.Rows[i]["time"].ToString());
                    long id = Convert.ToUInt32(dataTable.Rows[i]["DataGps_ID"].ToString());
                    gpsData.Id = id;
                    gpsData.SrvPacketID = Convert.ToInt64(dataTable.Rows[i]["srvPack"].ToString());
                    gpsData.Events = Convert.ToUInt32(dataTable.Rows[i]["Events"].ToString());

                    if (Is64Packet)
                    {
                        byte[] sensorByte = new byte[25];
                        if (dataTable.Rows[i]["sensor"] != null)
                        {
                            byte[] sensor64 = (byte[])dataTable.Rows[i]["sensor"];

                            sensor64.CopyTo(sensorByte, 25 - sensor64.Length);
                            Array.Reverse(sensorByte);
                            gpsData.Sensors = sensorByte;
                        }
                    }
                    else
                    {
                        UInt64 sensorValue = Convert.ToUInt64(dataTable.Rows[i]["sensor"].ToString());

                        gpsData.Sensors = BitConverter.GetBytes(sensorValue);
                    }

                    gpsData.SensorValue =
                        calibr.GetUserValue(
                            gpsData.Sensors, sensor.Length, sensor.StartBit,
                            sensor.K, sensor.B, sensor.S);

                    gpsList.Add(gpsData);
                }

            }
            return gpsList;
        }

        /// <summary>
        /// Выбор необходимих пакетов
        /// </summary>
        /// <param name="GrainDict">Словарь с данными ДУТ</param>
        /// <param name="d_rows_sv"></param>
        protected void SelectGrainValues(GrainDictionarys GrainDict, GpsData[] d_rows_sv)
        {
            // Creates one calibration per existing sensor. s_row is assigned before each
            // Calibration() call and is left on the last such sensor.
            List<ControlCalibration> calibrs = new List<ControlCalibration>();
            for (int i = 0; i < GrainDict.GrainSensors.Count; i++)
            {
                if (GrainDict.GrainSensorExist(i))
                {
                    s_row = GrainDict.GrainSensors[i];
                    calibrs.Add(Calibration());
                }
            }

            

            // Each point gets one calibrated reading per sensor, stored as both value and
            // averageValue until AverageGrain smooths it. The keys are GPS ids.
            if (d_rows_sv != null)
            {
                for (int iRow = 0; iRow < d_rows_sv.Length; iRow++)
                {
                    GpsData gr = d_rows_sv[iRow];

                    for (int i = 0; i < calibrs.Count; i++)
                        if (calibrs[i] != null)
                        {
                            double val = calibrs[i].GetUserValue(gr.Sensors, GrainDict.GrainSensors[i].Length, GrainDict.GrainSensors[i].StartBit,
                                GrainDict.GrainSensors[i].K, GrainDict.GrainSensors[i].B, GrainDict.GrainSensors[i].S);
                            GrainDict.valueGrainArrayDict[i].Add(gr.Id, new ValuePairs(val, val));
                        }
                }
            }

            // Вычисление средних значений заправки | слива для каждого датчика в отдельности по диапазонам между путевыми листами
            for (int i = 0; i < GrainDict.valueGrainArrayDict.Count; i++ )
                AverageGrain(GrainDict.valueGrainArrayDict[i]);
        }

        /// <summary>
        /// Вычисление средних значений заправки | слива для каждого датчика в отдельности по диапазонам между путевыми листами
        /// </summary>
        /// <param name="valueSeries">Словарь побранных значений</param>
        public void AverageGrain(IDictionary<long, ValuePairs> valueSeries)
        {
            // Empty series are left unchanged.
            if (valueSeries.Count <= 0)
                return;

            // When kilometrage rows exist, smoothing runs segment by segment along them, and each
            // point's window stays inside its segment.
            KilometrageReportRow[] tmpKilimetrage_row = bz.GetKilometrageReportRows();

            double[] data = new double[valueSeries.Count];

            long[] keys = new long[valueSeries.Count];
            valueSeries.Keys.CopyTo(keys, 0);
            // ValuePairs must be a reference type, because fields are assigned through the
            // dictionary indexer. So valueses shares objects with valueSeries and sees the gap
            // filling as it happens.
            ValuePairs[] valueses = new ValuePairs[valueSeries.Count];
            valueSeries.Values.CopyTo(valueses, 0);

            // Gap filling: zero or negative readings take the last positive reading before them,
            // and leading gaps take the first positive one. For 0, 0, 5, 0, 0, 7 the result is 5,
            // 5, 5, 5, 5, 7.
            int i, j;
            int upper = 0;
            //Заполнение нулевых значений
            for (i = 0; i < valueses.Length; i++)
            {
                if (valueses[i].value > 0)
                {
                    // upper > 0 marks a gap that opened after a positive reading; the gap is
                    // filled with the reading just before it.
                    if (upper > 0)
                    {
                        for (j = upper; j < i; j++)
                        {
                            valueSeries[keys[j]].value = valueses[upper - 1].value;
                        }
                    }
                    else if (upper == 0)
                    {
                        // upper == 0 happens only before the first positive reading, so every
                        // entry from 0 to i takes that reading.
                        for (j = i; j >= upper; j--)
                        {
                            valueSeries[keys[j]].value = valueses[i].value;
                        }
                    }
                    // -1 means no gap is open.
                    upper = -1;
                }
                else if (upper < 0 && i >= 0)
                {
                    upper = i;
                }
            }


            // A trailing run of zeros takes the last non-zero reading, so 5, 7, 0, 0 becomes 5, 7,
            // 7, 7. If every reading is zero, i ends at -1 and nothing is written.
            if (valueses[valueses.Length - 1].value == 0)
            {
                i = valueses.Length - 1;

                while (i >= 0 && valueses[i].value == 0)
                    i--;


                for (j = i; j >= 0 && j < valueses.Length; j++)
                {
                    valueSeries[keys[j]].value = valueses[i].value;
                }
            }
            // Re-reads the values after filling so that data holds the filled readings.
            valueSeries.Values.CopyTo(valueses, 0);
            data = ValuePairs.GetValue(valueses);


            // lower and upper bound the current block, and average never lets a window cross them.
            int lower = 0; // Часть данных для их лучшей визуализации
            upper = 200;

            // следующий блок выполняет сглаживание данных;
            // если пробег машины не равномерный, сглаживание возможно только по блокам фиксированного размера,
            // при этом ФИКСИРОВАННЫЙ РАЗМЕР ПЕРВОГО БЛОКА отличен от всех последующих
            // (например, размер первого блока 200 точек, а последущие блоки имеют размер 400, 800, 1600 и т.д.);
            // после сглаживания блоков, нам необходимо сгладить последний блок, размер которого находится в
            // в диапазоне от 200 до 0 элиментов (т.е. вполне вероятно, что последней блок не будет сглажен);
            if (tmpKilimetrage_row.Length == 0)
            {
                // Block ends double on each pass. For 500 points, the blocks are [0,200),
                // [200,400) and, after the loop, [400,500), averaged with upper 800, which average
                // clips to the array length.
                for (; upper < valueSeries.Count; upper += upper)
                {
                    for (i = lower; i < upper && i < valueSeries.Count; i++)
                        valueSeries[keys[i]].averageValue = average(data, lower, upper, i);
                    lower = upper;
                }
                // последние элименты массива выполняется сглаживание
                for (j = lower; j < valueSeries.Count; j++)
                    valueSeries[keys[j]].averageValue = average(data, lower, upper, j);
            }

            // в случае если пробег не равномерный, для избежания появления ошибочных заправок
            // выполняем сглаживание для каждого блока с учетом километража по отдельности
            foreach (KilometrageReportRow tmp in tmpKilimetrage_row)
            {
                // определяем индексы текущего километража
                lower = Array.IndexOf(keys, tmp.InitialPointId);
                // Block bounds are the positions of the row's first and last point ids. The final
                // loop after this foreach smooths everything from the last row's end position to
                // the end of the series as one block.
                upper = Array.IndexOf(keys, tmp.FinalPointId);

                // An initial id not found in the series starts the block at 0; a final id not
                // found makes the block's loop empty.
                if (lower < 0) lower = 0;
                if (upper < 0) upper = 0;

                // выполняем усреднение для текущего километража
                for (j = lower; j < upper; j++)
                    valueSeries[keys[j]].averageValue = average(data, lower, upper, j);
            }
            // усредняем остатки (связанно с тем что последний километраж может быть не обработан)
            for (j = upper; j < valueSeries.Count; j++)
                valueSeries[keys[j]].averageValue = average(data, upper, valueSeries.Count, j);
        }

        /// <summary>
        /// Функция отбрасывает лишние значения
        /// </summary>
        /// <param name="GrainDict">GrainDict</param>
        protected void CorrectGrainForTwoSensors(GrainDictionarys GrainDict)
        {
            try
            {
                // Picks the series with the most entries; its key order becomes the order of
                // ValueGrainSum.
                int count = 0;
                int num = 0;
                int i;

                for (i = 0; i < GrainDict.valueGrainArrayDict.Count; i++)
                {
                    if (GrainDict.valueGrainArrayDict[i].Count > count)
                    {
                        count = GrainDict.valueGrainArrayDict[i].Count;
                        num = i;
                    }
                }

                long[] LineKey = null;
                if (GrainDict.valueGrainArrayDict.Count > 0)
                {
                    LineKey = new long[GrainDict.valueGrainArrayDict[num].Count];
                    GrainDict.valueGrainArrayDict[num].Keys.CopyTo(LineKey, 0);
                }

                if (GrainDict.valueGrainArrayDict.Count > 0)
                {
                    // For each key position j, the value and averageValue of every series with
                    // more than j entries are added. Two tanks reading 40 and 35 at a point
                    // therefore give 75.
                    for (int j = 0; j < GrainDict.valueGrainArrayDict[num].Count; j++)
                    {
                        double value = 0;
                        double average = 0;
                        for (int k = 0; k < GrainDict.valueGrainArrayDict.Count; k++)
                        {
                            if (GrainDict.valueGrainArrayDict[k].Count > j)
                            {
                                value += GrainDict.valueGrainArrayDict[k][LineKey[j]].value;
                                average += GrainDict.valueGrainArrayDict[k][LineKey[j]].averageValue;
                            }
                        }

                        // Keys already present are not added again, so the first sum stored for an
                        // id stays.
                        if (!(GrainDict.ValueGrainSum.ContainsKey(LineKey[j])))
                            GrainDict.ValueGrainSum.Add(LineKey[j], new ValuePairs(value, average));
                    }
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message + "\n" + ex.StackTrace, "Error CorrectGrainForTwoSensors");
            }
        }

        // Find index point in Summary value
        private long FindIndexInSumValue(long dgs_id)
        {
            // Copies every key on each call to find the position of a GPS id in ValueGrainSum's
            // order, or -1 when the id is absent. Callers use the result as an index into
            // ValueGrainSum values and into Algorithm.GpsDatas.
            long[] LineKey = new long[GrainDictionary.ValueGrainSum.Count];
            GrainDictionary.ValueGrainSum.Keys.CopyTo(LineKey, 0);
            return Array.IndexOf(LineKey, dgs_id);
        }

        // Двинуть точку замера заправки на время стоянки и движения
        private void MoveGrainValueOnTime(ref double dValue, KilometrageReportRow kilometrage_row, bool isBeginStop)
        {
            try
            {
                // Applies only when settings exist and the row can hold both offsets. A 30-minute
                // row with 3 minutes after the stop and 2 minutes before motion qualifies, and
                // only points from 3 minutes after its start to 2 minutes before its end are used.
                if (set_row != null && kilometrage_row.Interval >= set_row.TimeGetFuelAfterStop + set_row.TimeGetFuelBeforeMotion)
                {
                    TimeSpan timeFuel = set_row.TimeGetFuelBeforeMotion; // Считали время чтения заправщика ДО начала движения 
                    if (isBeginStop)
                        timeFuel = set_row.TimeGetFuelAfterStop; // Считали время чтения заправщика ПОСЛЕ остановки

                    // A zero offset on the requested side leaves dValue unchanged.
                    if (timeFuel.TotalSeconds > 0)
                    {
                        // Both offsets bound the window whichever side is requested, and only
                        // points whose Mobitel equals bz.Mobitel_ID are used.
                        GpsData[] gpsArray = Algorithm.GpsDatas.Where(
                            gps => gps.Time >= kilometrage_row.InitialTime + set_row.TimeGetFuelAfterStop
                            && gps.Time <= kilometrage_row.FinalTime - set_row.TimeGetFuelBeforeMotion && gps.Mobitel == bz.Mobitel_ID).ToArray();

                        if (gpsArray.Length > 0)
                        {
                            // The start level takes the window's first point and the end level its
                            // last. The unsmoothed summed value replaces the smoothed or
                            // extrapolated one.
                            if (isBeginStop)
                            {
                                if (GrainDictionary.ValueGrainSum.ContainsKey(gpsArray[0].Id))
                                    dValue = GrainDictionary.ValueGrainSum[gpsArray[0].Id].value;
                            }
                            else
                            {
                                if (GrainDictionary.ValueGrainSum.ContainsKey(gpsArray[gpsArray.Length - 1].Id))
                                    dValue = GrainDictionary.ValueGrainSum[gpsArray[gpsArray.Length - 1].Id].value;
                            }    
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown in a message box and are not rethrown.
                XtraMessageBox.Show(ex.Message + "\n" + ex.StackTrace, "Error MoveGrainValueOnTime");
            }
        }

        // Есть ли в данном пробеге движения на включенном зажигании
        private bool TestIgnition(GpsData[] gpsDatas)
        {
            // Returns true at the first point whose calibrated ignition reading is positive. It
            // returns false when no ignition sensor is found or the array is empty.
            bool thereIs = false;
            sensorsRow ignition = FindSensor(AlgorithmType.Ignition); // ищем датчик зажигания
            if (ignition != null)
            {
                ControlCalibration calibration = Calibration();
                foreach (GpsData gps in gpsDatas)
                {
                    double ign_value = calibration.GetUserValue(gps.Sensors, ignition.Length, ignition.StartBit,
                        ignition.K, ignition.B, ignition.S);
                    if (ign_value > 0)
                    {
                        thereIs = true;
                        break;
                    }
                }
            }
            return thereIs;
        }

        // Корректируем пробег с остановками
        private KilometrageReportRow[] CorrectingKilometrage(KilometrageReportRow[] kr_row)
        {
            // Only stop rows (zero distance, State other than Movement) are copied to the result
            // and move rows are dropped. A stop can also absorb the following row and the stop
            // after it.
            List<KilometrageReportRow> corrKilimetrageRow = new List<KilometrageReportRow>();

            bool isCorr = false;
            // The following row counts as a short break when it is shorter than 1.2 times
            // TimeBreak; with the default 5 minutes, that means rows under 6 minutes.
            TimeSpan maxTimeWithoutGps = new TimeSpan(0, 5, 0);
            if(set_row != null)
                maxTimeWithoutGps = set_row.TimeBreak;

            // The last two rows are never examined in this loop, because a merge needs rows i + 1
            // and i + 2; the tail is handled after the loop.
            for (int i = 0; i < kr_row.Length - 2; i++)
            {
                // Processes pending window messages, since each stop scans every point.
                Application.DoEvents();
                if (kr_row[i].Distance == 0 && kr_row[i].State != Resources.Movement)
                {   // Если это остановка...

                    // isCorr is reset for each stop, and only a merge sets it.
                    isCorr = false;
                    TimeSpan interval = kr_row[i + 1].Interval;
                    if (interval.TotalSeconds < (maxTimeWithoutGps.TotalSeconds * 1.2)) // Если это отстой, то...
                    {   // Если отстой, то рассчитываем границы где могла быть заправка и есть ли среди них машины в движении.
                        List<GpsData> gpsDatas = new List<GpsData>();
                        GpsData[] m_rows_tmp = null;

                        // Ищем GpsData для точек отстоя
                        foreach (GpsData gpsData in Algorithm.GpsDatas)
                        {
                            if (gpsData.Time >= kr_row[i + 1].InitialTime && gpsData.Time <= kr_row[i + 1].FinalTime)
                                gpsDatas.Add(gpsData);
                        }
                        // Points whose time falls inside the following row's time range.
                        m_rows_tmp = gpsDatas.ToArray();

                        // Создаем словарь SpeedAttribute по точкам GpsData
                        Dictionary<long, double> gpsDataSpeed = new Dictionary<long, double>();
                        // Keys are GPS ids, so each id may appear only once in the range for Add
                        // to succeed.
                        gpsDatas.ForEach(gpsData => gpsDataSpeed.Add(gpsData.Id, (double)gpsData.Speed));

                        Spoint[] speed0 = Algorithm.FindMin(gpsDataSpeed, 0);

                        bool t = TestIgnition(m_rows_tmp);  // Проверяем наличие двигающихся точек на включенном зажигании

                        // A merge is considered when FindMin returns points, when the break holds
                        // exactly one point, or when the ignition was on during it.
                        if (speed0.Length != 0 || m_rows_tmp.Length == 1 || t)
                        {   // Если среди них есть двигающиеся машины (или есть резкая смена точек, или двигались на заведенном моторе), то...
                            TimeSpan breakInterval = new TimeSpan();
                            // Each returned point adds the time of its Y id minus the time of its
                            // X id to breakInterval.
                            foreach (Spoint point in speed0)
                            {
                                // Время                        Время
                                //   startAdditionStop             endAdditionStop
                                //    _||_      движение            _||_
                                //   |    |  =============          |    |
                                //   |____|                       |____|
                                //-------------------------------------------------------->

                                DateTime startAdditionStop = Algorithm.GpsDatas.First(gps => gps.Id == point.Y).Time;
                                DateTime endAdditionStop = Algorithm.GpsDatas.First(gps => gps.Id == point.X).Time;

                                breakInterval += startAdditionStop - endAdditionStop;
                            }

                            // The rows are merged when that sum is at least two thirds of the
                            // break; for a 6-minute break, that means 4 minutes or more.
                            if (breakInterval.TotalSeconds >= ((2 * interval.TotalSeconds) / 3))
                            {   // Если в текущем отстое менее трети характеристик с остановками, то объединяем пробеги
                                // The merged row runs from this stop's start to the end of the
                                // stop two rows later, keeps this stop's location and has distance
                                // 0. Its State is not set.
                                KilometrageReportRow newKilimetrage_row = Algorithm.CymerioDataSet.KilometrageReport.NewKilometrageReportRow();
                                newKilimetrage_row.MobitelId = kr_row[i].MobitelId;
                                newKilimetrage_row.InitialPointId = kr_row[i].InitialPointId;
                                newKilimetrage_row.FinalPointId = kr_row[i + 2].FinalPointId;
                                newKilimetrage_row.Distance = 0;
                                newKilimetrage_row.InitialTime = kr_row[i].InitialTime;
                                newKilimetrage_row.Location = kr_row[i].Location;
                                newKilimetrage_row.FinalTime = kr_row[i + 2].FinalTime;
                                newKilimetrage_row.Interval = (newKilimetrage_row.FinalTime - newKilimetrage_row.InitialTime);
                                corrKilimetrageRow.Add(newKilimetrage_row);
                                // Skips the absorbed rows. isCorr records whether the merge
                                // reached one of the last two rows.
                                i += 2;
                                isCorr = i >= kr_row.Length - 2;

                                continue;
                            }
                        }
                    }
                    // Stops that are not merged are copied unchanged.
                    corrKilimetrageRow.Add(kr_row[i]);
                }
            }

            // isCorr shows whether a merged stop reached one of the final two rows; when it did
            // not, the final stop, or the row before the last, is appended.
            if (!isCorr)
            {
                // Example: for rows stop, move, stop, move, the loop visits only the first two
                // rows, and the tail appends the third row because the last one has distance.
                if (kr_row[kr_row.Length - 1].Distance == 0)
                    corrKilimetrageRow.Add(kr_row[kr_row.Length - 1]);
                else if (kr_row.Length >= 2)
                    corrKilimetrageRow.Add(kr_row[kr_row.Length - 2]);
            }
            return corrKilimetrageRow.ToArray();
        }

        // Объединить близлежащие друг к другу записи о передвижении или о простоях
        private KilometrageReportRow[] CombineAdjacentStopsOrMoves(KilometrageReportRow[] krRows)
        {
            // The result alternates stop and move rows; for example, stop, stop, move, move, stop
            // becomes stop, move, stop.
            List<KilometrageReportRow> krRowsCombined = new List<KilometrageReportRow>();

            List<KilometrageReportRow> stopsRows = new List<KilometrageReportRow>();
            List<KilometrageReportRow> movesRows = new List<KilometrageReportRow>();

            // пробегам все записи о пробеге
            for (int i = 0; i < krRows.Length; i++)
            {
                // A zero-distance row whose State is Movement counts as a move here, as it does in
                // CorrectingKilometrage.
                if (krRows[i].Distance == 0 && krRows[i].State != Resources.Movement)
                {
                    // если запись о стоянке
                    // если до этого была запись о движении, сшиваем все предыдущие записи о движении 
                    if (movesRows.Count() > 0)
                        GetCombinedMoves(movesRows, krRowsCombined);

                    // передаем стоянки в список для сшивки
                    movesRows.Clear();
                    stopsRows.Add(krRows[i]);
                }
                else
                {
                    // если запись о движении
                    // если до этого была запись о стоянке, сшиваем все предыдущие записи о стоянках 
                    if (stopsRows.Count() > 0)
                        GetCombinedStops(stopsRows, krRowsCombined);

                    // передаем движения в список для сшивки
                    stopsRows.Clear();
                    movesRows.Add(krRows[i]);
                }
            }

            // Each branch above clears the other list, so at most one list is non-empty here, and
            // it holds the final open run.
            if (stopsRows.Count() > 0)
                GetCombinedStops(stopsRows, krRowsCombined);
            else if (movesRows.Count() > 0)
                GetCombinedMoves(movesRows, krRowsCombined);

            return krRowsCombined.ToArray();
        }

        // Если режим "с максимумом на всем месяце" выбран, то нужно только суммировать все пробеги
        private KilometrageReportRow[] GetOneTotalKilometrageReportRow(KilometrageReportRow[] krRows)
        {
            List<KilometrageReportRow> krRowsCombined = new List<KilometrageReportRow>();

            // Mobitel, distance, location and state come from the first zero-distance row, or from
            // row 0 when no row has zero distance. The time and point span always covers all rows,
            // so krRows must not be empty.
            int index = 0;
            for (int i = 0; i < krRows.Length; i++)
            {
                if (krRows[i].Distance == 0)
                {
                    index = i;
                    break;
                }
            }

            KilometrageReportRow totalRow = Algorithm.CymerioDataSet.KilometrageReport.NewKilometrageReportRow();
            totalRow.MobitelId = krRows[index].MobitelId;
            totalRow.Distance = krRows[index].Distance;
            totalRow.Location = krRows[index].Location;
            totalRow.State = krRows[index].State;
            // начальное время точек первого пути
            totalRow.InitialPointId = krRows[0].InitialPointId;
            // конечное время точек последнего пути
            totalRow.FinalPointId = krRows[krRows.Count() - 1].FinalPointId;

            // начальное время пути первого пути
            totalRow.InitialTime = krRows[0].InitialTime;
            // конечное время пути последнего пути
            totalRow.FinalTime = krRows[krRows.Count() - 1].FinalTime;
            totalRow.Interval = totalRow.FinalTime - totalRow.InitialTime;

            krRowsCombined.Add(totalRow);
            return krRowsCombined.ToArray();
        }

        // Объединение соседних записей о простоях машины
        private void GetCombinedStops(List<KilometrageReportRow> stopsRows, List<KilometrageReportRow> krRowsCombinedStops)
        {
            // Expects a non-empty list. The merged row spans from the first stop's start to the
            // last stop's end and keeps the first stop's location and state.
            KilometrageReportRow kmrrow = Algorithm.CymerioDataSet.KilometrageReport.NewKilometrageReportRow();

            kmrrow.MobitelId = stopsRows[0].MobitelId;      // id мобитела
            kmrrow.InitialPointId = stopsRows[0].InitialPointId; // начальное время точек
            kmrrow.FinalPointId = stopsRows[stopsRows.Count - 1].FinalPointId;   // конечное время точек
            kmrrow.Distance = 0;                            // пробег
            kmrrow.InitialTime = stopsRows[0].InitialTime;  // начальное время пути
            kmrrow.Location = stopsRows[0].Location;        // местоположение
            kmrrow.FinalTime = stopsRows[stopsRows.Count - 1].FinalTime;    // конечное время пути
            kmrrow.Interval = kmrrow.FinalTime - kmrrow.InitialTime;        // интервал
            kmrrow.State = stopsRows[0].State;              // состояние
            krRowsCombinedStops.Add(kmrrow);
        }


        // Объединение соседних записей о движении машины
        private void GetCombinedMoves(List<KilometrageReportRow> movesRows, List<KilometrageReportRow> krRowsCombinedStops)
        {
            // Works like GetCombinedStops, but Distance is the sum over all moves and no Location
            // is set.
            KilometrageReportRow kmrrow = Algorithm.CymerioDataSet.KilometrageReport.NewKilometrageReportRow();

            kmrrow.MobitelId = movesRows[0].MobitelId;      // id мобитела
            kmrrow.InitialPointId = movesRows[0].InitialPointId; // начальное время точек
            kmrrow.FinalPointId = movesRows[movesRows.Count - 1].FinalPointId;   // конечное время точек
            kmrrow.Distance = 0;                            // пробег
            foreach (var item in movesRows)
            {
                kmrrow.Distance += item.Distance;
            }
            kmrrow.InitialTime = movesRows[0].InitialTime;  // начальное время пути
            kmrrow.FinalTime = movesRows[movesRows.Count - 1].FinalTime;    // конечное время пути
            kmrrow.Interval = kmrrow.FinalTime - kmrrow.InitialTime;        // интервал
            kmrrow.State = movesRows[0].State;              // состояние
            krRowsCombinedStops.Add(kmrrow);
        }

        /// <summary>
        /// Returns the position where the trend line before the segment starts, working from the
        /// previous row (current_stop - 1), so callers must not pass 0.
        /// </summary>
        private long FindStartIndexLine(KilometrageReportRow[] tmpKilimetrage_rows, int current_stop, ref bool inStop, long beginIndex )
        {
            // По умолчанию считаем начальным значением заправки значения на конце ПУ
            long analyzeBeginIndex = FindIndexInSumValue(tmpKilimetrage_rows[current_stop - 1].FinalPointId);

            // Если время отстоя меньше минимального, то анализ всплесков заправки делается на всем отстое ()
            TimeSpan realTimeStop = tmpKilimetrage_rows[current_stop].InitialTime - tmpKilimetrage_rows[current_stop - 1].FinalTime;

            // realTimeStop, computed just above, is the gap between the previous row's end and
            // this row's start.
            TimeSpan approximationtime = GetAproximationTime();

            // Short gap: the line starts inside the previous row, one approximation time's share
            // back from its end. With a 30-minute previous row, a 10-minute approximation time and
            // positions 100 to 160, line = 3 and the start is 160 - 60 / 3 = 140. inStop reports
            // this case to the caller.
            if (realTimeStop < approximationtime)
            {   // если отстой меньше апросимационной точки
                TimeSpan stopPeriod = tmpKilimetrage_rows[current_stop - 1].FinalTime - tmpKilimetrage_rows[current_stop - 1].InitialTime;

                double line = stopPeriod.TotalMinutes / approximationtime.TotalMinutes;
                // Guards against a previous row with non-positive length.
                if (line <= 0)
                    line = 1;

                analyzeBeginIndex = (int)(analyzeBeginIndex - 
                    (analyzeBeginIndex - FindIndexInSumValue(tmpKilimetrage_rows[current_stop - 1].InitialPointId)) / line);

                inStop = true;
            }
            else if (approximationtime.TotalMinutes > 0 && realTimeStop.TotalMinutes > 0)
            {   // Если отстой больше той точки на котором мы делаем апроксимацию, то анализ делается
                // в нужном диапазоне (с учетом времени отстоя и времени апроксимационной точки)

                analyzeBeginIndex = (int)(beginIndex - 5 - (beginIndex - analyzeBeginIndex) 
                    / (realTimeStop.TotalMinutes / approximationtime.TotalMinutes));
            }
            else
            {   // Иначе делаем анализ на всем возможном диапазоне
                // Without a positive gap or approximation time, the start equals beginIndex, and
                // the caller's point count beginIndex - start - 3 becomes negative, giving an
                // empty line.
                analyzeBeginIndex = beginIndex;
            }
            // For long gaps, the middle branch gives beginIndex - 5 - (beginIndex - previous end)
            // / (gap / approximation time); for example, 200 - 5 - 40 / 2 = 175 for a 20-minute
            // gap and a 10-minute approximation time. Negative results are clamped to 0.
            if (analyzeBeginIndex < 0)
                analyzeBeginIndex = 0;

            return analyzeBeginIndex;
        }

        /// <summary>
        /// Mirrors FindStartIndexLine on the next row (current_stop + 1) and returns the exclusive
        /// end of the trend line after the segment, so callers must not pass the last row.
        /// </summary>
        private long FindFinishIndexLine(KilometrageReportRow[] tmpKilimetrage_rows, int current_stop, ref bool inStop  , long end)
        {
            // По умолчанию считаем конечным значением заправки значения в начале ПУ
            long analyzeEndIndex = FindIndexInSumValue(tmpKilimetrage_rows[current_stop + 1].InitialPointId);

            // Если время отстоя меньше минимального, то анализ всплесков заправки делается на всем отстое ()
            TimeSpan realTimeStop = tmpKilimetrage_rows[current_stop + 1].InitialTime - tmpKilimetrage_rows[current_stop].FinalTime;
            
            TimeSpan approximationtime = GetAproximationTime();

            // Short gap: the approximation time left after the gap sets how far into the next row
            // to reach. A 10-minute approximation time and a 4-minute gap leave 6. A 30-minute
            // next row spanning positions 300 to 400 then gives line = 5 and an end of 300 + 100 /
            // 5 = 320.
            if (realTimeStop < approximationtime)
            {
                // если время отстоя между ПУ меньше времени апроксимации
                approximationtime = approximationtime.Subtract(realTimeStop);

                TimeSpan stopPeriod = tmpKilimetrage_rows[current_stop + 1].FinalTime - tmpKilimetrage_rows[current_stop + 1].InitialTime;

                double line = stopPeriod.TotalMinutes / approximationtime.TotalMinutes;
                if (line <= 0)
                    line = 1;

                // If the next row has no positive length, the end stays at the next row's start.
                if (stopPeriod.TotalMinutes > 0)
                {
                    analyzeEndIndex = (int)(analyzeEndIndex + (FindIndexInSumValue(tmpKilimetrage_rows[current_stop + 1].FinalPointId) - analyzeEndIndex) / line);
                }

                inStop = true;
            }
            else if (approximationtime.TotalMinutes > 0)
            {
                // если интервал отстоя больше, аналогично, если интервалы с водителем длинные, то
                // ограничиваем области поиска заправки
                int line = (int)(realTimeStop.TotalMinutes / approximationtime.TotalMinutes);
                // Long gap: line counts the whole approximation times in the gap. For 25 minutes
                // over 10, line is 2, so with end 250 and next start 300 the line ends at 250 + 50
                // / 2 = 275 (integer division).
                if (line > 0)
                    analyzeEndIndex = end + ((analyzeEndIndex - end) / line);
            }
            else // иначе
                analyzeEndIndex = end;

            return analyzeEndIndex;
        }

        // Найти оптимальное время апроксимации заправок
        private TimeSpan GetAproximationTime()
        {
            // Uses 10 minutes when there are no settings.
            if (set_row != null)
                return set_row.FuelApproximationTime;
            else
                return new TimeSpan(0, 10, 0);
        }

        /// <summary>
        /// Выбор линии точек за нужный интервал
        /// </summary>
        /// <param name="len">Длина</param>
        /// <param name="beginIndex">Начало интервала</param>
        /// <returns>Линия точек за интервал</returns>
        private double[] SelectLinePoints(int len, long beginIndex)
        {
            // Returns len smoothed values starting at position beginIndex. A negative len gives an
            // empty array, and positions past the end repeat the last value.
            if (len < 0)
                len = 0;
            double[] m_row_data_tmp = new double[len];

            ValuePairs[] m_row_data_tmp2 = new ValuePairs[GrainDictionary.ValueGrainSum.Count];
            GrainDictionary.ValueGrainSum.Values.CopyTo(m_row_data_tmp2, 0);

            for (int i = 0; i < m_row_data_tmp.Length; i++)
            {
                long idxToValue = beginIndex + i;
                if (idxToValue >= m_row_data_tmp2.Length)
                    idxToValue = m_row_data_tmp2.Length - 1;

                m_row_data_tmp[i] = m_row_data_tmp2[idxToValue].averageValue;
            }

            return m_row_data_tmp;
        }

        /// <summary>
        /// Sets the start and end level and position of an event in row numStop under
        /// useMinMaxAlgoritm, and returns whether Run should evaluate them. A new search starts at
        /// the row's first point; a continuation starts at the previous endIndex.
        /// </summary>
        private bool CountBeginAndEndGrainValue(int numStop, KilometrageReportRow[] tmpKilimetrage_rows,
            ref double beginValue, ref double endValue, ref long beginIndex, ref long endIndex, bool newSearch)
        {
            bool result = true;

            if (newSearch)
                beginIndex = FindIndexInSumValue(tmpKilimetrage_rows[numStop].InitialPointId);
            else
                beginIndex = endIndex;

            endIndex = FindIndexInSumValue(tmpKilimetrage_rows[numStop].FinalPointId);

            // Levels default to the smoothed values at the row's end points. If an id is missing
            // from ValueGrainSum, the value passed in is kept.
            if (GrainDictionary.ValueGrainSum.ContainsKey(tmpKilimetrage_rows[numStop].InitialPointId))
                beginValue = GrainDictionary.ValueGrainSum[tmpKilimetrage_rows[numStop].InitialPointId].averageValue;

            if (GrainDictionary.ValueGrainSum.ContainsKey(tmpKilimetrage_rows[numStop].FinalPointId))
                endValue = GrainDictionary.ValueGrainSum[tmpKilimetrage_rows[numStop].FinalPointId].averageValue;

            // Continuations default to false; only a mode 2 event found further below sets them
            // back to true.
            if (!newSearch)
                result = false;

            // Mode 0 fits straight lines to the readings just before and just after the row and
            // extrapolates them to the row's edges to correct both levels.
            if (useMinMaxAlgoritm == 0)
            {   //Обрезаем заправки и сливы которые находятся в ПУ
                // Обрезаем заправки и сливы которые находятся на остановке                

                if (numStop != 0) // если это не первый пробег
                { // Заправка топлива перед остановкой
                    bool isAdditionStop = false;
                    long analyzeBeginIndex = FindStartIndexLine(tmpKilimetrage_rows, numStop, ref isAdditionStop
                        , beginIndex);

                    // Uses points from analyzeBeginIndex + 1 up to 3 short of beginIndex. With 175
                    // and 200, that is 22 points at positions 176 to 197.
                    double[] line_data_tmp = SelectLinePoints((int)(beginIndex - analyzeBeginIndex - 3), analyzeBeginIndex + 1);

                    if (line_data_tmp.Length >= 2)
                    {
                        bool go_top;
                        // The line is evaluated at its last point, next to the row start. If it
                        // rises and lies above beginValue, the two are averaged (48 and 52 give
                        // 50). Otherwise the line value replaces beginValue, unless
                        // FindStartIndexLine took its short-gap branch.
                        double val = GetValueMetodomLine(line_data_tmp, line_data_tmp.Length - 1, out go_top);
                        if (go_top && (beginValue - val < 0))
                            beginValue = (val + beginValue) / 2;
                        else if(!isAdditionStop)
                            beginValue = val;
                    }
                    // A configured after-stop delay can still replace the start level with a raw
                    // reading.
                    MoveGrainValueOnTime(ref beginValue, tmpKilimetrage_rows[numStop], true);
                }
                if (numStop + 1 < tmpKilimetrage_rows.Length) // если это не последний пробег
                {   // Заправка после остановки
                    bool isAdditionStop = false;
                    long analyzeEndIndex = FindFinishIndexLine(tmpKilimetrage_rows, numStop, ref isAdditionStop, endIndex);

                    // Points from endIndex up to the finish position found above.
                    double[] line_data_tmp = SelectLinePoints((int)(analyzeEndIndex - endIndex), endIndex);

                    if (line_data_tmp.Length >= 2)
                    {
                        bool go_top;
                        // Evaluated at the line's first point, which is endIndex. If the line
                        // rises and lies below endValue, the two are averaged. Otherwise the line
                        // value is used when the short-gap branch was not taken, or when it
                        // differs from endValue by less than GrainingEdge.
                        double val = GetValueMetodomLine(line_data_tmp, 0, out go_top);
                        if (go_top && (endValue - val > 0))
                            endValue = (val + endValue) / 2;
                        else if (!isAdditionStop || Math.Abs(endValue - val) < GrainingEdge)
                            endValue = val;
                    }
                    // The before-motion delay can override the end level in the same way.
                    MoveGrainValueOnTime(ref endValue, tmpKilimetrage_rows[numStop], false);
                }
            }
            else
            {   
                // Если настроен алгоритм с максимумом в ниболее изменчивом отстое (ищем заправку\слив в первом интервале между стоянками
                // (в отстое) стоянке где есть наибольшие отклонения)
                // (анализируется одна "заправка" за один интервал между стоянками)
                // (пройтись в конец отстоя и найти максимальный уровень, а потом начиная с текущей позиции искать минимальный уровень ДО нахождения
                // максимального, если максимальный и минимальный уровень найдены, заменяем
                // но только если разница между максимальным и минимальным верхним и нижним пределами достигает GrainingEdge
                ValuePairs[] valueses = new ValuePairs[GrainDictionary.ValueGrainSum.Count];
                // The other modes search inside the row, over positions of the smoothed series.
                GrainDictionary.ValueGrainSum.Values.CopyTo(valueses, 0);

                double maxVal = 0;
                double minVal = 0;
                long find = -1;
                long begin = beginIndex;
                // Mode 1 runs only on a new search, so Run evaluates at most one event per row in
                // this mode.
                if (useMinMaxAlgoritm == 1 && newSearch != false)
                {
                    // Finds the highest smoothed level in [beginIndex, endIndex). If no level
                    // exceeds 0, find stays -1 and nothing changes.
                    for (long i = beginIndex; i < valueses.Length && i < endIndex; i++)
                    {
                        if (valueses[i].averageValue > maxVal)
                        {
                            maxVal = valueses[i].averageValue;
                            find = i;
                        }
                    }

                    // Then finds the lowest level before that peak. Levels 50, 48, 47, 90, 95, 94
                    // give the peak 95 at position 4 and the low 47 at position 2, a rise of 48
                    // that replaces both ends when it is above GrainingEdge.
                    minVal = maxVal;
                    begin = find;
                    for (long i = beginIndex; i < valueses.Length && i < find; i++)
                    {
                        if (valueses[i].averageValue < minVal)
                        {
                            minVal = valueses[i].averageValue;
                            begin = i;
                        }
                    }
                    if (begin < find && maxVal - minVal > GrainingEdge)
                    {
                        endValue = maxVal;
                        beginValue = minVal;

                        endIndex = find;
                        beginIndex = begin;
                    }
                }
                else if (useMinMaxAlgoritm == 2 || useMinMaxAlgoritm == 3)
                {
                    // метод высчитывания заправки которая основывается на поиске массовых выбросов,
                    // а не на высчитывании заправки по максимуму из выбросов последняя точка заправки,
                    // а последняя до выброса первая точка заправки
                    double oneSecondNorm = (flowmeterNorm / 3600);
                    // A step counts as steep when twice its rate per second exceeds flowmeterNorm
                    // / 3600. With a norm of 36 per hour, that is any change faster than 0.005 per
                    // second, such as 1 unit within 60 seconds.
                    bool isExtr = false;
                    find = endIndex;
                    // The first steep step opens the event at begin, and the first calm step after
                    // it closes the event at find and ends the scan. Positions index both the
                    // series and Algorithm.GpsDatas.
                    for (long j = beginIndex; j < (valueses.Length - 1) && j < endIndex - 1; j++)
                    {
                        double speed = Math.Abs((valueses[j].averageValue - valueses[j + 1].averageValue) /
                            (Algorithm.GpsDatas[j + 1].Time - Algorithm.GpsDatas[j].Time).TotalSeconds);
                        if (speed * 2 > oneSecondNorm)
                        {
                            if (!isExtr)
                                begin = j;
                            isExtr = true;
                        }
                        else if (isExtr)
                        {
                            isExtr = false;
                            find = j;
                            break;
                        }
                    }
                    // An event still open at the row end is closed at endIndex, which the test
                    // below then rejects.
                    if (isExtr)
                        find = endIndex;

                    // These are simply the levels at the event's end and start; for a drop, maxVal
                    // is the lower of the two.
                    maxVal = valueses[find].averageValue;
                    minVal = valueses[begin].averageValue;

                    // The event is accepted only when it closes before endIndex and does not start
                    // at endIndex - 1. Acceptance makes the call return true, so Run looks for the
                    // next event starting from find.
                    if (begin < find && find != endIndex && begin != (endIndex - 1))
                    {
                        // заправка найдена внутри интервала
                        result = true;
                        endValue = maxVal;
                        beginValue = minVal;
                        beginIndex = begin;
                        endIndex = find;
                    }
                }
            }


            return result;
        }

        //Проверка заправки/слива на истинность
        private bool TestTrueGraining(double beginVal, double endVal, KilometrageReportRow[] tmpKilimetrage_rows, int numStop)
        {
            int valCount = 0;
            double prevStVal = 0;                   //Значение топлива до предыдущей остановки
            double nextStVal = 0;                   //Значение топлива после следующей остановки
            TimeSpan prevStopTime = new TimeSpan(0, 0, 0);
            TimeSpan nextStopTime = new TimeSpan(0, 0, 0);

            // Mode 2 accepts every candidate without checking.
            if (useMinMaxAlgoritm == 2) // на втором алгоритме проверка не выполняется
                return true;

            // The previous and next levels are the smoothed values at the previous row's end and
            // the next row's start, and the stop times are the gaps to them. The first and last
            // rows lack one of these sides.
            if (numStop != 0)
            {
                prevStopTime = tmpKilimetrage_rows[numStop].InitialTime - tmpKilimetrage_rows[numStop - 1].FinalTime;
                prevStVal = GrainDictionary.ValueGrainSum[tmpKilimetrage_rows[numStop - 1].FinalPointId].averageValue;
            }
            if (numStop + 1 < tmpKilimetrage_rows.Length)
            {
                nextStopTime = tmpKilimetrage_rows[numStop + 1].InitialTime - tmpKilimetrage_rows[numStop].FinalTime;
                nextStVal = GrainDictionary.ValueGrainSum[tmpKilimetrage_rows[numStop + 1].InitialPointId].averageValue;
            }

            // flood is the event size and GrainingRelation is the threshold for its kind:
            // GrainingEdge for a rise above it, GrainingDischarge otherwise.
            double flood = beginVal - endVal;
            double GrainingRelation = GrainingDischarge;
            if (endVal - beginVal > GrainingEdge)
            {
                GrainingRelation = GrainingEdge;
                flood = endVal - beginVal;
            }

            // A side matches when |(prevStVal - beginVal) - norm x hours| lies within half the
            // threshold of the event size. For example, prevStVal 100, beginVal 70, a 1-hour gap
            // and norm 33 give 3; against a rise of 40 with edge 10, |3 - 40| = 37 is not below 5,
            // so there is no match.
            if (prevStopTime.TotalHours > 0 && prevStVal > 0)
            {
                double prevBeginVal = prevStVal - beginVal;

                double diff1 = Math.Abs(prevBeginVal - flowmeterNorm * prevStopTime.TotalHours);
                if (Math.Abs(diff1 - flood) < GrainingRelation / 2)
                    valCount++;
            }

            // The same test on the next side, using endVal - nextStVal and the gap to the next
            // row.
            if (nextStopTime.TotalHours > 0 && nextStVal > 0)
            {
                double nextEndtVal = endVal - nextStVal;

                double diff2 = Math.Abs(nextEndtVal - flowmeterNorm * nextStopTime.TotalHours);
                if (Math.Abs(diff2 - flood) < GrainingRelation / 2)
                    valCount++;
            }

            // Returns true when neither side or both sides match, and false when exactly one
            // matches.
            return (valCount % 2 == 0);
        }

        /// <summary>
        /// Проверка слива по времени работы двигателя на стоянке
        /// </summary>
        /// <param name="km_rows">Стоянка</param>
        /// <param name="GrainStart">Значение в начале</param>
        /// <param name="GrainEnd">Значение в конце</param>
        /// <returns></returns>
        private bool TestTrueDischarge(KilometrageReportRow km_rows, double GrainStart, double GrainEnd)
        {
            
            // Defaults are a tachometer threshold of 10 and 30 per hour; set_row.RotationMain and
            // AvgFuelRatePerHour replace them.
            bool pass = true;
            int d = 10;
            double evgFuelUsePerHours = 30;

            if (useMinMaxAlgoritm == 2)
                return true;

            if (set_row != null)
            {
                d = set_row.RotationMain;
                evgFuelUsePerHours = set_row.AvgFuelRatePerHour;
            }

            TachometerValueRow[] rotVal_row = bz.GetTachometerValueRows();

            // The check runs only for drops above GrainingDischarge, and only when there is one
            // tachometer row per summed point, because ValueGrainSum positions are used as
            // tachometer positions.
            if (rotVal_row.Length > 0 && (GrainStart - GrainEnd) > GrainingDischarge && rotVal_row.Length == GrainDictionary.ValueGrainSum.Count)
            {
                long start = FindIndexInSumValue(km_rows.InitialPointId);
                long end = FindIndexInSumValue(km_rows.FinalPointId);

                // Анализируем время остановки
                ValuePairs[] m_rows_data_tmp = new ValuePairs[GrainDictionary.ValueGrainSum.Count];
                GrainDictionary.ValueGrainSum.Values.CopyTo(m_rows_data_tmp, 0);

                TimeSpan interval = new TimeSpan(0);
                long startRotate = -1;
                long endRotate = -1;
                // Adds up the time of every run with the tachometer at or above d between the
                // row's first and last positions; a run is open while startRotate exceeds
                // endRotate.
                for (long i = start; i < end; i++)
                {
                    if (rotVal_row[i].Value >= d && endRotate >= startRotate)
                        startRotate = i;
                    if (endRotate < startRotate && rotVal_row[i].Value < d)
                    {
                        endRotate = i;

                        interval += Algorithm.GpsDatas.First(gps => gps.Id == rotVal_row[endRotate].Id).Time -
                            Algorithm.GpsDatas.First(gps => gps.Id == rotVal_row[startRotate].Id).Time;
                    }
                }
             
                // A run still open at the row's last position is counted up to the row's final
                // point.
                if (endRotate < startRotate)
                    interval += Algorithm.GpsDatas.First(gps => gps.Id == rotVal_row[end].Id).Time - Algorithm.GpsDatas.First(gps => gps.Id == rotVal_row[startRotate].Id).Time;
            
                // Expected use while the engine turned: 1.5 hours at 30 per hour is 45, so a drop
                // of 40 is rejected and a drop of 50 is kept.
                double delta = interval.TotalHours * evgFuelUsePerHours;

                if (delta > 0 && delta > (GrainStart - GrainEnd))
                    pass = false;
            }
            return pass;
        }

        // Соединяем заправки/сливы расположенные близко друг к другу
        private void CombineSimilarActions()
        {
            // Works on the rows bz.GetGrain_ReportRows returns, in that order.
            if (bz.GetGrain_ReportRows() != null)
            {
                LocalCache.cymerioDataSet.Grain_ReportRow[] grainRows = bz.GetGrain_ReportRows();

                if (grainRows.Length > 1)
                {
                    LocalCache.cymerioDataSet.Grain_ReportRow currentRow = grainRows[0];
                    for (int i = 1; i < grainRows.Length; i++)
                    {
                        // Consecutive events of the same sign are merged into the running row when
                        // the gap between them is at most timeForCombine. With the default 2
                        // minutes, +30 ending at 10:05 and +20 starting at 10:06 become one fill
                        // that ends at the second event's end value and time. Merges can chain, so
                        // a third event also joins if it is close enough.
                        if (Math.Sign(currentRow.dValue) == Math.Sign( grainRows[i].dValue)) // если однонаправленные - объединить
                        {
                            if ((grainRows[i].beginTime.Subtract(currentRow.endTime)) <= timeForCombine)
                            {
                                currentRow.endValue = grainRows[i].endValue;
                                // dValue is recomputed from the merged values, while pointValue
                                // and the event point keep the first row's data.
                                currentRow.dValue = currentRow.endValue - currentRow.beginValue;
                                currentRow.endTime = grainRows[i].endTime;

                                Algorithm.CymerioDataSet.Grain_Report.RemoveGrain_ReportRow(grainRows[i]);
                            }
                            else
                                currentRow = grainRows[i];
                        }
                        else
                            currentRow = grainRows[i];
                    }
                }
            }
        }
        #endregion
    }
}
