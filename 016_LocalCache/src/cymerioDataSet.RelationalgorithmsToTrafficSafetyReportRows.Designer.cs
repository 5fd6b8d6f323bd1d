using System;
using System.Data;
using System.Diagnostics;
namespace LocalCache {
    public partial class cymerioDataSet : DataSet {
        public partial class relationalgorithmsRow : DataRow {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public cymerioDataSet.sensorsRow sensorsRow {
                get {
                    return ((cymerioDataSet.sensorsRow)(this.GetParentRow(this.Table.ParentRelations["sensors_relationalgorithms"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["sensors_relationalgorithms"]);
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public cymerioDataSet.sensoralgorithmsRow sensoralgorithmsRow {
                get {
                    return ((cymerioDataSet.sensoralgorithmsRow)(this.GetParentRow(this.Table.ParentRelations["relationalgorithms_sensoralgorithms"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["relationalgorithms_sensoralgorithms"]);
                }
            }
        }
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class RotateValueRow : DataRow {
            
            private RotateValueDataTable tableRotateValue;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal RotateValueRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableRotateValue = ((RotateValueDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long DataGPS_ID {
                get {
                    return ((long)(this[this.tableRotateValue.DataGPS_IDColumn]));
                }
                set {
                    this[this.tableRotateValue.DataGPS_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Sensor_ID {
                get {
                    try {
                        return ((int)(this[this.tableRotateValue.Sensor_IDColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Sensor_ID\' in table \'RotateValue\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRotateValue.Sensor_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Value {
                get {
                    try {
                        return ((double)(this[this.tableRotateValue.ValueColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Value\' in table \'RotateValue\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRotateValue.ValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Mobitel_ID {
                get {
                    try {
                        return ((int)(this[this.tableRotateValue.Mobitel_IDColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Mobitel_ID\' in table \'RotateValue\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRotateValue.Mobitel_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public cymerioDataSet.dataviewRow dataviewRow {
                get {
                    return ((cymerioDataSet.dataviewRow)(this.GetParentRow(this.Table.ParentRelations["dataview_RotateValue"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["dataview_RotateValue"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public cymerioDataSet.mobitelsRow mobitelsRow {
                get {
                    return ((cymerioDataSet.mobitelsRow)(this.GetParentRow(this.Table.ParentRelations["mobitels_RotateValue"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["mobitels_RotateValue"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public cymerioDataSet.sensorsRow sensorsRow {
                get {
                    return ((cymerioDataSet.sensorsRow)(this.GetParentRow(this.Table.ParentRelations["sensors_RotateValue"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["sensors_RotateValue"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSensor_IDNull() {
                return this.IsNull(this.tableRotateValue.Sensor_IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSensor_IDNull() {
                this[this.tableRotateValue.Sensor_IDColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsValueNull() {
                return this.IsNull(this.tableRotateValue.ValueColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetValueNull() {
                this[this.tableRotateValue.ValueColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMobitel_IDNull() {
                return this.IsNull(this.tableRotateValue.Mobitel_IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMobitel_IDNull() {
                this[this.tableRotateValue.Mobitel_IDColumn] = System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class sensorcoefficientRow : DataRow {
            
            private sensorcoefficientDataTable tablesensorcoefficient;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal sensorcoefficientRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tablesensorcoefficient = ((sensorcoefficientDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int id {
                get {
                    return ((int)(this[this.tablesensorcoefficient.idColumn]));
                }
                set {
                    this[this.tablesensorcoefficient.idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double UserValue {
                get {
                    return ((double)(this[this.tablesensorcoefficient.UserValueColumn]));
                }
                set {
                    this[this.tablesensorcoefficient.UserValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double SensorValue {
                get {
                    return ((double)(this[this.tablesensorcoefficient.SensorValueColumn]));
                }
                set {
                    this[this.tablesensorcoefficient.SensorValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double K {
                get {
                    return ((double)(this[this.tablesensorcoefficient.KColumn]));
                }
                set {
                    this[this.tablesensorcoefficient.KColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double b {
                get {
                    return ((double)(this[this.tablesensorcoefficient.bColumn]));
                }
                set {
                    this[this.tablesensorcoefficient.bColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Sensor_id {
                get {
                    try {
                        return ((int)(this[this.tablesensorcoefficient.Sensor_idColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Sensor_id\' in table \'sensorcoefficient\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesensorcoefficient.Sensor_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public cymerioDataSet.sensorsRow sensorsRow {
                get {
                    return ((cymerioDataSet.sensorsRow)(this.GetParentRow(this.Table.ParentRelations["sensors_sensorcoefficient"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["sensors_sensorcoefficient"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSensor_idNull() {
                return this.IsNull(this.tablesensorcoefficient.Sensor_idColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSensor_idNull() {
                this[this.tablesensorcoefficient.Sensor_idColumn] = System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class RotateReportRow : DataRow {
            
            private RotateReportDataTable tableRotateReport;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal RotateReportRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableRotateReport = ((RotateReportDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Id {
                get {
                    return ((int)(this[this.tableRotateReport.IdColumn]));
                }
                set {
                    this[this.tableRotateReport.IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MobitelId {
                get {
                    return ((int)(this[this.tableRotateReport.MobitelIdColumn]));
                }
                set {
                    this[this.tableRotateReport.MobitelIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string State {
                get {
                    return ((string)(this[this.tableRotateReport.StateColumn]));
                }
                set {
                    this[this.tableRotateReport.StateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Location {
                get {
                    try {
                        return ((string)(this[this.tableRotateReport.LocationColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Location\' in table \'RotateReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRotateReport.LocationColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime InitialTime {
                get {
                    return ((global::System.DateTime)(this[this.tableRotateReport.InitialTimeColumn]));
                }
                set {
                    this[this.tableRotateReport.InitialTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long InitialPointId {
                get {
                    return ((long)(this[this.tableRotateReport.InitialPointIdColumn]));
                }
                set {
                    this[this.tableRotateReport.InitialPointIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime FinalTime {
                get {
                    return ((global::System.DateTime)(this[this.tableRotateReport.FinalTimeColumn]));
                }
                set {
                    this[this.tableRotateReport.FinalTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long FinalPointId {
                get {
                    return ((long)(this[this.tableRotateReport.FinalPointIdColumn]));
                }
                set {
                    this[this.tableRotateReport.FinalPointIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.TimeSpan Interval {
                get {
                    return ((global::System.TimeSpan)(this[this.tableRotateReport.IntervalColumn]));
                }
                set {
                    this[this.tableRotateReport.IntervalColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.TimeSpan BreakTime {
                get {
                    try {
                        return ((global::System.TimeSpan)(this[this.tableRotateReport.BreakTimeColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'BreakTime\' in table \'RotateReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRotateReport.BreakTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLocationNull() {
                return this.IsNull(this.tableRotateReport.LocationColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLocationNull() {
                this[this.tableRotateReport.LocationColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBreakTimeNull() {
                return this.IsNull(this.tableRotateReport.BreakTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBreakTimeNull() {
                this[this.tableRotateReport.BreakTimeColumn] = System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class FuelReportRow : DataRow {
            
            private FuelReportDataTable tableFuelReport;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal FuelReportRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableFuelReport = ((FuelReportDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int id {
                get {
                    return ((int)(this[this.tableFuelReport.idColumn]));
                }
                set {
                    this[this.tableFuelReport.idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long DataGPS_ID {
                get {
                    try {
                        return ((long)(this[this.tableFuelReport.DataGPS_IDColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'DataGPS_ID\' in table \'FuelReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFuelReport.DataGPS_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int mobitel_id {
                get {
                    try {
                        return ((int)(this[this.tableFuelReport.mobitel_idColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'mobitel_id\' in table \'FuelReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFuelReport.mobitel_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int sensor_id {
                get {
                    try {
                        return ((int)(this[this.tableFuelReport.sensor_idColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'sensor_id\' in table \'FuelReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFuelReport.sensor_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime time_ {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableFuelReport.time_Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'time_\' in table \'FuelReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFuelReport.time_Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double dValue {
                get {
                    try {
                        return ((double)(this[this.tableFuelReport.dValueColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'dValue\' in table \'FuelReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFuelReport.dValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double beginValue {
                get {
                    try {
                        return ((double)(this[this.tableFuelReport.beginValueColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'beginValue\' in table \'FuelReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFuelReport.beginValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double endValue {
                get {
                    try {
                        return ((double)(this[this.tableFuelReport.endValueColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'endValue\' in table \'FuelReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFuelReport.endValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Location {
                get {
                    try {
                        return ((string)(this[this.tableFuelReport.LocationColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Location\' in table \'FuelReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFuelReport.LocationColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double pointValue {
                get {
                    try {
                        return ((double)(this[this.tableFuelReport.pointValueColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'pointValue\' in table \'FuelReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableFuelReport.pointValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public cymerioDataSet.mobitelsRow mobitelsRow {
                get {
                    return ((cymerioDataSet.mobitelsRow)(this.GetParentRow(this.Table.ParentRelations["mobitels_FuelReport"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["mobitels_FuelReport"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public cymerioDataSet.dataviewRow dataviewRow {
                get {
                    return ((cymerioDataSet.dataviewRow)(this.GetParentRow(this.Table.ParentRelations["dataview_FuelReport"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["dataview_FuelReport"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public cymerioDataSet.sensorsRow sensorsRow {
                get {
                    return ((cymerioDataSet.sensorsRow)(this.GetParentRow(this.Table.ParentRelations["sensors_FuelReport"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["sensors_FuelReport"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDataGPS_IDNull() {
                return this.IsNull(this.tableFuelReport.DataGPS_IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDataGPS_IDNull() {
                this[this.tableFuelReport.DataGPS_IDColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Ismobitel_idNull() {
                return this.IsNull(this.tableFuelReport.mobitel_idColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setmobitel_idNull() {
                this[this.tableFuelReport.mobitel_idColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Issensor_idNull() {
                return this.IsNull(this.tableFuelReport.sensor_idColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setsensor_idNull() {
                this[this.tableFuelReport.sensor_idColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Istime_Null() {
                return this.IsNull(this.tableFuelReport.time_Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Settime_Null() {
                this[this.tableFuelReport.time_Column] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsdValueNull() {
                return this.IsNull(this.tableFuelReport.dValueColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetdValueNull() {
                this[this.tableFuelReport.dValueColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsbeginValueNull() {
                return this.IsNull(this.tableFuelReport.beginValueColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetbeginValueNull() {
                this[this.tableFuelReport.beginValueColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsendValueNull() {
                return this.IsNull(this.tableFuelReport.endValueColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetendValueNull() {
                this[this.tableFuelReport.endValueColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLocationNull() {
                return this.IsNull(this.tableFuelReport.LocationColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLocationNull() {
                this[this.tableFuelReport.LocationColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IspointValueNull() {
                return this.IsNull(this.tableFuelReport.pointValueColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetpointValueNull() {
                this[this.tableFuelReport.pointValueColumn] = System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class TrafficSafetyReportRow : DataRow {
            
            private TrafficSafetyReportDataTable tableTrafficSafetyReport;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TrafficSafetyReportRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableTrafficSafetyReport = ((TrafficSafetyReportDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Mobitel_id {
                get {
                    try {
                        return ((int)(this[this.tableTrafficSafetyReport.Mobitel_idColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Mobitel_id\' in table \'TrafficSafetyReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrafficSafetyReport.Mobitel_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableTrafficSafetyReport.NameColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Name\' in table \'TrafficSafetyReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrafficSafetyReport.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Travel {
                get {
                    try {
                        return ((double)(this[this.tableTrafficSafetyReport.TravelColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Travel\' in table \'TrafficSafetyReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrafficSafetyReport.TravelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double SpeedMax {
                get {
                    try {
                        return ((double)(this[this.tableTrafficSafetyReport.SpeedMaxColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'SpeedMax\' in table \'TrafficSafetyReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrafficSafetyReport.SpeedMaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double AccelMax {
                get {
                    try {
                        return ((double)(this[this.tableTrafficSafetyReport.AccelMaxColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'AccelMax\' in table \'TrafficSafetyReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrafficSafetyReport.AccelMaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double BreakMax {
                get {
                    try {
                        return ((double)(this[this.tableTrafficSafetyReport.BreakMaxColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'BreakMax\' in table \'TrafficSafetyReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrafficSafetyReport.BreakMaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int AccelCount {
                get {
                    try {
                        return ((int)(this[this.tableTrafficSafetyReport.AccelCountColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'AccelCount\' in table \'TrafficSafetyReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrafficSafetyReport.AccelCountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BreakCount {
                get {
                    try {
                        return ((int)(this[this.tableTrafficSafetyReport.BreakCountColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'BreakCount\' in table \'TrafficSafetyReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrafficSafetyReport.BreakCountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.TimeSpan SpeedTreshold {
                get {
                    try {
                        return ((global::System.TimeSpan)(this[this.tableTrafficSafetyReport.SpeedTresholdColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'SpeedTreshold\' in table \'TrafficSafetyReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrafficSafetyReport.SpeedTresholdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Ka {
                get {
                    try {
                        return ((double)(this[this.tableTrafficSafetyReport.KaColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Ka\' in table \'TrafficSafetyReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrafficSafetyReport.KaColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Kb {
                get {
                    try {
                        return ((double)(this[this.tableTrafficSafetyReport.KbColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Kb\' in table \'TrafficSafetyReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrafficSafetyReport.KbColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Kv {
                get {
                    try {
                        return ((double)(this[this.tableTrafficSafetyReport.KvColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Kv\' in table \'TrafficSafetyReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrafficSafetyReport.KvColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Mark {
                get {
                    try {
                        return ((string)(this[this.tableTrafficSafetyReport.MarkColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Mark\' in table \'TrafficSafetyReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrafficSafetyReport.MarkColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Model {
                get {
                    try {
                        return ((string)(this[this.tableTrafficSafetyReport.ModelColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Model\' in table \'TrafficSafetyReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrafficSafetyReport.ModelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string NamberPlate {
                get {
                    try {
                        return ((string)(this[this.tableTrafficSafetyReport.NamberPlateColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'NamberPlate\' in table \'TrafficSafetyReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrafficSafetyReport.NamberPlateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Driver {
                get {
                    try {
                        return ((string)(this[this.tableTrafficSafetyReport.DriverColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Driver\' in table \'TrafficSafetyReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrafficSafetyReport.DriverColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public cymerioDataSet.mobitelsRow mobitelsRow {
                get {
                    return ((cymerioDataSet.mobitelsRow)(this.GetParentRow(this.Table.ParentRelations["mobitels_trafficSafetyReport"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["mobitels_trafficSafetyReport"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMobitel_idNull() {
                return this.IsNull(this.tableTrafficSafetyReport.Mobitel_idColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMobitel_idNull() {
                this[this.tableTrafficSafetyReport.Mobitel_idColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableTrafficSafetyReport.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableTrafficSafetyReport.NameColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTravelNull() {
                return this.IsNull(this.tableTrafficSafetyReport.TravelColumn);
            }
        }
    }
}

#pragma warning restore 1591
