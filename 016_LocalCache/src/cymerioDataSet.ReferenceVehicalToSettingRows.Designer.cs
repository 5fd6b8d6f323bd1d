namespace LocalCache {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class cymerioDataSet : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ReferenceVehicalRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Team_id {
                get {
                    try {
                        return ((int)(this[this.tableReferenceVehical.Team_idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Team_id\' in table \'ReferenceVehical\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableReferenceVehical.Team_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Driver_id {
                get {
                    try {
                        return ((int)(this[this.tableReferenceVehical.Driver_idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Driver_id\' in table \'ReferenceVehical\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableReferenceVehical.Driver_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int vehicle_id {
                get {
                    try {
                        return ((int)(this[this.tableReferenceVehical.vehicle_idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'vehicle_id\' in table \'ReferenceVehical\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableReferenceVehical.vehicle_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Check {
                get {
                    try {
                        return ((bool)(this[this.tableReferenceVehical.CheckColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Check\' in table \'ReferenceVehical\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableReferenceVehical.CheckColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int colorTrack {
                get {
                    try {
                        return ((int)(this[this.tableReferenceVehical.colorTrackColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'colorTrack\' in table \'ReferenceVehical\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableReferenceVehical.colorTrackColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime LastTimeGps {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableReferenceVehical.LastTimeGpsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LastTimeGps\' in table \'ReferenceVehical\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableReferenceVehical.LastTimeGpsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public driverRow driverRow {
                get {
                    return ((driverRow)(this.GetParentRow(this.Table.ParentRelations["FK_driver_ReferenceVehical"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_driver_ReferenceVehical"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public teamRow teamRow {
                get {
                    return ((teamRow)(this.GetParentRow(this.Table.ParentRelations["team_ReferenceVehical"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["team_ReferenceVehical"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mobitelsRow mobitelsRow {
                get {
                    return ((mobitelsRow)(this.GetParentRow(this.Table.ParentRelations["mobitels_ReferenceVehical"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["mobitels_ReferenceVehical"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public vehicleRow vehicleRow {
                get {
                    return ((vehicleRow)(this.GetParentRow(this.Table.ParentRelations["vehicle_ReferenceVehical"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["vehicle_ReferenceVehical"]);
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNum_TTNull() {
                return this.IsNull(this.tableReferenceVehical.Num_TTColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNum_TTNull() {
                this[this.tableReferenceVehical.Num_TTColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IssimNull() {
                return this.IsNull(this.tableReferenceVehical.simColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetsimNull() {
                this[this.tableReferenceVehical.simColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNumberPlateNull() {
                return this.IsNull(this.tableReferenceVehical.NumberPlateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNumberPlateNull() {
                this[this.tableReferenceVehical.NumberPlateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMakeNull() {
                return this.IsNull(this.tableReferenceVehical.MakeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMakeNull() {
                this[this.tableReferenceVehical.MakeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModelNull() {
                return this.IsNull(this.tableReferenceVehical.ModelColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModelNull() {
                this[this.tableReferenceVehical.ModelColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTeamNull() {
                return this.IsNull(this.tableReferenceVehical.TeamColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTeamNull() {
                this[this.tableReferenceVehical.TeamColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDriverNameNull() {
                return this.IsNull(this.tableReferenceVehical.DriverNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDriverNameNull() {
                this[this.tableReferenceVehical.DriverNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTeam_idNull() {
                return this.IsNull(this.tableReferenceVehical.Team_idColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTeam_idNull() {
                this[this.tableReferenceVehical.Team_idColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDriver_idNull() {
                return this.IsNull(this.tableReferenceVehical.Driver_idColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDriver_idNull() {
                this[this.tableReferenceVehical.Driver_idColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isvehicle_idNull() {
                return this.IsNull(this.tableReferenceVehical.vehicle_idColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setvehicle_idNull() {
                this[this.tableReferenceVehical.vehicle_idColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCheckNull() {
                return this.IsNull(this.tableReferenceVehical.CheckColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCheckNull() {
                this[this.tableReferenceVehical.CheckColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscolorTrackNull() {
                return this.IsNull(this.tableReferenceVehical.colorTrackColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcolorTrackNull() {
                this[this.tableReferenceVehical.colorTrackColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLastTimeGpsNull() {
                return this.IsNull(this.tableReferenceVehical.LastTimeGpsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLastTimeGpsNull() {
                this[this.tableReferenceVehical.LastTimeGpsColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class vehicleRow : global::System.Data.DataRow {
            
            private vehicleDataTable tablevehicle;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal vehicleRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablevehicle = ((vehicleDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int id {
                get {
                    return ((int)(this[this.tablevehicle.idColumn]));
                }
                set {
                    this[this.tablevehicle.idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MakeCar {
                get {
                    try {
                        return ((string)(this[this.tablevehicle.MakeCarColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MakeCar\' in table \'vehicle\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablevehicle.MakeCarColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string NumberPlate {
                get {
                    try {
                        return ((string)(this[this.tablevehicle.NumberPlateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'NumberPlate\' in table \'vehicle\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablevehicle.NumberPlateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Team_id {
                get {
                    try {
                        return ((int)(this[this.tablevehicle.Team_idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Team_id\' in table \'vehicle\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablevehicle.Team_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Mobitel_id {
                get {
                    try {
                        return ((int)(this[this.tablevehicle.Mobitel_idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Mobitel_id\' in table \'vehicle\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablevehicle.Mobitel_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CarModel {
                get {
                    try {
                        return ((string)(this[this.tablevehicle.CarModelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CarModel\' in table \'vehicle\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablevehicle.CarModelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int setting_id {
                get {
                    try {
                        return ((int)(this[this.tablevehicle.setting_idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'setting_id\' in table \'vehicle\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablevehicle.setting_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int driver_id {
                get {
                    try {
                        return ((int)(this[this.tablevehicle.driver_idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'driver_id\' in table \'vehicle\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablevehicle.driver_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public teamRow teamRow {
                get {
                    return ((teamRow)(this.GetParentRow(this.Table.ParentRelations["team_vehicle"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["team_vehicle"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public driverRow driverRow {
                get {
                    return ((driverRow)(this.GetParentRow(this.Table.ParentRelations["driver_vehicle"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["driver_vehicle"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mobitelsRow mobitelsRow {
                get {
                    return ((mobitelsRow)(this.GetParentRow(this.Table.ParentRelations["mobitels_vehicle"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["mobitels_vehicle"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public settingRow settingRow {
                get {
                    return ((settingRow)(this.GetParentRow(this.Table.ParentRelations["setting_vehicle"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["setting_vehicle"]);
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMakeCarNull() {
                return this.IsNull(this.tablevehicle.MakeCarColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMakeCarNull() {
                this[this.tablevehicle.MakeCarColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNumberPlateNull() {
                return this.IsNull(this.tablevehicle.NumberPlateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNumberPlateNull() {
                this[this.tablevehicle.NumberPlateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTeam_idNull() {
                return this.IsNull(this.tablevehicle.Team_idColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTeam_idNull() {
                this[this.tablevehicle.Team_idColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMobitel_idNull() {
                return this.IsNull(this.tablevehicle.Mobitel_idColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMobitel_idNull() {
                this[this.tablevehicle.Mobitel_idColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCarModelNull() {
                return this.IsNull(this.tablevehicle.CarModelColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCarModelNull() {
                this[this.tablevehicle.CarModelColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Issetting_idNull() {
                return this.IsNull(this.tablevehicle.setting_idColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setsetting_idNull() {
                this[this.tablevehicle.setting_idColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isdriver_idNull() {
                return this.IsNull(this.tablevehicle.driver_idColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setdriver_idNull() {
                this[this.tablevehicle.driver_idColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReferenceVehicalRow[] GetReferenceVehicalRows() {
                if ((this.Table.ChildRelations["vehicle_ReferenceVehical"] == null)) {
                    return new ReferenceVehicalRow[0];
                }
                else {
                    return ((ReferenceVehicalRow[])(base.GetChildRows(this.Table.ChildRelations["vehicle_ReferenceVehical"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sensorsRow[] GetsensorsRows() {
                if ((this.Table.ChildRelations["vehicle_sensors"] == null)) {
                    return new sensorsRow[0];
                }
                else {
                    return ((sensorsRow[])(base.GetChildRows(this.Table.ChildRelations["vehicle_sensors"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RevolutionBandRow[] GetRevolutionBandRows() {
                if ((this.Table.ChildRelations["vehicle_RevolutionBand"] == null)) {
                    return new RevolutionBandRow[0];
                }
                else {
                    return ((RevolutionBandRow[])(base.GetChildRows(this.Table.ChildRelations["vehicle_RevolutionBand"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class settingRow : global::System.Data.DataRow {
            
            private settingDataTable tablesetting;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal settingRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablesetting = ((settingDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int id {
                get {
                    return ((int)(this[this.tablesetting.idColumn]));
                }
                set {
                    this[this.tablesetting.idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.TimeSpan TimeBreak {
                get {
                    try {
                        return ((global::System.TimeSpan)(this[this.tablesetting.TimeBreakColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TimeBreak\' in table \'setting\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesetting.TimeBreakColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RotationMain {
                get {
                    try {
                        return ((int)(this[this.tablesetting.RotationMainColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RotationMain\' in table \'setting\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesetting.RotationMainColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RotationAdd {
                get {
                    try {
                        return ((int)(this[this.tablesetting.RotationAddColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RotationAdd\' in table \'setting\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesetting.RotationAddColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int FuelingEdge {
                get {
                    try {
                        return ((int)(this[this.tablesetting.FuelingEdgeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FuelingEdge\' in table \'setting\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesetting.FuelingEdgeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int band {
                get {
                    try {
                        return ((int)(this[this.tablesetting.bandColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'band\' in table \'setting\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesetting.bandColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int FuelingDischarge {
                get {
                    try {
                        return ((int)(this[this.tablesetting.FuelingDischargeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FuelingDischarge\' in table \'setting\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesetting.FuelingDischargeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idleRunningMain {
                get {
                    try {
                        return ((int)(this[this.tablesetting.idleRunningMainColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idleRunningMain\' in table \'setting\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesetting.idleRunningMainColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idleRunningAdd {
                get {
                    try {
                        return ((int)(this[this.tablesetting.idleRunningAddColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idleRunningAdd\' in table \'setting\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesetting.idleRunningAddColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tablesetting.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'setting\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesetting.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Desc {
                get {
                    try {
                        return ((string)(this[this.tablesetting.DescColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Desc\' in table \'setting\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesetting.DescColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double accelMax {
                get {
                    try {
                        return ((double)(this[this.tablesetting.accelMaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'accelMax\' in table \'setting\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesetting.accelMaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double breakMax {
                get {
                    try {
                        return ((double)(this[this.tablesetting.breakMaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'breakMax\' in table \'setting\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesetting.breakMaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double speedMax {
                get {
                    try {
                        return ((double)(this[this.tablesetting.speedMaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'speedMax\' in table \'setting\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesetting.speedMaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double AvgFuelRatePerHour {
                get {
                    try {
                        return ((double)(this[this.tablesetting.AvgFuelRatePerHourColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AvgFuelRatePerHour\' in table \'setting\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesetting.AvgFuelRatePerHourColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.TimeSpan FuelApproximationTime {
                get {
                    try {
                        return ((global::System.TimeSpan)(this[this.tablesetting.FuelApproximationTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FuelApproximationTime\' in table \'setting\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesetting.FuelApproximationTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.TimeSpan TimeGetFuelAfterStop {
                get {
                    try {
                        return ((global::System.TimeSpan)(this[this.tablesetting.TimeGetFuelAfterStopColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TimeGetFuelAfterStop\' in table \'setting\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesetting.TimeGetFuelAfterStopColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.TimeSpan TimeGetFuelBeforeMotion {
                get {
                    try {
                        return ((global::System.TimeSpan)(this[this.tablesetting.TimeGetFuelBeforeMotionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TimeGetFuelBeforeMotion\' in table \'setting\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesetting.TimeGetFuelBeforeMotionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.TimeSpan CzMinCrossingPairTime {
                get {
                    try {
                        return ((global::System.TimeSpan)(this[this.tablesetting.CzMinCrossingPairTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CzMinCrossingPairTime\' in table \'setting\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesetting.CzMinCrossingPairTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int FuelerRadiusFinds {
                get {
                    try {
                        return ((int)(this[this.tablesetting.FuelerRadiusFindsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FuelerRadiusFinds\' in table \'setting\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesetting.FuelerRadiusFindsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.TimeSpan FuelerMaxTimeStop {
                get {
                    try {
                        return ((global::System.TimeSpan)(this[this.tablesetting.FuelerMaxTimeStopColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FuelerMaxTimeStop\' in table \'setting\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesetting.FuelerMaxTimeStopColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int FuelerMinFuelrate {
                get {
                    try {
                        return ((int)(this[this.tablesetting.FuelerMinFuelrateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FuelerMinFuelrate\' in table \'setting\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesetting.FuelerMinFuelrateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int FuelerCountInMotion {
                get {
                    try {
                        return ((int)(this[this.tablesetting.FuelerCountInMotionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FuelerCountInMotion\' in table \'setting\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesetting.FuelerCountInMotionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int FuelrateWithDischarge {
                get {
                    try {
                        return ((int)(this[this.tablesetting.FuelrateWithDischargeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FuelrateWithDischarge\' in table \'setting\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesetting.FuelrateWithDischargeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int FuelingMinMaxAlgorithm {
                get {
                    try {
                        return ((int)(this[this.tablesetting.FuelingMinMaxAlgorithmColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FuelingMinMaxAlgorithm\' in table \'setting\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesetting.FuelingMinMaxAlgorithmColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTimeBreakNull() {
                return this.IsNull(this.tablesetting.TimeBreakColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTimeBreakNull() {
                this[this.tablesetting.TimeBreakColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRotationMainNull() {
                return this.IsNull(this.tablesetting.RotationMainColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRotationMainNull() {
                this[this.tablesetting.RotationMainColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRotationAddNull() {
                return this.IsNull(this.tablesetting.RotationAddColumn);
            }
        }
    }
}

#pragma warning restore 1591
