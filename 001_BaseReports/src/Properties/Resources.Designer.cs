namespace BaseReports.Properties
{
    /// <summary>
    /// Строковые ресурсы сборки (Properties/Resources.resx)
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("BaseReports.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static string Acceleration { get { return ResourceManager.GetString("Acceleration"); } }

        internal static string AccelerationAbbreviation { get { return ResourceManager.GetString("AccelerationAbbreviation"); } }

        internal static string AlgorithmTypeError { get { return ResourceManager.GetString("AlgorithmTypeError"); } }

        internal static string AvgValue { get { return ResourceManager.GetString("AvgValue"); } }

        internal static string BuildGraphsAvg { get { return ResourceManager.GetString("BuildGraphsAvg"); } }

        internal static string BuildGraphsTotal { get { return ResourceManager.GetString("BuildGraphsTotal"); } }

        internal static string BuildGraphsTotalFuel { get { return ResourceManager.GetString("BuildGraphsTotalFuel"); } }

        internal static string BuildGraphsTotalFuelAvg { get { return ResourceManager.GetString("BuildGraphsTotalFuelAvg"); } }

        internal static string BuildingReportMessage { get { return ResourceManager.GetString("BuildingReportMessage"); } }

        internal static string Close { get { return ResourceManager.GetString("Close"); } }

        internal static string CriticalAcceleration { get { return ResourceManager.GetString("CriticalAcceleration"); } }

        internal static string CriticalBraking { get { return ResourceManager.GetString("CriticalBraking"); } }

        internal static string CrossZonesAlgorithmBeginIn { get { return ResourceManager.GetString("CrossZonesAlgorithmBeginIn"); } }

        internal static string CrossZonesAlgorithmBeginOut { get { return ResourceManager.GetString("CrossZonesAlgorithmBeginOut"); } }

        internal static string CrossZonesAlgorithmChooseZone { get { return ResourceManager.GetString("CrossZonesAlgorithmChooseZone"); } }

        internal static string CrossZonesAlgorithmCrossIn { get { return ResourceManager.GetString("CrossZonesAlgorithmCrossIn"); } }

        internal static string CrossZonesAlgorithmCrossOut { get { return ResourceManager.GetString("CrossZonesAlgorithmCrossOut"); } }

        internal static string CrossZonesAlgorithmEndIn { get { return ResourceManager.GetString("CrossZonesAlgorithmEndIn"); } }

        internal static string CrossZonesAlgorithmEndOut { get { return ResourceManager.GetString("CrossZonesAlgorithmEndOut"); } }

        internal static string DateTime { get { return ResourceManager.GetString("DateTime"); } }

        internal static string DistanceShort { get { return ResourceManager.GetString("DistanceShort"); } }

        internal static string DistanceText { get { return ResourceManager.GetString("DistanceText"); } }

        internal static string Duration { get { return ResourceManager.GetString("Duration"); } }

        internal static string EngineRevolutions { get { return ResourceManager.GetString("EngineRevolutions"); } }

        internal static string Event { get { return ResourceManager.GetString("Event"); } }

        internal static string ExportText { get { return ResourceManager.GetString("ExportText"); } }

        internal static string FileCreationError { get { return ResourceManager.GetString("FileCreationError"); } }

        internal static string FileNotFound { get { return ResourceManager.GetString("FileNotFound"); } }

        internal static string FlowmeterCtrlParkingTime { get { return ResourceManager.GetString("FlowmeterCtrlParkingTime"); } }

        internal static string Fuel { get { return ResourceManager.GetString("Fuel"); } }

        internal static string FuelConsumption { get { return ResourceManager.GetString("FuelConsumption"); } }

        internal static string FuelerCaption { get { return ResourceManager.GetString("FuelerCaption"); } }

        internal static string Gradus { get { return ResourceManager.GetString("Gradus"); } }

        internal static string InclinometerX { get { return ResourceManager.GetString("InclinometerX"); } }

        internal static string InclinometerY { get { return ResourceManager.GetString("InclinometerY"); } }

        internal static string IsntWorking { get { return ResourceManager.GetString("IsntWorking"); } }

        internal static string Kilometrage { get { return ResourceManager.GetString("Kilometrage"); } }

        internal static string KilometrageDay { get { return ResourceManager.GetString("KilometrageDay"); } }

        internal static string Location { get { return ResourceManager.GetString("Location"); } }

        internal static string MaxValue { get { return ResourceManager.GetString("MaxValue"); } }

        internal static string MissedData { get { return ResourceManager.GetString("MissedData"); } }

        internal static string Movement { get { return ResourceManager.GetString("Movement"); } }

        internal static string NotFound { get { return ResourceManager.GetString("NotFound"); } }

        internal static string NotRfidCard { get { return ResourceManager.GetString("NotRfidCard"); } }

        internal static string OutDataFormAvg { get { return ResourceManager.GetString("OutDataFormAvg"); } }

        internal static string OutDataFormCaption { get { return ResourceManager.GetString("OutDataFormCaption"); } }

        internal static string OutDataFormRowCount { get { return ResourceManager.GetString("OutDataFormRowCount"); } }

        internal static string OutDataFormSelectData { get { return ResourceManager.GetString("OutDataFormSelectData"); } }

        internal static string OutDataFormTotalFuel { get { return ResourceManager.GetString("OutDataFormTotalFuel"); } }

        internal static string OutDataFormTotalFuelRate { get { return ResourceManager.GetString("OutDataFormTotalFuelRate"); } }

        internal static string OutDataFormTtError { get { return ResourceManager.GetString("OutDataFormTtError"); } }

        internal static string OutDataFormXlsFileName { get { return ResourceManager.GetString("OutDataFormXlsFileName"); } }

        internal static string OutDataFormXlsPattern { get { return ResourceManager.GetString("OutDataFormXlsPattern"); } }

        internal static string ParamOfMovingCtrlDuration { get { return ResourceManager.GetString("ParamOfMovingCtrlDuration"); } }

        internal static string ParamsOfMoving { get { return ResourceManager.GetString("ParamsOfMoving"); } }

        internal static string Parking { get { return ResourceManager.GetString("Parking"); } }

        internal static string RPM { get { return ResourceManager.GetString("RPM"); } }

        internal static string Refueler { get { return ResourceManager.GetString("Refueler"); } }

        internal static string RfidDisable { get { return ResourceManager.GetString("RfidDisable"); } }

        internal static string SensorEvents { get { return ResourceManager.GetString("SensorEvents"); } }

        internal static string Speed { get { return ResourceManager.GetString("Speed"); } }

        internal static string SpeedAbbreviation { get { return ResourceManager.GetString("SpeedAbbreviation"); } }

        internal static string Speeding { get { return ResourceManager.GetString("Speeding"); } }

        internal static string StoppingFormat { get { return ResourceManager.GetString("StoppingFormat"); } }

        internal static string TotalLiters { get { return ResourceManager.GetString("TotalLiters"); } }

        internal static string TotalTravelTimeText { get { return ResourceManager.GetString("TotalTravelTimeText"); } }

        internal static string VehicleRFID { get { return ResourceManager.GetString("VehicleRFID"); } }

        internal static string Working { get { return ResourceManager.GetString("Working"); } }

        internal static string handbook { get { return ResourceManager.GetString("handbook"); } }

        internal static string RunReport { get { return ResourceManager.GetString("RunReport"); } }

        internal static string Print { get { return ResourceManager.GetString("Print"); } }

        internal static string ExcelCurrent { get { return ResourceManager.GetString("ExcelCurrent"); } }

        internal static string ExcelAll { get { return ResourceManager.GetString("ExcelAll"); } }

        internal static string Map { get { return ResourceManager.GetString("Map"); } }

        internal static string GraphText { get { return ResourceManager.GetString("GraphText"); } }
    }
}
