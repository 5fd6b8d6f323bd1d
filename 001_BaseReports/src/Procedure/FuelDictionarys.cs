/*
 * Holds per-sensor fuel readings as dictionaries keyed by a long id, with one ValuePair (a raw
 * value plus an averaged value) per key, next to the matching sensor rows and a combined-sum
 * dictionary. GenerFuelDictonary appends the per-sensor slots, callers read and replace them by
 * index, and Clear empties everything for reuse.
 */
using System.Collections.Generic;
using LocalCache;


namespace BaseReports.Procedure
{
   /// <summary>
   /// One reading: the raw value and its averaged counterpart.
   /// </summary>
   public class ValuePair
   {      
        public double value;
        public double averageValue;
        public ValuePair() { }
        public ValuePair(double val, double avgVal) 
        { 
           value = val;
           averageValue = avgVal;
        }

        /// <summary>
        /// конвертирование объекта vPair в double 
        /// </summary>
        /// <param name="vPair"></param>
        /// <returns></returns>
        public static double[] GetValue(ValuePair[] vPair)
        {
            // The output has the same length and order as the input; a null element throws
            // NullReferenceException.
            double[] dValue = new double[vPair.Length];
            for (int i = 0; i < dValue.Length; i++)
                dValue[i] = vPair[i].value;

            return dValue;
        }
        /// <summary>
        /// конвертирование объекта vPair в double 
        /// </summary>
        /// <param name="vPair"></param>
        /// <returns></returns>
        public static double[] GetAvgValue(ValuePair[] vPair)
        {
            // The same projection as GetValue, taking averageValue instead.
            double[] dValue = new double[vPair.Length];
            for (int i = 0; i < dValue.Length; i++)
                dValue[i] = vPair[i].averageValue;
            return dValue;
        }
   }

    
    public class FuelDictionarys
    {
        /// <summary>
        /// Index i holds the dictionary for one sensor.
        /// </summary>
        public List<IDictionary<long, ValuePair>> valueFuelArrayDict = new List<IDictionary<long, ValuePair>>();
        public List<cymerioDataSet.sensorsRow> fuelSensors = new List<cymerioDataSet.sensorsRow>();
        private IDictionary<long, ValuePair> valueFuelSum;
        public FuelDictionarys()
        {
            for (int i = 0; i < valueFuelArrayDict.Count; i++)
            {valueFuelArrayDict.Add(new Dictionary<long, ValuePair>()); }
            
            valueFuelSum = new Dictionary<long, ValuePair>();
        }

        /// <summary>
        /// Empties each dictionary before emptying the list, so dictionaries still held elsewhere,
        /// for example through GetValueFuelSensor, end up empty too. valueFuelSum is cleared
        /// without a null check.
        /// </summary>
        public void Clear() 
        {
            if (valueFuelArrayDict != null)
            {
                for (int i = 0; i < valueFuelArrayDict.Count; i++)
                {
                    if (valueFuelArrayDict[i] != null)
                        valueFuelArrayDict[i].Clear();
                }
                valueFuelArrayDict.Clear();
            }

            if (fuelSensors != null && fuelSensors.Count > 0)
                fuelSensors.Clear();

            FreeSensorReferences();
            valueFuelSum.Clear();
        }
        /// <summary>
        /// разрывает ссылки на объекты в массиве датчиков
        /// </summary>
        public void FreeSensorReferences() 
        {
            for (int i = 0; i < valueFuelArrayDict.Count; i++)
                valueFuelArrayDict[i] = null;
        }
        /// <summary>
        /// Every slot must be non-null; a slot set to null by FreeSensorReferences or
        /// SetValueFuelSensor throws NullReferenceException here.
        /// </summary>
        public void ValueFuelSensorsClear()
        {
            for (int i = 0; i < valueFuelArrayDict.Count; i++) 
                valueFuelArrayDict[i].Clear();
        }
        /// <summary>
        /// The index must lie within fuelSensors, otherwise the list throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public bool FuelSensorExist(int iNumber)
        {
            return fuelSensors[iNumber] != null;
        }
        /// <summary>
        /// Returns null only when there are no slots at all; when slots exist, an out-of-range
        /// index throws.
        /// </summary>
        public IDictionary<long, ValuePair> GetValueFuelSensor(int iCount)
        {
            if (valueFuelArrayDict.Count > 0)
                return valueFuelArrayDict[iCount];
            else return null;
        }
        /// <summary>
        /// Replaces an existing slot and cannot grow the list, so the index must already exist.
        /// </summary>
        public void SetValueFuelSensor(int iCount, IDictionary<long, ValuePair> value)
        {
            valueFuelArrayDict[iCount] = value;                
        }
        /// <summary>
        /// Appends count new empty dictionaries after any existing ones; a zero or negative count
        /// adds none.
        /// </summary>
        public void GenerFuelDictonary(int count) 
        {
            for (int i = 0; i < count; i++)
                valueFuelArrayDict.Add(new Dictionary<long, ValuePair>());
        }

        public IDictionary<long, ValuePair> ValueFuelSum
        {
            get { return valueFuelSum; }
            set { valueFuelSum = value; }
        }
    }
}
