/*
 * Holds fuel-level readings as a raw value paired with a smoothed value, keyed by a long. There is
 * one dictionary per sensor in valueFuelArrayDict, lined up by index with fuelSensors, plus a
 * summed dictionary.
 */
using System.Collections.Generic;
using LocalCache;

namespace BaseReports.Procedure
{
    /// <summary>
    /// Показание ДУТ и его сглаженное значение (как ValuePair, для FuelOne)
    /// </summary>
    public class ValuePairFuel
    {
        public double value;
        public double averageValue;

        public ValuePairFuel(double val, double avgVal)
        {
            value = val;
            averageValue = avgVal;
        }

        /// <summary>
        /// Copies the raw values, keeping the pairs' order.
        /// </summary>
        public static double[] GetValue(ValuePairFuel[] vPair)
        {
            double[] dValue = new double[vPair.Length];
            for (int i = 0; i < dValue.Length; i++)
                dValue[i] = vPair[i].value;
            return dValue;
        }
    }

    /// <summary>
    /// Значения ДУТов по точкам (как FuelDictionarys, для FuelOne): по словарю на датчик и сумма
    /// </summary>
    public class Fuel_Dictionarys
    {
        public List<IDictionary<long, ValuePairFuel>> valueFuelArrayDict = new List<IDictionary<long, ValuePairFuel>>();
        public List<cymerioDataSet.sensorsRow> fuelSensors = new List<cymerioDataSet.sensorsRow>();
        private IDictionary<long, ValuePairFuel> valueFuelSum = new Dictionary<long, ValuePairFuel>();

        public void Clear()
        {
            valueFuelArrayDict.Clear();
            fuelSensors.Clear();
            valueFuelSum.Clear();
        }

        public bool FuelSensorExist(int iNumber)
        {
            // An index outside the list throws instead of returning false.
            return fuelSensors[iNumber] != null;
        }

        public void GenerFuelDictonary(int count)
        {
            // Appends to any existing dictionaries; without Clear first, older ones stay in front
            // and shift the index alignment.
            for (int i = 0; i < count; i++)
                valueFuelArrayDict.Add(new Dictionary<long, ValuePairFuel>());
        }

        public IDictionary<long, ValuePairFuel> ValueFuelSum
        {
            get { return valueFuelSum; }
            // Replaces the reference; a later Clear empties whichever dictionary is current.
            set { valueFuelSum = value; }
        }
    }
}
