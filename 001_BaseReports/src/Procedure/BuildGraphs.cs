/*
 * Turns vehicle sensor readings into chart series for an IGraph. Each AddGraph method gets values
 * for one mobitel row and pairs them with the timestamps of the shared static Algorithm.GpsDatas
 * array. It then passes a name, color, values, times and an AlgorithmType id to AddSeriesL, or to
 * AddSeriesR for inclinometers. Fuel, grain and flowmeter values come from helper objects that
 * fill dictionaries. Rangefinder, angle, temperature and voltage values are calibrated point by
 * point from the rows that Algorithm.FindSensors returns, then smoothed by DiffCorrectAverage or
 * the CorrectDip helpers. Color counters and globColor live on the instance, so colors and series
 * ids keep shifting across calls, and the static IsGraphFuelShow flag is shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using LocalCache;
using TrackControl.General;
using TrackControl.Reports;
using TrackControl.Reports.Graph;
using TrackControl.Vehicles;
using TrackControl.Zones;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using BaseReports.Properties;
using BaseReports.Procedure.Calibration;

namespace BaseReports.Procedure
{
    /// <summary>
    /// Each public method adds series to the IGraph it receives and keeps no reference to it. The
    /// state that carries over between calls is the fuel color counters, globColor, the flowmeter
    /// label caches and the arrays of the last fuel series.
    /// </summary>
    public class BuildGraphs : IBuildGraphs
    {
        /// <summary>
        /// Colors for inclinometers 
        /// </summary>
        private Color _colorInclinometerX = Color.DarkBlue;
        /// <summary>
        /// Y-axis series color for AddGraphInclinometers; the X color above plays the same role for
        /// the other axis.
        /// </summary>
        private Color _colorInclinometerY = Color.DarkCyan;
        /// <summary>
        /// Fill color passed to IGraph.AddDangerRegion for each run of points where either tilt
        /// axis exceeded its limit.
        /// </summary>
        private Color _colorInclinometerDanger = Color.Aquamarine;

        /// <summary>
        /// Last known flowmeter sensor name and unit per Mobitel_ID, used for the first and the
        /// total flowmeter series. AddGraphFlowmeter overwrites an entry whenever the flowmeter
        /// data yields the sensor, and reads it back when that lookup throws.
        /// </summary>
        private IDictionary<int, string> sensorsNameDict1 = new Dictionary<int, string>();
        private IDictionary<int, string> sensorsUnitDict1 = new Dictionary<int, string>();
        /// <summary>
        /// Same pair of caches for the second flowmeter series.
        /// </summary>
        private IDictionary<int, string> sensorsNameDict2 = new Dictionary<int, string>();
        private IDictionary<int, string> sensorsUnitDict2 = new Dictionary<int, string>();
        /// <summary>
        /// Static backing field, so a value set through IsGraphFuelShow on any instance is seen by
        /// all of them.
        /// </summary>
        private static bool GraphFuelShow;
        /// <summary>
        /// Set by SetAlgorithm and read only by AddGraphGrain; until SetAlgorithm is called it
        /// holds the enum's default value.
        /// </summary>
        private AlgorithmType algType;
        /// <summary>
        /// Counts the sensor rows plotted on this instance by the rangefinder, angle, temperature
        /// and voltage methods. Times 20 it spaces their series ids, and modulo the palette size it
        /// picks their colors; it is never reset.
        /// </summary>
        private int globColor;
        /// <summary>
        /// Channel values for the fuel series colors. Each is raised by a fixed step per series and
        /// wrapped by subtracting 255, and as fields they keep counting across calls. Example for
        /// greene: 40, 90, 140, 190, 240, then 290 becomes 35.
        /// </summary>
        private int greene = 40;
        private int SandyBrown = 150;
        private int Yallow = 10;
        private int Brown = 80;
        /// <summary>
        /// Time axis and values of the last average and plain fuel series built by AddGraphFuel.
        /// With several sensors they describe the last sensor processed, and they stay null until a
        /// sensor is drawn.
        /// </summary>
        private DateTime[] timeRealFuel;
        private DateTime[] timeMeanFuel;
        private double[] valueMeanFuel;
        private double[] valueRealFuel;
        /// <summary>
        /// –£—Å—Ç–∞–Ω–æ–≤–∫–∞ –∞–ª–≥–æ—Ä–∏—Ç–º–∞ –æ–±—Ä–∞–±–æ—Ç–∫–∏
        /// </summary>
        /// <param name="algorithm">—Ç–∏–ø –∞–ª–≥–æ—Ä–∏—Ç–º–∞</param>
        public void SetAlgorithm(object algorithm)
        {
            // Accepts only a boxed AlgorithmType; any other object, including null, fails the type
            // test and throws with the AlgorithmTypeError resource text.
            if (algorithm is AlgorithmType)
            {
                this.algType = (AlgorithmType)algorithm;
            }
            else
                throw new Exception(Resources.AlgorithmTypeError);
        }

        /// <summary>
        /// –î–∞–Ω–Ω—ã–µ –æ–± —Ç–æ–ø–ª–∏–≤–µ
        /// </summary>
        /// <param name="alg_type">—Ç–∏–ø –∞–ª–≥–æ—Ä–∏—Ç–º–∞</param>
        /// <param name="graph">–≤ –∫–∞–∫–æ–π –≥—Ä–∞—Ñ–∏–∫ –ø–µ—Ä–µ–¥–∞—é—Ç—Å—è –¥–∞–Ω–Ω—ã–µ</param>
        /// <param name="mob_row">—Å—Ç—Ä–æ–∫–∞ —Å –º–æ–±–∏—Ç–µ–ª–µ–º</param>
        public void AddGraphFuel(object alg_type, IGraph graph, cymerioDataSet atlDataSet, cymerioDataSet.mobitelsRow mob_row)
        {
            // Fuel is given the algorithm, then the vehicle, and only then fills fd through
            // GettingValuesDUT. fd ends up holding a value dictionary per sensor position, the
            // matching sensor rows, and a summed dictionary.
            FuelDictionarys fd = new FuelDictionarys();
            Fuel fuelvdt = new Fuel();
            fuelvdt.SettingAlgoritm(alg_type);
            fuelvdt.SelectItem(mob_row);
            fuelvdt.GettingValuesDUT(fd);

            int start_for = 0;

            // Offset added to alg_type so that every series added in this call gets its own
            // AlgorithmType id. With two drawn sensors the per-sensor pairs get alg_type+0 to +3
            // and the totals +4 and +5.
            int kusok = 0;

            // Read once, so every per-sensor series in this call uses the same show flag.
            bool graphFuelShow = IsGraphFuelShow;
            // Indexes valueFuelArrayDict and fuelSensors by the same position, so fuelSensors
            // needs at least as many entries as the dictionary has.
            for (start_for = 0; start_for < fd.valueFuelArrayDict.Count; start_for++)
            {
                // Skips positions without a sensor row or with a Length that is not positive;
                // kusok does not advance for them.
                if (fd.fuelSensors[start_for] != null && fd.fuelSensors[start_for].Length > 0)
                {
                    // Copies the ValuePair entries into an array in the dictionary's enumeration
                    // order.
                    ValuePair[] values = new ValuePair[fd.valueFuelArrayDict[start_for].Count];
                    fd.valueFuelArrayDict[start_for].Values.CopyTo(values, 0);
                    greene += 50;
                    if (greene > 255)
                    {
                        greene = greene - 255;
                    }
                    bool add;
                    // With several sensors the per-sensor series follow IsGraphFuelShow. With one
                    // sensor they are always passed as shown, and no total series is drawn in that
                    // case.
                    if (fd.valueFuelArrayDict.Count > 1)
                    {
                        add = graphFuelShow;
                    }
                    else
                    {
                        add = true;
                    }
                    // The time axis spans every point of Algorithm.GpsDatas, while the values come
                    // from the sensor dictionary; AddSeriesL receives both arrays as they are.
                    timeMeanFuel = Algorithm.GpsDatas.Select<GpsData, DateTime>(gps => gps.Time).ToArray<DateTime>();
                    // GetAvgValue and GetValue project the same pairs onto two double arrays,
                    // drawn as the average series and the plain series and kept in the fields
                    // behind ValueMeanFuel and ValueRealFuel.
                    valueMeanFuel = ValuePair.GetAvgValue(values);

                    // Color uses only the green channel, from greene. The name is the
                    // BuildGraphsAvg resource filled with the sensor name and unit.
                    graph.AddSeriesL(string.Format(Resources.BuildGraphsAvg, fd.fuelSensors[start_for].Name, fd.fuelSensors[start_for].NameUnit), Color.FromArgb(255, 0, greene, 0), valueMeanFuel,
                            timeMeanFuel, (AlgorithmType)((int)alg_type + kusok++), add);
                    // Drives the green channel of the plain series color, stepping by 100: 150
                    // becomes 250, then 350 wraps to 95.
                    SandyBrown += 100;
                    if (SandyBrown > 255)
                    {
                        SandyBrown = SandyBrown - 255;
                    }
                    timeRealFuel = Algorithm.GpsDatas.Select<GpsData, DateTime>(gps => gps.Time).ToArray<DateTime>();
                    valueRealFuel = ValuePair.GetValue(values);
                    graph.AddSeriesL(string.Format("{0} ({1})", fd.fuelSensors[start_for].Name, fd.fuelSensors[start_for].NameUnit), Color.FromArgb(255, 39, SandyBrown, 129), valueRealFuel,
                           timeRealFuel, (AlgorithmType)((int)alg_type + kusok++), add);
                }
            }
            // Totals are drawn only when there is more than one sensor position and a non-empty
            // sum. Their unit comes from the first sensor row, and they are always passed as
            // shown, whatever IsGraphFuelShow holds.
            if (fd.valueFuelArrayDict.Count > 1 && fd.ValueFuelSum.Count > 0)
            {
                ValuePair[] values = new ValuePair[fd.ValueFuelSum.Count];
                fd.ValueFuelSum.Values.CopyTo(values, 0);
                // Steps by 50 like greene: from 80 to 130, 180, 230, then 280 wraps to 25.
                Brown += 50;
                if (Brown > 255)
                {
                    Brown = Brown - 255;
                }
                graph.AddSeriesL(string.Format(Resources.BuildGraphsTotalFuelAvg, fd.fuelSensors[0].NameUnit), Color.FromArgb(255, 39, Brown, 129), ValuePair.GetAvgValue(values),
                Algorithm.GpsDatas.Select<GpsData, DateTime>(gps => gps.Time).ToArray<DateTime>(), (AlgorithmType)((int)alg_type + kusok++), true);
                // Steps by 100 from 10: 110, 210, then 310 wraps to 55.
                Yallow += 100;
                if (Yallow > 255)
                {
                    Yallow = Yallow - 255;
                }
                
                graph.AddSeriesL(string.Format(Resources.BuildGraphsTotalFuel, fd.fuelSensors[0].NameUnit), Color.FromArgb(255, 39, Yallow, 129), ValuePair.GetValue(values),
                Algorithm.GpsDatas.Select<GpsData, DateTime>(gps => gps.Time).ToArray<DateTime>(), (AlgorithmType)((int)alg_type + kusok++), true);
            }
            // Clears fd once all series have been handed to the graph.
            fd.Clear();
        }

        /// <summary>
        /// Follows the same steps as AddGraphFuel for grain sensors. The algorithm comes from the
        /// algType field set by SetAlgorithm, and series ids count up from
        /// AlgorithmType.GrainAddition.
        /// </summary>
        public void AddGraphGrain(IGraph graph, cymerioDataSet atlDataSet, cymerioDataSet.mobitelsRow mob_row)
        {
            
            GrainDictionarys fd = new GrainDictionarys();
            Grain grainvd = new Grain();
            grainvd.SettingAlgoritm(algType);
            grainvd.SelectItem(mob_row);
            grainvd.GettingValuesDUT(fd);
            
            // Unlike the fuel color fields, these channel values are locals, so each call starts
            // again at 40 and 150. After the first +50 step the first sensor gets green 90 for its
            // average series and 200 for its plain series.
            int start_for = 40;
            int h         = 150;
            int i         = 0;
            int kusok     = 0;

            // Grain series use the same static show flag as fuel series.
            bool graphFuelShow = IsGraphFuelShow;
            for (i = 0; i < fd.valueGrainArrayDict.Count; i++)
            {
                if (fd.GrainSensors[i] != null && fd.GrainSensors[i].Length > 0)
                {
                    ValuePairs[] values = new ValuePairs[fd.valueGrainArrayDict[i].Count];
                    fd.valueGrainArrayDict[i].Values.CopyTo(values, 0);
                    start_for += 50;
                    if (start_for > 255)
                    {
                        start_for = start_for - 255;
                    }
                    bool add;
                    if (fd.valueGrainArrayDict.Count > 1)
                    {
                        add = graphFuelShow;
                    }
                    else
                    {
                        add = true;
                    }

                    graph.AddSeriesL(string.Format(Resources.BuildGraphsAvg, fd.GrainSensors[i].Name, fd.GrainSensors[i].NameUnit), Color.FromArgb(255, 0, start_for, 0), ValuePairs.GetAvgValue(values),
                            Algorithm.GpsDatas.Select<GpsData, DateTime>(gps => gps.Time).ToArray<DateTime>(), (AlgorithmType)((int)AlgorithmType.GrainAddition + kusok++), add);

                    h += 50;
                    if (h > 255)
                    {
                        h = h - 255;
                    }
                    graph.AddSeriesL(string.Format("{0} ({1})", fd.GrainSensors[i].Name, fd.GrainSensors[i].NameUnit), Color.FromArgb(255, 39, h, 129), ValuePairs.GetValue(values),
                           Algorithm.GpsDatas.Select<GpsData, DateTime>(gps => gps.Time).ToArray<DateTime>(), (AlgorithmType)((int)AlgorithmType.GrainAddition + kusok++), add);


                }
            }
            // Totals use fixed colors and are always shown. The average total's id is
            // GrainAddition plus the counter; the plain total's id is the literal 7 plus the
            // counter.
            if (fd.valueGrainArrayDict.Count > 1 && fd.ValueGrainSum.Count > 0)
            {
                ValuePairs[] values = new ValuePairs[fd.ValueGrainSum.Count];
                fd.ValueGrainSum.Values.CopyTo(values, 0);
           
                graph.AddSeriesL(string.Format(Resources.BuildGraphsTotalFuelAvg, fd.GrainSensors[0].NameUnit), Color.BlueViolet, ValuePairs.GetAvgValue(values),
                                 Algorithm.GpsDatas.Select<GpsData, DateTime>(gps => gps.Time).ToArray<DateTime>(),
                                 (AlgorithmType)((int)AlgorithmType.GrainAddition + kusok++), true); 
                graph.AddSeriesL(string.Format(Resources.BuildGraphsTotalFuel, fd.GrainSensors[0].NameUnit), Color.Maroon, ValuePairs.GetValue(values),
                Algorithm.GpsDatas.Select<GpsData, DateTime>(gps => gps.Time).ToArray<DateTime>(), (AlgorithmType)(7 + kusok++), true);
            }
            fd.Clear();
        }
        /// <summary>
        /// Static, so a value set here changes what every later AddGraphFuel or AddGraphGrain call
        /// passes as the show flag for vehicles with several sensors.
        /// </summary>
        public static bool IsGraphFuelShow
        {
            get { return GraphFuelShow; }
            set { GraphFuelShow = value; }
        }
        /// <summary>
        /// –î–∞–Ω–Ω—ã–µ –æ —Ä–∞—Å—Ö–æ–¥–æ–º–µ—Ä–∞—Ö
        /// </summary>
        /// <param name="graph">–≥—Ä–∞—Ñ–∏–∫ –≤ –∫–æ—Ç–æ—Ä—ã–π –ø–µ—Ä–µ–¥–∞—é—Ç—Å—è –¥–∞–Ω—ã–µ</param>
        /// <param name="atlDataSet">—Ç–∞–±–ª–∏—Ü–∞ —Å –¥–∞–Ω–Ω—ã–º–∏</param>
        /// <param name="mob_row"></param>
        public void AddGraphFlowmeter(IGraph graph, cymerioDataSet atlDataSet, cymerioDataSet.mobitelsRow mob_row)
        {
            // Any exception in the body is caught at the end and shown in a message box, including
            // a Mobitel_ID missing from the flowmeter dictionaries. The graph may then hold only
            // the series added before the failure.
            try{
                // The dictionaries object is taken from the flowmeter before SelectItem loads
                // mob_row; every lookup below is keyed by mob_row.Mobitel_ID.
                FlowMeter flowmeter = FlowMeter.GetFlowMeter();
                FuelRateDictionarys fd = flowmeter.GetFuelRateDictionarys;
                flowmeter.SelectItem(mob_row);

                // First flowmeter channel: its pair values are copied into a plain array in the
                // dictionary's enumeration order.
                if (fd.ValSeriesData1[mob_row.Mobitel_ID].Count > 0)

                {
                    int start_for = 0;
                    double[] values = new double[fd.ValSeriesData1[mob_row.Mobitel_ID].Count];

                    foreach (var kvp in fd.ValSeriesData1[mob_row.Mobitel_ID])
                    {
                        values[start_for++] = kvp.Value.value;
                    }
                    DateTime[] timeArray = Algorithm.GpsDatas.Select<GpsData, DateTime>(gps => gps.Time).ToArray<DateTime>();

                    string nameSensor = "";
                    string unitSensor = "";
                    // Prefers the live sensor row. On success the name and unit are cached for
                    // this mobitel, and an earlier entry is replaced by removing it and adding the
                    // new one.
                    try
                    {
                        nameSensor = fd.SensorsDict1[mob_row.Mobitel_ID].Name;
                        unitSensor = fd.SensorsDict1[mob_row.Mobitel_ID].NameUnit;

                        if (sensorsNameDict1.ContainsKey(mob_row.Mobitel_ID))
                        {
                            sensorsNameDict1.Remove(mob_row.Mobitel_ID);
                            sensorsNameDict1.Add(mob_row.Mobitel_ID, nameSensor);
                        }
                        else
                        {
                            sensorsNameDict1.Add(mob_row.Mobitel_ID, nameSensor);
                        }


                        if (sensorsUnitDict1.ContainsKey(mob_row.Mobitel_ID))
                        {
                            sensorsUnitDict1.Remove(mob_row.Mobitel_ID);
                            sensorsUnitDict1.Add(mob_row.Mobitel_ID, unitSensor);
                        }
                        else
                        {
                            sensorsUnitDict1.Add(mob_row.Mobitel_ID, unitSensor);
                        }
                    }
                    catch (Exception)
                    {
                        // Fallback when the live lookup throws: the labels cached by an earlier
                        // call are used. If nothing is cached yet, this indexer throws too and the
                        // outer catch reports it.
                        nameSensor = sensorsNameDict1[mob_row.Mobitel_ID];
                        unitSensor = sensorsUnitDict1[mob_row.Mobitel_ID];
                    }


                    // Fixed color, with id FlowmeterScatterADDValSeries1; no show flag is passed.
                    graph.AddSeriesL(string.Format("{0} ({1})", nameSensor, unitSensor), Color.DarkGreen, values, timeArray, AlgorithmType.FlowmeterScatterADDValSeries1);
                }

                // Second channel, with the same steps using the second sensor dictionary and the
                // second pair of caches.
                if (fd.ValSeriesData2[mob_row.Mobitel_ID].Count > 0)

                {
                    int start_for = 0;
                    double[] values = new double[fd.ValSeriesData2[mob_row.Mobitel_ID].Count];

                    foreach (var kvp in fd.ValSeriesData2[mob_row.Mobitel_ID])
                    {
                        values[start_for++] = kvp.Value.value;
                    }
                    DateTime[] timeArray = Algorithm.GpsDatas.Select<GpsData, DateTime>(gps => gps.Time).ToArray<DateTime>();

                    string nameSensor = "";
                    string unitSensor = "";
                    try
                    {
                        nameSensor = fd.SensorsDict2[mob_row.Mobitel_ID].Name;
                        unitSensor = fd.SensorsDict2[mob_row.Mobitel_ID].NameUnit;

                        if (sensorsNameDict2.ContainsKey(mob_row.Mobitel_ID))
                        {
                            sensorsNameDict2.Remove(mob_row.Mobitel_ID);
                            sensorsNameDict2.Add(mob_row.Mobitel_ID, nameSensor);
                        }
                        else
                        {
                            sensorsNameDict2.Add(mob_row.Mobitel_ID, nameSensor);
                        }


                        if (sensorsUnitDict2.ContainsKey(mob_row.Mobitel_ID))
                        {
                            sensorsUnitDict2.Remove(mob_row.Mobitel_ID);
                            sensorsUnitDict2.Add(mob_row.Mobitel_ID, unitSensor);
                        }
                        else
                        {
                            sensorsUnitDict2.Add(mob_row.Mobitel_ID, unitSensor);
                        }
                    }
                    catch (Exception)
                    {
                        nameSensor = sensorsNameDict2[mob_row.Mobitel_ID];
                        unitSensor = sensorsUnitDict2[mob_row.Mobitel_ID];
                    }

                    graph.AddSeriesL(string.Format("{0} ({1})", nameSensor, unitSensor), Color.LawnGreen, values, timeArray, AlgorithmType.FlowmeterScatterADDValSeries2);


                }
                // The total series takes its labels from the first channel's sensor and refreshes
                // that channel's cache. Only the unit appears in its name, through
                // BuildGraphsTotal.
                if (fd.ValueSeriesDataSum[mob_row.Mobitel_ID].Count > 0)
                {
                    int start_for = 0;
                    double[] values = new double[fd.ValueSeriesDataSum[mob_row.Mobitel_ID].Count];

                    foreach (var kvp in fd.ValueSeriesDataSum[mob_row.Mobitel_ID])
                    {
                        // Here the dictionary values are plain numbers rather than pairs.
                        values[start_for++] = kvp.Value;
                    }
                    DateTime[] timeArray = Algorithm.GpsDatas.Select<GpsData, DateTime>(gps => gps.Time).ToArray<DateTime>();
                    string nameSensor = "";
                    string unitSensor = "";
                    try
                    {
                        nameSensor = fd.SensorsDict1[mob_row.Mobitel_ID].Name;
                        unitSensor = fd.SensorsDict1[mob_row.Mobitel_ID].NameUnit;
                        if (sensorsNameDict1.ContainsKey(mob_row.Mobitel_ID))
                        {
                            sensorsNameDict1.Remove(mob_row.Mobitel_ID);
                            sensorsNameDict1.Add(mob_row.Mobitel_ID, nameSensor);
                        }
                        else
                        {
                            sensorsNameDict1.Add(mob_row.Mobitel_ID, nameSensor);
                        }


                        if (sensorsUnitDict1.ContainsKey(mob_row.Mobitel_ID))
                        {
                            sensorsUnitDict1.Remove(mob_row.Mobitel_ID);
                            sensorsUnitDict1.Add(mob_row.Mobitel_ID, unitSensor);
                        }
                        else
                        {
                            sensorsUnitDict1.Add(mob_row.Mobitel_ID, unitSensor);
                        }
                    }
                    catch (Exception)
                    {
                        nameSensor = sensorsNameDict1[mob_row.Mobitel_ID];
                        unitSensor = sensorsUnitDict1[mob_row.Mobitel_ID];
                    }


                    graph.AddSeriesL(string.Format(Resources.BuildGraphsTotal, unitSensor), Color.Blue, values, timeArray, AlgorithmType.FlowmeterScatterOutData);
                }
            }
            catch (Exception exp)
            {
                // Shows the message together with the stack trace; the exception is not rethrown.
                XtraMessageBox.Show(exp.Message + "\n" + exp.StackTrace, "Error in BuildGraphs"
                        , MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region –°–≥–ª–∞–∂–∏–≤–∞–Ω–∏–µ —É–≥–ª–æ–≤
        /// <summary>
        /// –°–≥–ª–∞–∂–∏–≤–∞–Ω–∏–µ —É–≥–ª–æ–≤
        /// </summary>
        /// <param name="sdata">–¥–∞–Ω–Ω—ã–µ</param>
        /// <returns>—Å–≥–ª–∞–∂–µ–Ω–Ω—ã–µ –¥–∞–Ω–Ω—ã–µ</returns>
        private double[] DiffCorrectAverage(double[] sdata)
        {
            // Finds long calm stretches between jumps and flattens each one to its mean. The
            // change between neighbours is squared, and a square of 150 or more counts as a jump.
            // Index 0 is written unconditionally, so sdata must have at least one element.
            int radius = 1; //—Ä–∞–¥–∏—É—Å —Ñ–∏–ª—å—Ç—Ä–∞
            // Entry p holds (sdata[p-1] - sdata[p]) squared; entry 0 has no predecessor and stays
            // 0.
            double[] out_distance = new double[sdata.Length]; //–º–∞—Å—Å–∏–≤ –∫–≤–∞–¥—Ä–∞—Ç–æ–≤ –∏–∑–º–µ–Ω–µ–Ω–∏–π —É–≥–ª–∞
            int fl;
            for (fl = 0; fl < radius; fl++) //—Ñ–æ—Ä–º–∏—Ä—É–µ–º –Ω–∞—á–∞–ª—å–Ω—ã–π –º–∞—Å—Å–∏–≤
            {
                out_distance[fl] = 0;
            }
            for (int p = radius; p < sdata.Length; p++) //—Ñ–æ—Ä–º–∏—Ä—É–µ–º –º–∞—Å—Å–∏–≤ –∫–≤–∞–¥—Ä–∞—Ç–æ–≤ –∏–∑–º–µ–Ω–µ–Ω–∏–π —É–≥–ª–∞
            {
                // Example: neighbours 10 and 23 give 13 squared = 169, which is a jump; 10 and 22
                // give 144, which is not.
                double out_val = (sdata[p - radius] - sdata[p]) / radius;
                out_distance[p] = out_val * out_val;
            }

            //–ø—Ä–æ–≤–µ—Ä–∫–∞ –Ω–∞ —Ä–µ–∑–∫–∏–µ –∏–∑–º–µ–Ω–µ–Ω–∏—è —Å—Ä–µ–¥–Ω–µ–≥–æ –∞–º–ø–ª–∏—Ç—É–¥–Ω–æ–≥–æ –∏–∑–º–µ–Ω–µ–Ω–∏—è —É–≥–ª–∞
            double max_val = 150; //–º–∞–∫—Å–∏–º–∞–ª—å–Ω–æ–µ –¥–æ–ø—É—Å—Ç–∏–º–æ–µ –∏–∑–º–µ–Ω–µ–Ω–∏–µ —É–≥–ª–∞ –Ω–∞ –ø–æ—Å–ª–µ–¥–æ–≤–∞—Ç–µ–ª—å–Ω–æ–º —É—á–∞—Å—Ç–∫–µ
            // A stretch is kept only if (end - 1) - (begin + 1) >= 25, that is if end - begin is
            // at least 27.
            double max_diap = 25; //–º–∞–∫—Å–∏–º–∞–ª—å–Ω–æ–µ –∫–æ–ª-–≤–æ –∏–∑–º–µ–Ω–µ–Ω–∏–π —É–≥–ª–∞
            List<Diapasone> array_dt = new List<Diapasone>(); //–º–∞—Å—Å–∏–≤ –æ–±–ª–∞—Å—Ç–µ–π –ø–æ—Å–ª–µ–¥–æ–≤–∞—Ç–µ–ª—å–Ω—ã—Ö –∏–∑–º–µ–Ω–µ–Ω–∏–π —É–≥–ª–∞
            // The first candidate stretch starts at index 0; its end is overwritten with the index
            // of the first jump.
            Diapasone new_dt = new Diapasone();
            new_dt.begin = 0;
            new_dt.end = (out_distance.Length - 1);
            int nk;
            bool end_flag = false;
            int i, k;
            // The outer loop moves from one stretch start to the next; the inner loop looks for
            // the jump that closes the current stretch.
            for (i = 0; i < out_distance.Length; i++)//–Ω–∞—á–∞–ª–æ —É—á–∞—Å—Ç–∫–∞ –ø–æ—Å–ª–µ–¥–æ–≤–∞—Ç–µ–ª—å–Ω–æ—Å—Ç–∏
            {
                end_flag = true;
                for (k = i; k < out_distance.Length; k++)//–∫–æ–Ω–µ—Ü —É—á–∞—Å—Ç–∫–∞ –ø–æ—Å–ª–µ–¥–æ–≤–∞—Ç–µ–ª—å–Ω–æ—Å—Ç–∏
                {
                    // A jump at k closes the stretch. The jump point itself lies outside the
                    // averaged range, because averaging stops before end.
                    if (out_distance[k] >= max_val) //–µ—Å–ª–∏ –æ–±–Ω–∞—Ä—É–∂–µ–Ω –ø—Ä—ã–∂–æ–∫, —Ñ–æ—Ä–º–∏—Ä—É–µ–º –æ—á–µ—Ä–µ–¥–Ω—É—é –æ–±–ª–∞—Å—Ç—å
                    {
                        end_flag = false;
                        new_dt.end = k;
                        if ((new_dt.end - 1) - (new_dt.begin + 1) >= max_diap) { array_dt.Add(new_dt); }//–¥–æ–±–∞–≤–ª—è–µ–º –¥–∏–∞–ø–∞–∑–æ–Ω –≤ –º–∞—Å—Å–∏–≤ –ø–æ—Å–ª–µ–¥–æ–≤–∞—Ç–µ–ª—å–Ω—ã—Ö –∏–∑–º–µ–Ω–µ–Ω–∏–π
                        int j;
                        // Skips over consecutive jump points, and the next stretch begins at the
                        // first calm one. If none remains, j reaches the array length and the
                        // outer loop ends.
                        for (j = k; j < out_distance.Length; j++)//–Ω–∞—á–∞–ª–æ –Ω–æ–≤–æ–π –æ–±–ª–∞—Å—Ç–∏
                        {
                            if (out_distance[j] < max_val)
                            {
                                new_dt = new Diapasone();
                                new_dt.begin = j;
                                new_dt.end = (out_distance.Length - 1);
                                i = j;
                                break;
                            }
                        }
                        // The outer for then adds one, so the next inner search starts just past
                        // the new begin, which has already been found calm.
                        i = j;
                        break;
                    }
                }
                // No jump was found from i onward, so the scan stops. A stretch is recorded only
                // when a jump closes it, so the values after the last jump are returned unchanged,
                // as is the whole series when there is no jump.
                if (end_flag) { break; } //–¥–æ—Å—Ç–∏–≥–ª–∏ –∫–æ–Ω—Ü–∞ –º–∞—Å—Å–∏–≤–∞ –¥–∞–Ω–Ω—ã—Ö
            }

            //—É—Å—Ä–µ–¥–Ω–µ–Ω–∏–µ
            double[] out_values = new double[sdata.Length]; //–Ω–æ–≤—ã–π –º–∞—Å—Å–∏–≤ –∑–Ω–∞—á–µ–Ω–∏–π —É–≥–ª–∞
            // Works on a copy, so the caller's array stays intact for the raw series.
            for (nk = 0; nk < sdata.Length; nk++) //–ø–µ—Ä–µ–Ω–æ—Å–∏–º –¥–∞–Ω–Ω—ã–µ –≤ –Ω–æ–≤—ã–π –º–∞—Å—Å–∏–≤
            {
                out_values[nk] = sdata[nk];
            }
            int nt;
            for (nt = 0; nt < array_dt.Count; nt++)//—Ñ–∏–ª—å—Ç—Ä –ø–æ —Å—Ä–µ–¥–Ω–µ–º—É
            {
                double avg_val = 0; //—Å—Ä–µ–¥–Ω–∏–π —É–≥–æ–ª –Ω–∞ —É—á–∞—Å—Ç–∫–µ

                int m;
                // Takes the mean over begin to end - 1, then writes it over the same range.
                // Example: begin 0 and end 30 average points 0 to 29, and point 30, the jump,
                // keeps its own value.
                for (m = array_dt[nt].begin; m < array_dt[nt].end; m++)//—Å—Ä–µ–¥–Ω–µ–µ –Ω–∞ —É—á–∞—Å—Ç–∫–µ –ø–æ—Å–ª–µ–¥–æ–≤–∞—Ç–µ–ª—å–Ω—ã—Ö –∏–∑–º–µ–Ω–µ–Ω–∏–π
                {
                    avg_val += out_values[m];
                }
                avg_val /= (array_dt[nt].end - array_dt[nt].begin);
                for (m = array_dt[nt].begin; m < array_dt[nt].end; m++)//–∑–∞–º–µ–Ω–∞ –Ω–∞ —É—á–∞—Å—Ç–∫–µ –ø–æ—Å–ª–µ–¥–æ–≤–∞—Ç–µ–ª—å–Ω—ã—Ö –∏–∑–º–µ–Ω–µ–Ω–∏–π
                {
                    out_values[m] = avg_val;
                }
            }
            return out_values;
        }
        #endregion

        /// <summary>
        /// Average values of the last fuel sensor drawn by AddGraphFuel; null before any fuel
        /// sensor has been drawn.
        /// </summary>
        public double[] ValueMeanFuel
        {
            get { return valueMeanFuel; }
        }

        /// <summary>
        /// Plain values of that same last fuel sensor.
        /// </summary>
        public double[] ValueRealFuel
        {
            get { return valueRealFuel; }
        }

        /// <summary>
        /// Time axis paired with ValueMeanFuel; it spans every point of Algorithm.GpsDatas at the
        /// time of the call.
        /// </summary>
        public DateTime[] TimeMeanFuel
        {
            get { return timeMeanFuel; }
        }

        /// <summary>
        /// Time axis paired with ValueRealFuel.
        /// </summary>
        public DateTime[] TimeRealFuel
        {
            get { return timeRealFuel; }
        }

        /// <summary>
        /// –¥–∞–Ω–Ω—ã–µ –æ –¥–∞–ª—å–Ω–æ–º–µ—Ä–∞—Ö
        /// </summary>
        /// <param name="graph">–≥—Ä–∞—Ñ–∏–∫ –≤ –∫–æ—Ç–æ—Ä—ã–π –ø–µ—Ä–µ–¥–∞—é—Ç—Å—è –¥–∞–Ω—ã–µ</param>
        public void AddGraphDalnomer(IGraph graph, cymerioDataSet atlDataSet, cymerioDataSet.mobitelsRow mob_row)
        {
            // Palette for rangefinder series. A new Random picks a color separately for the raw
            // and the averaged series, so the two may match, and colors can differ from run to
            // run.
            Color[] colors = new Color[]
                {Color.Green, Color.Red, Color.Brown, Color.DodgerBlue, Color.Fuchsia, Color.Blue,
                 Color.BlueViolet, Color.Crimson, Color.Chartreuse, Color.Aqua}; //–º–∞—Å—Å–∏–≤ –≥–æ—Ç–æ–≤—ã—Ö —Ü–≤–µ—Ç–æ–≤
            // SelectItem binds the vehicle before FindSensors runs. For each rangefinder row,
            // S_row is set before Calibration() so that the calibrator is built for that row.
            Algorithm alg = new Algorithm();
            alg.SelectItem(mob_row);
            cymerioDataSet.sensorsRow[] rows = alg.FindSensors(AlgorithmType.Rangefinder); //–∏—â–µ–º –¥–∞–ª—å–Ω–æ–º–µ—Ä—ã
            foreach (cymerioDataSet.sensorsRow rw in rows)
            {
                double[] values = new double[Algorithm.GpsDatas.Length]; //–º–∞—Å—Å–∏–≤ –∑–Ω–∞—á–µ–Ω–∏–π —à–∞—Ä–∞ —Å –∫–æ–≥–æ—Ä–æ–≥–æ –∏–¥—ë—Ç –¥–∞–ª—å–Ω–æ–º–µ—Ä
                alg.S_row = rw;
                var c = alg.Calibration();
                for (int j = 0; j < Algorithm.GpsDatas.Length; j++)
                {
                    // One calibrated value per GPS point from that point's sensor data, using the
                    // row's Length, StartBit, K, B and S. values lines up one to one with
                    // Algorithm.GpsDatas.
                    values[j] = c.GetUserValue(Algorithm.GpsDatas[j].Sensors, rw.Length, rw.StartBit, rw.K, rw.B, rw.S);
                }

                double[] cor_values = null;
                cor_values = DiffCorrectAverage(values);

                var rand = new Random();
                // Ids are Rangefinder + 20 * globColor for the raw series and one more for the
                // averaged series; with globColor 2 they are Rangefinder+40 and Rangefinder+41.
                graph.AddSeriesL(string.Format("{0} ({1})", rw.Name, rw.NameUnit),
                                     colors[rand.Next(0, colors.Length)], values,
                                     Algorithm.GpsDatas.Select<GpsData, DateTime>(gps => gps.Time).ToArray<DateTime>(), (AlgorithmType)((int)AlgorithmType.Rangefinder + (globColor * 20)));
                if (cor_values != null)
                {
                    graph.AddSeriesL(string.Format("{0} ({1})", rw.Name, "Average"),
                                     colors[rand.Next(0, colors.Length)], cor_values,
                                     Algorithm.GpsDatas.Select<GpsData, DateTime>(gps => gps.Time).ToArray<DateTime>(), (AlgorithmType)((int)AlgorithmType.Rangefinder + (globColor * 20) + 1));
                }
                // Advanced once per sensor row, so later calls on this instance continue the
                // numbering.
                globColor++;
            }

        }

        /// <summary>
        /// –ü–µ—Ä–µ–¥–∞—á–∞ –¥–∞–Ω–Ω—ã—Ö –æ–± —É–≥–ª–∞—Ö –Ω–∞ –≥—Ä–∞—Ñ–∏–∫
        /// </summary>
        /// <param name="graph">–≥—Ä–∞—Ñ–∏–∫ –≤ –∫–æ—Ç–æ—Ä—ã–π –ø–µ—Ä–µ–¥–∞—é—Ç—Å—è –¥–∞–Ω–Ω—ã–µ</param>
        public void AddGraphAngle(IGraph graph, cymerioDataSet atlDataSet, cymerioDataSet.mobitelsRow mob_row)
        {
            //–í—ã–±–æ—Ä –¥–ª—è –∫–∞–∂–¥–æ–≥–æ –≥—Ä–∞—Ñ–∏–∫–∞ —Ä–∞–∑–Ω—ã–π —Ü–≤–µ—Ç
            var colors = new Color[] { Color.Green, Color.Red, Color.Brown, Color.DodgerBlue, Color.Fuchsia };
            // Same flow as AddGraphDalnomer for angle sensors. Here colors cycle through five
            // entries by globColor, and both series of a sensor share one color.
            Algorithm alg = new Algorithm();
            alg.SelectItem(mob_row);
            cymerioDataSet.sensorsRow[] rows = alg.FindSensors(AlgorithmType.Angle);
            foreach (cymerioDataSet.sensorsRow rw in rows)
            {
                double[] values = new double[Algorithm.GpsDatas.Length];
                alg.S_row = rw;
                var c = alg.Calibration();
                for (int j = 0; j < Algorithm.GpsDatas.Length; j++)
                {
                    values[j] = c.GetUserValue(Algorithm.GpsDatas[j].Sensors, rw.Length, rw.StartBit, rw.K, rw.B, rw.S);
                }
                                                                                                    
                double[] cor_values = null;
                cor_values = DiffCorrectAverage(values);
                // Example: globColor 7 picks index 7 % 5 = 2 (Brown) and gives ids Angle+140 and
                // Angle+141.
                graph.AddSeriesL(string.Format("{0} ({1})", rw.Name, rw.NameUnit), colors[globColor % colors.Length],
                                     values, Algorithm.GpsDatas.Select<GpsData, DateTime>(gps => gps.Time).ToArray<DateTime>(), (AlgorithmType)((int)AlgorithmType.Angle + (globColor * 20)));
                if (cor_values != null)
                {
                    graph.AddSeriesL(string.Format("{0} ({1})", rw.Name, "Average"), colors[globColor % colors.Length],
                                     cor_values, Algorithm.GpsDatas.Select<GpsData, DateTime>(gps => gps.Time).ToArray<DateTime>(), (AlgorithmType)((int)AlgorithmType.Angle + (globColor * 20) + 1));
                }

                globColor++;
            }
        }

        /// <summary>
        /// –î–∞–Ω–Ω—ã–µ –æ —Ç–µ–º–ø–µ—Ä–∞—Ç—É—Ä–µ
        /// </summary>
        /// <param name="graph">–≥—Ä–∞—Ñ–∏–∫ –≤ –∫–æ—Ç–æ—Ä—ã–π –ø–µ—Ä–µ–¥–∞—é—Ç—Å—è –¥–∞–Ω—ã–µ</param>
        public void AddGraphTemperature(IGraph graph, cymerioDataSet atlDataSet, cymerioDataSet.mobitelsRow mob_row)
        {
            // Temperature sensors are calibrated the same way. CorrectDipTemperature then edits
            // the values in place, and only the corrected series is drawn.
            var colors = new Color[] { Color.Green, Color.Red, Color.Brown, Color.DodgerBlue, Color.Fuchsia };
            Algorithm alg = new Algorithm();
            alg.SelectItem(mob_row);
            cymerioDataSet.sensorsRow[] rows = alg.FindSensors(AlgorithmType.TemperatureData);
            foreach (cymerioDataSet.sensorsRow rw in rows)
            {
                double[] values = new double[Algorithm.GpsDatas.Length];
                alg.S_row = rw;
                var c = alg.Calibration();
                for (int j = 0; j < Algorithm.GpsDatas.Length; j++)
                {
                    values[j] = c.GetUserValue(Algorithm.GpsDatas[j].Sensors, rw.Length, rw.StartBit, rw.K, rw.B, rw.S);
                }
                CorrectDipTemperature(ref values);
                graph.AddSeriesL(string.Format("{0} ({1})", rw.Name, rw.NameUnit), colors[globColor % colors.Length],
                                                        values, Algorithm.GpsDatas.Select<GpsData, DateTime>(gps => gps.Time).ToArray<DateTime>(), (AlgorithmType)((int)AlgorithmType.TemperatureData + (globColor * 20)));
                globColor++;
            }
        }

        /// <summary>
        /// –î–∞–Ω–Ω—ã–µ –æ –Ω–∞–ø—Ä—è–∂–µ–Ω–∏–∏
        /// </summary>
        /// <param name="graph">–≥—Ä–∞—Ñ–∏–∫ –≤ –∫–æ—Ç–æ—Ä—ã–π –ø–µ—Ä–µ–¥–∞—é—Ç—Å—è –¥–∞–Ω—ã</param>
        public void AddGraphVoltage(IGraph graph, cymerioDataSet atlDataSet, cymerioDataSet.mobitelsRow mob_row)
        {
            // Voltage sensors follow the temperature flow, except that CorrectDipVoltage looks one
            // point less far ahead.
            var colors = new Color[] { Color.Green, Color.Red, Color.Brown, Color.DodgerBlue, Color.Fuchsia };
            Algorithm alg = new Algorithm();
            alg.SelectItem(mob_row);
            cymerioDataSet.sensorsRow[] rows = alg.FindSensors(AlgorithmType.VoltageData);
            foreach (cymerioDataSet.sensorsRow rw in rows)
            {
                double[] values = new double[Algorithm.GpsDatas.Length];
                alg.S_row = rw;
                var c = alg.Calibration();
                for (int j = 0; j < Algorithm.GpsDatas.Length; j++)
                {
                    values[j] = c.GetUserValue(Algorithm.GpsDatas[j].Sensors, rw.Length, rw.StartBit, rw.K, rw.B, rw.S);
                }
                CorrectDipVoltage(ref values);
                graph.AddSeriesL(string.Format("{0} ({1})", rw.Name, rw.NameUnit), colors[globColor % colors.Length],
                                         values, Algorithm.GpsDatas.Select<GpsData, DateTime>(gps => gps.Time).ToArray<DateTime>(), (AlgorithmType)((int)AlgorithmType.VoltageData + (globColor * 20)));
                globColor++;
            }
        }

        /// <summary>
        /// –î–æ–±–∞–≤–ª—è–µ—Ç –Ω–∞ –≥—Ä–∞—Ñ–∏–∫ –¥–∞–Ω–Ω—ã–µ –æ —Ç–µ–∫—É—â–µ–º –∑–Ω–∞—á–µ–Ω–∏–∏ –¥–∞—Ç—á–∏–∫–∞ —É–≥–ª–∞.
        /// </summary>
        /// <param name="graph">–û–±—ä–µ–∫—Ç –≥—Ä–∞—Ñ–∏–∫–∞ –Ω–∞ –∫–æ—Ç–æ—Ä—ã–π —Å–ª–µ–¥—É–µ—Ç –¥–æ–±–∞–≤–∏—Ç—å –¥–∞–Ω–Ω—ã–µ —Å –¥–∞—Ç—á–∏–∫–∞.</param>
        /// <param name="idMobitel">–ò–¥–µ–Ω—Ç–∏—Ñ–∏–∫–∞—Ç–æ—Ä –Ω—É–∂–Ω–æ–≥–æ –º–æ–±–∏—Ç–µ–ª—è</param>
        public void AddGraphSensorAngle(IGraph graph, int idMobitel)
        {
            // Built from the sensor type code and the mobitel id, and nothing is added when its Id
            // is not positive. The series id is plain AlgorithmType.Angle, with no offset, unlike
            // the Angle + 20 * globColor ids in AddGraphAngle.
            var sensorAngle = new SensorCalibrated((int)AlgorithmType.Angle, idMobitel);
            if (sensorAngle.Id > 0)// –µ—Å–ª–∏ –¥–∞—Ç—á–∏–∫ –ø—Ä–∏—Å—É—Ç—Å—Ç–≤—É–µ—Ç –Ω–∞ –∫–æ–Ω–∫—Ä–µ—Ç–Ω–æ–º –º–æ–±–∏—Ç–µ–ª–µ
            {
                // –≤—Ä–µ–º–µ–Ω–Ω—ã–µ —Ç–æ—á–∫ –≤ –æ—Å–∏ Ox
                DateTime[] dates = Algorithm.GpsDatas.Select(gps => gps.Time).ToArray();
                // –∑–Ω–∞—á–µ–Ω–∏—è –≤ –æ—Å–∏ Oy
                double[] angles = Algorithm.GpsDatas.Select(gps => sensorAngle.GetValue(gps.Sensors)).ToArray();
                // –¥–æ–±–∞–≤–ª–µ–Ω–∏–µ –Ω–∞ –≥—Ä–∞—Ñ–∏–∫ –∑–Ω–∞—á–µ–Ω–∏—è –¥–∞—Ç—á–∏–∫–∞ —É–≥–ª–∞
                graph.AddSeriesL(string.Format("{0} ({1})", sensorAngle.Name, sensorAngle.UnitName), Color.DimGray, angles, dates, (AlgorithmType)((int)AlgorithmType.Angle));
            }
        }

        /// <summary>
        /// –î–æ–±–∞–≤–ª—è–µ—Ç –Ω–∞ –≥—Ä–∞—Ñ–∏–∫ –¥–∞–Ω–Ω—ã–µ –æ —Ç–µ–∫—É—â–µ–º –∑–Ω–∞—á–µ–Ω–∏–∏ –¥–∞—Ç—á–∏–∫–∞ –¥–∞–ª—å–Ω–æ–º–µ—Ä–∞.
        /// </summary>
        /// <param name="graph">–û–±—ä–µ–∫—Ç –≥—Ä–∞—Ñ–∏–∫–∞ –Ω–∞ –∫–æ—Ç–æ—Ä—ã–π —Å–ª–µ–¥—É–µ—Ç –¥–æ–±–∞–≤–∏—Ç—å –¥–∞–Ω–Ω—ã–µ —Å –¥–∞—Ç—á–∏–∫–∞.</param>
        /// <param name="idMobitel">–ò–¥–µ–Ω—Ç–∏—Ñ–∏–∫–∞—Ç–æ—Ä –Ω—É–∂–Ω–æ–≥–æ –º–æ–±–∏—Ç–µ–ª—è</param>
        public void AddGraphSensorRangeFinder(IGraph graph, int idMobitel)
        {
            // Same steps as AddGraphSensorAngle for the rangefinder sensor, with the plain
            // Rangefinder id.
            var sensorRf = new SensorCalibrated((int)AlgorithmType.Rangefinder, idMobitel);
            if (sensorRf.Id > 0)// –µ—Å–ª–∏ –¥–∞—Ç—á–∏–∫ –ø—Ä–∏—Å—É—Ç—Å—Ç–≤—É–µ—Ç –Ω–∞ –∫–æ–Ω–∫—Ä–µ—Ç–Ω–æ–º –º–æ–±–∏—Ç–µ–ª–µ
            {
                // –≤—Ä–µ–º–µ–Ω–Ω—ã–µ —Ç–æ—á–∫ –≤ –æ—Å–∏ Ox
                DateTime[] dates = Algorithm.GpsDatas.Select(gps => gps.Time).ToArray();
                // –∑–Ω–∞—á–µ–Ω–∏—è –≤ –æ—Å–∏ Oy
                double[] angles = Algorithm.GpsDatas.Select(gps => sensorRf.GetValue(gps.Sensors)).ToArray();
                // –¥–æ–±–∞–≤–ª–µ–Ω–∏–µ –Ω–∞ –≥—Ä–∞—Ñ–∏–∫ –∑–Ω–∞—á–µ–Ω–∏—è –¥–∞—Ç—á–∏–∫–∞ –¥–∞–ª—å–Ω–æ–º–µ—Ä–∞
                graph.AddSeriesL(string.Format("{0} ({1})", sensorRf.Name, sensorRf.UnitName), Color.DimGray, angles, dates, (AlgorithmType)((int)AlgorithmType.Rangefinder));
            }
        }

        /// <summary>
        /// –î–æ–±–∞–≤–ª—è–µ—Ç –Ω–∞ –≥—Ä–∞—Ñ–∏–∫ —Å–ø–µ—Ü–∏–∞–ª—å–Ω–æ —Å–æ–∑–¥–∞–Ω–Ω—ã–µ –∂—É—Ä–Ω–∞–ª—å–Ω—ã–µ –¥–∞–Ω–Ω—ã–µ —É–≥–ª–∞, –¥–∞–ª—å–Ω–æ–º–µ—Ä–∞ –∏–ª–∏ —Ä–∞–±–æ—Ç—ã –∞–≥—Ä–µ–≥–∞—Ç–∞.
        /// </summary>
        /// <param name="graph">–û–±—ä–µ–∫—Ç –≥—Ä–∞—Ñ–∏–∫–∞ –Ω–∞ –∫–æ—Ç–æ—Ä—ã–π —Å–ª–µ–¥—É–µ—Ç –¥–æ–±–∞–≤–∏—Ç—å –¥–∞–Ω–Ω—ã–µ —Å –¥–∞—Ç—á–∏–∫–∞.</param>
        /// <param name="sensor">–î–∞—Ç—á–∏–∫ —É–≥–ª–∞, –¥–∞–ª—å–Ω–æ–º–µ—Ä–∞ –∏–ª–∏ —Ä–∞–±–æ—Ç—ã –∞–≥—Ä–µ–≥–∞—Ç–∞</param>
        /// <param name="sensorValues">–ó–Ω–∞—á–µ–Ω–∏—è –¥–∞—Ç—á–∏–∫–∞.</param>
        public void AddGraphSensorAgregat(IGraph graph, Sensor sensor, double[] sensorValues)
        {
            // sensorValues is paired with the Algorithm.GpsDatas timestamps as given, so it must
            // hold one value per point. The series uses the Rangefinder id whatever kind the
            // sensor is.
            DateTime[] dates = Algorithm.GpsDatas.Select(gps => gps.Time).ToArray();
            graph.AddSeriesL(string.Format("{0} ({1})",sensor.Name, sensor.UnitName), Color.DimGray, sensorValues, dates, (AlgorithmType) ((int)AlgorithmType.Rangefinder));
        }

        /// <summary>
        /// –î–æ–±–∞–≤–ª—è–µ—Ç –Ω–∞ –≥—Ä–∞—Ñ–∏–∫ –¥–∞–Ω–Ω—ã–µ –æ —Ä–∞–±–æ—Ç–µ –∞–≥—Ä–µ–≥–∞—Ç–∞.
        /// </summary>
        /// <param name="graph">–û–±—ä–µ–∫—Ç –≥—Ä–∞—Ñ–∏–∫–∞ –Ω–∞ –∫–æ—Ç–æ—Ä—ã–π —Å–ª–µ–¥—É–µ—Ç –¥–æ–±–∞–≤–∏—Ç—å –¥–∞–Ω–Ω—ã–µ —Å –¥–∞—Ç—á–∏–∫–∞.</param>
        /// <param name="idMobitel">–ò–¥–µ–Ω—Ç–∏—Ñ–∏–∫–∞—Ç–æ—Ä –Ω—É–∂–Ω–æ–≥–æ –º–æ–±–∏—Ç–µ–ª—è</param>
        public void AddGraphSensorAgregatLogic(IGraph graph, int idMobitel)
        {
            // LogicSensor yields a boolean per point, mapped to 1 or 0 so that the chart shows an
            // on/off line. The unit part of the name is empty and the series uses the Angle id.
            var sensorAgregatLogic = new LogicSensor((int)AlgorithmType.AgregatLogic, idMobitel);
            if (sensorAgregatLogic.Id > 0)// –µ—Å–ª–∏ –¥–∞—Ç—á–∏–∫ –ø—Ä–∏—Å—É—Ç—Å—Ç–≤—É–µ—Ç –Ω–∞ –∫–æ–Ω–∫—Ä–µ—Ç–Ω–æ–º –º–æ–±–∏—Ç–µ–ª–µ
            {
                // –≤—Ä–µ–º–µ–Ω–Ω—ã–µ —Ç–æ—á–∫ –≤ –æ—Å–∏ Ox
                DateTime[] dates = Algorithm.GpsDatas.Select(gps => gps.Time).ToArray();
                // –∑–Ω–∞—á–µ–Ω–∏—è –≤ –æ—Å–∏ Oy
                double[] angles = Algorithm.GpsDatas.Select(gps => Convert.ToDouble(sensorAgregatLogic.GetValue(gps.Sensors)?1:0)).ToArray();
                graph.AddSeriesL(string.Format("{0} ({1})", sensorAgregatLogic.Name, ""), Color.CornflowerBlue, angles, dates, (AlgorithmType)((int)AlgorithmType.Angle));
            }
        }

        /// <summary>
        /// –î–æ–±–∞–≤–ª—è–µ—Ç –Ω–∞ –≥—Ä–∞—Ñ–∏–∫ –¥–∞–Ω–Ω—ã–µ –æ –ø—Ä–æ—Ü–µ—Å—Å–µ —Ä–∞–∑–≥—Ä—É–∑–∫–∏ –∞–≥—Ä–µ–≥–∞—Ç–∞.
        /// </summary>
        /// <param name="graph">–û–±—ä–µ–∫—Ç –≥—Ä–∞—Ñ–∏–∫–∞ –Ω–∞ –∫–æ—Ç–æ—Ä—ã–π —Å–ª–µ–¥—É–µ—Ç –¥–æ–±–∞–≤–∏—Ç—å –¥–∞–Ω–Ω—ã–µ —Å –¥–∞—Ç—á–∏–∫–∞.</param>
        /// <param name="idMobitel">–ò–¥–µ–Ω—Ç–∏—Ñ–∏–∫–∞—Ç–æ—Ä –Ω—É–∂–Ω–æ–≥–æ –º–æ–±–∏—Ç–µ–ª—è</param>
        public void AddGraphSensorUnloading(IGraph graph, int idMobitel)
        {
            // Same on/off mapping for the unloading sensor, with id SensorUnload and its own
            // color.
            var sensorUnload = new LogicSensor((int)AlgorithmType.SensorUnload, idMobitel);
            if (sensorUnload.Id > 0)// –µ—Å–ª–∏ –¥–∞—Ç—á–∏–∫ –ø—Ä–∏—Å—É—Ç—Å—Ç–≤—É–µ—Ç –Ω–∞ –∫–æ–Ω–∫—Ä–µ—Ç–Ω–æ–º –º–æ–±–∏—Ç–µ–ª–µ
            {
                // –≤—Ä–µ–º–µ–Ω–Ω—ã–µ —Ç–æ—á–∫ –≤ –æ—Å–∏ Ox
                DateTime[] dates = Algorithm.GpsDatas.Select(gps => gps.Time).ToArray();
                // –∑–Ω–∞—á–µ–Ω–∏—è –≤ –æ—Å–∏ Oy
                double[] angles = Algorithm.GpsDatas.Select(gps => Convert.ToDouble(sensorUnload.GetValue(gps.Sensors) ? 1 : 0)).ToArray();
                graph.AddSeriesL(string.Format("{0} ({1})", sensorUnload.Name, ""), Color.DarkSlateBlue, angles, dates, (AlgorithmType)((int)AlgorithmType.SensorUnload));
            }
        }

        /// <summary>
        /// Bridges single-point dips and spikes. When the next point differs from the current one
        /// by more than 2, it looks at up to three points beyond that one for a value within 2 of
        /// the current one. If one is found, the next point becomes the mean of the two. It works
        /// in place, so a corrected point is the reference for the next step. Example: 20, 30, 21
        /// turns 30 into 20.5. The last point is never replaced, and arrays shorter than three are
        /// left unchanged.
        /// </summary>
        private void CorrectDipTemperature(ref double[] data)
        {
            for (int i = 0; i < data.Length - 2; i++)
            {
                if (Math.Abs(data[i] - data[i + 1]) > 2)
                {
                    for (int j = 1; j < 4 && i + j + 1 < data.Length; j++)
                    {
                        if (Math.Abs(data[i] - data[i + j + 1]) <= 2)
                        {
                            data[i + 1] = (data[i] + data[i + j + 1]) / 2;
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same rule as CorrectDipTemperature with a look-ahead of two points past the next one.
        /// Example: 12, 20, 19, 18, 12 stays unchanged here, while the temperature rule would reach
        /// the final 12 and set index 1 to 12.
        /// </summary>
        private void CorrectDipVoltage(ref double[] data)
        {
            for (int i = 0; i < data.Length - 2; i++)
            {
                if (Math.Abs(data[i] - data[i + 1]) > 2)
                {
                    for (int j = 1; j < 3 && i + j + 1 < data.Length; j++)
                    {
                        if (Math.Abs(data[i] - data[i + j + 1]) <= 2)
                        {
                            data[i + 1] = (data[i] + data[i + j + 1]) / 2;
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// –î–æ–±–∞–≤–ª—è–µ—Ç –¥–∞–Ω–Ω—ã–µ —Å –∏–Ω–∫–ª–∏–Ω–æ–º–µ—Ç—Ä–æ–≤
        /// </summary>
        /// <param name="graph"></param>
        /// <param name="atlDataSet"></param>
        /// <param name="mob_row"></param>
        /// <returns></returns>
        public bool AddGraphInclinometers(IGraph graph, cymerioDataSet atlDataSet, cymerioDataSet.mobitelsRow mob_row)
        {
            // Returns false and adds nothing when there is no setting row, no tilt sensor on
            // either axis, or no GPS points. Otherwise it draws the danger regions, adds one
            // right-axis series per existing sensor, and returns true.
            Algorithm alg = new Algorithm();

            // Also binds mob_row to alg through SelectItem before the sensor wrappers look up
            // their rows.
            var settingRow = GetSettingsRow(atlDataSet, mob_row, alg);
            if (settingRow == null) return false;
                        
            // Each wrapper looks up the sensor for its axis type and takes that axis's angle limit
            // from the vehicle settings.
            var sensorIX = new SensorInclinometer(alg, AlgorithmType.InclinometerAxisXmin, settingRow.InclinometerMaxAngleAxisX);
            var sensorIY = new SensorInclinometer(alg, AlgorithmType.InclinometerAxisYmin, settingRow.InclinometerMaxAngleAxisY);

            if (!sensorIX.IsSensorExist && !sensorIY.IsSensorExist) return false;
            if (Algorithm.GpsDatas == null || Algorithm.GpsDatas.Length == 0) return false;
            
            // Sizes each data array to the point count. A wrapper without a sensor keeps a null
            // array and ignores the values set later.
            sensorIX.Init(Algorithm.GpsDatas.Length);
            sensorIY.Init(Algorithm.GpsDatas.Length);
            // Timestamps of the current run of consecutive over-limit points.
            List<DateTime> dangerRegion = new List<DateTime>();
                
            // –ø—Ä–æ—Ö–æ–¥–∏–º –ø–æ –≤—Å–µ–º –∑–Ω–∞—á–µ–Ω–∏—è–º –≤ –º–∞—Å—Å–∏–≤–µ –∏–∑ –ë–î
            for (int indDv = 0; indDv < Algorithm.GpsDatas.Length; indDv++)
            {
                // —Ñ–æ—Ä–º–∏—Ä—É–µ–º –¥–∞–Ω–Ω—ã–µ —Å –¥–∞—Ç—á–∏–∫–æ–≤ 
                sensorIX.SetSensorValue(indDv, Algorithm.GpsDatas[indDv]);
                sensorIY.SetSensorValue(indDv, Algorithm.GpsDatas[indDv]);
                // A point is dangerous if the absolute value on either axis exceeds its limit. A
                // safe point ends the run, and AddDangerRegion draws it if it has at least two
                // points. Example: danger at points 3, 4 and 5 followed by a safe point 6 gives
                // one region from the time of point 3 to the time of point 5.
                if (sensorIX.IsValueDangered || sensorIY.IsValueDangered)
                {
                    dangerRegion.Add(Algorithm.GpsDatas[indDv].Time);
                }
                else
                    AddDangerRegion(graph, dangerRegion);
            }
            // Flushes a run that lasts until the final point.
            AddDangerRegion(graph, dangerRegion);
            
            // –¥–æ–±–∞–≤–ª—è–µ–º —Å–µ—Ä–∏—é –∑–Ω–∞—á–µ–Ω–∏–π –ø–æ  –ø–æ–ø–µ—Ä–µ—á–Ω–æ–º—É –∫—Ä–µ–Ω—É
            string nameAxisX = string.Format("{0},{1}", Resources.InclinometerX, Resources.Gradus); // +–µ–¥.–∏–∑–º.;                                
            // Right-axis series, using the wrapper's AlgorithmType as its id; a missing sensor
            // gets no series.
            if (sensorIX.IsSensorExist)
                graph.AddSeriesR(nameAxisX, _colorInclinometerX, sensorIX.SensorData,
                            Algorithm.GpsDatas.Select(gps => gps.Time).ToArray(), sensorIX.TypeAlgoritm);
                        
            // –¥–æ–±–∞–≤–ª—è–µ–º —Å–µ—Ä–∏—é –∑–Ω–∞—á–µ–Ω–∏–π –ø–æ  –ø–æ–ø–µ—Ä–µ—á–Ω–æ–º—É –∫—Ä–µ–Ω—É
            string nameAxisY = string.Format("{0},{1}", Resources.InclinometerY, Resources.Gradus); // +–µ–¥.–∏–∑–º.;  
            if (sensorIY.IsSensorExist)
                graph.AddSeriesR(nameAxisY, _colorInclinometerY, sensorIY.SensorData,
                                        Algorithm.GpsDatas.Select(gps => gps.Time).ToArray(), sensorIY.TypeAlgoritm);

            if (sensorIX.IsSensorExist || sensorIY.IsSensorExist) return true;

            return false;
        }

        /// <summary>
        /// Returns the setting row of the first vehicle linked to mob_row. It returns null when
        /// mob_row is null, has no vehicle rows, or that vehicle's setting_id is negative, and
        /// FindByid also yields null for an id it does not hold. It selects mob_row into
        /// tmpAlgorithm before checking the vehicles, and both callers rely on that for the sensor
        /// lookups that follow.
        /// </summary>
        private static cymerioDataSet.settingRow GetSettingsRow(cymerioDataSet atlDataSet, cymerioDataSet.mobitelsRow mob_row, Algorithm tmpAlgorithm)
        {
            if (mob_row == null) return null;
            tmpAlgorithm.SelectItem(mob_row);
            var vRows = mob_row.GetvehicleRows();
            if (vRows == null || vRows.Length == 0 || vRows[0].setting_id < 0)
            {
                return null;
            }
            var settingRow = atlDataSet.setting.FindByid(vRows[0].setting_id);
            return settingRow;
        }

        /// <summary>
        /// –î–æ–±–∞–≤–ª—è–µ—Ç –æ–±–ª–∞—Å—Ç—å –Ω–∞ –≥—Ä–∞—Ñ–∏–∫–µ –µ—Å–ª–∏ –∫—Ä–µ–Ω –∞–≤—Ç–æ–º–æ–±–∏–ª–∏ –ø—Ä–µ–≤—ã—à–∞–µ—Ç –¥–æ–ø—É—Å—Ç–∏–º—ã–µ –Ω–æ—Ä–º—ã
        /// </summary>
        /// <param name="graph"></param>
        /// <param name="region"></param>
        private void AddDangerRegion(IGraph graph, List<DateTime> region)
        {
            // A run with a single point is dropped. The list is cleared in every case, so the
            // caller can keep reusing it.
            if (region.Count > 1)
            {
                graph.AddDangerRegion(region[0], region[region.Count - 1], _colorInclinometerDanger);
            }
            region.Clear();
        }

        /// <summary>
        /// –ü—Ä–æ–≤–µ—Ä–∫–∞ –∫—Ä–µ–Ω–∞ –∞–≤—Ç–æ–º–æ–±–∏–ª—è –≤ –æ–¥–Ω–æ–π —Ç–æ—á–∫–µ
        /// </summary>
        /// <param name="atlDataSet">–¢–∞–±–ª–∏—Ü–∞ –±–¥ —Å–æ –≤—Å–µ–º–∏ –¥–∞–Ω–Ω—ã–º–∏</param>
        /// <param name="mob_row">–¢–∞–±–ª–∏—Ü–∞ –º–æ–±–∏–ª—å–Ω—ã—Ö —Ç–µ—Ä–º–∏–Ω–∞–ª–æ–≤</param>
        /// <param name="dataGpsId">–ü–æ–ª–µ –≥–ø—Å</param>
        /// <returns>true - –∫—Ä–µ–Ω –ø—Ä–µ–≤—ã—à–∞–µ—Ç –¥–æ–ø—É—Å—Ç–∏–º—ã–µ –∑–Ω–∞—á–µ–Ω–∏—è false - —Ä–∞–±–æ—Ç–∞ –≤ –¥–æ–ø—É—Å—Ç–∏–º–æ–º —Ä–µ–∂–∏–º–µ</returns>
        public bool IsInclinometerDangered(cymerioDataSet atlDataSet, cymerioDataSet.mobitelsRow mob_row, long dataGpsId)
        {
            // Returns false for a null data set or row, for no matching point, for no settings, or
            // when there is no tilt sensor. Otherwise it returns true at the first matching point
            // where either axis exceeds its limit.
            if (atlDataSet == null || mob_row == null) return false;

            // Scans the whole shared GpsDatas array for the Id; if several points share it, all of
            // them are checked.
            var gpsArray = Algorithm.GpsDatas.Where(gps => gps.Id == dataGpsId).ToArray();
            if (gpsArray.Length == 0) return false;

            Algorithm alg = new Algorithm();
            var settingRow = GetSettingsRow(atlDataSet, mob_row, alg);
            if (settingRow == null) return false;

            var sensorIX = new SensorInclinometer(alg, AlgorithmType.InclinometerAxisXmin, settingRow.InclinometerMaxAngleAxisX);
            var sensorIY = new SensorInclinometer(alg, AlgorithmType.InclinometerAxisYmin, settingRow.InclinometerMaxAngleAxisY);

            if (!sensorIX.IsSensorExist && !sensorIY.IsSensorExist) return false;
            sensorIX.Init(gpsArray.Length);
            sensorIY.Init(gpsArray.Length);

            // –ø—Ä–æ—Ö–æ–¥–∏–º –ø–æ –≤—Å–µ–º –∑–Ω–∞—á–µ–Ω–∏—è–º –≤ –º–∞—Å—Å–∏–≤–µ –∏–∑ –ë–î
            for (int indDv = 0; indDv < gpsArray.Length; indDv++)
            {
                // —Ñ–æ—Ä–º–∏—Ä—É–µ–º –¥–∞–Ω–Ω—ã–µ —Å –¥–∞—Ç—á–∏–∫–æ–≤ 
                sensorIX.SetSensorValue(indDv, gpsArray[indDv]);
                sensorIY.SetSensorValue(indDv, gpsArray[indDv]);
                if (sensorIX.IsValueDangered || sensorIY.IsValueDangered)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Wraps one tilt-axis sensor for one pass over GPS points. Calls must go constructor, then
        /// Init, then SetSensorValue for each index, and IsValueDangered reflects only the last
        /// value set.
        /// </summary>
        private class SensorInclinometer
        {
            private AlgorithmType _typeAlgoritm;
            /// <summary>
            /// Shared with the other axis's wrapper; each wrapper's Init assigns its own row to
            /// S_row.
            /// </summary>
            private Algorithm _algoritml;
            /// <summary>
            /// Limit on the absolute calibrated value; a value equal to the limit is not dangerous.
            /// </summary>
            private double _dangerValue;
            /// <summary>
            /// Null when the vehicle has no sensor of this type, and then Init and SetSensorValue
            /// do nothing.
            /// </summary>
            private cymerioDataSet.sensorsRow _sensRowIncl;
            private Calibrate _calibrate;
            /// <summary>
            /// One calibrated value per point index, allocated by Init.
            /// </summary>
            private double[] data;
            private bool _isValueDangered;

            /// <summary>
            /// Used as the series id when the data is drawn.
            /// </summary>
            public AlgorithmType TypeAlgoritm
            {
                get { return _typeAlgoritm;}
                set { _typeAlgoritm = value; }
            }

            public SensorInclinometer(Algorithm algoritml, AlgorithmType typeAlgoritm, double dangerValue)
            {
                _typeAlgoritm = typeAlgoritm;
                _algoritml = algoritml;
                // Depends on the Algorithm already having the vehicle selected.
                _sensRowIncl = _algoritml.FindSensor(_typeAlgoritm);
                _dangerValue = dangerValue;
            }

            public bool IsSensorExist
            {
                get { return _sensRowIncl != null; }

            }

            public bool IsValueDangered
            {
                get { return _isValueDangered; }
            }

            public double[] SensorData 
            { 
                get { return data; }
            }
                
            /// <summary>
            /// –ü–æ–¥–≥–æ—Ç–æ–≤–æ—á–Ω—ã–µ —Ä–∞–±–æ—Ç—ã –ø–æ –ø–µ—Ä–≤–æ–Ω–∞—á–∞–ª—å–Ω–æ–π —É—Å—Ç–∞–Ω–æ–≤–∫–µ –¥–∞—Ç—á–∏–∫–∞
            /// </summary>
            public void Init(int lenght)
            {
                // Sets S_row before calling Calibration(), the same order the graph methods use,
                // and keeps the returned calibrator for SetSensorValue.
                if (IsSensorExist)
                {
                    data = new double[lenght];
                    _algoritml.S_row = _sensRowIncl;
                    _calibrate = _algoritml.Calibration();
                }
            }
            
            /// <summary>
            /// –î–æ–±–∞–≤–ª—è–µ—Ç –∑–Ω–∞—á–µ–Ω–∏–µ –¥–∞—Ç—á–∏–∫–∞ –≤ –∫–æ–ª–ª–µ–∫—Ü–∏—é.
            /// </summary>
            /// <param name="indexDvRow"></param>
            /// <param name="gpsData"></param>
            public void SetSensorValue(int indexDvRow, GpsData gpsData)
            {
                // Stores the calibrated value at the index and recomputes the flag from it. A
                // value of -12 against a limit of 10 counts as dangerous, because the absolute
                // value is compared. An index past the length given to Init throws.
                if (IsSensorExist)
                {
                    data[indexDvRow] = _calibrate.GetUserValue(gpsData.Sensors, _sensRowIncl.Length, _sensRowIncl.StartBit,
                                                         _sensRowIncl.K, _sensRowIncl.B, _sensRowIncl.S);
                    if (Math.Abs(data[indexDvRow]) > _dangerValue)
                    {
                        _isValueDangered = true;
                    }
                    else
                        _isValueDangered = false;
                }
            }
        }
    }
}
