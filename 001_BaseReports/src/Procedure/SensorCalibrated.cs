/*
 * A sensor whose value goes through a Calibrate table loaded by the sensor's id; each GetValue
 * also stores the result in Value.
 */
using BaseReports.Procedure.Calibration;
using TrackControl.Vehicles;

namespace BaseReports.Procedure
{
    /// <summary>
    /// Датчик телетрека с алгоритмом idAlgoritm, значение - по его тарировочной таблице
    /// </summary>
    public class SensorCalibrated : Sensor
    {
        private Calibrate _calibrate = new Calibrate();

        public SensorCalibrated(int idAlgoritm, int idMobitel)
            : base(idAlgoritm, idMobitel)
        {
            // For Id ≤ 0 the table stays empty, so values are just field × K + B with no table
            // step.
            if (Id > 0)
                CalibrationProvider.SetCalibration(Id, ref _calibrate);
        }

        public override double GetValue(byte[] sensorDataGps)
        {
            Value = _calibrate.GetUserValue(sensorDataGps, BitLength, StartBit, K, B, S);
            return Value;
        }
    }
}
