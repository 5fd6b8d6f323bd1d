namespace LocalCache {
    using System;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class cymerioDataSet : global::System.Data.DataSet {
		/// <summary>
		///Represents strongly named DataRow class.
		///</summary>
		public partial class flowmeterReportRow : global::System.Data.DataRow {

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsbeginTimeNull() {
				return this.IsNull(this.tableflowmeterReport.beginTimeColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetbeginTimeNull() {
				this[this.tableflowmeterReport.beginTimeColumn] = global::System.Convert.DBNull;
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsendTimeNull() {
				return this.IsNull(this.tableflowmeterReport.endTimeColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetendTimeNull() {
				this[this.tableflowmeterReport.endTimeColumn] = global::System.Convert.DBNull;
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool Isbegin_idNull() {
				return this.IsNull(this.tableflowmeterReport.begin_idColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void Setbegin_idNull() {
				this[this.tableflowmeterReport.begin_idColumn] = global::System.Convert.DBNull;
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool Isend_idNull() {
				return this.IsNull(this.tableflowmeterReport.end_idColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void Setend_idNull() {
				this[this.tableflowmeterReport.end_idColumn] = global::System.Convert.DBNull;
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsdurationNull() {
				return this.IsNull(this.tableflowmeterReport.durationColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetdurationNull() {
				this[this.tableflowmeterReport.durationColumn] = global::System.Convert.DBNull;
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IstravelNull() {
				return this.IsNull(this.tableflowmeterReport.travelColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SettravelNull() {
				this[this.tableflowmeterReport.travelColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsfuelRateNull() {
				return this.IsNull(this.tableflowmeterReport.fuelRateColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetfuelRateNull() {
				this[this.tableflowmeterReport.fuelRateColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsidleFuelRateNull() {
				return this.IsNull(this.tableflowmeterReport.idleFuelRateColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetidleFuelRateNull() {
				this[this.tableflowmeterReport.idleFuelRateColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsmoveFuelRateNull() {
				return this.IsNull(this.tableflowmeterReport.moveFuelRateColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetmoveFuelRateNull() {
				this[this.tableflowmeterReport.moveFuelRateColumn] = global::System.Convert.DBNull;
			}
		}
		
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		public partial class KilometrageReportRow : global::System.Data.DataRow {
			private KilometrageReportDataTable tableKilometrageReport;

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			internal KilometrageReportRow(global::System.Data.DataRowBuilder rb) : 
					base(rb) {
				this.tableKilometrageReport = ((KilometrageReportDataTable)(this.Table));
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int Id {
				get {
					try {
						return ((int)(this[this.tableKilometrageReport.IdColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'Id\' in table \'KilometrageReport\' is DBNull.", e);
					}
				}
				set {
					this[this.tableKilometrageReport.IdColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int MobitelId {
				get {
					try {
						return ((int)(this[this.tableKilometrageReport.MobitelIdColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'MobitelId\' in table \'KilometrageReport\' is DBNull.", e);
					}
				}
				set {
					this[this.tableKilometrageReport.MobitelIdColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string State {
				get {
					try {
						return ((string)(this[this.tableKilometrageReport.StateColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'State\' in table \'KilometrageReport\' is DBNull.", e);
					}
				}
				set {
					this[this.tableKilometrageReport.StateColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string Location {
				get {
					if (this.IsLocationNull()) {
						return string.Empty;
					}
					return ((string)(this[this.tableKilometrageReport.LocationColumn]));
				}
				set {
					this[this.tableKilometrageReport.LocationColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public System.DateTime InitialTime {
				get {
					try {
						return ((global::System.DateTime)(this[this.tableKilometrageReport.InitialTimeColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'InitialTime\' in table \'KilometrageReport\' is DBNull.", e);
					}
				}
				set {
					this[this.tableKilometrageReport.InitialTimeColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public System.DateTime FinalTime {
				get {
					try {
						return ((global::System.DateTime)(this[this.tableKilometrageReport.FinalTimeColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'FinalTime\' in table \'KilometrageReport\' is DBNull.", e);
					}
				}
				set {
					this[this.tableKilometrageReport.FinalTimeColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public System.TimeSpan Interval {
				get {
					try {
						return ((global::System.TimeSpan)(this[this.tableKilometrageReport.IntervalColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'Interval\' in table \'KilometrageReport\' is DBNull.", e);
					}
				}
				set {
					this[this.tableKilometrageReport.IntervalColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public double Distance {
				get {
					try {
						return ((double)(this[this.tableKilometrageReport.DistanceColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'Distance\' in table \'KilometrageReport\' is DBNull.", e);
					}
				}
				set {
					this[this.tableKilometrageReport.DistanceColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public double MaxSpeed {
				get {
					try {
						return ((double)(this[this.tableKilometrageReport.MaxSpeedColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'MaxSpeed\' in table \'KilometrageReport\' is DBNull.", e);
					}
				}
				set {
					this[this.tableKilometrageReport.MaxSpeedColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public double AverageSpeed {
				get {
					try {
						return ((double)(this[this.tableKilometrageReport.AverageSpeedColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'AverageSpeed\' in table \'KilometrageReport\' is DBNull.", e);
					}
				}
				set {
					this[this.tableKilometrageReport.AverageSpeedColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public double Latitude {
				get {
					try {
						return ((double)(this[this.tableKilometrageReport.LatitudeColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'Latitude\' in table \'KilometrageReport\' is DBNull.", e);
					}
				}
				set {
					this[this.tableKilometrageReport.LatitudeColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public double Longitude {
				get {
					try {
						return ((double)(this[this.tableKilometrageReport.LongitudeColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'Longitude\' in table \'KilometrageReport\' is DBNull.", e);
					}
				}
				set {
					this[this.tableKilometrageReport.LongitudeColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public long InitialPointId {
				get {
					try {
						return ((long)(this[this.tableKilometrageReport.InitialPointIdColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'InitialPointId\' in table \'KilometrageReport\' is DBNull.", e);
					}
				}
				set {
					this[this.tableKilometrageReport.InitialPointIdColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public long FinalPointId {
				get {
					try {
						return ((long)(this[this.tableKilometrageReport.FinalPointIdColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'FinalPointId\' in table \'KilometrageReport\' is DBNull.", e);
					}
				}
				set {
					this[this.tableKilometrageReport.FinalPointIdColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public double GeneralDistance {
				get {
					try {
						return ((double)(this[this.tableKilometrageReport.GeneralDistanceColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'GeneralDistance\' in table \'KilometrageReport\' is DBNull.", e);
					}
				}
				set {
					this[this.tableKilometrageReport.GeneralDistanceColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public dataviewRow dataviewRow {
				get {
					return ((dataviewRow)(this.GetParentRow(this.Table.ParentRelations["dataview_KilometrageReport"])));
				}
				set {
					this.SetParentRow(value, this.Table.ParentRelations["dataview_KilometrageReport"]);
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public mobitelsRow mobitelsRow {
				get {
					return ((mobitelsRow)(this.GetParentRow(this.Table.ParentRelations["mobitels_KilometrageReport"])));
				}
				set {
					this.SetParentRow(value, this.Table.ParentRelations["mobitels_KilometrageReport"]);
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsIdNull() {
				return this.IsNull(this.tableKilometrageReport.IdColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetIdNull() {
				this[this.tableKilometrageReport.IdColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsMobitelIdNull() {
				return this.IsNull(this.tableKilometrageReport.MobitelIdColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetMobitelIdNull() {
				this[this.tableKilometrageReport.MobitelIdColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsStateNull() {
				return this.IsNull(this.tableKilometrageReport.StateColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetStateNull() {
				this[this.tableKilometrageReport.StateColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsLocationNull() {
				return this.IsNull(this.tableKilometrageReport.LocationColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetLocationNull() {
				this[this.tableKilometrageReport.LocationColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsInitialTimeNull() {
				return this.IsNull(this.tableKilometrageReport.InitialTimeColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetInitialTimeNull() {
				this[this.tableKilometrageReport.InitialTimeColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsFinalTimeNull() {
				return this.IsNull(this.tableKilometrageReport.FinalTimeColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetFinalTimeNull() {
				this[this.tableKilometrageReport.FinalTimeColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsIntervalNull() {
				return this.IsNull(this.tableKilometrageReport.IntervalColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetIntervalNull() {
				this[this.tableKilometrageReport.IntervalColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsDistanceNull() {
				return this.IsNull(this.tableKilometrageReport.DistanceColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetDistanceNull() {
				this[this.tableKilometrageReport.DistanceColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsMaxSpeedNull() {
				return this.IsNull(this.tableKilometrageReport.MaxSpeedColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetMaxSpeedNull() {
				this[this.tableKilometrageReport.MaxSpeedColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsAverageSpeedNull() {
				return this.IsNull(this.tableKilometrageReport.AverageSpeedColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetAverageSpeedNull() {
				this[this.tableKilometrageReport.AverageSpeedColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsLatitudeNull() {
				return this.IsNull(this.tableKilometrageReport.LatitudeColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetLatitudeNull() {
				this[this.tableKilometrageReport.LatitudeColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsLongitudeNull() {
				return this.IsNull(this.tableKilometrageReport.LongitudeColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetLongitudeNull() {
				this[this.tableKilometrageReport.LongitudeColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsInitialPointIdNull() {
				return this.IsNull(this.tableKilometrageReport.InitialPointIdColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetInitialPointIdNull() {
				this[this.tableKilometrageReport.InitialPointIdColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsFinalPointIdNull() {
				return this.IsNull(this.tableKilometrageReport.FinalPointIdColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetFinalPointIdNull() {
				this[this.tableKilometrageReport.FinalPointIdColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsGeneralDistanceNull() {
				return this.IsNull(this.tableKilometrageReport.GeneralDistanceColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetGeneralDistanceNull() {
				this[this.tableKilometrageReport.GeneralDistanceColumn] = global::System.Convert.DBNull;
			}
		}
		
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		public class SensorEventsTotalRow : global::System.Data.DataRow {
			private SensorEventsTotalDataTable tableSensorEventsTotal;

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			internal SensorEventsTotalRow(global::System.Data.DataRowBuilder rb) : 
					base(rb) {
				this.tableSensorEventsTotal = ((SensorEventsTotalDataTable)(this.Table));
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int Id {
				get {
					return ((int)(this[this.tableSensorEventsTotal.IdColumn]));
				}
				set {
					this[this.tableSensorEventsTotal.IdColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string Name {
				get {
					try {
						return ((string)(this[this.tableSensorEventsTotal.NameColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'SensorEventsTotal\' is DBNull.", e);
					}
				}
				set {
					this[this.tableSensorEventsTotal.NameColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int Count {
				get {
					try {
						return ((int)(this[this.tableSensorEventsTotal.CountColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'Count\' in table \'SensorEventsTotal\' is DBNull.", e);
					}
				}
				set {
					this[this.tableSensorEventsTotal.CountColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int MobitelId {
				get {
					try {
						return ((int)(this[this.tableSensorEventsTotal.MobitelIdColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'MobitelId\' in table \'SensorEventsTotal\' is DBNull.", e);
					}
				}
				set {
					this[this.tableSensorEventsTotal.MobitelIdColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsNameNull() {
				return this.IsNull(this.tableSensorEventsTotal.NameColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetNameNull() {
				this[this.tableSensorEventsTotal.NameColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsCountNull() {
				return this.IsNull(this.tableSensorEventsTotal.CountColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetCountNull() {
				this[this.tableSensorEventsTotal.CountColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsMobitelIdNull() {
				return this.IsNull(this.tableSensorEventsTotal.MobitelIdColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetMobitelIdNull() {
				this[this.tableSensorEventsTotal.MobitelIdColumn] = global::System.Convert.DBNull;
			}
		}
		
		/// <summary>
		///Represents strongly named DataRow class.
		///</summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		public partial class TachometerValueRow : global::System.Data.DataRow {
			
			private TachometerValueDataTable tableTachometerValue;
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			internal TachometerValueRow(global::System.Data.DataRowBuilder rb) : 
					base(rb) {
				this.tableTachometerValue = ((TachometerValueDataTable)(this.Table));
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public long Id {
				get {
					try {
						return ((long)(this[this.tableTachometerValue.IdColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'Id\' in table \'TachometerValue\' is DBNull.", e);
					}
				}
				set {
					this[this.tableTachometerValue.IdColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int SensorId {
				get {
					try {
						return ((int)(this[this.tableTachometerValue.SensorIdColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'SensorId\' in table \'TachometerValue\' is DBNull.", e);
					}
				}
				set {
					this[this.tableTachometerValue.SensorIdColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public double Value {
				get {
					try {
						return ((double)(this[this.tableTachometerValue.ValueColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'Value\' in table \'TachometerValue\' is DBNull.", e);
					}
				}
				set {
					this[this.tableTachometerValue.ValueColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int MobitelId {
				get {
					try {
						return ((int)(this[this.tableTachometerValue.MobitelIdColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'MobitelId\' in table \'TachometerValue\' is DBNull.", e);
					}
				}
				set {
					this[this.tableTachometerValue.MobitelIdColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public dataviewRow dataviewRow {
				get {
					return ((dataviewRow)(this.GetParentRow(this.Table.ParentRelations["dataview_TachometerValue"])));
				}
				set {
					this.SetParentRow(value, this.Table.ParentRelations["dataview_TachometerValue"]);
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public sensorsRow sensorsRow {
				get {
					return ((sensorsRow)(this.GetParentRow(this.Table.ParentRelations["sensors_TachometerValue"])));
				}
				set {
					this.SetParentRow(value, this.Table.ParentRelations["sensors_TachometerValue"]);
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public mobitelsRow mobitelsRow {
				get {
					return ((mobitelsRow)(this.GetParentRow(this.Table.ParentRelations["mobitels_TachometerValue"])));
				}
				set {
					this.SetParentRow(value, this.Table.ParentRelations["mobitels_TachometerValue"]);
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsIdNull() {
				return this.IsNull(this.tableTachometerValue.IdColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetIdNull() {
				this[this.tableTachometerValue.IdColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsSensorIdNull() {
				return this.IsNull(this.tableTachometerValue.SensorIdColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetSensorIdNull() {
				this[this.tableTachometerValue.SensorIdColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsValueNull() {
				return this.IsNull(this.tableTachometerValue.ValueColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetValueNull() {
				this[this.tableTachometerValue.ValueColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsMobitelIdNull() {
				return this.IsNull(this.tableTachometerValue.MobitelIdColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetMobitelIdNull() {
				this[this.tableTachometerValue.MobitelIdColumn] = global::System.Convert.DBNull;
			}
		}
		
		/// <summary>
		///Represents strongly named DataRow class.
		///</summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		public class StateRow : global::System.Data.DataRow {
			
			private StateDataTable tableState;
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			internal StateRow(global::System.Data.DataRowBuilder rb) : 
					base(rb) {
				this.tableState = ((StateDataTable)(this.Table));
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int Id {
				get {
					return ((int)(this[this.tableState.IdColumn]));
				}
				set {
					this[this.tableState.IdColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public double MinValue {
				get {
					return ((double)(this[this.tableState.MinValueColumn]));
				}
				set {
					this[this.tableState.MinValueColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public double MaxValue {
				get {
					return ((double)(this[this.tableState.MaxValueColumn]));
				}
				set {
					this[this.tableState.MaxValueColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string Title {
				get {
					return ((string)(this[this.tableState.TitleColumn]));
				}
				set {
					this[this.tableState.TitleColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int SensorId {
				get {
					try {
						return ((int)(this[this.tableState.SensorIdColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'SensorId\' in table \'State\' is DBNull.", e);
					}
				}
				set {
					this[this.tableState.SensorIdColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public sensorsRow sensorsRow {
				get {
					return ((sensorsRow)(this.GetParentRow(this.Table.ParentRelations["sensors_State"])));
				}
				set {
					this.SetParentRow(value, this.Table.ParentRelations["sensors_State"]);
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsSensorIdNull() {
				return this.IsNull(this.tableState.SensorIdColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetSensorIdNull() {
				this[this.tableState.SensorIdColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public TransitionRow[] GetTransitionRowsByState_Transition_Final() {
				if ((this.Table.ChildRelations["State_Transition_Final"] == null)) {
					return new TransitionRow[0];
				}
				else {
					return ((TransitionRow[])(base.GetChildRows(this.Table.ChildRelations["State_Transition_Final"])));
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public TransitionRow[] GetTransitionRowsByState_Transition_Initial() {
				if ((this.Table.ChildRelations["State_Transition_Initial"] == null)) {
					return new TransitionRow[0];
				}
				else {
					return ((TransitionRow[])(base.GetChildRows(this.Table.ChildRelations["State_Transition_Initial"])));
				}
			}
		}
		
		/// <summary>
		///Represents strongly named DataRow class.
		///</summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		public partial class TransitionRow : global::System.Data.DataRow {
			
			private TransitionDataTable tableTransition;
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			internal TransitionRow(global::System.Data.DataRowBuilder rb) : 
					base(rb) {
				this.tableTransition = ((TransitionDataTable)(this.Table));
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int Id {
				get {
					return ((int)(this[this.tableTransition.IdColumn]));
				}
				set {
					this[this.tableTransition.IdColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int InitialStateId {
				get {
					return ((int)(this[this.tableTransition.InitialStateIdColumn]));
				}
				set {
					this[this.tableTransition.InitialStateIdColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int FinalStateId {
				get {
					return ((int)(this[this.tableTransition.FinalStateIdColumn]));
				}
				set {
					this[this.tableTransition.FinalStateIdColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string Title {
				get {
					return ((string)(this[this.tableTransition.TitleColumn]));
				}
				set {
					this[this.tableTransition.TitleColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool Enabled {
				get {
					return ((bool)(this[this.tableTransition.EnabledColumn]));
				}
				set {
					this[this.tableTransition.EnabledColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public int SensorId {
				get {
					return ((int)(this[this.tableTransition.SensorIdColumn]));
				}
				set {
					this[this.tableTransition.SensorIdColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string IconName {
				get {
					return ((string)(this[this.tableTransition.IconNameColumn]));
				}
				set {
					this[this.tableTransition.IconNameColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string SoundName {
				get {
					return ((string)(this[this.tableTransition.SoundNameColumn]));
				}
				set {
					this[this.tableTransition.SoundNameColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool ViewInReport {
				get {
					return ((bool)(this[this.tableTransition.ViewInReportColumn]));
				}
				set {
					this[this.tableTransition.ViewInReportColumn] = value;
				}
			}
		}
	}
}

#pragma warning restore 1591
