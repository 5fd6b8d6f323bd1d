/*
 * Maps each integer code to a named constant that callers can cast to and compare. Since alias
 * names share one value, comparing with any alias gives the same result. A switch can use only one
 * name per value, because a second alias would be a duplicate case label.
 */
namespace TrackControl.Reports
{
    /// <summary>
    /// Вид алгоритма обработки датчика (= relationalgorithms.AlgorithmID, строка sensoralgorithms).
    /// Несколько имён одного вида стоят под одним значением. Виды 9-12 (датчики пассажиров и дверей, 009)
    /// и 14 (агрегат, 024) код читает числом. Значения от 100 - только кривые графика.
    /// </summary>
    public enum AlgorithmType
    {
        ADVANCE_SENSOR = 1,
        IGNITION = 2,
        /// <summary>
        /// Ignition and IGNITION are the same value, so equality checks treat them alike and a cast
        /// from 2 matches both.
        /// </summary>
        Ignition = IGNITION,
        TEMPERATURE_1 = 3,
        TEMPERATURE_2 = 4,
        TemperatureData = 5,
        VoltageData = 6,
        SEVEN = 7,
        RotateSpeed = SEVEN,
        ROTATE_E = SEVEN,
        FuelRate8 = 8,
        RotationValue8 = FuelRate8,
        FLOWMETER = FuelRate8,
        КАН_Интегральный = FuelRate8,
        /// <summary>
        /// No member has the value 14, so casting 14 gives an unnamed value whose ToString returns
        /// just the digits.
        /// </summary>
        RFID_DATA = 13,
        /// <summary>
        /// Six names share 15, so ToString on this value does not reliably return any particular
        /// one of them.
        /// </summary>
        FUEL = 15,
        Fuel = FUEL,
        Fuel7 = FUEL,
        MODE_FULL = FUEL,
        FUEL_RATE = FUEL,
        FUEL_RATE_DUT = FUEL,
        RFID_CODE = 16,
        FIND_VALUE = 17,
        FUEL_DRT = 18,
        FUEL_DRT_DIFF = 19,
        FUEL_DRTDIFFS = 20,
        IDLING_RUNTIME = 21,
        Distance = 22,
        Angle = 23,
        FuelRate24 = 24,
        Расход_и_Сумм_топл = FuelRate24,
        FuelRate25 = 25,
        Расход_и_Сумм_топл_Двиг_или_Сумм = FuelRate25,
        Rangefinder = 26,
        FuelRate27 = 27,
        ДУТ_и_Расходомер = FuelRate27,
        InclinometerAxisXmin = 28,
        FuelRate29 = 29,
        RotationValue29 = FuelRate29,
        ДУТ_и_Расходомер_Сумм_ДУТы = FuelRate29,
        InclinometerAxisYmin = 30,
        AgregatLogic = 31,
        SensorUnload = 32,

        // кривые графика
        Velocity = 100,
        Acceleration = 101,
        Rotation = 102,
        GrainAddition = 103,
        FlowmeterScatterOutData = 104,
        FlowmeterScatterADDValSeries1 = 105,
        FlowmeterScatterADDValSeries2 = 106
    }
}
