/*
 * Builds a per-vehicle fuel report from a cumulative fuel series keyed by GPS point id, and
 * condenses it into totals and display labels. Run searches a cascade of sensor configurations,
 * fills the value series through inherited helpers, then calls FillReport, which subtracts the
 * series value at each interval's start point from the value at its end point for every movement
 * and stop row. FillSummary then calls GetTotals, which reads back the row totals FillReport wrote
 * and re-sums row durations from the bound data. A single shared FuelRateDictionarys instance
 * carries sensor references and series from one step to the next. It also keeps per-vehicle copies
 * keyed by Mobitel_ID, so each vehicle's results stay available after the working series are
 * reset.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using LocalCache;
using TrackControl.Vehicles;
using System.Windows.Forms;

using System.Diagnostics;
using System.Data;

using TrackControl.General; 
using TrackControl.Reports;
using BaseReports.Properties;


namespace BaseReports.Procedure
{
    /// <summary>
    /// Display strings and the two durations for one vehicle. FillSummary builds one and stores it
    /// in Summarieses; it stays empty when no sensor pair was found.
    /// </summary>
    public class Summaries
    {
        public string travelLabel;
        public string timeTravelLabel;
        public string stopTimeLabel;
        public string idleFuelRateLabel;
        public string moveFuelRateLabel;
        public string flowmeterLabel;
        /// <summary>
        /// Copied from FuelRateTotal.TotalTimeMotion, which is summed from the report rows whose
        /// Location is Movement.
        /// </summary>
        public TimeSpan timeTravel;
        public TimeSpan timeStoping;
    }

    /// <summary>
    /// One point of a fuel series: the sample time and the series value at that point.
    /// </summary>
    public class valueFuelSeries
    {
        public DateTime Time;
        public double value;
    }

    /// <summary>
    /// Shared working state for the fuel report. It holds the sensors found for the vehicle being
    /// processed, that vehicle's value series, and per-vehicle snapshots keyed by Mobitel_ID.
    /// </summary>
    public class FuelRateDictionarys
    {
        /// <summary>
        /// Set by the inherited sensor search. The code judges a search by whether this reference
        /// and fuelRateSensor2 are non-null afterwards.
        /// </summary>
        public cymerioDataSet.sensorsRow fuelRateSensor1;
        public cymerioDataSet.sensorsRow fuelRateSensor2;

        /// <summary>
        /// Keyed by GPS point id, as FillReport looks values up with FinalPointId and
        /// InitialPointId. FillReport uses it when valueSeriesSum is empty.
        /// </summary>
        private IDictionary<long, valueFuelSeries> valSeries1 = new Dictionary<long, valueFuelSeries>();
        private IDictionary<long, valueFuelSeries> valSeries2 = new Dictionary<long, valueFuelSeries>();
        /// <summary>
        /// When non-empty, FillReport uses this series in place of valSeries1.
        /// </summary>
        private IDictionary<long, double> valueSeriesSum = new Dictionary<long, double>();

        private IDictionary<int, Summaries> summarieses = new Dictionary<int, Summaries>();

        /// <summary>
        /// Per-vehicle series, keyed by Mobitel_ID. Run adds an entry only when the vehicle has
        /// none yet, so the first run's series is kept.
        /// </summary>
        private IDictionary<int, IDictionary<long, valueFuelSeries>> valSeriesData1 = new Dictionary<int, IDictionary<long, valueFuelSeries>>();
        private IDictionary<int, IDictionary<long, valueFuelSeries>> valSeriesData2 = new Dictionary<int, IDictionary<long, valueFuelSeries>>();
        private IDictionary<int, IDictionary<long, double>> valueSeriesDataSum = new Dictionary<int, IDictionary<long, double>>();

        public List<cymerioDataSet.sensorsRow> fuelDutSensors;
        /// <summary>
        /// Filled by unshown helpers. ClearDut empties each dictionary in place before dropping the
        /// list, which also empties any dictionary another holder still references.
        /// </summary>
        private List<IDictionary<long, double>> valueDictDutos;
        public int TypeAlgorithm1 { get; set; }
        public int TypeAlgorithm2 { get; set; }

        /// <summary>
        /// The values can be null, because Run stores fuelRateSensor2 even when only the first
        /// sensor was found.
        /// </summary>
        protected IDictionary<int, cymerioDataSet.sensorsRow> sensorDict1 = new Dictionary<int, cymerioDataSet.sensorsRow>();
        protected IDictionary<int, cymerioDataSet.sensorsRow> sensorDict2 = new Dictionary<int, cymerioDataSet.sensorsRow>();

        public bool FuelRateSensor1Exist
        {
            get { return (fuelRateSensor1 == null) ? false : true; }
            // Assigning false drops the reference. Assigning true does nothing, since a sensor row
            // can only come from the search.
            set { if (!value) fuelRateSensor1 = null; }
        }
        public bool FuelRateSensor2Exist
        {
            get { return (fuelRateSensor2 == null) ? false : true; }
            set { if (!value) fuelRateSensor2 = null; }
        }
        public List<IDictionary<long, double>> ValueDutSeries
        {
            get { return valueDictDutos; }
            set { valueDictDutos = value; }
        }
        public IDictionary<long, valueFuelSeries> ValSeries1
        {
            get { return valSeries1; }
            set { valSeries1 = value; }
        }
        public IDictionary<long, valueFuelSeries> ValSeries2
        {
            get { return valSeries2; }
            set { valSeries2 = value; }
        }
        public IDictionary<long, double> ValueSeriesSum
        {
            get { return valueSeriesSum; }
            set { valueSeriesSum = value; }
        }

        public IDictionary<int, Summaries> Summarieses
        {
            get { return summarieses; }
            set { summarieses = value; }
        }
        public IDictionary<int, IDictionary<long, valueFuelSeries>> ValSeriesData1
        {
            get { return valSeriesData1; }
            set { valSeriesData1 = value; }
        }
        public IDictionary<int, IDictionary<long, valueFuelSeries>> ValSeriesData2
        {
            get { return valSeriesData2; }
            set { valSeriesData2 = value; }
        }
        public IDictionary<int, IDictionary<long, double>> ValueSeriesDataSum
        {
            get { return valueSeriesDataSum; }
            set { valueSeriesDataSum = value; }
        }
        public IDictionary<int, cymerioDataSet.sensorsRow> SensorsDict1
        {
            get { return sensorDict1; }
            set { sensorDict1 = value; }
        }
        public IDictionary<int, cymerioDataSet.sensorsRow> SensorsDict2
        {
            get { return sensorDict2; }
            set { sensorDict2 = value; }
        }

        public FuelRateDictionarys()
        {
            valueDictDutos = new List<IDictionary<long, double>>();
        }

        /// <summary>
        /// Replaces the three working series with new dictionaries rather than emptying them.
        /// Dictionaries already stored per vehicle in ValSeriesData1, ValSeriesData2 and
        /// ValueSeriesDataSum therefore keep their contents.
        /// </summary>
        public void Clear()
        {
            valSeries1 = new Dictionary<long, valueFuelSeries>();
            valSeries2 = new Dictionary<long, valueFuelSeries>();
            valueSeriesSum = new Dictionary<long, double>();
        }

        public void ClearDut()
        {
            foreach (var d in this.valueDictDutos)
                d.Clear();
            this.valueDictDutos = new List<IDictionary<long, double>>();
            this.valueSeriesSum = new Dictionary<long, double>();
        }

        /// <summary>
        /// Must precede each search stage in Run. Without it, a sensor left from an earlier stage
        /// or vehicle would make the Exist checks pass.
        /// </summary>
        public void FreeSensorReferences()
        {
            this.fuelRateSensor1 = null;
            this.fuelRateSensor2 = null;
        }
    }

    /// <summary>
    /// Report algorithm for the vehicle row held in the inherited bz. One lazily created instance
    /// is shared through GetFlowMeter, so frDictionarys persists across vehicles.
    /// </summary>
    public class FlowMeter : PartialAlgorithms
    { 
        private static FlowMeter pFlowMeter;

        public FuelRateDictionarys frDictionarys;

        public FuelRateDictionarys GetFuelRateDictionarys
        {
            get
            {
                return this.frDictionarys;
            }
            set
            {
                this.frDictionarys = value;
            }
        }
        /// <summary>
        /// Rows enumerated by GetTotals. It must be set through SetDataBindingSource before
        /// GetTotals runs, and every row it yields must be a flowmeterReportRow, or the cast in the
        /// loop fails.
        /// </summary>
        private BindingSource cymerioData;

        public BindingSource SetDataBindingSource
        {
            get
            {
                return this.cymerioData;
            }

            set
            {
                this.cymerioData = value;
            }
        }
        
        /// <summary>
        /// Creates the instance on first call and returns the same one afterwards. The private
        /// constructor makes this the only way to obtain one.
        /// </summary>
        public static FlowMeter GetFlowMeter()
        {
            if (pFlowMeter == null)
                pFlowMeter = new FlowMeter();
            return pFlowMeter;
        }

        private FlowMeter()
        { frDictionarys = new FuelRateDictionarys(); }

        /// <summary>
        /// Picks a sensor configuration for the current vehicle, fills the series for it, builds
        /// the report rows and the summary, and snapshots the results under the vehicle's
        /// Mobitel_ID. It stops early when there is no GPS data, no vehicle row, report rows
        /// already exist, or no configuration yields a sensor.
        /// </summary>
        public override void Run()
        {
            if (Algorithm.GpsDatas.Length == 0)
                return;
            
            if (bz == null) return;
           
                // Returning here keeps a second run for the same vehicle from appending duplicate
                // report rows, since FillReport only adds rows.
                if (bz.GetflowmeterReportRows() != null && bz.GetflowmeterReportRows().Length > 0)
                    return;

                // сбрасываем все ссылки на датчики, которые могут остаться после обработки предыдущей машины
                frDictionarys.FreeSensorReferences();
                
            // isValuesDRTFlag turns false once the ДУТ_и_Расходомер stage is reached. isDifferFlag
            // turns true only when the last stage, ДУТ_и_Расходомер_Сумм_ДУТы, found the first
            // sensor.
            bool isValuesDRTFlag = true;
            bool isDifferFlag = false;

            // Интересует DRT сумма - ищем для неё
            FindSensorsDRT(frDictionarys, AlgorithmType.КАН_Интегральный);
            // Resets the working series before any values are gathered. Because Clear allocates
            // new dictionaries, the previous vehicle's snapshots stay intact.
            frDictionarys.Clear();

            // Only the first sensor was found by the integral search. A second sensor is then
            // sought from the summed-level configuration and, if found, its differences are
            // gathered. isValuesDRTFlag stays true, so GettingValuesDRT also runs below.
            if (Algorithm.GpsDatas.Length == 0 || frDictionarys.FuelRateSensor1Exist && !frDictionarys.FuelRateSensor2Exist)
            {
                // Интересует сумма ДУТов - ищем для неё
                FindSensorsDRT(frDictionarys, AlgorithmType.ДУТ_и_Расходомер_Сумм_ДУТы);
                if (frDictionarys.FuelRateSensor2Exist)
                    GettingValuesDRTDiffer(frDictionarys);
            }

            // Neither sensor was found. The stages below are tried in order, each after dropping
            // leftover references, until at least one sensor is set.
            if (Algorithm.GpsDatas.Length == 0 || !frDictionarys.FuelRateSensor1Exist && !frDictionarys.FuelRateSensor2Exist)
            {
                frDictionarys.FreeSensorReferences();

                // Интересуют  два датчика - ищем для них
                FindSensorsDRT(frDictionarys, AlgorithmType.Расход_и_Сумм_топл);
                FindSensorsDRT(frDictionarys, AlgorithmType.Расход_и_Сумм_топл_Двиг_или_Сумм);

                if (Algorithm.GpsDatas.Length == 0 || !frDictionarys.FuelRateSensor1Exist && !frDictionarys.FuelRateSensor2Exist)
                {
                    frDictionarys.FreeSensorReferences();

                    // Интересуют  два датчика - ищем для них
                    FindSensorsDRT(frDictionarys, AlgorithmType.ДУТ_и_Расходомер);

                    isValuesDRTFlag = false;

                    if (Algorithm.GpsDatas.Length == 0 || !frDictionarys.FuelRateSensor1Exist && !frDictionarys.FuelRateSensor2Exist)
                    {
                        frDictionarys.FreeSensorReferences();

                        // Интересует DRT сумма - ищем
                        FindSensorsDRT(frDictionarys, AlgorithmType.ДУТ_и_Расходомер_Сумм_ДУТы);
                        if (frDictionarys.FuelRateSensor1Exist) isDifferFlag = true;
                    }

                    // No configuration produced a sensor, so the report is skipped.
                    if (Algorithm.GpsDatas.Length == 0 || !frDictionarys.FuelRateSensor1Exist && !frDictionarys.FuelRateSensor2Exist)
                    {
                        frDictionarys.FreeSensorReferences();
                        return;
                    }
                }
             }

                    // The gathering path follows the stage that succeeded. The integral and
                    // consumption stages use GettingValuesDRT. The summed-level stage alone uses
                    // the differ path. The ДУТ_и_Расходомер stage tries the summed-level sensor
                    // and then GettingValuesDRTAdd.
                    if (isDifferFlag) GettingValuesDRTDiffer(frDictionarys);
                    if (isValuesDRTFlag)
                        GettingValuesDRT(frDictionarys);
                    else if (!isDifferFlag)
                        {
                            // Интересует DRT сумма - ищем
                            FindSensorsDRT(frDictionarys, AlgorithmType.ДУТ_и_Расходомер_Сумм_ДУТы);
                            if (frDictionarys.FuelRateSensor2Exist) GettingValuesDRTDiffer(frDictionarys);
                            GettingValuesDRTAdd(frDictionarys);
                        }

                        try
                        {

                            // FillReport must run before FillSummary: GetTotals reads summFuelRate
                            // and motionFuelRate from the vehicle row, and the durations from
                            // report rows that FillReport writes.
                            FillReport();
                            FillSummary(frDictionarys, bz);
                            if (!frDictionarys.ValSeriesData1.ContainsKey(bz.Mobitel_ID))
                                frDictionarys.ValSeriesData1.Add(bz.Mobitel_ID, frDictionarys.ValSeries1);
                            if (!frDictionarys.ValSeriesData2.ContainsKey(bz.Mobitel_ID))
                                frDictionarys.ValSeriesData2.Add(bz.Mobitel_ID, frDictionarys.ValSeries2);
                            // Unlike the series snapshots above, the summed series and both sensor
                            // references are replaced on every run, so they always reflect the
                            // latest run.
                            if (frDictionarys.ValueSeriesDataSum.ContainsKey(bz.Mobitel_ID))
                            {
                                frDictionarys.ValueSeriesDataSum.Remove(bz.Mobitel_ID);
                                frDictionarys.ValueSeriesDataSum.Add(bz.Mobitel_ID, frDictionarys.ValueSeriesSum);
                            }
                            else
                                frDictionarys.ValueSeriesDataSum.Add(bz.Mobitel_ID, frDictionarys.ValueSeriesSum);
                            
                            if (frDictionarys.SensorsDict1.ContainsKey(bz.Mobitel_ID))
                            {
                                frDictionarys.SensorsDict1.Remove(bz.Mobitel_ID);
                                frDictionarys.SensorsDict1.Add(bz.Mobitel_ID, frDictionarys.fuelRateSensor1);
                            }
                            else
                                frDictionarys.SensorsDict1.Add(bz.Mobitel_ID, frDictionarys.fuelRateSensor1);
                            if (frDictionarys.SensorsDict2.ContainsKey(bz.Mobitel_ID))
                            {
                                frDictionarys.SensorsDict2.Remove(bz.Mobitel_ID);
                                frDictionarys.SensorsDict2.Add(bz.Mobitel_ID, frDictionarys.fuelRateSensor2);
                            }
                            else
                                frDictionarys.SensorsDict2.Add(bz.Mobitel_ID, frDictionarys.fuelRateSensor2);
                        }
                        finally
                        {
                            // Runs even when report building throws, so progress reporting is
                            // closed and the action notification is always raised.
                            AfterReportFilling();
                            Algorithm.OnAction(this, null);
                        }
        }
         
        
        /// <summary>
        /// Stores the labels and durations from GetTotals under the vehicle id. When GetTotals
        /// returns null, the stored Summaries has null labels and zero durations.
        /// </summary>
        private void FillSummary(FuelRateDictionarys dictionarys, cymerioDataSet.mobitelsRow mRow)
        {
            FuelRateTotal tempFuelRateTotal = GetTotals(mRow);
            Summaries summ = new Summaries();
            if (tempFuelRateTotal != null)
            {
                summ.travelLabel = Resources.DistanceText + ": " + tempFuelRateTotal.TotalDistance.ToString("0.##");
                // Shows the time summed from Movement report rows, followed in brackets by the
                // GPS-based motion time that excludes short stops.
                summ.timeTravelLabel = Resources.TotalTravelTimeText + ": " + String.Format("{0} ({1})", tempFuelRateTotal.TotalTimeMotion, tempFuelRateTotal.TotalTimeMotionWithoutShortStops);
                summ.stopTimeLabel = Resources.FlowmeterCtrlParkingTime + " " + String.Format("{0} ({1})", tempFuelRateTotal.TotalTimeStops, tempFuelRateTotal.TotalTimeStopsWithShortStops);
                summ.flowmeterLabel = Resources.TotalLiters + ": " + tempFuelRateTotal.TotalFuelRate.ToString("0.##");

                summ.timeTravel = tempFuelRateTotal.TotalTimeMotion;
                summ.timeStoping = tempFuelRateTotal.TotalTimeStops;

            }
            // A later run for the same vehicle replaces its earlier summary.
            dictionarys.Summarieses[mRow.Mobitel_ID] = summ;
        }


        /// <summary>
        /// Getting totals on fuel rate and flowmeter for vehicle
        /// </summary>
        /// <param name="m_row">Row of the vehicle in cymerioData.mobitels</param>
        /// <returns></returns>
        public FuelRateTotal GetTotals(cymerioDataSet.mobitelsRow m_row)
        {
            // Get sensors list for vehicle
            FuelRateTotal tempFuelRateSensors = GetFuelRateTotal(m_row);
            
            // Shares the same dictionaries Run filled, so the DRT fuel-use helpers read this
            // vehicle's series.
            FuelRateDictionarys tempFuelRateDictionarys = GetFuelRateDictionarys;

            // GetFuelRateTotal sets both sensors together or neither, so a non-null first sensor
            // means a full pair was found. When only one sensor exists, the result is null even if
            // Run filled the report.
            if (tempFuelRateSensors.FuelRateSensor1 != null)
            { // Идентифицировако два датчика топлива//
                // то ли это ДРТ то ли это КАН//

                PartialAlgorithms DrtAlg = new PartialAlgorithms();

                // A separate PartialAlgorithms instance bound to this row, so the fuel-use helpers
                // do not depend on this object's current vehicle.
                DrtAlg.SelectItem(m_row);

                GpsData[] ggdd = DataSetManager.GetDataGpsArray(m_row);
                // path is the vehicle row's stored distance, rounded here to two decimals.
                tempFuelRateSensors.TotalDistance = Math.Round(m_row.path, 2);
                tempFuelRateSensors.TotalTimeMotionWithoutShortStops = BasicMethods.GetTotalMotionTime(ggdd);
                tempFuelRateSensors.TotalTimeStopsWithShortStops = BasicMethods.GetTotalStopsTime(ggdd, 0);
  
                // Fuel used while moving and, below, while stopped. Both feed the hourly rate at
                // the end of this method.
                double fum = DrtAlg.GetFuelUseInMotionDrt(tempFuelRateDictionarys, ggdd, 0);


                Stopwatch vvc = new Stopwatch();
                

                vvc.Start();

                double fus = DrtAlg.GetFuelUseInStopDrt(tempFuelRateDictionarys, ggdd, 0,0);

                vvc.Stop();

                TimeSpan ds = vvc.Elapsed;

                // The same stop time as TotalTimeStopsWithShortStops. Subtracting the engine-off
                // part leaves the stop time with the engine running.
                TimeSpan stopTime = BasicMethods.GetTotalStopsTime(ggdd, 0);

                vvc = new Stopwatch();
                vvc.Start();

                TimeSpan stopTimeEngOff = DrtAlg.GetTimeStopEnginOff(tempFuelRateDictionarys, ggdd, 0,0);

                vvc.Stop();

                TimeSpan d = vvc.Elapsed;

                // Both values were written into the row by FillReport (motionFuelRate and
                // summFuelRate), so FillReport must have run for this vehicle first.
                tempFuelRateSensors.TotalFuelRateOnHundred = Math.Round(m_row.motionFuelRate, 2);
                tempFuelRateSensors.TotalFuelRate = Math.Round(m_row.summFuelRate, 2);


                // Splits the report row durations by Location: rows whose Location equals
                // Resources.Movement count as motion, and every other row counts as a stop.
                foreach (DataRowView drv in cymerioData)
                {
                    cymerioDataSet.flowmeterReportRow fuelRow = (cymerioDataSet.flowmeterReportRow)drv.Row;

                    if (fuelRow.Location == Resources.Movement)
                        tempFuelRateSensors.TotalTimeMotion += fuelRow.duration;
                    else
                        tempFuelRateSensors.TotalTimeStops += fuelRow.duration;
                }

                // Hourly rate uses motion time plus engine-on stop time, once TotalTimeMotion has
                // been accumulated in the loop above.
                tempFuelRateSensors.TotalFuelRateOnHour = (fum + fus) / ((tempFuelRateSensors.TotalTimeMotion) + (stopTime - stopTimeEngOff)).TotalHours;
                // Example: 12 used in motion plus 3 at stops, over 1.5 h of motion and 1 h of
                // stops of which 0.5 h was engine-off, gives 15 / 2.0 = 7.5 per hour.
                tempFuelRateSensors.TotalFuelRateOnHour = Math.Round(tempFuelRateSensors.TotalFuelRateOnHour, 2);
            }
            else
                tempFuelRateSensors = null;

            return tempFuelRateSensors;
        }



        /// <summary>
        /// Get fuel rate sensors for transport
        /// </summary>
        /// <param name="loc_m_row">Reference on vehicle which need to find</param>
        /// <returns>DataStruct with fuelRateSensor references if found</returns>
        public FuelRateTotal GetFuelRateTotal(cymerioDataSet.mobitelsRow loc_m_row)
        {
            // The sensors are copied into the result only when a search stage leaves both set, so
            // the result never carries a single sensor.
            FuelRateTotal ret_val = new FuelRateTotal();

            // Changes the current vehicle for this instance as a side effect, so later calls that
            // use bz work on this row.
            bz = loc_m_row;
            
            FindSensorsDRT(frDictionarys, AlgorithmType.КАН_Интегральный);
            
            if (frDictionarys.FuelRateSensor1Exist && frDictionarys.FuelRateSensor2Exist)
            {
                ret_val.FuelRateSensor1 = frDictionarys.fuelRateSensor1;
                ret_val.FuelRateSensor2 = frDictionarys.fuelRateSensor2;
            }
            else
            {
                // Интересуют сначала два датчика - ищем для них
                FindSensorsDRT(frDictionarys, AlgorithmType.Расход_и_Сумм_топл);
                // Both consumption configurations are searched before the pair is checked, so a
                // sensor found by either one counts.
                FindSensorsDRT(frDictionarys, AlgorithmType.Расход_и_Сумм_топл_Двиг_или_Сумм);

                if (frDictionarys.FuelRateSensor1Exist && frDictionarys.FuelRateSensor2Exist)
                {
                    ret_val.FuelRateSensor1 = frDictionarys.fuelRateSensor1;
                    ret_val.FuelRateSensor2 = frDictionarys.fuelRateSensor2;
                }
                else
                {
                    FindSensorsDRT(frDictionarys, AlgorithmType.ДУТ_и_Расходомер);

                    if (frDictionarys.FuelRateSensor1Exist && frDictionarys.FuelRateSensor2Exist)
                    {
                        ret_val.FuelRateSensor1 = frDictionarys.fuelRateSensor1;
                        ret_val.FuelRateSensor2 = frDictionarys.fuelRateSensor2;
                    }

                    // Runs even when ДУТ_и_Расходомер already found a pair, and overwrites the
                    // result if this search also leaves both sensors set.
                    FindSensorsDRT(frDictionarys, AlgorithmType.ДУТ_и_Расходомер_Сумм_ДУТы);

                    if (frDictionarys.FuelRateSensor1Exist && frDictionarys.FuelRateSensor2Exist)
                    {
                        ret_val.FuelRateSensor1 = frDictionarys.fuelRateSensor1;
                        ret_val.FuelRateSensor2 = frDictionarys.fuelRateSensor2;
                    }
                }
            }

            return ret_val;
        }

        /// <summary>
        /// Writes one report row per kilometrage interval and stores the totals on the vehicle row.
        /// The fuel used in each interval is the series value at the end point minus the value at
        /// the begin point. Exceptions are shown in a message box and not rethrown, so Run
        /// continues with FillSummary.
        /// </summary>
        private void FillReport()
        {
            try
            {


                // Accumulates, in hours, each stop's duration minus its engine-off time. This is
                // the divisor for the vehicle's idle rate.
                double stopTimeEngineOn = 0;

                KeyValuePair<long, double>[] valueArray = null;
                IDictionary<long, double> valueDictionary = new Dictionary<long, double>();

                // The array is sized from ValSeries1 in both branches below. An empty ValSeries1
                // therefore ends the report even when ValueSeriesSum has data.
                if (frDictionarys.ValSeries1.Count > 0)
                    valueArray = new KeyValuePair<long, double>[frDictionarys.ValSeries1.Count];

                if (frDictionarys.ValueSeriesSum.Count == 0)
                {
                    if (valueArray == null)
                        return;
                    if (valueArray.Length <= 0)
                        return;
                    int ii = 0;
                    foreach (KeyValuePair<long, valueFuelSeries> d in frDictionarys.ValSeries1)
                    {
                        KeyValuePair<long, double> k = new KeyValuePair<long, double>(d.Key, d.Value.value);
                        valueArray[ii++] = k;
                        valueDictionary.Add(d.Key, d.Value.value);
                    }
                }
                else
                {
                    if (valueArray == null)
                        return;
                    if (valueArray.Length <= 0)
                        return;
                    // valueDictionary now refers to the same ValueSeriesSum object; it is not a
                    // copy.
                    frDictionarys.ValueSeriesSum.CopyTo(valueArray, 0);
                    valueDictionary = frDictionarys.ValueSeriesSum;
                }

                // Указывать в отчете только стоянки, для которых срабатывает DRT
                double IdleFuelRateDRT = 0;
                double ToltlFuelAdded = 0;
                // Пробег, минуя стоянки с работающим двигателем (и минуя короткие остановки)
                double MotionFuelRateDRT = 0;
                double TotalFuelRate = 0;
            
                int mobitel_id = bz.Mobitel_ID;

                cymerioDataSet.KilometrageReportRow[] kilometrageRows = bz.GetKilometrageReportRows();

                // No intervals means no rows. Returning before BeforeReportFilling is still
                // followed by AfterReportFilling in Run's finally.
                if (kilometrageRows.Length == 0) return;
                
                BeforeReportFilling(Resources.FuelConsumption, kilometrageRows.Length);

                for (int i = 0; i < kilometrageRows.Length; i++)
                {
                    cymerioDataSet.flowmeterReportRow newRow = Algorithm.CymerioDataSet.flowmeterReport.NewflowmeterReportRow();
                    newRow.Mobitel_id = mobitel_id;
                    newRow.beginTime = kilometrageRows[i].InitialTime;
                    newRow.endTime = kilometrageRows[i].FinalTime;
                    newRow.end_id = kilometrageRows[i].FinalPointId;
                    newRow.duration = kilometrageRows[i].Interval;
                    // A row is a stop only when it covers zero distance and its State is not
                    // Movement. Every other row, including a zero-distance Movement row, is
                    // treated as motion.
                    if (kilometrageRows[i].Distance == 0 && kilometrageRows[i].State != Resources.Movement)
                    {
                        newRow.begin_id = kilometrageRows[i].InitialPointId;
                        newRow.Location = String.Format(Resources.StoppingFormat, kilometrageRows[i].Location);
                        // Both ends must be in the series. Otherwise fuelRate keeps the new row's
                        // default and no difference is taken. Example: 1523.1 at the end minus
                        // 1520.4 at the start gives 2.7.
                        if (valueDictionary.ContainsKey(newRow.end_id) & valueDictionary.ContainsKey(newRow.begin_id))
                            newRow.fuelRate = valueDictionary[newRow.end_id] - valueDictionary[newRow.begin_id];
                        newRow.idleFuelRate = 0;
                        
                        GpsData[] StopGpsData = DataSetManager.GetDataGpsForPeriod(bz, newRow.beginTime, newRow.endTime);

                        if (StopGpsData.Length > 0)
                        {
                            TimeSpan engineoff = new TimeSpan(0, 0, 0);

                            // Engine-off time inside this stop, taken from the GPS points of the
                            // stop period only.
                            engineoff = GetTimeStopEnginOff(frDictionarys, StopGpsData, 0, 0);


                            TimeSpan time1 = (newRow.duration - engineoff);
                            double time = time1.TotalHours;
                            stopTimeEngineOn += time;
                            // An idle rate is set only for at least 0.05 fuel and at least
                            // 0.0083334 h (about 30 s) with the engine on. Example: 0.6 over 0.25
                            // h gives 2.4 per hour.
                            if ((newRow.fuelRate >= 0.05) && (time >= 0.0083334))
                                newRow.idleFuelRate = newRow.fuelRate / time;
                        }
                        // Every stop's fuel counts toward the idle total, including stops too
                        // short to get an idle rate.
                        IdleFuelRateDRT += newRow.fuelRate;
                    }
                    else
                    {
                        // A motion interval starts where the previous row ended. For the first row
                        // it starts at the first key of the series as enumerated.
                        newRow.begin_id = i > 0 ? kilometrageRows[i - 1].FinalPointId : valueArray[0].Key;
                        newRow.Location = Resources.Movement;
                        if (valueDictionary.ContainsKey(newRow.end_id) & valueDictionary.ContainsKey(newRow.begin_id))
                        {
                            double valueEnd = valueDictionary[newRow.end_id];
                            double valueBegin = valueDictionary[newRow.begin_id];
                            newRow.fuelRate = valueEnd - valueBegin;
                        }
                        newRow.travel = kilometrageRows[i].Distance;
                        // Fuel per 100 units of the interval distance. Example: 4.2 over 60 gives
                        // 7.0.
                        newRow.moveFuelRate = newRow.fuelRate * 100 / newRow.travel;
                        MotionFuelRateDRT += newRow.fuelRate;
                    }
                    TotalFuelRate += newRow.fuelRate;

                    Algorithm.CymerioDataSet.flowmeterReport.AddflowmeterReportRow(newRow);
                    ReportProgressChanged(i);
                }
                // These three values are read back by GetTotals when the summary is built.
                bz.summFuelRate = TotalFuelRate;
                // The idle rate divides the fuel of all stops by engine-on stop hours only.
                // Example: 1.2 over 0.5 h gives 2.4.
                bz.idleFuelRate = IdleFuelRateDRT / stopTimeEngineOn;
                // Uses the vehicle's full path rather than the sum of the motion row distances.
                bz.motionFuelRate = MotionFuelRateDRT * 100 / bz.path;
            }
            catch (Exception exp)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(exp.Message + "\n" + exp.StackTrace, "Error Fill Report", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
    }

    /// <summary>
    /// Totals for one vehicle, built by GetTotals and turned into labels by FillSummary. It also
    /// carries the two sensors GetFuelRateTotal found.
    /// </summary>
    public class FuelRateTotal
    {
        private double totalDistance;
        private TimeSpan totalTimeMotionWithoutShortStops;
        private TimeSpan totalTimeStopsWithShortStops;
        private TimeSpan totalTimeMotion;
        private TimeSpan totalTimeStops;
        private double totalFuelRateOnHour;
        private double totalFuelRateOnHundred;
        private double totalFuelRate;
        private cymerioDataSet.sensorsRow fuelRateSensor1;
        private cymerioDataSet.sensorsRow fuelRateSensor2;

        public double TotalDistance
        {
            get { return this.totalDistance; }
            set { this.totalDistance = value; }
        }
        /// <summary>
        /// Taken from GPS data through BasicMethods. TotalTimeMotion, by contrast, is summed from
        /// the report rows.
        /// </summary>
        public TimeSpan TotalTimeMotionWithoutShortStops
        {
            get { return this.totalTimeMotionWithoutShortStops; }
            set { this.totalTimeMotionWithoutShortStops = value; }
        }
        public TimeSpan TotalTimeStopsWithShortStops
        {
            // GPS-based stop time from BasicMethods with a zero argument. GetTotals uses the same
            // value as the stop time in the hourly rate.
            get { return this.totalTimeStopsWithShortStops; }
            set { this.totalTimeStopsWithShortStops = value; }
        }
        public TimeSpan TotalTimeMotion
        {
            // Summed in GetTotals from report rows marked Movement. It is also the motion term in
            // the hourly-rate divisor.
            get { return this.totalTimeMotion; }
            set { this.totalTimeMotion = value; }
        }
        public TimeSpan TotalTimeStops
        {
            get { return this.totalTimeStops; }
            set { this.totalTimeStops = value; }
        }
        public double TotalFuelRateOnHour
        {
            // Fuel from motion and engine-on stops divided by motion hours plus engine-on stop
            // hours, rounded to two decimals.
            get { return this.totalFuelRateOnHour; }
            set { this.totalFuelRateOnHour = value; }
        }
        public double TotalFuelRateOnHundred
        {
            // The vehicle row's motionFuelRate from FillReport, rounded to two decimals: motion
            // fuel per 100 units of path.
            get { return this.totalFuelRateOnHundred; }
            set { this.totalFuelRateOnHundred = value; }
        }
        public double TotalFuelRate
        {
            get { return this.totalFuelRate; }
            set { this.totalFuelRate = value; }
        }
        public cymerioDataSet.sensorsRow FuelRateSensor1
        {
            get { return this.fuelRateSensor1; }
            set { this.fuelRateSensor1 = value; }
        }
        public cymerioDataSet.sensorsRow FuelRateSensor2
        {
            get { return this.fuelRateSensor2; }
            set { this.fuelRateSensor2 = value; }
        }
    }

    /// <summary>
    /// Класс, который используется для хранения нескольких данных за один присест
    /// </summary>
    public class TimeSpan_Double
    {
        /// <summary>
        /// Set once by the constructor. No member of the shown code reads or changes it afterwards.
        /// </summary>
        public TimeSpan ts;
        public double db;

        public TimeSpan_Double(TimeSpan t, double d)
        {
            ts = t;
            db = d;
        }

    }
}
