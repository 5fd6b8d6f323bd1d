namespace LocalCache {
    
    
    public partial class cymerioDataSet : global::System.Data.DataSet {
        public partial class TrafficSafetyReportRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTravelNull() {
                this[this.tableTrafficSafetyReport.TravelColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSpeedMaxNull() {
                return this.IsNull(this.tableTrafficSafetyReport.SpeedMaxColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSpeedMaxNull() {
                this[this.tableTrafficSafetyReport.SpeedMaxColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAccelMaxNull() {
                return this.IsNull(this.tableTrafficSafetyReport.AccelMaxColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAccelMaxNull() {
                this[this.tableTrafficSafetyReport.AccelMaxColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBreakMaxNull() {
                return this.IsNull(this.tableTrafficSafetyReport.BreakMaxColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBreakMaxNull() {
                this[this.tableTrafficSafetyReport.BreakMaxColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAccelCountNull() {
                return this.IsNull(this.tableTrafficSafetyReport.AccelCountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAccelCountNull() {
                this[this.tableTrafficSafetyReport.AccelCountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBreakCountNull() {
                return this.IsNull(this.tableTrafficSafetyReport.BreakCountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBreakCountNull() {
                this[this.tableTrafficSafetyReport.BreakCountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSpeedTresholdNull() {
                return this.IsNull(this.tableTrafficSafetyReport.SpeedTresholdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSpeedTresholdNull() {
                this[this.tableTrafficSafetyReport.SpeedTresholdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsKaNull() {
                return this.IsNull(this.tableTrafficSafetyReport.KaColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetKaNull() {
                this[this.tableTrafficSafetyReport.KaColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsKbNull() {
                return this.IsNull(this.tableTrafficSafetyReport.KbColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetKbNull() {
                this[this.tableTrafficSafetyReport.KbColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsKvNull() {
                return this.IsNull(this.tableTrafficSafetyReport.KvColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetKvNull() {
                this[this.tableTrafficSafetyReport.KvColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMarkNull() {
                return this.IsNull(this.tableTrafficSafetyReport.MarkColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMarkNull() {
                this[this.tableTrafficSafetyReport.MarkColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModelNull() {
                return this.IsNull(this.tableTrafficSafetyReport.ModelColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModelNull() {
                this[this.tableTrafficSafetyReport.ModelColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNamberPlateNull() {
                return this.IsNull(this.tableTrafficSafetyReport.NamberPlateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNamberPlateNull() {
                this[this.tableTrafficSafetyReport.NamberPlateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDriverNull() {
                return this.IsNull(this.tableTrafficSafetyReport.DriverColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDriverNull() {
                this[this.tableTrafficSafetyReport.DriverColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class TrafficDetailReportRow : global::System.Data.DataRow {
            
            private TrafficDetailReportDataTable tableTrafficDetailReport;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TrafficDetailReportRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTrafficDetailReport = ((TrafficDetailReportDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Mobitel_id {
                get {
                    try {
                        return ((int)(this[this.tableTrafficDetailReport.Mobitel_idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Mobitel_id\' in table \'TrafficDetailReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrafficDetailReport.Mobitel_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Speed {
                get {
                    try {
                        return ((double)(this[this.tableTrafficDetailReport.SpeedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Speed\' in table \'TrafficDetailReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrafficDetailReport.SpeedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Accel {
                get {
                    try {
                        return ((double)(this[this.tableTrafficDetailReport.AccelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Accel\' in table \'TrafficDetailReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrafficDetailReport.AccelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Break {
                get {
                    try {
                        return ((double)(this[this.tableTrafficDetailReport.BreakColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Break\' in table \'TrafficDetailReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrafficDetailReport.BreakColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Location {
                get {
                    try {
                        return ((string)(this[this.tableTrafficDetailReport.LocationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Location\' in table \'TrafficDetailReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrafficDetailReport.LocationColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Time {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableTrafficDetailReport.TimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Time\' in table \'TrafficDetailReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrafficDetailReport.TimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableTrafficDetailReport.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'TrafficDetailReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrafficDetailReport.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long DataGps_ID {
                get {
                    try {
                        return ((long)(this[this.tableTrafficDetailReport.DataGps_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DataGps_ID\' in table \'TrafficDetailReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrafficDetailReport.DataGps_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DescribeEvent {
                get {
                    if ((this.IsDescribeEventNull() == true)) {
                        return null;
                    }
                    else {
                        return ((string)(this[this.tableTrafficDetailReport.DescribeEventColumn]));
                    }
                }
                set {
                    this[this.tableTrafficDetailReport.DescribeEventColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.TimeSpan Duration {
                get {
                    try {
                        return ((global::System.TimeSpan)(this[this.tableTrafficDetailReport.DurationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Duration\' in table \'TrafficDetailReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrafficDetailReport.DurationColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double MaxValue {
                get {
                    try {
                        return ((double)(this[this.tableTrafficDetailReport.MaxValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MaxValue\' in table \'TrafficDetailReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrafficDetailReport.MaxValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double MiddleValue {
                get {
                    try {
                        return ((double)(this[this.tableTrafficDetailReport.MiddleValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MiddleValue\' in table \'TrafficDetailReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrafficDetailReport.MiddleValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long FinalPointId {
                get {
                    try {
                        return ((long)(this[this.tableTrafficDetailReport.FinalPointIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FinalPointId\' in table \'TrafficDetailReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTrafficDetailReport.FinalPointIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mobitelsRow mobitelsRow {
                get {
                    return ((mobitelsRow)(this.GetParentRow(this.Table.ParentRelations["mobitels_TrafficDetailReport"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["mobitels_TrafficDetailReport"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dataviewRow dataviewRow {
                get {
                    return ((dataviewRow)(this.GetParentRow(this.Table.ParentRelations["dataview_TrafficDetailReport"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["dataview_TrafficDetailReport"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMobitel_idNull() {
                return this.IsNull(this.tableTrafficDetailReport.Mobitel_idColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMobitel_idNull() {
                this[this.tableTrafficDetailReport.Mobitel_idColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSpeedNull() {
                return this.IsNull(this.tableTrafficDetailReport.SpeedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSpeedNull() {
                this[this.tableTrafficDetailReport.SpeedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAccelNull() {
                return this.IsNull(this.tableTrafficDetailReport.AccelColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAccelNull() {
                this[this.tableTrafficDetailReport.AccelColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBreakNull() {
                return this.IsNull(this.tableTrafficDetailReport.BreakColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBreakNull() {
                this[this.tableTrafficDetailReport.BreakColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLocationNull() {
                return this.IsNull(this.tableTrafficDetailReport.LocationColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLocationNull() {
                this[this.tableTrafficDetailReport.LocationColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTimeNull() {
                return this.IsNull(this.tableTrafficDetailReport.TimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTimeNull() {
                this[this.tableTrafficDetailReport.TimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableTrafficDetailReport.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableTrafficDetailReport.NameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDataGps_IDNull() {
                return this.IsNull(this.tableTrafficDetailReport.DataGps_IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDataGps_IDNull() {
                this[this.tableTrafficDetailReport.DataGps_IDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescribeEventNull() {
                return this.IsNull(this.tableTrafficDetailReport.DescribeEventColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescribeEventNull() {
                this[this.tableTrafficDetailReport.DescribeEventColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDurationNull() {
                return this.IsNull(this.tableTrafficDetailReport.DurationColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDurationNull() {
                this[this.tableTrafficDetailReport.DurationColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMaxValueNull() {
                return this.IsNull(this.tableTrafficDetailReport.MaxValueColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMaxValueNull() {
                this[this.tableTrafficDetailReport.MaxValueColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMiddleValueNull() {
                return this.IsNull(this.tableTrafficDetailReport.MiddleValueColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMiddleValueNull() {
                this[this.tableTrafficDetailReport.MiddleValueColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFinalPointIdNull() {
                return this.IsNull(this.tableTrafficDetailReport.FinalPointIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFinalPointIdNull() {
                this[this.tableTrafficDetailReport.FinalPointIdColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class teamRow : global::System.Data.DataRow {
            
            private teamDataTable tableteam;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal teamRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableteam = ((teamDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int id {
                get {
                    return ((int)(this[this.tableteam.idColumn]));
                }
                set {
                    this[this.tableteam.idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    return ((string)(this[this.tableteam.NameColumn]));
                }
                set {
                    this[this.tableteam.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Descr {
                get {
                    if ((this.IsDescrNull() == true)) {
                        return null;
                    }
                    else {
                        return ((string)(this[this.tableteam.DescrColumn]));
                    }
                }
                set {
                    this[this.tableteam.DescrColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Setting_id {
                get {
                    try {
                        return ((int)(this[this.tableteam.Setting_idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Setting_id\' in table \'team\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableteam.Setting_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public settingRow settingRow {
                get {
                    return ((settingRow)(this.GetParentRow(this.Table.ParentRelations["team_setting"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["team_setting"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescrNull() {
                return this.IsNull(this.tableteam.DescrColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescrNull() {
                this[this.tableteam.DescrColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSetting_idNull() {
                return this.IsNull(this.tableteam.Setting_idColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSetting_idNull() {
                this[this.tableteam.Setting_idColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RevolutionBandRow[] GetRevolutionBandRows() {
                if ((this.Table.ChildRelations["team_RevolutionBand"] == null)) {
                    return new RevolutionBandRow[0];
                }
                else {
                    return ((RevolutionBandRow[])(base.GetChildRows(this.Table.ChildRelations["team_RevolutionBand"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public vehicleRow[] GetvehicleRows() {
                if ((this.Table.ChildRelations["team_vehicle"] == null)) {
                    return new vehicleRow[0];
                }
                else {
                    return ((vehicleRow[])(base.GetChildRows(this.Table.ChildRelations["team_vehicle"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReferenceVehicalRow[] GetReferenceVehicalRows() {
                if ((this.Table.ChildRelations["team_ReferenceVehical"] == null)) {
                    return new ReferenceVehicalRow[0];
                }
                else {
                    return ((ReferenceVehicalRow[])(base.GetChildRows(this.Table.ChildRelations["team_ReferenceVehical"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class driverRow : global::System.Data.DataRow {
            
            private driverDataTable tabledriver;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal driverRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabledriver = ((driverDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int id {
                get {
                    return ((int)(this[this.tabledriver.idColumn]));
                }
                set {
                    this[this.tabledriver.idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Family {
                get {
                    return ((string)(this[this.tabledriver.FamilyColumn]));
                }
                set {
                    this[this.tabledriver.FamilyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tabledriver.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'driver\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledriver.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime ByrdDay {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tabledriver.ByrdDayColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ByrdDay\' in table \'driver\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledriver.ByrdDayColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Category {
                get {
                    if ((this.IsCategoryNull() == true)) {
                        return null;
                    }
                    else {
                        return ((string)(this[this.tabledriver.CategoryColumn]));
                    }
                }
                set {
                    this[this.tabledriver.CategoryColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Permis {
                get {
                    if ((this.IsPermisNull() == true)) {
                        return null;
                    }
                    else {
                        return ((string)(this[this.tabledriver.PermisColumn]));
                    }
                }
                set {
                    this[this.tabledriver.PermisColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] foto {
                get {
                    try {
                        return ((byte[])(this[this.tabledriver.fotoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'foto\' in table \'driver\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledriver.fotoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FullName {
                get {
                    if ((this.IsFullNameNull() == true)) {
                        return null;
                    }
                    else {
                        return ((string)(this[this.tabledriver.FullNameColumn]));
                    }
                }
                set {
                    this[this.tabledriver.FullNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ushort Identifier {
                get {
                    try {
                        return ((ushort)(this[this.tabledriver.IdentifierColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Identifier\' in table \'driver\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledriver.IdentifierColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tabledriver.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tabledriver.NameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsByrdDayNull() {
                return this.IsNull(this.tabledriver.ByrdDayColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetByrdDayNull() {
                this[this.tabledriver.ByrdDayColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCategoryNull() {
                return this.IsNull(this.tabledriver.CategoryColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCategoryNull() {
                this[this.tabledriver.CategoryColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPermisNull() {
                return this.IsNull(this.tabledriver.PermisColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPermisNull() {
                this[this.tabledriver.PermisColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfotoNull() {
                return this.IsNull(this.tabledriver.fotoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfotoNull() {
                this[this.tabledriver.fotoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFullNameNull() {
                return this.IsNull(this.tabledriver.FullNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFullNameNull() {
                this[this.tabledriver.FullNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIdentifierNull() {
                return this.IsNull(this.tabledriver.IdentifierColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIdentifierNull() {
                this[this.tabledriver.IdentifierColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public vehicleRow[] GetvehicleRows() {
                if ((this.Table.ChildRelations["driver_vehicle"] == null)) {
                    return new vehicleRow[0];
                }
                else {
                    return ((vehicleRow[])(base.GetChildRows(this.Table.ChildRelations["driver_vehicle"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReferenceVehicalRow[] GetReferenceVehicalRows() {
                if ((this.Table.ChildRelations["FK_driver_ReferenceVehical"] == null)) {
                    return new ReferenceVehicalRow[0];
                }
                else {
                    return ((ReferenceVehicalRow[])(base.GetChildRows(this.Table.ChildRelations["FK_driver_ReferenceVehical"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ReferenceVehicalRow : global::System.Data.DataRow {
            
            private ReferenceVehicalDataTable tableReferenceVehical;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ReferenceVehicalRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableReferenceVehical = ((ReferenceVehicalDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Mobitel_id {
                get {
                    return ((int)(this[this.tableReferenceVehical.Mobitel_idColumn]));
                }
                set {
                    this[this.tableReferenceVehical.Mobitel_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Num_TT {
                get {
                    if ((this.IsNum_TTNull() == true)) {
                        return null;
                    }
                    else {
                        return ((string)(this[this.tableReferenceVehical.Num_TTColumn]));
                    }
                }
                set {
                    this[this.tableReferenceVehical.Num_TTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string sim {
                get {
                    try {
                        return ((string)(this[this.tableReferenceVehical.simColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'sim\' in table \'ReferenceVehical\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableReferenceVehical.simColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string NumberPlate {
                get {
                    if ((this.IsNumberPlateNull() == true)) {
                        return null;
                    }
                    else {
                        return ((string)(this[this.tableReferenceVehical.NumberPlateColumn]));
                    }
                }
                set {
                    this[this.tableReferenceVehical.NumberPlateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Make {
                get {
                    if ((this.IsMakeNull() == true)) {
                        return null;
                    }
                    else {
                        return ((string)(this[this.tableReferenceVehical.MakeColumn]));
                    }
                }
                set {
                    this[this.tableReferenceVehical.MakeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Model {
                get {
                    if ((this.IsModelNull() == true)) {
                        return null;
                    }
                    else {
                        return ((string)(this[this.tableReferenceVehical.ModelColumn]));
                    }
                }
                set {
                    this[this.tableReferenceVehical.ModelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Team {
                get {
                    if ((this.IsTeamNull() == true)) {
                        return null;
                    }
                    else {
                        return ((string)(this[this.tableReferenceVehical.TeamColumn]));
                    }
                }
                set {
                    this[this.tableReferenceVehical.TeamColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DriverName {
                get {
                    if ((this.IsDriverNameNull() == true)) {
                        return null;
                    }
                    else {
                        return ((string)(this[this.tableReferenceVehical.DriverNameColumn]));
                    }
                }
                set {
                    this[this.tableReferenceVehical.DriverNameColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
