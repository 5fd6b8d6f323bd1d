#pragma warning disable 1591

namespace LocalCache {
    
    
    public partial class cymerioDataSet : global::System.Data.DataSet {

        public partial class mobitelsRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Is64bitPackets {
                get {
                    try {
                        return ((bool)(this[this.tablemobitels.Is64bitPacketsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Is64bitPackets\' in table \'mobitels\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablemobitels.Is64bitPacketsColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Grain_ReportRow[] GetGrain_ReportRows() {
                if ((this.Table.ChildRelations["mobitels_Grain_Report"] == null)) {
                    return new Grain_ReportRow[0];
                }
                else {
                    return ((Grain_ReportRow[])(base.GetChildRows(this.Table.ChildRelations["mobitels_Grain_Report"])));
                }
            }

        }

        public partial class sensorsRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double B {
                get {
                    try {
                        return ((double)(this[this.tablesensors.BColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'B\' in table \'sensors\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesensors.BColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool S {
                get {
                    try {
                        return ((bool)(this[this.tablesensors.SColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'S\' in table \'sensors\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesensors.SColumn] = value;
                }
            }

        }

        public partial class FuelReportRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime beginTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFuelReport.beginTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'beginTime\' in table \'FuelReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFuelReport.beginTimeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime endTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFuelReport.endTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'endTime\' in table \'FuelReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFuelReport.endTimeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string date_ {
                get {
                    try {
                        return ((string)(this[this.tableFuelReport.date_Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'date_\' in table \'FuelReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFuelReport.date_Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Times {
                get {
                    try {
                        return ((string)(this[this.tableFuelReport.TimesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Times\' in table \'FuelReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFuelReport.TimesColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Lat {
                get {
                    try {
                        return ((double)(this[this.tableFuelReport.LatColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Lat\' in table \'FuelReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFuelReport.LatColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Lon {
                get {
                    try {
                        return ((double)(this[this.tableFuelReport.LonColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Lon\' in table \'FuelReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFuelReport.LonColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string GenerateType {
                get {
                    try {
                        return ((string)(this[this.tableFuelReport.GenerateTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'GenerateType\' in table \'FuelReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFuelReport.GenerateTypeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TypeAlgorythm {
                get {
                    try {
                        return ((int)(this[this.tableFuelReport.TypeAlgorythmColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TypeAlgorythm\' in table \'FuelReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFuelReport.TypeAlgorythmColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string NamesDut {
                get {
                    try {
                        return ((string)(this[this.tableFuelReport.NamesDutColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'NamesDut\' in table \'FuelReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFuelReport.NamesDutColumn] = value;
                }
            }

        }

        public partial class KilometrageReportRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DateTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableKilometrageReport.DateTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DateTime\' in table \'KilometrageReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableKilometrageReport.DateTimeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public object LatLng {
                get {
                    try {
                        return ((object)(this[this.tableKilometrageReport.LatLngColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LatLng\' in table \'KilometrageReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableKilometrageReport.LatLngColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string StateForDelete {
                get {
                    try {
                        return ((string)(this[this.tableKilometrageReport.StateForDeleteColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StateForDelete\' in table \'KilometrageReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableKilometrageReport.StateForDeleteColumn] = value;
                }
            }

        }

        public partial class KilometrageReportDayRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MotorHrIdle {
                get {
                    try {
                        return ((string)(this[this.tableKilometrageReportDay.MotorHrIdleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MotorHrIdle\' in table \'KilometrageReportDay\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableKilometrageReportDay.MotorHrIdleColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double NormaWay {
                get {
                    try {
                        return ((double)(this[this.tableKilometrageReportDay.NormaWayColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'NormaWay\' in table \'KilometrageReportDay\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableKilometrageReportDay.NormaWayColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double NormaMotor {
                get {
                    try {
                        return ((double)(this[this.tableKilometrageReportDay.NormaMotorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'NormaMotor\' in table \'KilometrageReportDay\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableKilometrageReportDay.NormaMotorColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double SummaNormaFuel {
                get {
                    try {
                        return ((double)(this[this.tableKilometrageReportDay.SummaNormaFuelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SummaNormaFuel\' in table \'KilometrageReportDay\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableKilometrageReportDay.SummaNormaFuelColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TimeStopsTotal {
                get {
                    try {
                        return ((string)(this[this.tableKilometrageReportDay.TimeStopsTotalColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TimeStopsTotal\' in table \'KilometrageReportDay\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableKilometrageReportDay.TimeStopsTotalColumn] = value;
                }
            }

        }

        public partial class TachometerValueRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Distance {
                get {
                    try {
                        return ((double)(this[this.tableTachometerValue.DistanceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Distance\' in table \'TachometerValue\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTachometerValue.DistanceColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Speed {
                get {
                    try {
                        return ((double)(this[this.tableTachometerValue.SpeedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Speed\' in table \'TachometerValue\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTachometerValue.SpeedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Time {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableTachometerValue.TimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Time\' in table \'TachometerValue\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTachometerValue.TimeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TrackControl.General.PointLatLng LatLng {
                get {
                    try {
                        return ((global::TrackControl.General.PointLatLng)(this[this.tableTachometerValue.LatLngColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LatLng\' in table \'TachometerValue\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTachometerValue.LatLngColumn] = value;
                }
            }

        }

        public partial class SensorEventsRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.TimeSpan _durationMotion {
                get {
                    try {
                        return ((global::System.TimeSpan)(this[this.tableSensorEvents._durationMotionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'_durationMotion\' in table \'SensorEvents\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSensorEvents._durationMotionColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.TimeSpan _durationStop {
                get {
                    try {
                        return ((global::System.TimeSpan)(this[this.tableSensorEvents._durationStopColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'_durationStop\' in table \'SensorEvents\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSensorEvents._durationStopColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double SpeedAvg {
                get {
                    try {
                        return ((double)(this[this.tableSensorEvents.SpeedAvgColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SpeedAvg\' in table \'SensorEvents\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSensorEvents.SpeedAvgColumn] = value;
                }
            }

        }

        public partial class FuelerReportRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double valueDutos {
                get {
                    try {
                        return ((double)(this[this.tableFuelerReport.valueDutosColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'valueDutos\' in table \'FuelerReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFuelerReport.valueDutosColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Operator {
                get {
                    try {
                        return ((string)(this[this.tableFuelerReport.OperatorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Operator\' in table \'FuelerReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFuelerReport.OperatorColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int changeValueFact {
                get {
                    try {
                        return ((int)(this[this.tableFuelerReport.changeValueFactColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'changeValueFact\' in table \'FuelerReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFuelerReport.changeValueFactColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string NameSensor {
                get {
                    try {
                        return ((string)(this[this.tableFuelerReport.NameSensorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'NameSensor\' in table \'FuelerReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFuelerReport.NameSensorColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long DataGPS_End {
                get {
                    try {
                        return ((long)(this[this.tableFuelerReport.DataGPS_EndColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DataGPS_End\' in table \'FuelerReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFuelerReport.DataGPS_EndColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TransportCodeDB {
                get {
                    try {
                        return ((string)(this[this.tableFuelerReport.TransportCodeDBColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TransportCodeDB\' in table \'FuelerReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFuelerReport.TransportCodeDBColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OperatorCodeDB {
                get {
                    try {
                        return ((string)(this[this.tableFuelerReport.OperatorCodeDBColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OperatorCodeDB\' in table \'FuelerReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFuelerReport.OperatorCodeDBColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string GetterCodeDB {
                get {
                    try {
                        return ((string)(this[this.tableFuelerReport.GetterCodeDBColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'GetterCodeDB\' in table \'FuelerReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFuelerReport.GetterCodeDBColumn] = value;
                }
            }

        }

        public partial class settingRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MinTimeSwitch {
                get {
                    // Not in the settings query: the column default stands for it (Mono's adapter leaves DBNull)
                    object value = this[this.tablesetting.MinTimeSwitchColumn];
                    return ((int)(value is global::System.DBNull ? this.tablesetting.MinTimeSwitchColumn.DefaultValue : value));
                }
                set {
                    this[this.tablesetting.MinTimeSwitchColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double InclinometerMaxAngleAxisX {
                get {
                    // Not in the settings query: the column default stands for it (Mono's adapter leaves DBNull)
                    object value = this[this.tablesetting.InclinometerMaxAngleAxisXColumn];
                    return ((double)(value is global::System.DBNull ? this.tablesetting.InclinometerMaxAngleAxisXColumn.DefaultValue : value));
                }
                set {
                    this[this.tablesetting.InclinometerMaxAngleAxisXColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double InclinometerMaxAngleAxisY {
                get {
                    // Not in the settings query: the column default stands for it (Mono's adapter leaves DBNull)
                    object value = this[this.tablesetting.InclinometerMaxAngleAxisYColumn];
                    return ((double)(value is global::System.DBNull ? this.tablesetting.InclinometerMaxAngleAxisYColumn.DefaultValue : value));
                }
                set {
                    this[this.tablesetting.InclinometerMaxAngleAxisYColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.TimeSpan TimeMinimMovingSize {
                get {
                    // Not in the settings query: the column default stands for it (Mono's adapter leaves DBNull)
                    object value = this[this.tablesetting.TimeMinimMovingSizeColumn];
                    return ((global::System.TimeSpan)(value is global::System.DBNull ? this.tablesetting.TimeMinimMovingSizeColumn.DefaultValue : value));
                }
                set {
                    this[this.tablesetting.TimeMinimMovingSizeColumn] = value;
                }
            }

        }

        public partial class vehicleRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OutLinkId {
                get {
                    try {
                        return ((string)(this[this.tablevehicle.OutLinkIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OutLinkId\' in table \'vehicle\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablevehicle.OutLinkIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double FuelWayLiter {
                get {
                    try {
                        return ((double)(this[this.tablevehicle.FuelWayLiterColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FuelWayLiter\' in table \'vehicle\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablevehicle.FuelWayLiterColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double FuelMotorLiter {
                get {
                    try {
                        return ((double)(this[this.tablevehicle.FuelMotorLiterColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FuelMotorLiter\' in table \'vehicle\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablevehicle.FuelMotorLiterColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Identifier {
                get {
                    try {
                        return ((int)(this[this.tablevehicle.IdentifierColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Identifier\' in table \'vehicle\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablevehicle.IdentifierColumn] = value;
                }
            }

        }

        public partial class teamRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double FuelWayKmGrp {
                get {
                    try {
                        return ((double)(this[this.tableteam.FuelWayKmGrpColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FuelWayKmGrp\' in table \'team\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableteam.FuelWayKmGrpColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double FuelMotoHrGrp {
                get {
                    try {
                        return ((double)(this[this.tableteam.FuelMotoHrGrpColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FuelMotoHrGrp\' in table \'team\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableteam.FuelMotoHrGrpColumn] = value;
                }
            }

        }

        public partial class driverRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OutLinkId {
                get {
                    try {
                        return ((string)(this[this.tabledriver.OutLinkIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OutLinkId\' in table \'driver\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledriver.OutLinkIdColumn] = value;
                }
            }

        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class Grain_ReportRow : global::System.Data.DataRow {
            
            private Grain_ReportDataTable tableGrain_Report;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal Grain_ReportRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableGrain_Report = ((Grain_ReportDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int mobitel_id {
                get {
                    try {
                        return ((int)(this[this.tableGrain_Report.mobitel_idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'mobitel_id\' in table \'Grain_Report\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGrain_Report.mobitel_idColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int sensor_id {
                get {
                    try {
                        return ((int)(this[this.tableGrain_Report.sensor_idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'sensor_id\' in table \'Grain_Report\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGrain_Report.sensor_idColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Location {
                get {
                    try {
                        return ((string)(this[this.tableGrain_Report.LocationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Location\' in table \'Grain_Report\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGrain_Report.LocationColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double beginValue {
                get {
                    try {
                        return ((double)(this[this.tableGrain_Report.beginValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'beginValue\' in table \'Grain_Report\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGrain_Report.beginValueColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double endValue {
                get {
                    try {
                        return ((double)(this[this.tableGrain_Report.endValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'endValue\' in table \'Grain_Report\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGrain_Report.endValueColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double dValue {
                get {
                    try {
                        return ((double)(this[this.tableGrain_Report.dValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'dValue\' in table \'Grain_Report\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGrain_Report.dValueColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime beginTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableGrain_Report.beginTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'beginTime\' in table \'Grain_Report\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGrain_Report.beginTimeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime endTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableGrain_Report.endTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'endTime\' in table \'Grain_Report\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGrain_Report.endTimeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double pointValue {
                get {
                    try {
                        return ((double)(this[this.tableGrain_Report.pointValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'pointValue\' in table \'Grain_Report\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGrain_Report.pointValueColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long DataGPS_ID {
                get {
                    try {
                        return ((long)(this[this.tableGrain_Report.DataGPS_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DataGPS_ID\' in table \'Grain_Report\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGrain_Report.DataGPS_IDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string date_ {
                get {
                    try {
                        return ((string)(this[this.tableGrain_Report.date_Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'date_\' in table \'Grain_Report\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGrain_Report.date_Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Times {
                get {
                    try {
                        return ((string)(this[this.tableGrain_Report.TimesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Times\' in table \'Grain_Report\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGrain_Report.TimesColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime time_ {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableGrain_Report.time_Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'time_\' in table \'Grain_Report\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGrain_Report.time_Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Lat {
                get {
                    try {
                        return ((double)(this[this.tableGrain_Report.LatColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Lat\' in table \'Grain_Report\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGrain_Report.LatColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Lon {
                get {
                    try {
                        return ((double)(this[this.tableGrain_Report.LonColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Lon\' in table \'Grain_Report\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGrain_Report.LonColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string GenerateType {
                get {
                    try {
                        return ((string)(this[this.tableGrain_Report.GenerateTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'GenerateType\' in table \'Grain_Report\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGrain_Report.GenerateTypeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mobitelsRow mobitelsRow {
                get {
                    return ((mobitelsRow)(this.GetParentRow(this.Table.ParentRelations["mobitels_Grain_Report"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["mobitels_Grain_Report"]);
                }
            }
        }

        public partial class dataviewDataTable {
            
            /// <summary>
            ///Times of the vehicle's points, in row order.
            ///</summary>
            public global::System.DateTime[] SelectTimeByMobitelID(mobitelsRow m_row) {
                dataviewRow[] rows = m_row.GetdataviewRows();
                global::System.DateTime[] result = new global::System.DateTime[rows.Length];
                for (int i = 0; i < rows.Length; i++) {
                    result[i] = rows[i].time;
                }
                return result;
            }
            
            /// <summary>
            ///Speeds of the vehicle's points, in row order.
            ///</summary>
            public double[] SelectSpeedByMoitelID(mobitelsRow m_row) {
                dataviewRow[] rows = m_row.GetdataviewRows();
                double[] result = new double[rows.Length];
                for (int i = 0; i < rows.Length; i++) {
                    result[i] = rows[i].speed;
                }
                return result;
            }
            
            /// <summary>
            ///Accelerations of the vehicle's points, in row order.
            ///</summary>
            public double[] SelectAccelByMoitelID(mobitelsRow m_row) {
                dataviewRow[] rows = m_row.GetdataviewRows();
                double[] result = new double[rows.Length];
                for (int i = 0; i < rows.Length; i++) {
                    result[i] = rows[i].accel;
                }
                return result;
            }
        }
        
        public partial class TachometerValueDataTable {
            
            /// <summary>
            ///Tachometer values of the vehicle, in row order.
            ///</summary>
            public double[] SelectByMobitel(mobitelsRow m_row) {
                TachometerValueRow[] rows = m_row.GetTachometerValueRows();
                double[] result = new double[rows.Length];
                for (int i = 0; i < rows.Length; i++) {
                    result[i] = rows[i].Value;
                }
                return result;
            }
        }
    }
}

#pragma warning restore 1591