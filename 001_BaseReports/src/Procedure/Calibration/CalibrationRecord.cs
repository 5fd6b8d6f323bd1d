namespace BaseReports.Procedure.Calibration
{
    /// <summary>
    /// Строка тарировочной таблицы (показание датчика -> значение пользователя, K, b)
    /// </summary>
    public class CalibrationRecord
    {
        public int Id { get; set; }
        public double UserValue { get; set; }
        public double SensorValue { get; set; }
        public double K { get; set; }
        public double b { get; set; }
    }
}
