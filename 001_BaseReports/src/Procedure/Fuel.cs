using System.Collections.Generic;
using TrackControl.Reports;

namespace BaseReports.Procedure
{
    /// <summary>
    /// Отчет по ДУТ (уровень топлива): FuelOne с видом алгоритма по умолчанию и общим итогом
    /// </summary>
    public class Fuel : FuelOne
    {
        public Fuel()
            : base(AlgorithmType.FUEL)
        {
        }

        public Fuel(object param)
            : base(param)
        {
        }

        /// <summary>
        /// Итог по всем датчикам
        /// </summary>
        public new Summary summary
        {
            get { return summaryAll; }
        }

        /// <summary>
        /// Значения ДУТов выбранного телетрека в FuelDictionarys
        /// </summary>
        public void GettingValuesDUT(FuelDictionarys fuelDict)
        {
            Fuel_Dictionarys values = new Fuel_Dictionarys();
            GettingValuesDUT(values);

            fuelDict.Clear();
            fuelDict.fuelSensors.AddRange(values.fuelSensors);
            foreach (IDictionary<long, ValuePairFuel> sensorValues in values.valueFuelArrayDict)
                fuelDict.valueFuelArrayDict.Add(Copy(sensorValues));
            fuelDict.ValueFuelSum = Copy(values.ValueFuelSum);
        }

        private static IDictionary<long, ValuePair> Copy(IDictionary<long, ValuePairFuel> source)
        {
            Dictionary<long, ValuePair> copy = new Dictionary<long, ValuePair>();
            foreach (KeyValuePair<long, ValuePairFuel> pair in source)
                copy.Add(pair.Key, new ValuePair(pair.Value.value, pair.Value.averageValue));
            return copy;
        }
    }
}
