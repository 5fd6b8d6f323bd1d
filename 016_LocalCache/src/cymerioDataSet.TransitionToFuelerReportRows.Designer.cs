using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
namespace LocalCache {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class cymerioDataSet : DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class TransitionRow : DataRow {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sensorsRow sensorsRow {
                get {
                    return ((sensorsRow)(this.GetParentRow(this.Table.ParentRelations["sensors_Transition"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["sensors_Transition"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public StateRow StateRowByState_Transition_Final {
                get {
                    return ((StateRow)(this.GetParentRow(this.Table.ParentRelations["State_Transition_Final"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["State_Transition_Final"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public StateRow StateRowByState_Transition_Initial {
                get {
                    return ((StateRow)(this.GetParentRow(this.Table.ParentRelations["State_Transition_Initial"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["State_Transition_Initial"]);
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class KilometrageReportDayRow : DataRow {
            
            private KilometrageReportDayDataTable tableKilometrageReportDay;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal KilometrageReportDayRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableKilometrageReportDay = ((KilometrageReportDayDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Id {
                get {
                    try {
                        return ((int)(this[this.tableKilometrageReportDay.IdColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Id\' in table \'KilometrageReportDay\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableKilometrageReportDay.IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MobitelId {
                get {
                    try {
                        return ((int)(this[this.tableKilometrageReportDay.MobitelIdColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'MobitelId\' in table \'KilometrageReportDay\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableKilometrageReportDay.MobitelIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LocationStart {
                get {
                    try {
                        return ((string)(this[this.tableKilometrageReportDay.LocationStartColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'LocationStart\' in table \'KilometrageReportDay\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableKilometrageReportDay.LocationStartColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LocationEnd {
                get {
                    try {
                        return ((string)(this[this.tableKilometrageReportDay.LocationEndColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'LocationEnd\' in table \'KilometrageReportDay\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableKilometrageReportDay.LocationEndColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime InitialTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableKilometrageReportDay.InitialTimeColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'InitialTime\' in table \'KilometrageReportDay\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableKilometrageReportDay.InitialTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime FinalTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableKilometrageReportDay.FinalTimeColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'FinalTime\' in table \'KilometrageReportDay\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableKilometrageReportDay.FinalTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string IntervalWork {
                get {
                    try {
                        return ((string)(this[this.tableKilometrageReportDay.IntervalWorkColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'IntervalWork\' in table \'KilometrageReportDay\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableKilometrageReportDay.IntervalWorkColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string IntervalMove {
                get {
                    try {
                        return ((string)(this[this.tableKilometrageReportDay.IntervalMoveColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'IntervalMove\' in table \'KilometrageReportDay\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableKilometrageReportDay.IntervalMoveColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Distance {
                get {
                    try {
                        return ((double)(this[this.tableKilometrageReportDay.DistanceColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Distance\' in table \'KilometrageReportDay\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableKilometrageReportDay.DistanceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long InitialPointId {
                get {
                    try {
                        return ((long)(this[this.tableKilometrageReportDay.InitialPointIdColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'InitialPointId\' in table \'KilometrageReportDay\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableKilometrageReportDay.InitialPointIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long FinalPointId {
                get {
                    try {
                        return ((long)(this[this.tableKilometrageReportDay.FinalPointIdColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'FinalPointId\' in table \'KilometrageReportDay\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableKilometrageReportDay.FinalPointIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double AverageSpeed {
                get {
                    try {
                        return ((double)(this[this.tableKilometrageReportDay.AverageSpeedColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'AverageSpeed\' in table \'KilometrageReportDay\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableKilometrageReportDay.AverageSpeedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dataviewRow dataviewRow {
                get {
                    return ((dataviewRow)(this.GetParentRow(this.Table.ParentRelations["mobitels_KilometrageReportDay"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["mobitels_KilometrageReportDay"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIdNull() {
                return this.IsNull(this.tableKilometrageReportDay.IdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIdNull() {
                this[this.tableKilometrageReportDay.IdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMobitelIdNull() {
                return this.IsNull(this.tableKilometrageReportDay.MobitelIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMobitelIdNull() {
                this[this.tableKilometrageReportDay.MobitelIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLocationStartNull() {
                return this.IsNull(this.tableKilometrageReportDay.LocationStartColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLocationStartNull() {
                this[this.tableKilometrageReportDay.LocationStartColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLocationEndNull() {
                return this.IsNull(this.tableKilometrageReportDay.LocationEndColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLocationEndNull() {
                this[this.tableKilometrageReportDay.LocationEndColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInitialTimeNull() {
                return this.IsNull(this.tableKilometrageReportDay.InitialTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInitialTimeNull() {
                this[this.tableKilometrageReportDay.InitialTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFinalTimeNull() {
                return this.IsNull(this.tableKilometrageReportDay.FinalTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFinalTimeNull() {
                this[this.tableKilometrageReportDay.FinalTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIntervalWorkNull() {
                return this.IsNull(this.tableKilometrageReportDay.IntervalWorkColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIntervalWorkNull() {
                this[this.tableKilometrageReportDay.IntervalWorkColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIntervalMoveNull() {
                return this.IsNull(this.tableKilometrageReportDay.IntervalMoveColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIntervalMoveNull() {
                this[this.tableKilometrageReportDay.IntervalMoveColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDistanceNull() {
                return this.IsNull(this.tableKilometrageReportDay.DistanceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDistanceNull() {
                this[this.tableKilometrageReportDay.DistanceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInitialPointIdNull() {
                return this.IsNull(this.tableKilometrageReportDay.InitialPointIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInitialPointIdNull() {
                this[this.tableKilometrageReportDay.InitialPointIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFinalPointIdNull() {
                return this.IsNull(this.tableKilometrageReportDay.FinalPointIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFinalPointIdNull() {
                this[this.tableKilometrageReportDay.FinalPointIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAverageSpeedNull() {
                return this.IsNull(this.tableKilometrageReportDay.AverageSpeedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAverageSpeedNull() {
                this[this.tableKilometrageReportDay.AverageSpeedColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class SensorEventsRow : DataRow {
            
            private SensorEventsDataTable tableSensorEvents;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SensorEventsRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableSensorEvents = ((SensorEventsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Id {
                get {
                    return ((int)(this[this.tableSensorEvents.IdColumn]));
                }
                set {
                    this[this.tableSensorEvents.IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Latitude {
                get {
                    return ((double)(this[this.tableSensorEvents.LatitudeColumn]));
                }
                set {
                    this[this.tableSensorEvents.LatitudeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Longitude {
                get {
                    return ((double)(this[this.tableSensorEvents.LongitudeColumn]));
                }
                set {
                    this[this.tableSensorEvents.LongitudeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime EventTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableSensorEvents.EventTimeColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'EventTime\' in table \'SensorEvents\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSensorEvents.EventTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableSensorEvents.DescriptionColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Description\' in table \'SensorEvents\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSensorEvents.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Location {
                get {
                    try {
                        return ((string)(this[this.tableSensorEvents.LocationColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Location\' in table \'SensorEvents\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSensorEvents.LocationColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MobitelId {
                get {
                    try {
                        return ((int)(this[this.tableSensorEvents.MobitelIdColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'MobitelId\' in table \'SensorEvents\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSensorEvents.MobitelIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SensorName {
                get {
                    try {
                        return ((string)(this[this.tableSensorEvents.SensorNameColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'SensorName\' in table \'SensorEvents\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSensorEvents.SensorNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Speed {
                get {
                    try {
                        return ((double)(this[this.tableSensorEvents.SpeedColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Speed\' in table \'SensorEvents\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSensorEvents.SpeedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.TimeSpan Duration {
                get {
                    try {
                        return ((global::System.TimeSpan)(this[this.tableSensorEvents.DurationColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Duration\' in table \'SensorEvents\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSensorEvents.DurationColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Distance {
                get {
                    try {
                        return ((double)(this[this.tableSensorEvents.DistanceColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Distance\' in table \'SensorEvents\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSensorEvents.DistanceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCheckZone {
                get {
                    try {
                        return ((bool)(this[this.tableSensorEvents.IsCheckZoneColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'IsCheckZone\' in table \'SensorEvents\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSensorEvents.IsCheckZoneColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEventTimeNull() {
                return this.IsNull(this.tableSensorEvents.EventTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEventTimeNull() {
                this[this.tableSensorEvents.EventTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableSensorEvents.DescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tableSensorEvents.DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLocationNull() {
                return this.IsNull(this.tableSensorEvents.LocationColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLocationNull() {
                this[this.tableSensorEvents.LocationColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMobitelIdNull() {
                return this.IsNull(this.tableSensorEvents.MobitelIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMobitelIdNull() {
                this[this.tableSensorEvents.MobitelIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSensorNameNull() {
                return this.IsNull(this.tableSensorEvents.SensorNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSensorNameNull() {
                this[this.tableSensorEvents.SensorNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSpeedNull() {
                return this.IsNull(this.tableSensorEvents.SpeedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSpeedNull() {
                this[this.tableSensorEvents.SpeedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDurationNull() {
                return this.IsNull(this.tableSensorEvents.DurationColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDurationNull() {
                this[this.tableSensorEvents.DurationColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDistanceNull() {
                return this.IsNull(this.tableSensorEvents.DistanceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDistanceNull() {
                this[this.tableSensorEvents.DistanceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsCheckZoneNull() {
                return this.IsNull(this.tableSensorEvents.IsCheckZoneColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsCheckZoneNull() {
                this[this.tableSensorEvents.IsCheckZoneColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class FuelerReportRow : DataRow {
            
            private FuelerReportDataTable tableFuelerReport;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal FuelerReportRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableFuelerReport = ((FuelerReportDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int mobitel_id {
                get {
                    try {
                        return ((int)(this[this.tableFuelerReport.mobitel_idColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'mobitel_id\' in table \'FuelerReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFuelerReport.mobitel_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Location {
                get {
                    try {
                        return ((string)(this[this.tableFuelerReport.LocationColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Location\' in table \'FuelerReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFuelerReport.LocationColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double changeValue {
                get {
                    try {
                        return ((double)(this[this.tableFuelerReport.changeValueColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'changeValue\' in table \'FuelerReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFuelerReport.changeValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long DataGPS_ID {
                get {
                    try {
                        return ((long)(this[this.tableFuelerReport.DataGPS_IDColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'DataGPS_ID\' in table \'FuelerReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFuelerReport.DataGPS_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int sensor_id {
                get {
                    try {
                        return ((int)(this[this.tableFuelerReport.sensor_idColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'sensor_id\' in table \'FuelerReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFuelerReport.sensor_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime timeStart {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFuelerReport.timeStartColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'timeStart\' in table \'FuelerReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFuelerReport.timeStartColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime timeEnd {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFuelerReport.timeEndColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'timeEnd\' in table \'FuelerReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFuelerReport.timeEndColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string fillUp {
                get {
                    try {
                        return ((string)(this[this.tableFuelerReport.fillUpColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'fillUp\' in table \'FuelerReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFuelerReport.fillUpColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int tankFuelAdd {
                get {
                    try {
                        return ((int)(this[this.tableFuelerReport.tankFuelAddColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'tankFuelAdd\' in table \'FuelerReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFuelerReport.tankFuelAddColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double pointValue {
                get {
                    try {
                        return ((double)(this[this.tableFuelerReport.pointValueColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'pointValue\' in table \'FuelerReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFuelerReport.pointValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string driverName {
                get {
                    try {
                        return ((string)(this[this.tableFuelerReport.driverNameColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'driverName\' in table \'FuelerReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFuelerReport.driverNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mobitelsRow mobitelsRow {
                get {
                    return ((mobitelsRow)(this.GetParentRow(this.Table.ParentRelations["mobitels_FuelerReport"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["mobitels_FuelerReport"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dataviewRow dataviewRow {
                get {
                    return ((dataviewRow)(this.GetParentRow(this.Table.ParentRelations["dataview_FuelerReport"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["dataview_FuelerReport"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sensorsRow sensorsRow {
                get {
                    return ((sensorsRow)(this.GetParentRow(this.Table.ParentRelations["sensors_FuelerReport"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["sensors_FuelerReport"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Ismobitel_idNull() {
                return this.IsNull(this.tableFuelerReport.mobitel_idColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setmobitel_idNull() {
                this[this.tableFuelerReport.mobitel_idColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLocationNull() {
                return this.IsNull(this.tableFuelerReport.LocationColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLocationNull() {
                this[this.tableFuelerReport.LocationColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IschangeValueNull() {
                return this.IsNull(this.tableFuelerReport.changeValueColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetchangeValueNull() {
                this[this.tableFuelerReport.changeValueColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDataGPS_IDNull() {
                return this.IsNull(this.tableFuelerReport.DataGPS_IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDataGPS_IDNull() {
                this[this.tableFuelerReport.DataGPS_IDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Issensor_idNull() {
                return this.IsNull(this.tableFuelerReport.sensor_idColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setsensor_idNull() {
                this[this.tableFuelerReport.sensor_idColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IstimeStartNull() {
                return this.IsNull(this.tableFuelerReport.timeStartColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SettimeStartNull() {
                this[this.tableFuelerReport.timeStartColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IstimeEndNull() {
                return this.IsNull(this.tableFuelerReport.timeEndColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SettimeEndNull() {
                this[this.tableFuelerReport.timeEndColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfillUpNull() {
                return this.IsNull(this.tableFuelerReport.fillUpColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfillUpNull() {
                this[this.tableFuelerReport.fillUpColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IstankFuelAddNull() {
                return this.IsNull(this.tableFuelerReport.tankFuelAddColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SettankFuelAddNull() {
                this[this.tableFuelerReport.tankFuelAddColumn] = global::System.Convert.DBNull;
            }
        }
    }
}
