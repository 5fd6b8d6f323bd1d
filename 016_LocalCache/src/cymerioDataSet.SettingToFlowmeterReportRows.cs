#pragma warning disable 1591

namespace LocalCache {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class cymerioDataSet : global::System.Data.DataSet {
        
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class settingRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Clears RotationAdd by writing DBNull through the row indexer. The write passes
            /// through the column's own checks, so a column with AllowDBNull set to false rejects
            /// it with NoNullAllowedException, and an Unchanged row becomes Modified.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRotationAddNull() {
                // Convert.DBNull is the same singleton as DBNull.Value, so IsNull on this column
                // returns true after the store.
                this[this.tablesetting.RotationAddColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True only when FuelingEdge holds DBNull. A stored 0, false or empty string counts as
            /// a value and returns false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFuelingEdgeNull() {
                // The DataColumn object is passed directly, so IsNull does not look the column up
                // by name on each call.
                return this.IsNull(this.tablesetting.FuelingEdgeColumn);
            }
            
            /// <summary>
            /// After this call, IsFuelingEdgeNull returns true until some non-null value is written
            /// to the column again.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFuelingEdgeNull() {
                this[this.tablesetting.FuelingEdgeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks band for DBNull. Call this before reading band through any typed getter,
            /// because the getters in this file throw rather than return a default.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsbandNull() {
                return this.IsNull(this.tablesetting.bandColumn);
            }
            
            /// <summary>
            /// Writing DBNull takes part in the row's edit like any other value. If the row is
            /// inside BeginEdit, the change stays proposed until EndEdit or is dropped by
            /// CancelEdit.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetbandNull() {
                this[this.tablesetting.bandColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns true for DBNull in FuelingDischarge. Numeric zero is a real value and gives
            /// false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFuelingDischargeNull() {
                return this.IsNull(this.tablesetting.FuelingDischargeColumn);
            }
            
            /// <summary>
            /// Marks FuelingDischarge as empty. The column's ColumnChanging and ColumnChanged
            /// events fire for this write just as for a normal assignment.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFuelingDischargeNull() {
                this[this.tablesetting.FuelingDischargeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for idleRunningMain. It reads the row's current value, so an edit already
            /// written through the indexer shows up at once.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidleRunningMainNull() {
                return this.IsNull(this.tablesetting.idleRunningMainColumn);
            }
            
            /// <summary>
            /// Clears idleRunningMain. A column with AllowDBNull set to false throws here instead
            /// of storing DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidleRunningMainNull() {
                this[this.tablesetting.idleRunningMainColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for idleRunningAdd, which follows the same rule as idleRunningMain: only
            /// DBNull counts as empty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidleRunningAddNull() {
                return this.IsNull(this.tablesetting.idleRunningAddColumn);
            }
            
            /// <summary>
            /// Stores DBNull in idleRunningAdd. If the row is attached and was Unchanged, its
            /// RowState becomes Modified.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidleRunningAddNull() {
                this[this.tablesetting.idleRunningAddColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when Name is DBNull. An empty string is a stored value, so for "" this returns
            /// false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tablesetting.NameColumn);
            }
            
            /// <summary>
            /// Clears Name to DBNull rather than to an empty string, so IsNameNull and string
            /// checks on the value can disagree.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tablesetting.NameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for Desc. Like Name, an empty string is not treated as null here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescNull() {
                return this.IsNull(this.tablesetting.DescColumn);
            }
            
            /// <summary>
            /// Writes DBNull to Desc. A MaxLength limit on the column does not apply to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescNull() {
                this[this.tablesetting.DescColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for accelMax. Only DBNull, not zero, makes this true.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsaccelMaxNull() {
                return this.IsNull(this.tablesetting.accelMaxColumn);
            }
            
            /// <summary>
            /// Clears accelMax. Code that reads the limit should test IsaccelMaxNull first, since
            /// the column then holds no number at all.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetaccelMaxNull() {
                this[this.tablesetting.accelMaxColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for breakMax, using the member name as spelled in the schema.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsbreakMaxNull() {
                return this.IsNull(this.tablesetting.breakMaxColumn);
            }
            
            /// <summary>
            /// Clears breakMax. The write passes through the column's constraints, so a
            /// non-nullable column throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetbreakMaxNull() {
                this[this.tablesetting.breakMaxColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for speedMax. A 0 stored there is a value and gives false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsspeedMaxNull() {
                return this.IsNull(this.tablesetting.speedMaxColumn);
            }
            
            /// <summary>
            /// Writes DBNull to speedMax and marks an attached Unchanged row as Modified.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetspeedMaxNull() {
                this[this.tablesetting.speedMaxColumn] = global::System.Convert.DBNull;
            }
            /// <summary>
            /// Null test for AvgFuelRatePerHour. Check it before using the column in any
            /// arithmetic.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAvgFuelRatePerHourNull()
            {
                return this.IsNull(this.tablesetting.AvgFuelRatePerHourColumn);
            }

            /// <summary>
            /// Clears AvgFuelRatePerHour to DBNull. Like every Set...Null here, it goes through the
            /// indexer, not around it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAvgFuelRatePerHourNull()
            {
                this[this.tablesetting.AvgFuelRatePerHourColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Null test for FuelApproximationTime. Only DBNull counts, so a zero-length time is a
            /// real value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFuelApproximationTimeNull() {
                return this.IsNull(this.tablesetting.FuelApproximationTimeColumn);
            }
            
            /// <summary>
            /// Clears FuelApproximationTime. Afterwards IsFuelApproximationTimeNull returns true.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFuelApproximationTimeNull() {
                this[this.tablesetting.FuelApproximationTimeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for TimeGetFuelAfterStop.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTimeGetFuelAfterStopNull() {
                return this.IsNull(this.tablesetting.TimeGetFuelAfterStopColumn);
            }
            
            /// <summary>
            /// Clears TimeGetFuelAfterStop to DBNull. A column that disallows nulls throws
            /// NoNullAllowedException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTimeGetFuelAfterStopNull() {
                this[this.tablesetting.TimeGetFuelAfterStopColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for TimeGetFuelBeforeMotion, which pairs with the after-stop column above.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTimeGetFuelBeforeMotionNull() {
                return this.IsNull(this.tablesetting.TimeGetFuelBeforeMotionColumn);
            }
            
            /// <summary>
            /// Clears TimeGetFuelBeforeMotion. This write is independent of TimeGetFuelAfterStop,
            /// so clearing one leaves the other as it was.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTimeGetFuelBeforeMotionNull() {
                this[this.tablesetting.TimeGetFuelBeforeMotionColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for CzMinCrossingPairTime.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCzMinCrossingPairTimeNull() {
                return this.IsNull(this.tablesetting.CzMinCrossingPairTimeColumn);
            }
            
            /// <summary>
            /// Stores DBNull in CzMinCrossingPairTime, subject to the column's null rule.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCzMinCrossingPairTimeNull() {
                this[this.tablesetting.CzMinCrossingPairTimeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for FuelerRadiusFinds, using the name exactly as the schema spells it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFuelerRadiusFindsNull() {
                return this.IsNull(this.tablesetting.FuelerRadiusFindsColumn);
            }
            
            /// <summary>
            /// Clears FuelerRadiusFinds to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFuelerRadiusFindsNull() {
                this[this.tablesetting.FuelerRadiusFindsColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for FuelerMaxTimeStop.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFuelerMaxTimeStopNull() {
                return this.IsNull(this.tablesetting.FuelerMaxTimeStopColumn);
            }
            
            /// <summary>
            /// Clears FuelerMaxTimeStop. The RowState changes as it does for any value write.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFuelerMaxTimeStopNull() {
                this[this.tablesetting.FuelerMaxTimeStopColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for FuelerMinFuelrate. Zero is a value, not null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFuelerMinFuelrateNull() {
                return this.IsNull(this.tablesetting.FuelerMinFuelrateColumn);
            }
            
            /// <summary>
            /// Clears FuelerMinFuelrate to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFuelerMinFuelrateNull() {
                this[this.tablesetting.FuelerMinFuelrateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for FuelerCountInMotion.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFuelerCountInMotionNull() {
                return this.IsNull(this.tablesetting.FuelerCountInMotionColumn);
            }
            
            /// <summary>
            /// Clears FuelerCountInMotion. A count of 0 and DBNull are different states, and
            /// IsFuelerCountInMotionNull tells them apart.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFuelerCountInMotionNull() {
                this[this.tablesetting.FuelerCountInMotionColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for FuelrateWithDischarge.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFuelrateWithDischargeNull() {
                return this.IsNull(this.tablesetting.FuelrateWithDischargeColumn);
            }
            
            /// <summary>
            /// Clears FuelrateWithDischarge to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFuelrateWithDischargeNull() {
                this[this.tablesetting.FuelrateWithDischargeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for FuelingMinMaxAlgorithm. Test it before switching on the stored value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFuelingMinMaxAlgorithmNull() {
                return this.IsNull(this.tablesetting.FuelingMinMaxAlgorithmColumn);
            }
            
            /// <summary>
            /// Clears FuelingMinMaxAlgorithm, the last nullable setting column handled in this part
            /// of settingRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFuelingMinMaxAlgorithmNull() {
                this[this.tablesetting.FuelingMinMaxAlgorithmColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns the rows linked to this setting row as children through the relation named
            /// setting_vehicle. The relation is looked up by name on every call, and nothing is
            /// cached.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public vehicleRow[] GetvehicleRows() {
                // The DataRelationCollection string indexer returns null for an unknown name, so a
                // dataset without this relation gives an empty array instead of an exception.
                // Callers can loop over the result without a null check.
                if ((this.Table.ChildRelations["setting_vehicle"] == null)) {
                    return new vehicleRow[0];
                }
                else {
                    // GetChildRows matches this row's parent-key values against the child key
                    // columns and returns an empty array when nothing matches. The array cast
                    // works only if the array's runtime element type is vehicleRow; otherwise it
                    // throws InvalidCastException.
                    return ((vehicleRow[])(base.GetChildRows(this.Table.ChildRelations["setting_vehicle"])));
                }
            }
            
            /// <summary>
            /// Same pattern as GetvehicleRows, through team_setting. That relation is looked up
            /// among this table's child relations, so the setting table acts as its parent here
            /// despite the order of the words in the name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public teamRow[] GetteamRows() {
                if ((this.Table.ChildRelations["team_setting"] == null)) {
                    // A new zero-length array is made on each call when the relation is missing,
                    // so results from separate calls are never the same instance.
                    return new teamRow[0];
                }
                else {
                    // Gives team rows whose child key matches this row's key. Their order is the
                    // order in which the child table returns them.
                    return ((teamRow[])(base.GetChildRows(this.Table.ChildRelations["team_setting"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class RevolutionBandRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed reference to the owning table, set once in the constructor so each accessor
            /// reaches its DataColumn objects without casting Table again.
            /// </summary>
            private RevolutionBandDataTable tableRevolutionBand;
            
            /// <summary>
            /// Internal: a row is made by its table, which supplies the DataRowBuilder, so outside
            /// code gets rows from the table's NewRow-style methods.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal RevolutionBandRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Throws InvalidCastException if the builder belongs to a table of another type,
                // which ties this row class to RevolutionBandDataTable.
                this.tableRevolutionBand = ((RevolutionBandDataTable)(this.Table));
            }
            
            /// <summary>
            /// Unboxing requires the cell to hold a boxed int exactly. DBNull fails the unbox, and
            /// the failure is reported as a StrongTypingException, so a missing id never reads as
            /// 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int id {
                get {
                    try {
                        return ((int)(this[this.tableRevolutionBand.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The catch covers any InvalidCastException from the unbox and keeps it as
                        // the inner exception.
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'RevolutionBand\' is DBNull.", e);
                    }
                }
                set {
                    // Hands the boxed int to the column, which converts it to the column's
                    // DataType if they differ, applies constraints such as uniqueness, and marks
                    // an Unchanged row Modified.
                    this[this.tableRevolutionBand.idColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads the raw vehicle_id value. Reading it does not look up any parent row, so use
            /// vehicleRow to get the linked row itself.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int vehicle_id {
                get {
                    try {
                        return ((int)(this[this.tableRevolutionBand.vehicle_idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'vehicle_id\' in table \'RevolutionBand\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRevolutionBand.vehicle_idColumn] = value;
                }
            }
            
            /// <summary>
            /// Int column N. A row whose N was never set holds DBNull and throws on read, so guard
            /// with IsNNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int N {
                get {
                    try {
                        return ((int)(this[this.tableRevolutionBand.NColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'N\' in table \'RevolutionBand\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRevolutionBand.NColumn] = value;
                }
            }
            
            /// <summary>
            /// Unboxes to double. A boxed float or decimal in the cell would not unbox to double
            /// and would also raise StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double fuelRate {
                get {
                    try {
                        return ((double)(this[this.tableRevolutionBand.fuelRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'fuelRate\' in table \'RevolutionBand\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRevolutionBand.fuelRateColumn] = value;
                }
            }
            
            /// <summary>
            /// Team_id is read like the other int columns, and its getter never consults teamRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Team_id {
                get {
                    try {
                        return ((int)(this[this.tableRevolutionBand.Team_idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Team_id\' in table \'RevolutionBand\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRevolutionBand.Team_idColumn] = value;
                }
            }
            
            /// <summary>
            /// Resolves the parent row through the relation named team_RevolutionBand on each
            /// access. GetParentRow returns null when no parent has a matching key, so callers must
            /// handle null even when this row's key cells hold values.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public teamRow teamRow {
                get {
                    return ((teamRow)(this.GetParentRow(this.Table.ParentRelations["team_RevolutionBand"])));
                }
                set {
                    // SetParentRow copies the parent's key values into this row's child-key
                    // columns for that relation. The change can therefore also be seen through the
                    // plain key properties.
                    this.SetParentRow(value, this.Table.ParentRelations["team_RevolutionBand"]);
                }
            }
            
            /// <summary>
            /// Same as teamRow but through vehicle_RevolutionBand. The string must match the
            /// relation name in the dataset exactly.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public vehicleRow vehicleRow {
                get {
                    return ((vehicleRow)(this.GetParentRow(this.Table.ParentRelations["vehicle_RevolutionBand"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["vehicle_RevolutionBand"]);
                }
            }
            
            /// <summary>
            /// Guard for the id getter above, which throws on DBNull instead of returning 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidNull() {
                return this.IsNull(this.tableRevolutionBand.idColumn);
            }
            
            /// <summary>
            /// If id is part of a primary key, its column cannot hold null, and this write throws
            /// NoNullAllowedException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidNull() {
                this[this.tableRevolutionBand.idColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when vehicle_id is DBNull. In that state no parent can match through a relation
            /// keyed on this cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isvehicle_idNull() {
                return this.IsNull(this.tableRevolutionBand.vehicle_idColumn);
            }
            
            /// <summary>
            /// A DBNull child key passes any foreign-key constraint, so clearing vehicle_id is not
            /// rejected on that ground.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setvehicle_idNull() {
                this[this.tableRevolutionBand.vehicle_idColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for N, to call before reading the N property.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNNull() {
                return this.IsNull(this.tableRevolutionBand.NColumn);
            }
            
            /// <summary>
            /// Clears N to DBNull, subject to the column's AllowDBNull setting.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNNull() {
                this[this.tableRevolutionBand.NColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for fuelRate. A 0.0 value gives false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfuelRateNull() {
                return this.IsNull(this.tableRevolutionBand.fuelRateColumn);
            }
            
            /// <summary>
            /// Clears fuelRate. Afterwards the fuelRate getter throws until a number is written
            /// again.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfuelRateNull() {
                this[this.tableRevolutionBand.fuelRateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for Team_id.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTeam_idNull() {
                return this.IsNull(this.tableRevolutionBand.Team_idColumn);
            }
            
            /// <summary>
            /// Clears Team_id. As with vehicle_id, a null child key satisfies foreign-key checks.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTeam_idNull() {
                this[this.tableRevolutionBand.Team_idColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class onlineRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed table reference for onlineRow, set once in the constructor.
            /// </summary>
            private onlineDataTable tableonline;
            
            /// <summary>
            /// Internal constructor: rows come from the table, which passes in the DataRowBuilder.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal onlineRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Fails with InvalidCastException unless the owning table is an onlineDataTable.
                this.tableonline = ((onlineDataTable)(this.Table));
            }
            
            /// <summary>
            /// Int key column Log_ID. DBNull turns into a StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Log_ID {
                get {
                    try {
                        return ((int)(this[this.tableonline.Log_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Log_ID\' in table \'online\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableonline.Log_IDColumn] = value;
                }
            }
            
            /// <summary>
            /// MobitelId is read as int with no lookup of any related row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MobitelId {
                get {
                    try {
                        return ((int)(this[this.tableonline.MobitelIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MobitelId\' in table \'online\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableonline.MobitelIdColumn] = value;
                }
            }
            
            /// <summary>
            /// DateTime is a struct, so the cell must hold a boxed DateTime exactly. For DBNull the
            /// getter throws instead of returning DateTime.MinValue.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime time {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableonline.timeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'time\' in table \'online\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableonline.timeColumn] = value;
                }
            }
            
            /// <summary>
            /// Latitude column read as double. DBNull throws, so check IsLatNull first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Lat {
                get {
                    try {
                        return ((double)(this[this.tableonline.LatColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Lat\' in table \'online\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableonline.LatColumn] = value;
                }
            }
            
            /// <summary>
            /// Lon is a double like Lat. The two columns are independent, so one can be null while
            /// the other holds a value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Lon {
                get {
                    try {
                        return ((double)(this[this.tableonline.LonColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Lon\' in table \'online\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableonline.LonColumn] = value;
                }
            }
            
            /// <summary>
            /// Altitude is an int, so any fractional part must be dropped or rounded before it is
            /// assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Altitude {
                get {
                    try {
                        return ((int)(this[this.tableonline.AltitudeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Altitude\' in table \'online\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableonline.AltitudeColumn] = value;
                }
            }
            
            /// <summary>
            /// speed is decimal, unlike the double Lat and Lon, so arithmetic that mixes them needs
            /// an explicit conversion.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal speed {
                get {
                    try {
                        return ((decimal)(this[this.tableonline.speedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'speed\' in table \'online\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableonline.speedColumn] = value;
                }
            }
            
            /// <summary>
            /// direction is also decimal. A cell holding a boxed double would fail the unbox and
            /// throw StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal direction {
                get {
                    try {
                        return ((decimal)(this[this.tableonline.directionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'direction\' in table \'online\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableonline.directionColumn] = value;
                }
            }
            
            /// <summary>
            /// Signed byte. A constant such as 1 converts to sbyte implicitly, but 200 falls
            /// outside -128 to 127 and does not compile without a cast.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sbyte Valid {
                get {
                    try {
                        return ((sbyte)(this[this.tableonline.ValidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Valid\' in table \'online\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableonline.ValidColumn] = value;
                }
            }
            
            /// <summary>
            /// Unsigned 64-bit value. A cell holding a boxed long fails the unbox even when the
            /// number is non-negative.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ulong sensor {
                get {
                    try {
                        return ((ulong)(this[this.tableonline.sensorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'sensor\' in table \'online\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableonline.sensorColumn] = value;
                }
            }
            
            /// <summary>
            /// Unboxes to uint exactly. A boxed int holding the same number still fails the unbox
            /// and throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public uint Events {
                get {
                    try {
                        return ((uint)(this[this.tableonline.EventsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Events\' in table \'online\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableonline.EventsColumn] = value;
                }
            }
            
            /// <summary>
            /// DataGPS_ID is a long. Unlike the int columns above, it needs a boxed long in the
            /// cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long DataGPS_ID {
                get {
                    try {
                        return ((long)(this[this.tableonline.DataGPS_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DataGPS_ID\' in table \'online\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableonline.DataGPS_IDColumn] = value;
                }
            }
            
            /// <summary>
            /// Null test for Log_ID.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLog_IDNull() {
                return this.IsNull(this.tableonline.Log_IDColumn);
            }
            
            /// <summary>
            /// Clears Log_ID. If it is a key column, the null is rejected.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLog_IDNull() {
                this[this.tableonline.Log_IDColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for MobitelId.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMobitelIdNull() {
                return this.IsNull(this.tableonline.MobitelIdColumn);
            }
            
            /// <summary>
            /// Clears MobitelId to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMobitelIdNull() {
                this[this.tableonline.MobitelIdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for time. Call it before the time getter, which throws on DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IstimeNull() {
                return this.IsNull(this.tableonline.timeColumn);
            }
            
            /// <summary>
            /// Clears time. This differs from writing DateTime.MinValue, which is a real value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SettimeNull() {
                this[this.tableonline.timeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for Lat.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLatNull() {
                return this.IsNull(this.tableonline.LatColumn);
            }
            
            /// <summary>
            /// Clears Lat, leaving Lon as it was.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLatNull() {
                this[this.tableonline.LatColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for Lon.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLonNull() {
                return this.IsNull(this.tableonline.LonColumn);
            }
            
            /// <summary>
            /// Clears Lon to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLonNull() {
                this[this.tableonline.LonColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for Altitude. An altitude of 0 counts as a value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAltitudeNull() {
                return this.IsNull(this.tableonline.AltitudeColumn);
            }
            
            /// <summary>
            /// Clears Altitude.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAltitudeNull() {
                this[this.tableonline.AltitudeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for speed. A speed of 0 is a value, not null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsspeedNull() {
                return this.IsNull(this.tableonline.speedColumn);
            }
            
            /// <summary>
            /// Clears speed to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetspeedNull() {
                this[this.tableonline.speedColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for direction.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsdirectionNull() {
                return this.IsNull(this.tableonline.directionColumn);
            }
            
            /// <summary>
            /// Clears direction.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetdirectionNull() {
                this[this.tableonline.directionColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for Valid. DBNull and 0 are two different states.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsValidNull() {
                return this.IsNull(this.tableonline.ValidColumn);
            }
            
            /// <summary>
            /// Clears Valid to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetValidNull() {
                this[this.tableonline.ValidColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for sensor.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IssensorNull() {
                return this.IsNull(this.tableonline.sensorColumn);
            }
            
            /// <summary>
            /// Clears sensor. This differs from storing 0UL.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetsensorNull() {
                this[this.tableonline.sensorColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for Events.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEventsNull() {
                return this.IsNull(this.tableonline.EventsColumn);
            }
            
            /// <summary>
            /// Clears Events to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEventsNull() {
                this[this.tableonline.EventsColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for DataGPS_ID.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDataGPS_IDNull() {
                return this.IsNull(this.tableonline.DataGPS_IDColumn);
            }
            
            /// <summary>
            /// Clears DataGPS_ID, the last onlineRow column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDataGPS_IDNull() {
                this[this.tableonline.DataGPS_IDColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class flowmeterReportRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed table reference for flowmeterReportRow, set once in the constructor.
            /// </summary>
            private flowmeterReportDataTable tableflowmeterReport;
            
            /// <summary>
            /// Internal constructor. The owning table creates the row and supplies the
            /// DataRowBuilder.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal flowmeterReportRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Throws InvalidCastException unless the table is a flowmeterReportDataTable.
                this.tableflowmeterReport = ((flowmeterReportDataTable)(this.Table));
            }
            
            /// <summary>
            /// Int column Mobitel_id. It holds the same key that mobitelsRow may follow, but
            /// reading it does not touch the parent.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Mobitel_id {
                get {
                    try {
                        return ((int)(this[this.tableflowmeterReport.Mobitel_idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Mobitel_id\' in table \'flowmeterReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableflowmeterReport.Mobitel_idColumn] = value;
                }
            }
            
            /// <summary>
            /// A reference cast: DBNull is not a string, so the cast throws and null is never
            /// returned. An empty string comes back as it is.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Location {
                get {
                    try {
                        return ((string)(this[this.tableflowmeterReport.LocationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Location\' in table \'flowmeterReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableflowmeterReport.LocationColumn] = value;
                }
            }
            
            /// <summary>
            /// Start time of the report row. DBNull throws rather than giving a default DateTime.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime beginTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableflowmeterReport.beginTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'beginTime\' in table \'flowmeterReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableflowmeterReport.beginTimeColumn] = value;
                }
            }
            
            /// <summary>
            /// Nothing here ties endTime to beginTime or checks their order. Each column is written
            /// on its own.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime endTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableflowmeterReport.endTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'endTime\' in table \'flowmeterReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableflowmeterReport.endTimeColumn] = value;
                }
            }
            
            /// <summary>
            /// begin_id is a long, read with no lookup of the dataview row linked through the
            /// BeginID relation.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long begin_id {
                get {
                    try {
                        return ((long)(this[this.tableflowmeterReport.begin_idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'begin_id\' in table \'flowmeterReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableflowmeterReport.begin_idColumn] = value;
                }
            }
            
            /// <summary>
            /// end_id is a long, read like begin_id.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long end_id {
                get {
                    try {
                        return ((long)(this[this.tableflowmeterReport.end_idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'end_id\' in table \'flowmeterReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableflowmeterReport.end_idColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns only the stored TimeSpan and does not compute it. For example, beginTime
            /// 08:00 and endTime 09:30 give 01:30 here only if that value was written.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.TimeSpan duration {
                get {
                    try {
                        return ((global::System.TimeSpan)(this[this.tableflowmeterReport.durationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'duration\' in table \'flowmeterReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableflowmeterReport.durationColumn] = value;
                }
            }
            
            /// <summary>
            /// travel is a stored double and is not derived from other columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double travel {
                get {
                    try {
                        return ((double)(this[this.tableflowmeterReport.travelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'travel\' in table \'flowmeterReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableflowmeterReport.travelColumn] = value;
                }
            }
            
            /// <summary>
            /// fuelRate is a double read straight from its cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double fuelRate {
                get {
                    try {
                        return ((double)(this[this.tableflowmeterReport.fuelRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'fuelRate\' in table \'flowmeterReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableflowmeterReport.fuelRateColumn] = value;
                }
            }
            
            /// <summary>
            /// idleFuelRate is read independently of the other rate columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double idleFuelRate {
                get {
                    try {
                        return ((double)(this[this.tableflowmeterReport.idleFuelRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idleFuelRate\' in table \'flowmeterReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableflowmeterReport.idleFuelRateColumn] = value;
                }
            }
            
            /// <summary>
            /// Nothing in this class keeps idleFuelRate plus moveFuelRate equal to fuelRate, since
            /// each rate is its own column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double moveFuelRate {
                get {
                    try {
                        return ((double)(this[this.tableflowmeterReport.moveFuelRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'moveFuelRate\' in table \'flowmeterReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableflowmeterReport.moveFuelRateColumn] = value;
                }
            }
            
            /// <summary>
            /// Parent through mobitels_flowmeterReport. The result is null when no mobitels row has
            /// a matching key.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mobitelsRow mobitelsRow {
                get {
                    return ((mobitelsRow)(this.GetParentRow(this.Table.ParentRelations["mobitels_flowmeterReport"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["mobitels_flowmeterReport"]);
                }
            }
            
            /// <summary>
            /// The dataview table is parent twice, through the BeginID and EndID relations, so each
            /// link gets its own property named after its relation. Both can return the same row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dataviewRow dataviewRowBydataview_flowmeterReportBeginID {
                get {
                    return ((dataviewRow)(this.GetParentRow(this.Table.ParentRelations["dataview_flowmeterReportBeginID"])));
                }
                set {
                    // Rewrites only the child-key columns of the BeginID relation and leaves the
                    // EndID link alone.
                    this.SetParentRow(value, this.Table.ParentRelations["dataview_flowmeterReportBeginID"]);
                }
            }
            
            /// <summary>
            /// Parent through dataview_flowmeterReportEndID, which is independent of the BeginID
            /// link above.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dataviewRow dataviewRowBydataview_flowmeterReportEndID {
                get {
                    return ((dataviewRow)(this.GetParentRow(this.Table.ParentRelations["dataview_flowmeterReportEndID"])));
                }
                set {
                    // Rewrites only the child-key columns of the EndID relation.
                    this.SetParentRow(value, this.Table.ParentRelations["dataview_flowmeterReportEndID"]);
                }
            }
            
            /// <summary>
            /// Null test for Mobitel_id. With DBNull there, mobitelsRow cannot match a parent
            /// through a relation keyed on this cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMobitel_idNull() {
                return this.IsNull(this.tableflowmeterReport.Mobitel_idColumn);
            }
            
            /// <summary>
            /// Clears Mobitel_id. Null child keys pass foreign-key checks.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMobitel_idNull() {
                this[this.tableflowmeterReport.Mobitel_idColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True only for DBNull in Location. An empty string gives false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLocationNull() {
                return this.IsNull(this.tableflowmeterReport.LocationColumn);
            }
            
            /// <summary>
            /// Clears Location to DBNull, after which the Location getter throws until a string is
            /// stored.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLocationNull() {
                this[this.tableflowmeterReport.LocationColumn] = global::System.Convert.DBNull;
            }
        }
    }
}

#pragma warning restore 1591
