#pragma warning disable 1591

namespace LocalCache {
    
    
    public partial class cymerioDataSet : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class mobitelsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnMobitel_ID;

            private global::System.Data.DataColumn columnName;

            private global::System.Data.DataColumn columnDescr;

            private global::System.Data.DataColumn columnCheck;

            private global::System.Data.DataColumn columnNumTT;

            private global::System.Data.DataColumn columnSIM;

            private global::System.Data.DataColumn columnpath;

            private global::System.Data.DataColumn columntimeTravel;

            private global::System.Data.DataColumn columntimeStop;

            private global::System.Data.DataColumn columnidleFuelRate;

            private global::System.Data.DataColumn columnmotionFuelRate;

            private global::System.Data.DataColumn columnsummFuelRate;

            private global::System.Data.DataColumn columncolorTrack;

            private global::System.Data.DataColumn columnLastTimeGps;

            private global::System.Data.DataColumn columnIs64bitPackets;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mobitelsDataTable() {
                this.TableName = "mobitels";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal mobitelsDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected mobitelsDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Mobitel_IDColumn {
                get {
                    return this.columnMobitel_ID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescrColumn {
                get {
                    return this.columnDescr;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CheckColumn {
                get {
                    return this.columnCheck;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NumTTColumn {
                get {
                    return this.columnNumTT;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SIMColumn {
                get {
                    return this.columnSIM;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn pathColumn {
                get {
                    return this.columnpath;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn timeTravelColumn {
                get {
                    return this.columntimeTravel;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn timeStopColumn {
                get {
                    return this.columntimeStop;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idleFuelRateColumn {
                get {
                    return this.columnidleFuelRate;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn motionFuelRateColumn {
                get {
                    return this.columnmotionFuelRate;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn summFuelRateColumn {
                get {
                    return this.columnsummFuelRate;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn colorTrackColumn {
                get {
                    return this.columncolorTrack;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LastTimeGpsColumn {
                get {
                    return this.columnLastTimeGps;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Is64bitPacketsColumn {
                get {
                    return this.columnIs64bitPackets;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mobitelsRow this[int index] {
                get {
                    return ((mobitelsRow)(this.Rows[index]));
                }
            }

            public event mobitelsRowChangeEventHandler mobitelsRowChanging;

            public event mobitelsRowChangeEventHandler mobitelsRowChanged;

            public event mobitelsRowChangeEventHandler mobitelsRowDeleting;

            public event mobitelsRowChangeEventHandler mobitelsRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddmobitelsRow(mobitelsRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mobitelsRow FindByMobitel_ID(int Mobitel_ID) {
                return ((mobitelsRow)(this.Rows.Find(new object[] {
                            Mobitel_ID})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                mobitelsDataTable cln = ((mobitelsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new mobitelsDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnMobitel_ID = base.Columns["Mobitel_ID"];
                this.columnName = base.Columns["Name"];
                this.columnDescr = base.Columns["Descr"];
                this.columnCheck = base.Columns["Check"];
                this.columnNumTT = base.Columns["NumTT"];
                this.columnSIM = base.Columns["SIM"];
                this.columnpath = base.Columns["path"];
                this.columntimeTravel = base.Columns["timeTravel"];
                this.columntimeStop = base.Columns["timeStop"];
                this.columnidleFuelRate = base.Columns["idleFuelRate"];
                this.columnmotionFuelRate = base.Columns["motionFuelRate"];
                this.columnsummFuelRate = base.Columns["summFuelRate"];
                this.columncolorTrack = base.Columns["colorTrack"];
                this.columnLastTimeGps = base.Columns["LastTimeGps"];
                this.columnIs64bitPackets = base.Columns["Is64bitPackets"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnMobitel_ID = new global::System.Data.DataColumn("Mobitel_ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMobitel_ID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnDescr = new global::System.Data.DataColumn("Descr", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescr);
                this.columnCheck = new global::System.Data.DataColumn("Check", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCheck);
                this.columnNumTT = new global::System.Data.DataColumn("NumTT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNumTT);
                this.columnSIM = new global::System.Data.DataColumn("SIM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSIM);
                this.columnpath = new global::System.Data.DataColumn("path", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnpath);
                this.columntimeTravel = new global::System.Data.DataColumn("timeTravel", typeof(global::System.TimeSpan), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntimeTravel);
                this.columntimeStop = new global::System.Data.DataColumn("timeStop", typeof(global::System.TimeSpan), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntimeStop);
                this.columnidleFuelRate = new global::System.Data.DataColumn("idleFuelRate", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidleFuelRate);
                this.columnmotionFuelRate = new global::System.Data.DataColumn("motionFuelRate", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmotionFuelRate);
                this.columnsummFuelRate = new global::System.Data.DataColumn("summFuelRate", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsummFuelRate);
                this.columncolorTrack = new global::System.Data.DataColumn("colorTrack", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncolorTrack);
                this.columnLastTimeGps = new global::System.Data.DataColumn("LastTimeGps", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastTimeGps);
                this.columnIs64bitPackets = new global::System.Data.DataColumn("Is64bitPackets", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIs64bitPackets);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnMobitel_ID}, true));
                this.columnCheck.DefaultValue = ((object)(false));
                this.columnIs64bitPackets.DefaultValue = ((object)(false));
                this.columnMobitel_ID.AllowDBNull = false;
                this.columnMobitel_ID.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mobitelsRow NewmobitelsRow() {
                return ((mobitelsRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new mobitelsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(mobitelsRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.mobitelsRowChanged != null)) {
                    this.mobitelsRowChanged(this, new mobitelsRowChangeEvent(((mobitelsRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.mobitelsRowChanging != null)) {
                    this.mobitelsRowChanging(this, new mobitelsRowChangeEvent(((mobitelsRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.mobitelsRowDeleted != null)) {
                    this.mobitelsRowDeleted(this, new mobitelsRowChangeEvent(((mobitelsRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.mobitelsRowDeleting != null)) {
                    this.mobitelsRowDeleting(this, new mobitelsRowChangeEvent(((mobitelsRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemovemobitelsRow(mobitelsRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                return cymerioDataSet.GetTypedTableSchema(xs, "mobitelsDataTable");
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class sensorsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnName;

            private global::System.Data.DataColumn columnDescription;

            private global::System.Data.DataColumn columnStartBit;

            private global::System.Data.DataColumn columnLength;

            private global::System.Data.DataColumn columnNameUnit;

            private global::System.Data.DataColumn columnK;

            private global::System.Data.DataColumn columnCheck;

            private global::System.Data.DataColumn columnid;

            private global::System.Data.DataColumn columnmobitel_id;

            private global::System.Data.DataColumn columnMobitelName;

            private global::System.Data.DataColumn columnMobitelDescr;

            private global::System.Data.DataColumn columnB;

            private global::System.Data.DataColumn columnS;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sensorsDataTable() : 
                    this(false) {
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sensorsDataTable(bool initExpressions) {
                this.TableName = "sensors";
                this.BeginInit();
                this.InitClass();
                if ((initExpressions == true)) {
                    this.InitExpressions();
                }
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal sensorsDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected sensorsDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StartBitColumn {
                get {
                    return this.columnStartBit;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LengthColumn {
                get {
                    return this.columnLength;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameUnitColumn {
                get {
                    return this.columnNameUnit;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn KColumn {
                get {
                    return this.columnK;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CheckColumn {
                get {
                    return this.columnCheck;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn mobitel_idColumn {
                get {
                    return this.columnmobitel_id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MobitelNameColumn {
                get {
                    return this.columnMobitelName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MobitelDescrColumn {
                get {
                    return this.columnMobitelDescr;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BColumn {
                get {
                    return this.columnB;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SColumn {
                get {
                    return this.columnS;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sensorsRow this[int index] {
                get {
                    return ((sensorsRow)(this.Rows[index]));
                }
            }

            public event sensorsRowChangeEventHandler sensorsRowChanging;

            public event sensorsRowChangeEventHandler sensorsRowChanged;

            public event sensorsRowChangeEventHandler sensorsRowDeleting;

            public event sensorsRowChangeEventHandler sensorsRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddsensorsRow(sensorsRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sensorsRow FindByid(int id) {
                return ((sensorsRow)(this.Rows.Find(new object[] {
                            id})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                sensorsDataTable cln = ((sensorsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new sensorsDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnName = base.Columns["Name"];
                this.columnDescription = base.Columns["Description"];
                this.columnStartBit = base.Columns["StartBit"];
                this.columnLength = base.Columns["Length"];
                this.columnNameUnit = base.Columns["NameUnit"];
                this.columnK = base.Columns["K"];
                this.columnCheck = base.Columns["Check"];
                this.columnid = base.Columns["id"];
                this.columnmobitel_id = base.Columns["mobitel_id"];
                this.columnMobitelName = base.Columns["MobitelName"];
                this.columnMobitelDescr = base.Columns["MobitelDescr"];
                this.columnB = base.Columns["B"];
                this.columnS = base.Columns["S"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnStartBit = new global::System.Data.DataColumn("StartBit", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStartBit);
                this.columnLength = new global::System.Data.DataColumn("Length", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLength);
                this.columnNameUnit = new global::System.Data.DataColumn("NameUnit", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNameUnit);
                this.columnK = new global::System.Data.DataColumn("K", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnK);
                this.columnCheck = new global::System.Data.DataColumn("Check", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCheck);
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnmobitel_id = new global::System.Data.DataColumn("mobitel_id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmobitel_id);
                this.columnMobitelName = new global::System.Data.DataColumn("MobitelName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMobitelName);
                this.columnMobitelDescr = new global::System.Data.DataColumn("MobitelDescr", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMobitelDescr);
                this.columnB = new global::System.Data.DataColumn("B", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnB);
                this.columnS = new global::System.Data.DataColumn("S", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnS);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnid}, true));
                this.columnB.DefaultValue = ((object)(0D));
                this.columnS.DefaultValue = ((object)(false));
                this.columnid.AllowDBNull = false;
                this.columnid.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sensorsRow NewsensorsRow() {
                return ((sensorsRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new sensorsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(sensorsRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitExpressions() {
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.sensorsRowChanged != null)) {
                    this.sensorsRowChanged(this, new sensorsRowChangeEvent(((sensorsRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.sensorsRowChanging != null)) {
                    this.sensorsRowChanging(this, new sensorsRowChangeEvent(((sensorsRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.sensorsRowDeleted != null)) {
                    this.sensorsRowDeleted(this, new sensorsRowChangeEvent(((sensorsRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.sensorsRowDeleting != null)) {
                    this.sensorsRowDeleting(this, new sensorsRowChangeEvent(((sensorsRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemovesensorsRow(sensorsRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                return cymerioDataSet.GetTypedTableSchema(xs, "sensorsDataTable");
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class FuelValueDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnid;

            private global::System.Data.DataColumn columnDataGPS_ID;

            private global::System.Data.DataColumn columnSensor_ID;

            private global::System.Data.DataColumn columnValue;

            private global::System.Data.DataColumn columnAverage;

            private global::System.Data.DataColumn columnMobitel_ID;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FuelValueDataTable() {
                this.TableName = "FuelValue";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal FuelValueDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected FuelValueDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataGPS_IDColumn {
                get {
                    return this.columnDataGPS_ID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Sensor_IDColumn {
                get {
                    return this.columnSensor_ID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ValueColumn {
                get {
                    return this.columnValue;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AverageColumn {
                get {
                    return this.columnAverage;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Mobitel_IDColumn {
                get {
                    return this.columnMobitel_ID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FuelValueRow this[int index] {
                get {
                    return ((FuelValueRow)(this.Rows[index]));
                }
            }

            public event FuelValueRowChangeEventHandler FuelValueRowChanging;

            public event FuelValueRowChangeEventHandler FuelValueRowChanged;

            public event FuelValueRowChangeEventHandler FuelValueRowDeleting;

            public event FuelValueRowChangeEventHandler FuelValueRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddFuelValueRow(FuelValueRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                FuelValueDataTable cln = ((FuelValueDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new FuelValueDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columnDataGPS_ID = base.Columns["DataGPS_ID"];
                this.columnSensor_ID = base.Columns["Sensor_ID"];
                this.columnValue = base.Columns["Value"];
                this.columnAverage = base.Columns["Average"];
                this.columnMobitel_ID = base.Columns["Mobitel_ID"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnDataGPS_ID = new global::System.Data.DataColumn("DataGPS_ID", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataGPS_ID);
                this.columnSensor_ID = new global::System.Data.DataColumn("Sensor_ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSensor_ID);
                this.columnValue = new global::System.Data.DataColumn("Value", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValue);
                this.columnAverage = new global::System.Data.DataColumn("Average", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAverage);
                this.columnMobitel_ID = new global::System.Data.DataColumn("Mobitel_ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMobitel_ID);
                this.columnid.AutoIncrement = true;
                this.columnid.AutoIncrementSeed = -1;
                this.columnid.AutoIncrementStep = -1;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FuelValueRow NewFuelValueRow() {
                return ((FuelValueRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FuelValueRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(FuelValueRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FuelValueRowChanged != null)) {
                    this.FuelValueRowChanged(this, new FuelValueRowChangeEvent(((FuelValueRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FuelValueRowChanging != null)) {
                    this.FuelValueRowChanging(this, new FuelValueRowChangeEvent(((FuelValueRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FuelValueRowDeleted != null)) {
                    this.FuelValueRowDeleted(this, new FuelValueRowChangeEvent(((FuelValueRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FuelValueRowDeleting != null)) {
                    this.FuelValueRowDeleting(this, new FuelValueRowChangeEvent(((FuelValueRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveFuelValueRow(FuelValueRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                return cymerioDataSet.GetTypedTableSchema(xs, "FuelValueDataTable");
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class dataviewDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnDataGps_ID;

            private global::System.Data.DataColumn columnMobitel_ID;

            private global::System.Data.DataColumn columnLat;

            private global::System.Data.DataColumn columnLon;

            private global::System.Data.DataColumn columnAltitude;

            private global::System.Data.DataColumn columntime;

            private global::System.Data.DataColumn columnspeed;

            private global::System.Data.DataColumn columnValid;

            private global::System.Data.DataColumn columnsensor;

            private global::System.Data.DataColumn columnEvents;

            private global::System.Data.DataColumn columnLogID;

            private global::System.Data.DataColumn columnaccel;

            private global::System.Data.DataColumn columndist;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dataviewDataTable() {
                this.TableName = "dataview";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dataviewDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected dataviewDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataGps_IDColumn {
                get {
                    return this.columnDataGps_ID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Mobitel_IDColumn {
                get {
                    return this.columnMobitel_ID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LatColumn {
                get {
                    return this.columnLat;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LonColumn {
                get {
                    return this.columnLon;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AltitudeColumn {
                get {
                    return this.columnAltitude;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn timeColumn {
                get {
                    return this.columntime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn speedColumn {
                get {
                    return this.columnspeed;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ValidColumn {
                get {
                    return this.columnValid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn sensorColumn {
                get {
                    return this.columnsensor;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EventsColumn {
                get {
                    return this.columnEvents;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LogIDColumn {
                get {
                    return this.columnLogID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn accelColumn {
                get {
                    return this.columnaccel;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn distColumn {
                get {
                    return this.columndist;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dataviewRow this[int index] {
                get {
                    return ((dataviewRow)(this.Rows[index]));
                }
            }

            public event dataviewRowChangeEventHandler dataviewRowChanging;

            public event dataviewRowChangeEventHandler dataviewRowChanged;

            public event dataviewRowChangeEventHandler dataviewRowDeleting;

            public event dataviewRowChangeEventHandler dataviewRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AdddataviewRow(dataviewRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dataviewRow FindByDataGps_ID(long DataGps_ID) {
                return ((dataviewRow)(this.Rows.Find(new object[] {
                            DataGps_ID})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                dataviewDataTable cln = ((dataviewDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new dataviewDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnDataGps_ID = base.Columns["DataGps_ID"];
                this.columnMobitel_ID = base.Columns["Mobitel_ID"];
                this.columnLat = base.Columns["Lat"];
                this.columnLon = base.Columns["Lon"];
                this.columnAltitude = base.Columns["Altitude"];
                this.columntime = base.Columns["time"];
                this.columnspeed = base.Columns["speed"];
                this.columnValid = base.Columns["Valid"];
                this.columnsensor = base.Columns["sensor"];
                this.columnEvents = base.Columns["Events"];
                this.columnLogID = base.Columns["LogID"];
                this.columnaccel = base.Columns["accel"];
                this.columndist = base.Columns["dist"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnDataGps_ID = new global::System.Data.DataColumn("DataGps_ID", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataGps_ID);
                this.columnMobitel_ID = new global::System.Data.DataColumn("Mobitel_ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMobitel_ID);
                this.columnLat = new global::System.Data.DataColumn("Lat", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLat);
                this.columnLon = new global::System.Data.DataColumn("Lon", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLon);
                this.columnAltitude = new global::System.Data.DataColumn("Altitude", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAltitude);
                this.columntime = new global::System.Data.DataColumn("time", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntime);
                this.columnspeed = new global::System.Data.DataColumn("speed", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnspeed);
                this.columnValid = new global::System.Data.DataColumn("Valid", typeof(sbyte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValid);
                this.columnsensor = new global::System.Data.DataColumn("sensor", typeof(ulong), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsensor);
                this.columnEvents = new global::System.Data.DataColumn("Events", typeof(uint), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEvents);
                this.columnLogID = new global::System.Data.DataColumn("LogID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLogID);
                this.columnaccel = new global::System.Data.DataColumn("accel", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnaccel);
                this.columndist = new global::System.Data.DataColumn("dist", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndist);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnDataGps_ID}, true));
                this.columnDataGps_ID.AllowDBNull = false;
                this.columnDataGps_ID.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dataviewRow NewdataviewRow() {
                return ((dataviewRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new dataviewRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(dataviewRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.dataviewRowChanged != null)) {
                    this.dataviewRowChanged(this, new dataviewRowChangeEvent(((dataviewRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.dataviewRowChanging != null)) {
                    this.dataviewRowChanging(this, new dataviewRowChangeEvent(((dataviewRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.dataviewRowDeleted != null)) {
                    this.dataviewRowDeleted(this, new dataviewRowChangeEvent(((dataviewRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.dataviewRowDeleting != null)) {
                    this.dataviewRowDeleting(this, new dataviewRowChangeEvent(((dataviewRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemovedataviewRow(dataviewRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                return cymerioDataSet.GetTypedTableSchema(xs, "dataviewDataTable");
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class sensoralgorithmsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnID;

            private global::System.Data.DataColumn columnName;

            private global::System.Data.DataColumn columnDescription;

            private global::System.Data.DataColumn columnAlgorithmID;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sensoralgorithmsDataTable() {
                this.TableName = "sensoralgorithms";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal sensoralgorithmsDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected sensoralgorithmsDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AlgorithmIDColumn {
                get {
                    return this.columnAlgorithmID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sensoralgorithmsRow this[int index] {
                get {
                    return ((sensoralgorithmsRow)(this.Rows[index]));
                }
            }

            public event sensoralgorithmsRowChangeEventHandler sensoralgorithmsRowChanging;

            public event sensoralgorithmsRowChangeEventHandler sensoralgorithmsRowChanged;

            public event sensoralgorithmsRowChangeEventHandler sensoralgorithmsRowDeleting;

            public event sensoralgorithmsRowChangeEventHandler sensoralgorithmsRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddsensoralgorithmsRow(sensoralgorithmsRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sensoralgorithmsRow FindByID(int ID) {
                return ((sensoralgorithmsRow)(this.Rows.Find(new object[] {
                            ID})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                sensoralgorithmsDataTable cln = ((sensoralgorithmsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new sensoralgorithmsDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnName = base.Columns["Name"];
                this.columnDescription = base.Columns["Description"];
                this.columnAlgorithmID = base.Columns["AlgorithmID"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnAlgorithmID = new global::System.Data.DataColumn("AlgorithmID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAlgorithmID);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnID}, true));
                this.columnID.AllowDBNull = false;
                this.columnID.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sensoralgorithmsRow NewsensoralgorithmsRow() {
                return ((sensoralgorithmsRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new sensoralgorithmsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(sensoralgorithmsRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.sensoralgorithmsRowChanged != null)) {
                    this.sensoralgorithmsRowChanged(this, new sensoralgorithmsRowChangeEvent(((sensoralgorithmsRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.sensoralgorithmsRowChanging != null)) {
                    this.sensoralgorithmsRowChanging(this, new sensoralgorithmsRowChangeEvent(((sensoralgorithmsRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.sensoralgorithmsRowDeleted != null)) {
                    this.sensoralgorithmsRowDeleted(this, new sensoralgorithmsRowChangeEvent(((sensoralgorithmsRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.sensoralgorithmsRowDeleting != null)) {
                    this.sensoralgorithmsRowDeleting(this, new sensoralgorithmsRowChangeEvent(((sensoralgorithmsRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemovesensoralgorithmsRow(sensoralgorithmsRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                return cymerioDataSet.GetTypedTableSchema(xs, "sensoralgorithmsDataTable");
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class relationalgorithmsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnID;

            private global::System.Data.DataColumn columnAlgorithmID;

            private global::System.Data.DataColumn columnSensorID;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public relationalgorithmsDataTable() {
                this.TableName = "relationalgorithms";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal relationalgorithmsDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected relationalgorithmsDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AlgorithmIDColumn {
                get {
                    return this.columnAlgorithmID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SensorIDColumn {
                get {
                    return this.columnSensorID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public relationalgorithmsRow this[int index] {
                get {
                    return ((relationalgorithmsRow)(this.Rows[index]));
                }
            }

            public event relationalgorithmsRowChangeEventHandler relationalgorithmsRowChanging;

            public event relationalgorithmsRowChangeEventHandler relationalgorithmsRowChanged;

            public event relationalgorithmsRowChangeEventHandler relationalgorithmsRowDeleting;

            public event relationalgorithmsRowChangeEventHandler relationalgorithmsRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddrelationalgorithmsRow(relationalgorithmsRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public relationalgorithmsRow FindByID(int ID) {
                return ((relationalgorithmsRow)(this.Rows.Find(new object[] {
                            ID})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                relationalgorithmsDataTable cln = ((relationalgorithmsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new relationalgorithmsDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnAlgorithmID = base.Columns["AlgorithmID"];
                this.columnSensorID = base.Columns["SensorID"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnAlgorithmID = new global::System.Data.DataColumn("AlgorithmID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAlgorithmID);
                this.columnSensorID = new global::System.Data.DataColumn("SensorID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSensorID);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnID}, true));
                this.columnID.AutoIncrement = true;
                this.columnID.AutoIncrementSeed = -1;
                this.columnID.AutoIncrementStep = -1;
                this.columnID.AllowDBNull = false;
                this.columnID.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public relationalgorithmsRow NewrelationalgorithmsRow() {
                return ((relationalgorithmsRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new relationalgorithmsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(relationalgorithmsRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.relationalgorithmsRowChanged != null)) {
                    this.relationalgorithmsRowChanged(this, new relationalgorithmsRowChangeEvent(((relationalgorithmsRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.relationalgorithmsRowChanging != null)) {
                    this.relationalgorithmsRowChanging(this, new relationalgorithmsRowChangeEvent(((relationalgorithmsRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.relationalgorithmsRowDeleted != null)) {
                    this.relationalgorithmsRowDeleted(this, new relationalgorithmsRowChangeEvent(((relationalgorithmsRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.relationalgorithmsRowDeleting != null)) {
                    this.relationalgorithmsRowDeleting(this, new relationalgorithmsRowChangeEvent(((relationalgorithmsRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoverelationalgorithmsRow(relationalgorithmsRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                return cymerioDataSet.GetTypedTableSchema(xs, "relationalgorithmsDataTable");
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class RotateValueDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnDataGPS_ID;

            private global::System.Data.DataColumn columnSensor_ID;

            private global::System.Data.DataColumn columnValue;

            private global::System.Data.DataColumn columnMobitel_ID;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RotateValueDataTable() {
                this.TableName = "RotateValue";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal RotateValueDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected RotateValueDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataGPS_IDColumn {
                get {
                    return this.columnDataGPS_ID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Sensor_IDColumn {
                get {
                    return this.columnSensor_ID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ValueColumn {
                get {
                    return this.columnValue;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Mobitel_IDColumn {
                get {
                    return this.columnMobitel_ID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RotateValueRow this[int index] {
                get {
                    return ((RotateValueRow)(this.Rows[index]));
                }
            }

            public event RotateValueRowChangeEventHandler RotateValueRowChanging;

            public event RotateValueRowChangeEventHandler RotateValueRowChanged;

            public event RotateValueRowChangeEventHandler RotateValueRowDeleting;

            public event RotateValueRowChangeEventHandler RotateValueRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddRotateValueRow(RotateValueRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                RotateValueDataTable cln = ((RotateValueDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new RotateValueDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnDataGPS_ID = base.Columns["DataGPS_ID"];
                this.columnSensor_ID = base.Columns["Sensor_ID"];
                this.columnValue = base.Columns["Value"];
                this.columnMobitel_ID = base.Columns["Mobitel_ID"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnDataGPS_ID = new global::System.Data.DataColumn("DataGPS_ID", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataGPS_ID);
                this.columnSensor_ID = new global::System.Data.DataColumn("Sensor_ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSensor_ID);
                this.columnValue = new global::System.Data.DataColumn("Value", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValue);
                this.columnMobitel_ID = new global::System.Data.DataColumn("Mobitel_ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMobitel_ID);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RotateValueRow NewRotateValueRow() {
                return ((RotateValueRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new RotateValueRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(RotateValueRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.RotateValueRowChanged != null)) {
                    this.RotateValueRowChanged(this, new RotateValueRowChangeEvent(((RotateValueRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.RotateValueRowChanging != null)) {
                    this.RotateValueRowChanging(this, new RotateValueRowChangeEvent(((RotateValueRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.RotateValueRowDeleted != null)) {
                    this.RotateValueRowDeleted(this, new RotateValueRowChangeEvent(((RotateValueRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.RotateValueRowDeleting != null)) {
                    this.RotateValueRowDeleting(this, new RotateValueRowChangeEvent(((RotateValueRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveRotateValueRow(RotateValueRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                return cymerioDataSet.GetTypedTableSchema(xs, "RotateValueDataTable");
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class sensorcoefficientDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnid;

            private global::System.Data.DataColumn columnUserValue;

            private global::System.Data.DataColumn columnSensorValue;

            private global::System.Data.DataColumn columnK;

            private global::System.Data.DataColumn columnb;

            private global::System.Data.DataColumn columnSensor_id;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sensorcoefficientDataTable() {
                this.TableName = "sensorcoefficient";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal sensorcoefficientDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected sensorcoefficientDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UserValueColumn {
                get {
                    return this.columnUserValue;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SensorValueColumn {
                get {
                    return this.columnSensorValue;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn KColumn {
                get {
                    return this.columnK;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bColumn {
                get {
                    return this.columnb;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Sensor_idColumn {
                get {
                    return this.columnSensor_id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sensorcoefficientRow this[int index] {
                get {
                    return ((sensorcoefficientRow)(this.Rows[index]));
                }
            }

            public event sensorcoefficientRowChangeEventHandler sensorcoefficientRowChanging;

            public event sensorcoefficientRowChangeEventHandler sensorcoefficientRowChanged;

            public event sensorcoefficientRowChangeEventHandler sensorcoefficientRowDeleting;

            public event sensorcoefficientRowChangeEventHandler sensorcoefficientRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddsensorcoefficientRow(sensorcoefficientRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sensorcoefficientRow FindByid(int id) {
                return ((sensorcoefficientRow)(this.Rows.Find(new object[] {
                            id})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                sensorcoefficientDataTable cln = ((sensorcoefficientDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new sensorcoefficientDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columnUserValue = base.Columns["UserValue"];
                this.columnSensorValue = base.Columns["SensorValue"];
                this.columnK = base.Columns["K"];
                this.columnb = base.Columns["b"];
                this.columnSensor_id = base.Columns["Sensor_id"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnUserValue = new global::System.Data.DataColumn("UserValue", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUserValue);
                this.columnSensorValue = new global::System.Data.DataColumn("SensorValue", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSensorValue);
                this.columnK = new global::System.Data.DataColumn("K", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnK);
                this.columnb = new global::System.Data.DataColumn("b", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnb);
                this.columnSensor_id = new global::System.Data.DataColumn("Sensor_id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSensor_id);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnid}, true));
                this.columnid.AutoIncrement = true;
                this.columnid.AutoIncrementSeed = -1;
                this.columnid.AutoIncrementStep = -1;
                this.columnid.AllowDBNull = false;
                this.columnid.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sensorcoefficientRow NewsensorcoefficientRow() {
                return ((sensorcoefficientRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new sensorcoefficientRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(sensorcoefficientRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.sensorcoefficientRowChanged != null)) {
                    this.sensorcoefficientRowChanged(this, new sensorcoefficientRowChangeEvent(((sensorcoefficientRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.sensorcoefficientRowChanging != null)) {
                    this.sensorcoefficientRowChanging(this, new sensorcoefficientRowChangeEvent(((sensorcoefficientRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.sensorcoefficientRowDeleted != null)) {
                    this.sensorcoefficientRowDeleted(this, new sensorcoefficientRowChangeEvent(((sensorcoefficientRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.sensorcoefficientRowDeleting != null)) {
                    this.sensorcoefficientRowDeleting(this, new sensorcoefficientRowChangeEvent(((sensorcoefficientRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemovesensorcoefficientRow(sensorcoefficientRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                return cymerioDataSet.GetTypedTableSchema(xs, "sensorcoefficientDataTable");
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class RotateReportDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnId;

            private global::System.Data.DataColumn columnMobitelId;

            private global::System.Data.DataColumn columnState;

            private global::System.Data.DataColumn columnLocation;

            private global::System.Data.DataColumn columnInitialTime;

            private global::System.Data.DataColumn columnInitialPointId;

            private global::System.Data.DataColumn columnFinalTime;

            private global::System.Data.DataColumn columnFinalPointId;

            private global::System.Data.DataColumn columnInterval;

            private global::System.Data.DataColumn columnBreakTime;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RotateReportDataTable() {
                this.TableName = "RotateReport";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal RotateReportDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected RotateReportDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IdColumn {
                get {
                    return this.columnId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MobitelIdColumn {
                get {
                    return this.columnMobitelId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StateColumn {
                get {
                    return this.columnState;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LocationColumn {
                get {
                    return this.columnLocation;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InitialTimeColumn {
                get {
                    return this.columnInitialTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InitialPointIdColumn {
                get {
                    return this.columnInitialPointId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FinalTimeColumn {
                get {
                    return this.columnFinalTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FinalPointIdColumn {
                get {
                    return this.columnFinalPointId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IntervalColumn {
                get {
                    return this.columnInterval;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BreakTimeColumn {
                get {
                    return this.columnBreakTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RotateReportRow this[int index] {
                get {
                    return ((RotateReportRow)(this.Rows[index]));
                }
            }

            public event RotateReportRowChangeEventHandler RotateReportRowChanging;

            public event RotateReportRowChangeEventHandler RotateReportRowChanged;

            public event RotateReportRowChangeEventHandler RotateReportRowDeleting;

            public event RotateReportRowChangeEventHandler RotateReportRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddRotateReportRow(RotateReportRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                RotateReportDataTable cln = ((RotateReportDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new RotateReportDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnId = base.Columns["Id"];
                this.columnMobitelId = base.Columns["MobitelId"];
                this.columnState = base.Columns["State"];
                this.columnLocation = base.Columns["Location"];
                this.columnInitialTime = base.Columns["InitialTime"];
                this.columnInitialPointId = base.Columns["InitialPointId"];
                this.columnFinalTime = base.Columns["FinalTime"];
                this.columnFinalPointId = base.Columns["FinalPointId"];
                this.columnInterval = base.Columns["Interval"];
                this.columnBreakTime = base.Columns["BreakTime"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnId = new global::System.Data.DataColumn("Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnId);
                this.columnMobitelId = new global::System.Data.DataColumn("MobitelId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMobitelId);
                this.columnState = new global::System.Data.DataColumn("State", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnState);
                this.columnLocation = new global::System.Data.DataColumn("Location", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLocation);
                this.columnInitialTime = new global::System.Data.DataColumn("InitialTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInitialTime);
                this.columnInitialPointId = new global::System.Data.DataColumn("InitialPointId", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInitialPointId);
                this.columnFinalTime = new global::System.Data.DataColumn("FinalTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFinalTime);
                this.columnFinalPointId = new global::System.Data.DataColumn("FinalPointId", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFinalPointId);
                this.columnInterval = new global::System.Data.DataColumn("Interval", typeof(global::System.TimeSpan), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInterval);
                this.columnBreakTime = new global::System.Data.DataColumn("BreakTime", typeof(global::System.TimeSpan), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBreakTime);
                this.columnId.AutoIncrement = true;
                this.columnId.AutoIncrementSeed = -1;
                this.columnId.AutoIncrementStep = -1;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RotateReportRow NewRotateReportRow() {
                return ((RotateReportRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new RotateReportRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(RotateReportRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.RotateReportRowChanged != null)) {
                    this.RotateReportRowChanged(this, new RotateReportRowChangeEvent(((RotateReportRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.RotateReportRowChanging != null)) {
                    this.RotateReportRowChanging(this, new RotateReportRowChangeEvent(((RotateReportRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.RotateReportRowDeleted != null)) {
                    this.RotateReportRowDeleted(this, new RotateReportRowChangeEvent(((RotateReportRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.RotateReportRowDeleting != null)) {
                    this.RotateReportRowDeleting(this, new RotateReportRowChangeEvent(((RotateReportRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveRotateReportRow(RotateReportRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                return cymerioDataSet.GetTypedTableSchema(xs, "RotateReportDataTable");
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class FuelReportDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnid;

            private global::System.Data.DataColumn columnDataGPS_ID;

            private global::System.Data.DataColumn columnmobitel_id;

            private global::System.Data.DataColumn columnsensor_id;

            private global::System.Data.DataColumn columntime_;

            private global::System.Data.DataColumn columndValue;

            private global::System.Data.DataColumn columnbeginValue;

            private global::System.Data.DataColumn columnendValue;

            private global::System.Data.DataColumn columnLocation;

            private global::System.Data.DataColumn columnpointValue;

            private global::System.Data.DataColumn columnbeginTime;

            private global::System.Data.DataColumn columnendTime;

            private global::System.Data.DataColumn columndate_;

            private global::System.Data.DataColumn columnTimes;

            private global::System.Data.DataColumn columnLat;

            private global::System.Data.DataColumn columnLon;

            private global::System.Data.DataColumn columnGenerateType;

            private global::System.Data.DataColumn columnTypeAlgorythm;

            private global::System.Data.DataColumn columnNamesDut;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FuelReportDataTable() {
                this.TableName = "FuelReport";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal FuelReportDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected FuelReportDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataGPS_IDColumn {
                get {
                    return this.columnDataGPS_ID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn mobitel_idColumn {
                get {
                    return this.columnmobitel_id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn sensor_idColumn {
                get {
                    return this.columnsensor_id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn time_Column {
                get {
                    return this.columntime_;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn dValueColumn {
                get {
                    return this.columndValue;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn beginValueColumn {
                get {
                    return this.columnbeginValue;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn endValueColumn {
                get {
                    return this.columnendValue;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LocationColumn {
                get {
                    return this.columnLocation;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn pointValueColumn {
                get {
                    return this.columnpointValue;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn beginTimeColumn {
                get {
                    return this.columnbeginTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn endTimeColumn {
                get {
                    return this.columnendTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn date_Column {
                get {
                    return this.columndate_;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TimesColumn {
                get {
                    return this.columnTimes;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LatColumn {
                get {
                    return this.columnLat;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LonColumn {
                get {
                    return this.columnLon;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn GenerateTypeColumn {
                get {
                    return this.columnGenerateType;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TypeAlgorythmColumn {
                get {
                    return this.columnTypeAlgorythm;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NamesDutColumn {
                get {
                    return this.columnNamesDut;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FuelReportRow this[int index] {
                get {
                    return ((FuelReportRow)(this.Rows[index]));
                }
            }

            public event FuelReportRowChangeEventHandler FuelReportRowChanging;

            public event FuelReportRowChangeEventHandler FuelReportRowChanged;

            public event FuelReportRowChangeEventHandler FuelReportRowDeleting;

            public event FuelReportRowChangeEventHandler FuelReportRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddFuelReportRow(FuelReportRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                FuelReportDataTable cln = ((FuelReportDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new FuelReportDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columnDataGPS_ID = base.Columns["DataGPS_ID"];
                this.columnmobitel_id = base.Columns["mobitel_id"];
                this.columnsensor_id = base.Columns["sensor_id"];
                this.columntime_ = base.Columns["time_"];
                this.columndValue = base.Columns["dValue"];
                this.columnbeginValue = base.Columns["beginValue"];
                this.columnendValue = base.Columns["endValue"];
                this.columnLocation = base.Columns["Location"];
                this.columnpointValue = base.Columns["pointValue"];
                this.columnbeginTime = base.Columns["beginTime"];
                this.columnendTime = base.Columns["endTime"];
                this.columndate_ = base.Columns["date_"];
                this.columnTimes = base.Columns["Times"];
                this.columnLat = base.Columns["Lat"];
                this.columnLon = base.Columns["Lon"];
                this.columnGenerateType = base.Columns["GenerateType"];
                this.columnTypeAlgorythm = base.Columns["TypeAlgorythm"];
                this.columnNamesDut = base.Columns["NamesDut"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnDataGPS_ID = new global::System.Data.DataColumn("DataGPS_ID", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataGPS_ID);
                this.columnmobitel_id = new global::System.Data.DataColumn("mobitel_id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmobitel_id);
                this.columnsensor_id = new global::System.Data.DataColumn("sensor_id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsensor_id);
                this.columntime_ = new global::System.Data.DataColumn("time_", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntime_);
                this.columndValue = new global::System.Data.DataColumn("dValue", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndValue);
                this.columnbeginValue = new global::System.Data.DataColumn("beginValue", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbeginValue);
                this.columnendValue = new global::System.Data.DataColumn("endValue", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnendValue);
                this.columnLocation = new global::System.Data.DataColumn("Location", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLocation);
                this.columnpointValue = new global::System.Data.DataColumn("pointValue", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnpointValue);
                this.columnbeginTime = new global::System.Data.DataColumn("beginTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbeginTime);
                this.columnendTime = new global::System.Data.DataColumn("endTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnendTime);
                this.columndate_ = new global::System.Data.DataColumn("date_", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndate_);
                this.columnTimes = new global::System.Data.DataColumn("Times", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimes);
                this.columnLat = new global::System.Data.DataColumn("Lat", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLat);
                this.columnLon = new global::System.Data.DataColumn("Lon", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLon);
                this.columnGenerateType = new global::System.Data.DataColumn("GenerateType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGenerateType);
                this.columnTypeAlgorythm = new global::System.Data.DataColumn("TypeAlgorythm", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTypeAlgorythm);
                this.columnNamesDut = new global::System.Data.DataColumn("NamesDut", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNamesDut);
                this.columnid.AutoIncrement = true;
                this.columnid.AutoIncrementSeed = -1;
                this.columnid.AutoIncrementStep = -1;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FuelReportRow NewFuelReportRow() {
                return ((FuelReportRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FuelReportRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(FuelReportRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.FuelReportRowChanged != null)) {
                    this.FuelReportRowChanged(this, new FuelReportRowChangeEvent(((FuelReportRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.FuelReportRowChanging != null)) {
                    this.FuelReportRowChanging(this, new FuelReportRowChangeEvent(((FuelReportRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.FuelReportRowDeleted != null)) {
                    this.FuelReportRowDeleted(this, new FuelReportRowChangeEvent(((FuelReportRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.FuelReportRowDeleting != null)) {
                    this.FuelReportRowDeleting(this, new FuelReportRowChangeEvent(((FuelReportRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveFuelReportRow(FuelReportRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                return cymerioDataSet.GetTypedTableSchema(xs, "FuelReportDataTable");
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class TrafficSafetyReportDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnMobitel_id;

            private global::System.Data.DataColumn columnName;

            private global::System.Data.DataColumn columnTravel;

            private global::System.Data.DataColumn columnSpeedMax;

            private global::System.Data.DataColumn columnAccelMax;

            private global::System.Data.DataColumn columnBreakMax;

            private global::System.Data.DataColumn columnAccelCount;

            private global::System.Data.DataColumn columnBreakCount;

            private global::System.Data.DataColumn columnSpeedTreshold;

            private global::System.Data.DataColumn columnKa;

            private global::System.Data.DataColumn columnKb;

            private global::System.Data.DataColumn columnKv;

            private global::System.Data.DataColumn columnMark;

            private global::System.Data.DataColumn columnModel;

            private global::System.Data.DataColumn columnNamberPlate;

            private global::System.Data.DataColumn columnDriver;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TrafficSafetyReportDataTable() {
                this.TableName = "TrafficSafetyReport";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TrafficSafetyReportDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected TrafficSafetyReportDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Mobitel_idColumn {
                get {
                    return this.columnMobitel_id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TravelColumn {
                get {
                    return this.columnTravel;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SpeedMaxColumn {
                get {
                    return this.columnSpeedMax;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AccelMaxColumn {
                get {
                    return this.columnAccelMax;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BreakMaxColumn {
                get {
                    return this.columnBreakMax;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AccelCountColumn {
                get {
                    return this.columnAccelCount;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BreakCountColumn {
                get {
                    return this.columnBreakCount;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SpeedTresholdColumn {
                get {
                    return this.columnSpeedTreshold;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn KaColumn {
                get {
                    return this.columnKa;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn KbColumn {
                get {
                    return this.columnKb;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn KvColumn {
                get {
                    return this.columnKv;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MarkColumn {
                get {
                    return this.columnMark;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ModelColumn {
                get {
                    return this.columnModel;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NamberPlateColumn {
                get {
                    return this.columnNamberPlate;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DriverColumn {
                get {
                    return this.columnDriver;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TrafficSafetyReportRow this[int index] {
                get {
                    return ((TrafficSafetyReportRow)(this.Rows[index]));
                }
            }

            public event TrafficSafetyReportRowChangeEventHandler TrafficSafetyReportRowChanging;

            public event TrafficSafetyReportRowChangeEventHandler TrafficSafetyReportRowChanged;

            public event TrafficSafetyReportRowChangeEventHandler TrafficSafetyReportRowDeleting;

            public event TrafficSafetyReportRowChangeEventHandler TrafficSafetyReportRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddTrafficSafetyReportRow(TrafficSafetyReportRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                TrafficSafetyReportDataTable cln = ((TrafficSafetyReportDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new TrafficSafetyReportDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnMobitel_id = base.Columns["Mobitel_id"];
                this.columnName = base.Columns["Name"];
                this.columnTravel = base.Columns["Travel"];
                this.columnSpeedMax = base.Columns["SpeedMax"];
                this.columnAccelMax = base.Columns["AccelMax"];
                this.columnBreakMax = base.Columns["BreakMax"];
                this.columnAccelCount = base.Columns["AccelCount"];
                this.columnBreakCount = base.Columns["BreakCount"];
                this.columnSpeedTreshold = base.Columns["SpeedTreshold"];
                this.columnKa = base.Columns["Ka"];
                this.columnKb = base.Columns["Kb"];
                this.columnKv = base.Columns["Kv"];
                this.columnMark = base.Columns["Mark"];
                this.columnModel = base.Columns["Model"];
                this.columnNamberPlate = base.Columns["NamberPlate"];
                this.columnDriver = base.Columns["Driver"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnMobitel_id = new global::System.Data.DataColumn("Mobitel_id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMobitel_id);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnTravel = new global::System.Data.DataColumn("Travel", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTravel);
                this.columnSpeedMax = new global::System.Data.DataColumn("SpeedMax", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSpeedMax);
                this.columnAccelMax = new global::System.Data.DataColumn("AccelMax", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAccelMax);
                this.columnBreakMax = new global::System.Data.DataColumn("BreakMax", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBreakMax);
                this.columnAccelCount = new global::System.Data.DataColumn("AccelCount", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAccelCount);
                this.columnBreakCount = new global::System.Data.DataColumn("BreakCount", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBreakCount);
                this.columnSpeedTreshold = new global::System.Data.DataColumn("SpeedTreshold", typeof(global::System.TimeSpan), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSpeedTreshold);
                this.columnKa = new global::System.Data.DataColumn("Ka", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKa);
                this.columnKb = new global::System.Data.DataColumn("Kb", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKb);
                this.columnKv = new global::System.Data.DataColumn("Kv", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKv);
                this.columnMark = new global::System.Data.DataColumn("Mark", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMark);
                this.columnModel = new global::System.Data.DataColumn("Model", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModel);
                this.columnNamberPlate = new global::System.Data.DataColumn("NamberPlate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNamberPlate);
                this.columnDriver = new global::System.Data.DataColumn("Driver", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDriver);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TrafficSafetyReportRow NewTrafficSafetyReportRow() {
                return ((TrafficSafetyReportRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TrafficSafetyReportRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(TrafficSafetyReportRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.TrafficSafetyReportRowChanged != null)) {
                    this.TrafficSafetyReportRowChanged(this, new TrafficSafetyReportRowChangeEvent(((TrafficSafetyReportRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.TrafficSafetyReportRowChanging != null)) {
                    this.TrafficSafetyReportRowChanging(this, new TrafficSafetyReportRowChangeEvent(((TrafficSafetyReportRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.TrafficSafetyReportRowDeleted != null)) {
                    this.TrafficSafetyReportRowDeleted(this, new TrafficSafetyReportRowChangeEvent(((TrafficSafetyReportRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.TrafficSafetyReportRowDeleting != null)) {
                    this.TrafficSafetyReportRowDeleting(this, new TrafficSafetyReportRowChangeEvent(((TrafficSafetyReportRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveTrafficSafetyReportRow(TrafficSafetyReportRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                return cymerioDataSet.GetTypedTableSchema(xs, "TrafficSafetyReportDataTable");
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class TrafficDetailReportDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnMobitel_id;

            private global::System.Data.DataColumn columnSpeed;

            private global::System.Data.DataColumn columnAccel;

            private global::System.Data.DataColumn columnBreak;

            private global::System.Data.DataColumn columnLocation;

            private global::System.Data.DataColumn columnTime;

            private global::System.Data.DataColumn columnName;

            private global::System.Data.DataColumn columnDataGps_ID;

            private global::System.Data.DataColumn columnDescribeEvent;

            private global::System.Data.DataColumn columnDuration;

            private global::System.Data.DataColumn columnMaxValue;

            private global::System.Data.DataColumn columnMiddleValue;

            private global::System.Data.DataColumn columnFinalPointId;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TrafficDetailReportDataTable() {
                this.TableName = "TrafficDetailReport";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TrafficDetailReportDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected TrafficDetailReportDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Mobitel_idColumn {
                get {
                    return this.columnMobitel_id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SpeedColumn {
                get {
                    return this.columnSpeed;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AccelColumn {
                get {
                    return this.columnAccel;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BreakColumn {
                get {
                    return this.columnBreak;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LocationColumn {
                get {
                    return this.columnLocation;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TimeColumn {
                get {
                    return this.columnTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataGps_IDColumn {
                get {
                    return this.columnDataGps_ID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescribeEventColumn {
                get {
                    return this.columnDescribeEvent;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DurationColumn {
                get {
                    return this.columnDuration;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MaxValueColumn {
                get {
                    return this.columnMaxValue;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MiddleValueColumn {
                get {
                    return this.columnMiddleValue;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FinalPointIdColumn {
                get {
                    return this.columnFinalPointId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TrafficDetailReportRow this[int index] {
                get {
                    return ((TrafficDetailReportRow)(this.Rows[index]));
                }
            }

            public event TrafficDetailReportRowChangeEventHandler TrafficDetailReportRowChanging;

            public event TrafficDetailReportRowChangeEventHandler TrafficDetailReportRowChanged;

            public event TrafficDetailReportRowChangeEventHandler TrafficDetailReportRowDeleting;

            public event TrafficDetailReportRowChangeEventHandler TrafficDetailReportRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddTrafficDetailReportRow(TrafficDetailReportRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                TrafficDetailReportDataTable cln = ((TrafficDetailReportDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new TrafficDetailReportDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnMobitel_id = base.Columns["Mobitel_id"];
                this.columnSpeed = base.Columns["Speed"];
                this.columnAccel = base.Columns["Accel"];
                this.columnBreak = base.Columns["Break"];
                this.columnLocation = base.Columns["Location"];
                this.columnTime = base.Columns["Time"];
                this.columnName = base.Columns["Name"];
                this.columnDataGps_ID = base.Columns["DataGps_ID"];
                this.columnDescribeEvent = base.Columns["DescribeEvent"];
                this.columnDuration = base.Columns["Duration"];
                this.columnMaxValue = base.Columns["MaxValue"];
                this.columnMiddleValue = base.Columns["MiddleValue"];
                this.columnFinalPointId = base.Columns["FinalPointId"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnMobitel_id = new global::System.Data.DataColumn("Mobitel_id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMobitel_id);
                this.columnSpeed = new global::System.Data.DataColumn("Speed", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSpeed);
                this.columnAccel = new global::System.Data.DataColumn("Accel", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAccel);
                this.columnBreak = new global::System.Data.DataColumn("Break", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBreak);
                this.columnLocation = new global::System.Data.DataColumn("Location", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLocation);
                this.columnTime = new global::System.Data.DataColumn("Time", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTime);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnDataGps_ID = new global::System.Data.DataColumn("DataGps_ID", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataGps_ID);
                this.columnDescribeEvent = new global::System.Data.DataColumn("DescribeEvent", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescribeEvent);
                this.columnDuration = new global::System.Data.DataColumn("Duration", typeof(global::System.TimeSpan), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDuration);
                this.columnMaxValue = new global::System.Data.DataColumn("MaxValue", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaxValue);
                this.columnMiddleValue = new global::System.Data.DataColumn("MiddleValue", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMiddleValue);
                this.columnFinalPointId = new global::System.Data.DataColumn("FinalPointId", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFinalPointId);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TrafficDetailReportRow NewTrafficDetailReportRow() {
                return ((TrafficDetailReportRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TrafficDetailReportRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(TrafficDetailReportRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.TrafficDetailReportRowChanged != null)) {
                    this.TrafficDetailReportRowChanged(this, new TrafficDetailReportRowChangeEvent(((TrafficDetailReportRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.TrafficDetailReportRowChanging != null)) {
                    this.TrafficDetailReportRowChanging(this, new TrafficDetailReportRowChangeEvent(((TrafficDetailReportRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.TrafficDetailReportRowDeleted != null)) {
                    this.TrafficDetailReportRowDeleted(this, new TrafficDetailReportRowChangeEvent(((TrafficDetailReportRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.TrafficDetailReportRowDeleting != null)) {
                    this.TrafficDetailReportRowDeleting(this, new TrafficDetailReportRowChangeEvent(((TrafficDetailReportRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveTrafficDetailReportRow(TrafficDetailReportRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                return cymerioDataSet.GetTypedTableSchema(xs, "TrafficDetailReportDataTable");
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class teamDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnid;

            private global::System.Data.DataColumn columnName;

            private global::System.Data.DataColumn columnDescr;

            private global::System.Data.DataColumn columnSetting_id;

            private global::System.Data.DataColumn columnFuelWayKmGrp;

            private global::System.Data.DataColumn columnFuelMotoHrGrp;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public teamDataTable() {
                this.TableName = "team";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal teamDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected teamDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescrColumn {
                get {
                    return this.columnDescr;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Setting_idColumn {
                get {
                    return this.columnSetting_id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FuelWayKmGrpColumn {
                get {
                    return this.columnFuelWayKmGrp;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FuelMotoHrGrpColumn {
                get {
                    return this.columnFuelMotoHrGrp;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public teamRow this[int index] {
                get {
                    return ((teamRow)(this.Rows[index]));
                }
            }

            public event teamRowChangeEventHandler teamRowChanging;

            public event teamRowChangeEventHandler teamRowChanged;

            public event teamRowChangeEventHandler teamRowDeleting;

            public event teamRowChangeEventHandler teamRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddteamRow(teamRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public teamRow FindByid(int id) {
                return ((teamRow)(this.Rows.Find(new object[] {
                            id})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                teamDataTable cln = ((teamDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new teamDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columnName = base.Columns["Name"];
                this.columnDescr = base.Columns["Descr"];
                this.columnSetting_id = base.Columns["Setting_id"];
                this.columnFuelWayKmGrp = base.Columns["FuelWayKmGrp"];
                this.columnFuelMotoHrGrp = base.Columns["FuelMotoHrGrp"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnDescr = new global::System.Data.DataColumn("Descr", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescr);
                this.columnSetting_id = new global::System.Data.DataColumn("Setting_id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSetting_id);
                this.columnFuelWayKmGrp = new global::System.Data.DataColumn("FuelWayKmGrp", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFuelWayKmGrp);
                this.columnFuelMotoHrGrp = new global::System.Data.DataColumn("FuelMotoHrGrp", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFuelMotoHrGrp);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnid}, true));
                this.columnid.AllowDBNull = false;
                this.columnid.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public teamRow NewteamRow() {
                return ((teamRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new teamRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(teamRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.teamRowChanged != null)) {
                    this.teamRowChanged(this, new teamRowChangeEvent(((teamRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.teamRowChanging != null)) {
                    this.teamRowChanging(this, new teamRowChangeEvent(((teamRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.teamRowDeleted != null)) {
                    this.teamRowDeleted(this, new teamRowChangeEvent(((teamRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.teamRowDeleting != null)) {
                    this.teamRowDeleting(this, new teamRowChangeEvent(((teamRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveteamRow(teamRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                return cymerioDataSet.GetTypedTableSchema(xs, "teamDataTable");
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class driverDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnid;

            private global::System.Data.DataColumn columnFamily;

            private global::System.Data.DataColumn columnName;

            private global::System.Data.DataColumn columnByrdDay;

            private global::System.Data.DataColumn columnCategory;

            private global::System.Data.DataColumn columnPermis;

            private global::System.Data.DataColumn columnfoto;

            private global::System.Data.DataColumn columnFullName;

            private global::System.Data.DataColumn columnIdentifier;

            private global::System.Data.DataColumn columnOutLinkId;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public driverDataTable() : 
                    this(false) {
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public driverDataTable(bool initExpressions) {
                this.TableName = "driver";
                this.BeginInit();
                this.InitClass();
                if ((initExpressions == true)) {
                    this.InitExpressions();
                }
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal driverDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected driverDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FamilyColumn {
                get {
                    return this.columnFamily;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ByrdDayColumn {
                get {
                    return this.columnByrdDay;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CategoryColumn {
                get {
                    return this.columnCategory;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PermisColumn {
                get {
                    return this.columnPermis;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fotoColumn {
                get {
                    return this.columnfoto;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FullNameColumn {
                get {
                    return this.columnFullName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IdentifierColumn {
                get {
                    return this.columnIdentifier;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OutLinkIdColumn {
                get {
                    return this.columnOutLinkId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public driverRow this[int index] {
                get {
                    return ((driverRow)(this.Rows[index]));
                }
            }

            public event driverRowChangeEventHandler driverRowChanging;

            public event driverRowChangeEventHandler driverRowChanged;

            public event driverRowChangeEventHandler driverRowDeleting;

            public event driverRowChangeEventHandler driverRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AdddriverRow(driverRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public driverRow FindByid(int id) {
                return ((driverRow)(this.Rows.Find(new object[] {
                            id})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                driverDataTable cln = ((driverDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new driverDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columnFamily = base.Columns["Family"];
                this.columnName = base.Columns["Name"];
                this.columnByrdDay = base.Columns["ByrdDay"];
                this.columnCategory = base.Columns["Category"];
                this.columnPermis = base.Columns["Permis"];
                this.columnfoto = base.Columns["foto"];
                this.columnFullName = base.Columns["FullName"];
                this.columnIdentifier = base.Columns["Identifier"];
                this.columnOutLinkId = base.Columns["OutLinkId"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnFamily = new global::System.Data.DataColumn("Family", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFamily);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnByrdDay = new global::System.Data.DataColumn("ByrdDay", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnByrdDay);
                this.columnCategory = new global::System.Data.DataColumn("Category", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCategory);
                this.columnPermis = new global::System.Data.DataColumn("Permis", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPermis);
                this.columnfoto = new global::System.Data.DataColumn("foto", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfoto);
                this.columnFullName = new global::System.Data.DataColumn("FullName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFullName);
                this.columnIdentifier = new global::System.Data.DataColumn("Identifier", typeof(ushort), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdentifier);
                this.columnOutLinkId = new global::System.Data.DataColumn("OutLinkId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOutLinkId);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnid}, true));
                this.columnid.AllowDBNull = false;
                this.columnid.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public driverRow NewdriverRow() {
                return ((driverRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new driverRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(driverRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitExpressions() {
                this.FullNameColumn.Expression = "Family + \' \' + Name";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.driverRowChanged != null)) {
                    this.driverRowChanged(this, new driverRowChangeEvent(((driverRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.driverRowChanging != null)) {
                    this.driverRowChanging(this, new driverRowChangeEvent(((driverRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.driverRowDeleted != null)) {
                    this.driverRowDeleted(this, new driverRowChangeEvent(((driverRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.driverRowDeleting != null)) {
                    this.driverRowDeleting(this, new driverRowChangeEvent(((driverRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemovedriverRow(driverRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                return cymerioDataSet.GetTypedTableSchema(xs, "driverDataTable");
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class ReferenceVehicalDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnMobitel_id;

            private global::System.Data.DataColumn columnNum_TT;

            private global::System.Data.DataColumn columnsim;

            private global::System.Data.DataColumn columnNumberPlate;

            private global::System.Data.DataColumn columnMake;

            private global::System.Data.DataColumn columnModel;

            private global::System.Data.DataColumn columnTeam;

            private global::System.Data.DataColumn columnDriverName;

            private global::System.Data.DataColumn columnTeam_id;

            private global::System.Data.DataColumn columnDriver_id;

            private global::System.Data.DataColumn columnvehicle_id;

            private global::System.Data.DataColumn columnCheck;

            private global::System.Data.DataColumn columncolorTrack;

            private global::System.Data.DataColumn columnLastTimeGps;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReferenceVehicalDataTable() : 
                    this(false) {
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReferenceVehicalDataTable(bool initExpressions) {
                this.TableName = "ReferenceVehical";
                this.BeginInit();
                this.InitClass();
                if ((initExpressions == true)) {
                    this.InitExpressions();
                }
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ReferenceVehicalDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ReferenceVehicalDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Mobitel_idColumn {
                get {
                    return this.columnMobitel_id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Num_TTColumn {
                get {
                    return this.columnNum_TT;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn simColumn {
                get {
                    return this.columnsim;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NumberPlateColumn {
                get {
                    return this.columnNumberPlate;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MakeColumn {
                get {
                    return this.columnMake;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ModelColumn {
                get {
                    return this.columnModel;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TeamColumn {
                get {
                    return this.columnTeam;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DriverNameColumn {
                get {
                    return this.columnDriverName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Team_idColumn {
                get {
                    return this.columnTeam_id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Driver_idColumn {
                get {
                    return this.columnDriver_id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn vehicle_idColumn {
                get {
                    return this.columnvehicle_id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CheckColumn {
                get {
                    return this.columnCheck;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn colorTrackColumn {
                get {
                    return this.columncolorTrack;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LastTimeGpsColumn {
                get {
                    return this.columnLastTimeGps;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReferenceVehicalRow this[int index] {
                get {
                    return ((ReferenceVehicalRow)(this.Rows[index]));
                }
            }

            public event ReferenceVehicalRowChangeEventHandler ReferenceVehicalRowChanging;

            public event ReferenceVehicalRowChangeEventHandler ReferenceVehicalRowChanged;

            public event ReferenceVehicalRowChangeEventHandler ReferenceVehicalRowDeleting;

            public event ReferenceVehicalRowChangeEventHandler ReferenceVehicalRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddReferenceVehicalRow(ReferenceVehicalRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ReferenceVehicalDataTable cln = ((ReferenceVehicalDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ReferenceVehicalDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnMobitel_id = base.Columns["Mobitel_id"];
                this.columnNum_TT = base.Columns["Num_TT"];
                this.columnsim = base.Columns["sim"];
                this.columnNumberPlate = base.Columns["NumberPlate"];
                this.columnMake = base.Columns["Make"];
                this.columnModel = base.Columns["Model"];
                this.columnTeam = base.Columns["Team"];
                this.columnDriverName = base.Columns["DriverName"];
                this.columnTeam_id = base.Columns["Team_id"];
                this.columnDriver_id = base.Columns["Driver_id"];
                this.columnvehicle_id = base.Columns["vehicle_id"];
                this.columnCheck = base.Columns["Check"];
                this.columncolorTrack = base.Columns["colorTrack"];
                this.columnLastTimeGps = base.Columns["LastTimeGps"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnMobitel_id = new global::System.Data.DataColumn("Mobitel_id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMobitel_id);
                this.columnNum_TT = new global::System.Data.DataColumn("Num_TT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNum_TT);
                this.columnsim = new global::System.Data.DataColumn("sim", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsim);
                this.columnNumberPlate = new global::System.Data.DataColumn("NumberPlate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNumberPlate);
                this.columnMake = new global::System.Data.DataColumn("Make", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMake);
                this.columnModel = new global::System.Data.DataColumn("Model", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModel);
                this.columnTeam = new global::System.Data.DataColumn("Team", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTeam);
                this.columnDriverName = new global::System.Data.DataColumn("DriverName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDriverName);
                this.columnTeam_id = new global::System.Data.DataColumn("Team_id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTeam_id);
                this.columnDriver_id = new global::System.Data.DataColumn("Driver_id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDriver_id);
                this.columnvehicle_id = new global::System.Data.DataColumn("vehicle_id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnvehicle_id);
                this.columnCheck = new global::System.Data.DataColumn("Check", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCheck);
                this.columncolorTrack = new global::System.Data.DataColumn("colorTrack", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncolorTrack);
                this.columnLastTimeGps = new global::System.Data.DataColumn("LastTimeGps", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastTimeGps);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReferenceVehicalRow NewReferenceVehicalRow() {
                return ((ReferenceVehicalRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ReferenceVehicalRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ReferenceVehicalRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitExpressions() {
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ReferenceVehicalRowChanged != null)) {
                    this.ReferenceVehicalRowChanged(this, new ReferenceVehicalRowChangeEvent(((ReferenceVehicalRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ReferenceVehicalRowChanging != null)) {
                    this.ReferenceVehicalRowChanging(this, new ReferenceVehicalRowChangeEvent(((ReferenceVehicalRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ReferenceVehicalRowDeleted != null)) {
                    this.ReferenceVehicalRowDeleted(this, new ReferenceVehicalRowChangeEvent(((ReferenceVehicalRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ReferenceVehicalRowDeleting != null)) {
                    this.ReferenceVehicalRowDeleting(this, new ReferenceVehicalRowChangeEvent(((ReferenceVehicalRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveReferenceVehicalRow(ReferenceVehicalRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                return cymerioDataSet.GetTypedTableSchema(xs, "ReferenceVehicalDataTable");
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class vehicleDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnid;

            private global::System.Data.DataColumn columnMakeCar;

            private global::System.Data.DataColumn columnNumberPlate;

            private global::System.Data.DataColumn columnTeam_id;

            private global::System.Data.DataColumn columnMobitel_id;

            private global::System.Data.DataColumn columnCarModel;

            private global::System.Data.DataColumn columnsetting_id;

            private global::System.Data.DataColumn columndriver_id;

            private global::System.Data.DataColumn columnOutLinkId;

            private global::System.Data.DataColumn columnFuelWayLiter;

            private global::System.Data.DataColumn columnFuelMotorLiter;

            private global::System.Data.DataColumn columnIdentifier;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public vehicleDataTable() {
                this.TableName = "vehicle";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal vehicleDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected vehicleDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MakeCarColumn {
                get {
                    return this.columnMakeCar;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NumberPlateColumn {
                get {
                    return this.columnNumberPlate;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Team_idColumn {
                get {
                    return this.columnTeam_id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Mobitel_idColumn {
                get {
                    return this.columnMobitel_id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CarModelColumn {
                get {
                    return this.columnCarModel;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn setting_idColumn {
                get {
                    return this.columnsetting_id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn driver_idColumn {
                get {
                    return this.columndriver_id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OutLinkIdColumn {
                get {
                    return this.columnOutLinkId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FuelWayLiterColumn {
                get {
                    return this.columnFuelWayLiter;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FuelMotorLiterColumn {
                get {
                    return this.columnFuelMotorLiter;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IdentifierColumn {
                get {
                    return this.columnIdentifier;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public vehicleRow this[int index] {
                get {
                    return ((vehicleRow)(this.Rows[index]));
                }
            }

            public event vehicleRowChangeEventHandler vehicleRowChanging;

            public event vehicleRowChangeEventHandler vehicleRowChanged;

            public event vehicleRowChangeEventHandler vehicleRowDeleting;

            public event vehicleRowChangeEventHandler vehicleRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddvehicleRow(vehicleRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public vehicleRow FindByid(int id) {
                return ((vehicleRow)(this.Rows.Find(new object[] {
                            id})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                vehicleDataTable cln = ((vehicleDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new vehicleDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columnMakeCar = base.Columns["MakeCar"];
                this.columnNumberPlate = base.Columns["NumberPlate"];
                this.columnTeam_id = base.Columns["Team_id"];
                this.columnMobitel_id = base.Columns["Mobitel_id"];
                this.columnCarModel = base.Columns["CarModel"];
                this.columnsetting_id = base.Columns["setting_id"];
                this.columndriver_id = base.Columns["driver_id"];
                this.columnOutLinkId = base.Columns["OutLinkId"];
                this.columnFuelWayLiter = base.Columns["FuelWayLiter"];
                this.columnFuelMotorLiter = base.Columns["FuelMotorLiter"];
                this.columnIdentifier = base.Columns["Identifier"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnMakeCar = new global::System.Data.DataColumn("MakeCar", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMakeCar);
                this.columnNumberPlate = new global::System.Data.DataColumn("NumberPlate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNumberPlate);
                this.columnTeam_id = new global::System.Data.DataColumn("Team_id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTeam_id);
                this.columnMobitel_id = new global::System.Data.DataColumn("Mobitel_id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMobitel_id);
                this.columnCarModel = new global::System.Data.DataColumn("CarModel", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCarModel);
                this.columnsetting_id = new global::System.Data.DataColumn("setting_id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsetting_id);
                this.columndriver_id = new global::System.Data.DataColumn("driver_id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndriver_id);
                this.columnOutLinkId = new global::System.Data.DataColumn("OutLinkId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOutLinkId);
                this.columnFuelWayLiter = new global::System.Data.DataColumn("FuelWayLiter", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFuelWayLiter);
                this.columnFuelMotorLiter = new global::System.Data.DataColumn("FuelMotorLiter", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFuelMotorLiter);
                this.columnIdentifier = new global::System.Data.DataColumn("Identifier", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdentifier);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnid}, true));
                this.columnid.AllowDBNull = false;
                this.columnid.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public vehicleRow NewvehicleRow() {
                return ((vehicleRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new vehicleRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(vehicleRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.vehicleRowChanged != null)) {
                    this.vehicleRowChanged(this, new vehicleRowChangeEvent(((vehicleRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.vehicleRowChanging != null)) {
                    this.vehicleRowChanging(this, new vehicleRowChangeEvent(((vehicleRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.vehicleRowDeleted != null)) {
                    this.vehicleRowDeleted(this, new vehicleRowChangeEvent(((vehicleRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.vehicleRowDeleting != null)) {
                    this.vehicleRowDeleting(this, new vehicleRowChangeEvent(((vehicleRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemovevehicleRow(vehicleRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                return cymerioDataSet.GetTypedTableSchema(xs, "vehicleDataTable");
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class settingDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnid;

            private global::System.Data.DataColumn columnTimeBreak;

            private global::System.Data.DataColumn columnRotationMain;

            private global::System.Data.DataColumn columnRotationAdd;

            private global::System.Data.DataColumn columnFuelingEdge;

            private global::System.Data.DataColumn columnband;

            private global::System.Data.DataColumn columnFuelingDischarge;

            private global::System.Data.DataColumn columnidleRunningMain;

            private global::System.Data.DataColumn columnidleRunningAdd;

            private global::System.Data.DataColumn columnName;

            private global::System.Data.DataColumn columnDesc;

            private global::System.Data.DataColumn columnaccelMax;

            private global::System.Data.DataColumn columnbreakMax;

            private global::System.Data.DataColumn columnspeedMax;

            private global::System.Data.DataColumn columnAvgFuelRatePerHour;

            private global::System.Data.DataColumn columnFuelApproximationTime;

            private global::System.Data.DataColumn columnTimeGetFuelAfterStop;

            private global::System.Data.DataColumn columnTimeGetFuelBeforeMotion;

            private global::System.Data.DataColumn columnCzMinCrossingPairTime;

            private global::System.Data.DataColumn columnFuelerRadiusFinds;

            private global::System.Data.DataColumn columnFuelerMaxTimeStop;

            private global::System.Data.DataColumn columnFuelerMinFuelrate;

            private global::System.Data.DataColumn columnFuelerCountInMotion;

            private global::System.Data.DataColumn columnFuelrateWithDischarge;

            private global::System.Data.DataColumn columnFuelingMinMaxAlgorithm;

            private global::System.Data.DataColumn columnTimeMinimMovingSize;

            private global::System.Data.DataColumn columnMinTimeSwitch;

            private global::System.Data.DataColumn columnInclinometerMaxAngleAxisX;

            private global::System.Data.DataColumn columnInclinometerMaxAngleAxisY;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public settingDataTable() {
                this.TableName = "setting";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal settingDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected settingDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TimeBreakColumn {
                get {
                    return this.columnTimeBreak;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RotationMainColumn {
                get {
                    return this.columnRotationMain;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RotationAddColumn {
                get {
                    return this.columnRotationAdd;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FuelingEdgeColumn {
                get {
                    return this.columnFuelingEdge;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bandColumn {
                get {
                    return this.columnband;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FuelingDischargeColumn {
                get {
                    return this.columnFuelingDischarge;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idleRunningMainColumn {
                get {
                    return this.columnidleRunningMain;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idleRunningAddColumn {
                get {
                    return this.columnidleRunningAdd;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescColumn {
                get {
                    return this.columnDesc;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn accelMaxColumn {
                get {
                    return this.columnaccelMax;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn breakMaxColumn {
                get {
                    return this.columnbreakMax;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn speedMaxColumn {
                get {
                    return this.columnspeedMax;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AvgFuelRatePerHourColumn {
                get {
                    return this.columnAvgFuelRatePerHour;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FuelApproximationTimeColumn {
                get {
                    return this.columnFuelApproximationTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TimeGetFuelAfterStopColumn {
                get {
                    return this.columnTimeGetFuelAfterStop;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TimeGetFuelBeforeMotionColumn {
                get {
                    return this.columnTimeGetFuelBeforeMotion;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CzMinCrossingPairTimeColumn {
                get {
                    return this.columnCzMinCrossingPairTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FuelerRadiusFindsColumn {
                get {
                    return this.columnFuelerRadiusFinds;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FuelerMaxTimeStopColumn {
                get {
                    return this.columnFuelerMaxTimeStop;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FuelerMinFuelrateColumn {
                get {
                    return this.columnFuelerMinFuelrate;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FuelerCountInMotionColumn {
                get {
                    return this.columnFuelerCountInMotion;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FuelrateWithDischargeColumn {
                get {
                    return this.columnFuelrateWithDischarge;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FuelingMinMaxAlgorithmColumn {
                get {
                    return this.columnFuelingMinMaxAlgorithm;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TimeMinimMovingSizeColumn {
                get {
                    return this.columnTimeMinimMovingSize;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MinTimeSwitchColumn {
                get {
                    return this.columnMinTimeSwitch;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InclinometerMaxAngleAxisXColumn {
                get {
                    return this.columnInclinometerMaxAngleAxisX;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InclinometerMaxAngleAxisYColumn {
                get {
                    return this.columnInclinometerMaxAngleAxisY;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public settingRow this[int index] {
                get {
                    return ((settingRow)(this.Rows[index]));
                }
            }

            public event settingRowChangeEventHandler settingRowChanging;

            public event settingRowChangeEventHandler settingRowChanged;

            public event settingRowChangeEventHandler settingRowDeleting;

            public event settingRowChangeEventHandler settingRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddsettingRow(settingRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public settingRow FindByid(int id) {
                return ((settingRow)(this.Rows.Find(new object[] {
                            id})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                settingDataTable cln = ((settingDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new settingDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columnTimeBreak = base.Columns["TimeBreak"];
                this.columnRotationMain = base.Columns["RotationMain"];
                this.columnRotationAdd = base.Columns["RotationAdd"];
                this.columnFuelingEdge = base.Columns["FuelingEdge"];
                this.columnband = base.Columns["band"];
                this.columnFuelingDischarge = base.Columns["FuelingDischarge"];
                this.columnidleRunningMain = base.Columns["idleRunningMain"];
                this.columnidleRunningAdd = base.Columns["idleRunningAdd"];
                this.columnName = base.Columns["Name"];
                this.columnDesc = base.Columns["Desc"];
                this.columnaccelMax = base.Columns["accelMax"];
                this.columnbreakMax = base.Columns["breakMax"];
                this.columnspeedMax = base.Columns["speedMax"];
                this.columnAvgFuelRatePerHour = base.Columns["AvgFuelRatePerHour"];
                this.columnFuelApproximationTime = base.Columns["FuelApproximationTime"];
                this.columnTimeGetFuelAfterStop = base.Columns["TimeGetFuelAfterStop"];
                this.columnTimeGetFuelBeforeMotion = base.Columns["TimeGetFuelBeforeMotion"];
                this.columnCzMinCrossingPairTime = base.Columns["CzMinCrossingPairTime"];
                this.columnFuelerRadiusFinds = base.Columns["FuelerRadiusFinds"];
                this.columnFuelerMaxTimeStop = base.Columns["FuelerMaxTimeStop"];
                this.columnFuelerMinFuelrate = base.Columns["FuelerMinFuelrate"];
                this.columnFuelerCountInMotion = base.Columns["FuelerCountInMotion"];
                this.columnFuelrateWithDischarge = base.Columns["FuelrateWithDischarge"];
                this.columnFuelingMinMaxAlgorithm = base.Columns["FuelingMinMaxAlgorithm"];
                this.columnTimeMinimMovingSize = base.Columns["TimeMinimMovingSize"];
                this.columnMinTimeSwitch = base.Columns["MinTimeSwitch"];
                this.columnInclinometerMaxAngleAxisX = base.Columns["InclinometerMaxAngleAxisX"];
                this.columnInclinometerMaxAngleAxisY = base.Columns["InclinometerMaxAngleAxisY"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnTimeBreak = new global::System.Data.DataColumn("TimeBreak", typeof(global::System.TimeSpan), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeBreak);
                this.columnRotationMain = new global::System.Data.DataColumn("RotationMain", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRotationMain);
                this.columnRotationAdd = new global::System.Data.DataColumn("RotationAdd", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRotationAdd);
                this.columnFuelingEdge = new global::System.Data.DataColumn("FuelingEdge", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFuelingEdge);
                this.columnband = new global::System.Data.DataColumn("band", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnband);
                this.columnFuelingDischarge = new global::System.Data.DataColumn("FuelingDischarge", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFuelingDischarge);
                this.columnidleRunningMain = new global::System.Data.DataColumn("idleRunningMain", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidleRunningMain);
                this.columnidleRunningAdd = new global::System.Data.DataColumn("idleRunningAdd", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidleRunningAdd);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnDesc = new global::System.Data.DataColumn("Desc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDesc);
                this.columnaccelMax = new global::System.Data.DataColumn("accelMax", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnaccelMax);
                this.columnbreakMax = new global::System.Data.DataColumn("breakMax", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbreakMax);
                this.columnspeedMax = new global::System.Data.DataColumn("speedMax", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnspeedMax);
                this.columnAvgFuelRatePerHour = new global::System.Data.DataColumn("AvgFuelRatePerHour", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAvgFuelRatePerHour);
                this.columnFuelApproximationTime = new global::System.Data.DataColumn("FuelApproximationTime", typeof(global::System.TimeSpan), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFuelApproximationTime);
                this.columnTimeGetFuelAfterStop = new global::System.Data.DataColumn("TimeGetFuelAfterStop", typeof(global::System.TimeSpan), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeGetFuelAfterStop);
                this.columnTimeGetFuelBeforeMotion = new global::System.Data.DataColumn("TimeGetFuelBeforeMotion", typeof(global::System.TimeSpan), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeGetFuelBeforeMotion);
                this.columnCzMinCrossingPairTime = new global::System.Data.DataColumn("CzMinCrossingPairTime", typeof(global::System.TimeSpan), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCzMinCrossingPairTime);
                this.columnFuelerRadiusFinds = new global::System.Data.DataColumn("FuelerRadiusFinds", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFuelerRadiusFinds);
                this.columnFuelerMaxTimeStop = new global::System.Data.DataColumn("FuelerMaxTimeStop", typeof(global::System.TimeSpan), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFuelerMaxTimeStop);
                this.columnFuelerMinFuelrate = new global::System.Data.DataColumn("FuelerMinFuelrate", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFuelerMinFuelrate);
                this.columnFuelerCountInMotion = new global::System.Data.DataColumn("FuelerCountInMotion", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFuelerCountInMotion);
                this.columnFuelrateWithDischarge = new global::System.Data.DataColumn("FuelrateWithDischarge", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFuelrateWithDischarge);
                this.columnFuelingMinMaxAlgorithm = new global::System.Data.DataColumn("FuelingMinMaxAlgorithm", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFuelingMinMaxAlgorithm);
                this.columnTimeMinimMovingSize = new global::System.Data.DataColumn("TimeMinimMovingSize", typeof(global::System.TimeSpan), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeMinimMovingSize);
                this.columnTimeMinimMovingSize.DefaultValue = global::System.TimeSpan.Zero;
                this.columnMinTimeSwitch = new global::System.Data.DataColumn("MinTimeSwitch", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMinTimeSwitch);
                this.columnMinTimeSwitch.DefaultValue = 0;
                this.columnInclinometerMaxAngleAxisX = new global::System.Data.DataColumn("InclinometerMaxAngleAxisX", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInclinometerMaxAngleAxisX);
                this.columnInclinometerMaxAngleAxisX.DefaultValue = 0D;
                this.columnInclinometerMaxAngleAxisY = new global::System.Data.DataColumn("InclinometerMaxAngleAxisY", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInclinometerMaxAngleAxisY);
                this.columnInclinometerMaxAngleAxisY.DefaultValue = 0D;
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnid}, true));
                this.columnid.AllowDBNull = false;
                this.columnid.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public settingRow NewsettingRow() {
                return ((settingRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new settingRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(settingRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.settingRowChanged != null)) {
                    this.settingRowChanged(this, new settingRowChangeEvent(((settingRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.settingRowChanging != null)) {
                    this.settingRowChanging(this, new settingRowChangeEvent(((settingRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.settingRowDeleted != null)) {
                    this.settingRowDeleted(this, new settingRowChangeEvent(((settingRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.settingRowDeleting != null)) {
                    this.settingRowDeleting(this, new settingRowChangeEvent(((settingRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemovesettingRow(settingRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                return cymerioDataSet.GetTypedTableSchema(xs, "settingDataTable");
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class RevolutionBandDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnid;

            private global::System.Data.DataColumn columnvehicle_id;

            private global::System.Data.DataColumn columnN;

            private global::System.Data.DataColumn columnfuelRate;

            private global::System.Data.DataColumn columnTeam_id;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RevolutionBandDataTable() {
                this.TableName = "RevolutionBand";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal RevolutionBandDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected RevolutionBandDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn vehicle_idColumn {
                get {
                    return this.columnvehicle_id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NColumn {
                get {
                    return this.columnN;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fuelRateColumn {
                get {
                    return this.columnfuelRate;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Team_idColumn {
                get {
                    return this.columnTeam_id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RevolutionBandRow this[int index] {
                get {
                    return ((RevolutionBandRow)(this.Rows[index]));
                }
            }

            public event RevolutionBandRowChangeEventHandler RevolutionBandRowChanging;

            public event RevolutionBandRowChangeEventHandler RevolutionBandRowChanged;

            public event RevolutionBandRowChangeEventHandler RevolutionBandRowDeleting;

            public event RevolutionBandRowChangeEventHandler RevolutionBandRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddRevolutionBandRow(RevolutionBandRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                RevolutionBandDataTable cln = ((RevolutionBandDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new RevolutionBandDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columnvehicle_id = base.Columns["vehicle_id"];
                this.columnN = base.Columns["N"];
                this.columnfuelRate = base.Columns["fuelRate"];
                this.columnTeam_id = base.Columns["Team_id"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnvehicle_id = new global::System.Data.DataColumn("vehicle_id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnvehicle_id);
                this.columnN = new global::System.Data.DataColumn("N", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnN);
                this.columnfuelRate = new global::System.Data.DataColumn("fuelRate", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfuelRate);
                this.columnTeam_id = new global::System.Data.DataColumn("Team_id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTeam_id);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RevolutionBandRow NewRevolutionBandRow() {
                return ((RevolutionBandRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new RevolutionBandRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(RevolutionBandRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.RevolutionBandRowChanged != null)) {
                    this.RevolutionBandRowChanged(this, new RevolutionBandRowChangeEvent(((RevolutionBandRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.RevolutionBandRowChanging != null)) {
                    this.RevolutionBandRowChanging(this, new RevolutionBandRowChangeEvent(((RevolutionBandRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.RevolutionBandRowDeleted != null)) {
                    this.RevolutionBandRowDeleted(this, new RevolutionBandRowChangeEvent(((RevolutionBandRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.RevolutionBandRowDeleting != null)) {
                    this.RevolutionBandRowDeleting(this, new RevolutionBandRowChangeEvent(((RevolutionBandRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveRevolutionBandRow(RevolutionBandRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                return cymerioDataSet.GetTypedTableSchema(xs, "RevolutionBandDataTable");
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class onlineDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnLog_ID;

            private global::System.Data.DataColumn columnMobitelId;

            private global::System.Data.DataColumn columntime;

            private global::System.Data.DataColumn columnLat;

            private global::System.Data.DataColumn columnLon;

            private global::System.Data.DataColumn columnAltitude;

            private global::System.Data.DataColumn columnspeed;

            private global::System.Data.DataColumn columndirection;

            private global::System.Data.DataColumn columnValid;

            private global::System.Data.DataColumn columnsensor;

            private global::System.Data.DataColumn columnEvents;

            private global::System.Data.DataColumn columnDataGPS_ID;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public onlineDataTable() {
                this.TableName = "online";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal onlineDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected onlineDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Log_IDColumn {
                get {
                    return this.columnLog_ID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MobitelIdColumn {
                get {
                    return this.columnMobitelId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn timeColumn {
                get {
                    return this.columntime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LatColumn {
                get {
                    return this.columnLat;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LonColumn {
                get {
                    return this.columnLon;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AltitudeColumn {
                get {
                    return this.columnAltitude;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn speedColumn {
                get {
                    return this.columnspeed;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn directionColumn {
                get {
                    return this.columndirection;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ValidColumn {
                get {
                    return this.columnValid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn sensorColumn {
                get {
                    return this.columnsensor;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EventsColumn {
                get {
                    return this.columnEvents;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataGPS_IDColumn {
                get {
                    return this.columnDataGPS_ID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public onlineRow this[int index] {
                get {
                    return ((onlineRow)(this.Rows[index]));
                }
            }

            public event onlineRowChangeEventHandler onlineRowChanging;

            public event onlineRowChangeEventHandler onlineRowChanged;

            public event onlineRowChangeEventHandler onlineRowDeleting;

            public event onlineRowChangeEventHandler onlineRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddonlineRow(onlineRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                onlineDataTable cln = ((onlineDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new onlineDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnLog_ID = base.Columns["Log_ID"];
                this.columnMobitelId = base.Columns["MobitelId"];
                this.columntime = base.Columns["time"];
                this.columnLat = base.Columns["Lat"];
                this.columnLon = base.Columns["Lon"];
                this.columnAltitude = base.Columns["Altitude"];
                this.columnspeed = base.Columns["speed"];
                this.columndirection = base.Columns["direction"];
                this.columnValid = base.Columns["Valid"];
                this.columnsensor = base.Columns["sensor"];
                this.columnEvents = base.Columns["Events"];
                this.columnDataGPS_ID = base.Columns["DataGPS_ID"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnLog_ID = new global::System.Data.DataColumn("Log_ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLog_ID);
                this.columnMobitelId = new global::System.Data.DataColumn("MobitelId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMobitelId);
                this.columntime = new global::System.Data.DataColumn("time", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntime);
                this.columnLat = new global::System.Data.DataColumn("Lat", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLat);
                this.columnLon = new global::System.Data.DataColumn("Lon", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLon);
                this.columnAltitude = new global::System.Data.DataColumn("Altitude", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAltitude);
                this.columnspeed = new global::System.Data.DataColumn("speed", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnspeed);
                this.columndirection = new global::System.Data.DataColumn("direction", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndirection);
                this.columnValid = new global::System.Data.DataColumn("Valid", typeof(sbyte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValid);
                this.columnsensor = new global::System.Data.DataColumn("sensor", typeof(ulong), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsensor);
                this.columnEvents = new global::System.Data.DataColumn("Events", typeof(uint), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEvents);
                this.columnDataGPS_ID = new global::System.Data.DataColumn("DataGPS_ID", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataGPS_ID);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public onlineRow NewonlineRow() {
                return ((onlineRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new onlineRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(onlineRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.onlineRowChanged != null)) {
                    this.onlineRowChanged(this, new onlineRowChangeEvent(((onlineRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.onlineRowChanging != null)) {
                    this.onlineRowChanging(this, new onlineRowChangeEvent(((onlineRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.onlineRowDeleted != null)) {
                    this.onlineRowDeleted(this, new onlineRowChangeEvent(((onlineRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.onlineRowDeleting != null)) {
                    this.onlineRowDeleting(this, new onlineRowChangeEvent(((onlineRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveonlineRow(onlineRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                return cymerioDataSet.GetTypedTableSchema(xs, "onlineDataTable");
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class flowmeterReportDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnMobitel_id;

            private global::System.Data.DataColumn columnLocation;

            private global::System.Data.DataColumn columnbeginTime;

            private global::System.Data.DataColumn columnendTime;

            private global::System.Data.DataColumn columnbegin_id;

            private global::System.Data.DataColumn columnend_id;

            private global::System.Data.DataColumn columnduration;

            private global::System.Data.DataColumn columntravel;

            private global::System.Data.DataColumn columnfuelRate;

            private global::System.Data.DataColumn columnidleFuelRate;

            private global::System.Data.DataColumn columnmoveFuelRate;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public flowmeterReportDataTable() {
                this.TableName = "flowmeterReport";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal flowmeterReportDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected flowmeterReportDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Mobitel_idColumn {
                get {
                    return this.columnMobitel_id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LocationColumn {
                get {
                    return this.columnLocation;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn beginTimeColumn {
                get {
                    return this.columnbeginTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn endTimeColumn {
                get {
                    return this.columnendTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn begin_idColumn {
                get {
                    return this.columnbegin_id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn end_idColumn {
                get {
                    return this.columnend_id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn durationColumn {
                get {
                    return this.columnduration;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn travelColumn {
                get {
                    return this.columntravel;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fuelRateColumn {
                get {
                    return this.columnfuelRate;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idleFuelRateColumn {
                get {
                    return this.columnidleFuelRate;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn moveFuelRateColumn {
                get {
                    return this.columnmoveFuelRate;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public flowmeterReportRow this[int index] {
                get {
                    return ((flowmeterReportRow)(this.Rows[index]));
                }
            }

            public event flowmeterReportRowChangeEventHandler flowmeterReportRowChanging;

            public event flowmeterReportRowChangeEventHandler flowmeterReportRowChanged;

            public event flowmeterReportRowChangeEventHandler flowmeterReportRowDeleting;

            public event flowmeterReportRowChangeEventHandler flowmeterReportRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddflowmeterReportRow(flowmeterReportRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                flowmeterReportDataTable cln = ((flowmeterReportDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new flowmeterReportDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnMobitel_id = base.Columns["Mobitel_id"];
                this.columnLocation = base.Columns["Location"];
                this.columnbeginTime = base.Columns["beginTime"];
                this.columnendTime = base.Columns["endTime"];
                this.columnbegin_id = base.Columns["begin_id"];
                this.columnend_id = base.Columns["end_id"];
                this.columnduration = base.Columns["duration"];
                this.columntravel = base.Columns["travel"];
                this.columnfuelRate = base.Columns["fuelRate"];
                this.columnidleFuelRate = base.Columns["idleFuelRate"];
                this.columnmoveFuelRate = base.Columns["moveFuelRate"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnMobitel_id = new global::System.Data.DataColumn("Mobitel_id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMobitel_id);
                this.columnLocation = new global::System.Data.DataColumn("Location", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLocation);
                this.columnbeginTime = new global::System.Data.DataColumn("beginTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbeginTime);
                this.columnendTime = new global::System.Data.DataColumn("endTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnendTime);
                this.columnbegin_id = new global::System.Data.DataColumn("begin_id", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbegin_id);
                this.columnend_id = new global::System.Data.DataColumn("end_id", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnend_id);
                this.columnduration = new global::System.Data.DataColumn("duration", typeof(global::System.TimeSpan), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnduration);
                this.columntravel = new global::System.Data.DataColumn("travel", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntravel);
                this.columnfuelRate = new global::System.Data.DataColumn("fuelRate", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfuelRate);
                this.columnidleFuelRate = new global::System.Data.DataColumn("idleFuelRate", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidleFuelRate);
                this.columnmoveFuelRate = new global::System.Data.DataColumn("moveFuelRate", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmoveFuelRate);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public flowmeterReportRow NewflowmeterReportRow() {
                return ((flowmeterReportRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new flowmeterReportRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(flowmeterReportRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.flowmeterReportRowChanged != null)) {
                    this.flowmeterReportRowChanged(this, new flowmeterReportRowChangeEvent(((flowmeterReportRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.flowmeterReportRowChanging != null)) {
                    this.flowmeterReportRowChanging(this, new flowmeterReportRowChangeEvent(((flowmeterReportRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.flowmeterReportRowDeleted != null)) {
                    this.flowmeterReportRowDeleted(this, new flowmeterReportRowChangeEvent(((flowmeterReportRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.flowmeterReportRowDeleting != null)) {
                    this.flowmeterReportRowDeleting(this, new flowmeterReportRowChangeEvent(((flowmeterReportRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveflowmeterReportRow(flowmeterReportRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                return cymerioDataSet.GetTypedTableSchema(xs, "flowmeterReportDataTable");
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class KilometrageReportDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnId;

            private global::System.Data.DataColumn columnMobitelId;

            private global::System.Data.DataColumn columnState;

            private global::System.Data.DataColumn columnLocation;

            private global::System.Data.DataColumn columnInitialTime;

            private global::System.Data.DataColumn columnFinalTime;

            private global::System.Data.DataColumn columnInterval;

            private global::System.Data.DataColumn columnDistance;

            private global::System.Data.DataColumn columnMaxSpeed;

            private global::System.Data.DataColumn columnAverageSpeed;

            private global::System.Data.DataColumn columnLatitude;

            private global::System.Data.DataColumn columnLongitude;

            private global::System.Data.DataColumn columnInitialPointId;

            private global::System.Data.DataColumn columnFinalPointId;

            private global::System.Data.DataColumn columnGeneralDistance;

            private global::System.Data.DataColumn columnDateTime;

            private global::System.Data.DataColumn columnLatLng;

            private global::System.Data.DataColumn columnStateForDelete;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public KilometrageReportDataTable() {
                this.TableName = "KilometrageReport";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal KilometrageReportDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected KilometrageReportDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IdColumn {
                get {
                    return this.columnId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MobitelIdColumn {
                get {
                    return this.columnMobitelId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StateColumn {
                get {
                    return this.columnState;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LocationColumn {
                get {
                    return this.columnLocation;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InitialTimeColumn {
                get {
                    return this.columnInitialTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FinalTimeColumn {
                get {
                    return this.columnFinalTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IntervalColumn {
                get {
                    return this.columnInterval;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DistanceColumn {
                get {
                    return this.columnDistance;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MaxSpeedColumn {
                get {
                    return this.columnMaxSpeed;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AverageSpeedColumn {
                get {
                    return this.columnAverageSpeed;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LatitudeColumn {
                get {
                    return this.columnLatitude;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LongitudeColumn {
                get {
                    return this.columnLongitude;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InitialPointIdColumn {
                get {
                    return this.columnInitialPointId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FinalPointIdColumn {
                get {
                    return this.columnFinalPointId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn GeneralDistanceColumn {
                get {
                    return this.columnGeneralDistance;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DateTimeColumn {
                get {
                    return this.columnDateTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LatLngColumn {
                get {
                    return this.columnLatLng;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StateForDeleteColumn {
                get {
                    return this.columnStateForDelete;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public KilometrageReportRow this[int index] {
                get {
                    return ((KilometrageReportRow)(this.Rows[index]));
                }
            }

            public event KilometrageReportRowChangeEventHandler KilometrageReportRowChanging;

            public event KilometrageReportRowChangeEventHandler KilometrageReportRowChanged;

            public event KilometrageReportRowChangeEventHandler KilometrageReportRowDeleting;

            public event KilometrageReportRowChangeEventHandler KilometrageReportRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddKilometrageReportRow(KilometrageReportRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                KilometrageReportDataTable cln = ((KilometrageReportDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new KilometrageReportDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnId = base.Columns["Id"];
                this.columnMobitelId = base.Columns["MobitelId"];
                this.columnState = base.Columns["State"];
                this.columnLocation = base.Columns["Location"];
                this.columnInitialTime = base.Columns["InitialTime"];
                this.columnFinalTime = base.Columns["FinalTime"];
                this.columnInterval = base.Columns["Interval"];
                this.columnDistance = base.Columns["Distance"];
                this.columnMaxSpeed = base.Columns["MaxSpeed"];
                this.columnAverageSpeed = base.Columns["AverageSpeed"];
                this.columnLatitude = base.Columns["Latitude"];
                this.columnLongitude = base.Columns["Longitude"];
                this.columnInitialPointId = base.Columns["InitialPointId"];
                this.columnFinalPointId = base.Columns["FinalPointId"];
                this.columnGeneralDistance = base.Columns["GeneralDistance"];
                this.columnDateTime = base.Columns["DateTime"];
                this.columnLatLng = base.Columns["LatLng"];
                this.columnStateForDelete = base.Columns["StateForDelete"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnId = new global::System.Data.DataColumn("Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnId);
                this.columnMobitelId = new global::System.Data.DataColumn("MobitelId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMobitelId);
                this.columnState = new global::System.Data.DataColumn("State", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnState);
                this.columnLocation = new global::System.Data.DataColumn("Location", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLocation);
                this.columnInitialTime = new global::System.Data.DataColumn("InitialTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInitialTime);
                this.columnFinalTime = new global::System.Data.DataColumn("FinalTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFinalTime);
                this.columnInterval = new global::System.Data.DataColumn("Interval", typeof(global::System.TimeSpan), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInterval);
                this.columnDistance = new global::System.Data.DataColumn("Distance", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDistance);
                this.columnMaxSpeed = new global::System.Data.DataColumn("MaxSpeed", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaxSpeed);
                this.columnAverageSpeed = new global::System.Data.DataColumn("AverageSpeed", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAverageSpeed);
                this.columnLatitude = new global::System.Data.DataColumn("Latitude", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLatitude);
                this.columnLongitude = new global::System.Data.DataColumn("Longitude", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLongitude);
                this.columnInitialPointId = new global::System.Data.DataColumn("InitialPointId", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInitialPointId);
                this.columnFinalPointId = new global::System.Data.DataColumn("FinalPointId", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFinalPointId);
                this.columnGeneralDistance = new global::System.Data.DataColumn("GeneralDistance", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGeneralDistance);
                this.columnDateTime = new global::System.Data.DataColumn("DateTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateTime);
                this.columnLatLng = new global::System.Data.DataColumn("LatLng", typeof(object), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLatLng);
                this.columnStateForDelete = new global::System.Data.DataColumn("StateForDelete", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStateForDelete);
                this.columnId.AutoIncrement = true;
                this.columnId.AutoIncrementSeed = -1;
                this.columnId.AutoIncrementStep = -1;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public KilometrageReportRow NewKilometrageReportRow() {
                return ((KilometrageReportRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new KilometrageReportRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(KilometrageReportRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.KilometrageReportRowChanged != null)) {
                    this.KilometrageReportRowChanged(this, new KilometrageReportRowChangeEvent(((KilometrageReportRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.KilometrageReportRowChanging != null)) {
                    this.KilometrageReportRowChanging(this, new KilometrageReportRowChangeEvent(((KilometrageReportRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.KilometrageReportRowDeleted != null)) {
                    this.KilometrageReportRowDeleted(this, new KilometrageReportRowChangeEvent(((KilometrageReportRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.KilometrageReportRowDeleting != null)) {
                    this.KilometrageReportRowDeleting(this, new KilometrageReportRowChangeEvent(((KilometrageReportRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveKilometrageReportRow(KilometrageReportRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                return cymerioDataSet.GetTypedTableSchema(xs, "KilometrageReportDataTable");
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class SensorEventsTotalDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnId;

            private global::System.Data.DataColumn columnName;

            private global::System.Data.DataColumn columnCount;

            private global::System.Data.DataColumn columnMobitelId;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SensorEventsTotalDataTable() {
                this.TableName = "SensorEventsTotal";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SensorEventsTotalDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected SensorEventsTotalDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IdColumn {
                get {
                    return this.columnId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CountColumn {
                get {
                    return this.columnCount;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MobitelIdColumn {
                get {
                    return this.columnMobitelId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SensorEventsTotalRow this[int index] {
                get {
                    return ((SensorEventsTotalRow)(this.Rows[index]));
                }
            }

            public event SensorEventsTotalRowChangeEventHandler SensorEventsTotalRowChanging;

            public event SensorEventsTotalRowChangeEventHandler SensorEventsTotalRowChanged;

            public event SensorEventsTotalRowChangeEventHandler SensorEventsTotalRowDeleting;

            public event SensorEventsTotalRowChangeEventHandler SensorEventsTotalRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddSensorEventsTotalRow(SensorEventsTotalRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                SensorEventsTotalDataTable cln = ((SensorEventsTotalDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new SensorEventsTotalDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnId = base.Columns["Id"];
                this.columnName = base.Columns["Name"];
                this.columnCount = base.Columns["Count"];
                this.columnMobitelId = base.Columns["MobitelId"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnId = new global::System.Data.DataColumn("Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnId);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnCount = new global::System.Data.DataColumn("Count", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCount);
                this.columnMobitelId = new global::System.Data.DataColumn("MobitelId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMobitelId);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SensorEventsTotalRow NewSensorEventsTotalRow() {
                return ((SensorEventsTotalRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SensorEventsTotalRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(SensorEventsTotalRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.SensorEventsTotalRowChanged != null)) {
                    this.SensorEventsTotalRowChanged(this, new SensorEventsTotalRowChangeEvent(((SensorEventsTotalRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.SensorEventsTotalRowChanging != null)) {
                    this.SensorEventsTotalRowChanging(this, new SensorEventsTotalRowChangeEvent(((SensorEventsTotalRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.SensorEventsTotalRowDeleted != null)) {
                    this.SensorEventsTotalRowDeleted(this, new SensorEventsTotalRowChangeEvent(((SensorEventsTotalRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.SensorEventsTotalRowDeleting != null)) {
                    this.SensorEventsTotalRowDeleting(this, new SensorEventsTotalRowChangeEvent(((SensorEventsTotalRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveSensorEventsTotalRow(SensorEventsTotalRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                return cymerioDataSet.GetTypedTableSchema(xs, "SensorEventsTotalDataTable");
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class TachometerValueDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnId;

            private global::System.Data.DataColumn columnSensorId;

            private global::System.Data.DataColumn columnValue;

            private global::System.Data.DataColumn columnMobitelId;

            private global::System.Data.DataColumn columnDistance;

            private global::System.Data.DataColumn columnSpeed;

            private global::System.Data.DataColumn columnTime;

            private global::System.Data.DataColumn columnLatLng;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TachometerValueDataTable() {
                this.TableName = "TachometerValue";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TachometerValueDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected TachometerValueDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IdColumn {
                get {
                    return this.columnId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SensorIdColumn {
                get {
                    return this.columnSensorId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ValueColumn {
                get {
                    return this.columnValue;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MobitelIdColumn {
                get {
                    return this.columnMobitelId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DistanceColumn {
                get {
                    return this.columnDistance;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SpeedColumn {
                get {
                    return this.columnSpeed;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TimeColumn {
                get {
                    return this.columnTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LatLngColumn {
                get {
                    return this.columnLatLng;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TachometerValueRow this[int index] {
                get {
                    return ((TachometerValueRow)(this.Rows[index]));
                }
            }

            public event TachometerValueRowChangeEventHandler TachometerValueRowChanging;

            public event TachometerValueRowChangeEventHandler TachometerValueRowChanged;

            public event TachometerValueRowChangeEventHandler TachometerValueRowDeleting;

            public event TachometerValueRowChangeEventHandler TachometerValueRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddTachometerValueRow(TachometerValueRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                TachometerValueDataTable cln = ((TachometerValueDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new TachometerValueDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnId = base.Columns["Id"];
                this.columnSensorId = base.Columns["SensorId"];
                this.columnValue = base.Columns["Value"];
                this.columnMobitelId = base.Columns["MobitelId"];
                this.columnDistance = base.Columns["Distance"];
                this.columnSpeed = base.Columns["Speed"];
                this.columnTime = base.Columns["Time"];
                this.columnLatLng = base.Columns["LatLng"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnId = new global::System.Data.DataColumn("Id", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnId);
                this.columnSensorId = new global::System.Data.DataColumn("SensorId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSensorId);
                this.columnValue = new global::System.Data.DataColumn("Value", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValue);
                this.columnMobitelId = new global::System.Data.DataColumn("MobitelId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMobitelId);
                this.columnDistance = new global::System.Data.DataColumn("Distance", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDistance);
                this.columnSpeed = new global::System.Data.DataColumn("Speed", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSpeed);
                this.columnTime = new global::System.Data.DataColumn("Time", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTime);
                this.columnLatLng = new global::System.Data.DataColumn("LatLng", typeof(global::TrackControl.General.PointLatLng), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLatLng);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TachometerValueRow NewTachometerValueRow() {
                return ((TachometerValueRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TachometerValueRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(TachometerValueRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.TachometerValueRowChanged != null)) {
                    this.TachometerValueRowChanged(this, new TachometerValueRowChangeEvent(((TachometerValueRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.TachometerValueRowChanging != null)) {
                    this.TachometerValueRowChanging(this, new TachometerValueRowChangeEvent(((TachometerValueRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.TachometerValueRowDeleted != null)) {
                    this.TachometerValueRowDeleted(this, new TachometerValueRowChangeEvent(((TachometerValueRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.TachometerValueRowDeleting != null)) {
                    this.TachometerValueRowDeleting(this, new TachometerValueRowChangeEvent(((TachometerValueRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveTachometerValueRow(TachometerValueRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                return cymerioDataSet.GetTypedTableSchema(xs, "TachometerValueDataTable");
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class StateDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnId;

            private global::System.Data.DataColumn columnMinValue;

            private global::System.Data.DataColumn columnMaxValue;

            private global::System.Data.DataColumn columnTitle;

            private global::System.Data.DataColumn columnSensorId;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public StateDataTable() {
                this.TableName = "State";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal StateDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected StateDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IdColumn {
                get {
                    return this.columnId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MinValueColumn {
                get {
                    return this.columnMinValue;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MaxValueColumn {
                get {
                    return this.columnMaxValue;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TitleColumn {
                get {
                    return this.columnTitle;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SensorIdColumn {
                get {
                    return this.columnSensorId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public StateRow this[int index] {
                get {
                    return ((StateRow)(this.Rows[index]));
                }
            }

            public event StateRowChangeEventHandler StateRowChanging;

            public event StateRowChangeEventHandler StateRowChanged;

            public event StateRowChangeEventHandler StateRowDeleting;

            public event StateRowChangeEventHandler StateRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddStateRow(StateRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public StateRow FindById(int Id) {
                return ((StateRow)(this.Rows.Find(new object[] {
                            Id})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                StateDataTable cln = ((StateDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new StateDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnId = base.Columns["Id"];
                this.columnMinValue = base.Columns["MinValue"];
                this.columnMaxValue = base.Columns["MaxValue"];
                this.columnTitle = base.Columns["Title"];
                this.columnSensorId = base.Columns["SensorId"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnId = new global::System.Data.DataColumn("Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnId);
                this.columnMinValue = new global::System.Data.DataColumn("MinValue", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMinValue);
                this.columnMaxValue = new global::System.Data.DataColumn("MaxValue", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaxValue);
                this.columnTitle = new global::System.Data.DataColumn("Title", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTitle);
                this.columnSensorId = new global::System.Data.DataColumn("SensorId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSensorId);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnId}, true));
                this.columnId.AutoIncrement = true;
                this.columnId.AutoIncrementSeed = -1;
                this.columnId.AutoIncrementStep = -1;
                this.columnId.AllowDBNull = false;
                this.columnId.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public StateRow NewStateRow() {
                return ((StateRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new StateRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(StateRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.StateRowChanged != null)) {
                    this.StateRowChanged(this, new StateRowChangeEvent(((StateRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.StateRowChanging != null)) {
                    this.StateRowChanging(this, new StateRowChangeEvent(((StateRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.StateRowDeleted != null)) {
                    this.StateRowDeleted(this, new StateRowChangeEvent(((StateRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.StateRowDeleting != null)) {
                    this.StateRowDeleting(this, new StateRowChangeEvent(((StateRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveStateRow(StateRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                return cymerioDataSet.GetTypedTableSchema(xs, "StateDataTable");
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class TransitionDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnId;

            private global::System.Data.DataColumn columnInitialStateId;

            private global::System.Data.DataColumn columnFinalStateId;

            private global::System.Data.DataColumn columnTitle;

            private global::System.Data.DataColumn columnEnabled;

            private global::System.Data.DataColumn columnSensorId;

            private global::System.Data.DataColumn columnIconName;

            private global::System.Data.DataColumn columnSoundName;

            private global::System.Data.DataColumn columnViewInReport;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TransitionDataTable() {
                this.TableName = "Transition";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TransitionDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected TransitionDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IdColumn {
                get {
                    return this.columnId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InitialStateIdColumn {
                get {
                    return this.columnInitialStateId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FinalStateIdColumn {
                get {
                    return this.columnFinalStateId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TitleColumn {
                get {
                    return this.columnTitle;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EnabledColumn {
                get {
                    return this.columnEnabled;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SensorIdColumn {
                get {
                    return this.columnSensorId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IconNameColumn {
                get {
                    return this.columnIconName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SoundNameColumn {
                get {
                    return this.columnSoundName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ViewInReportColumn {
                get {
                    return this.columnViewInReport;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TransitionRow this[int index] {
                get {
                    return ((TransitionRow)(this.Rows[index]));
                }
            }

            public event TransitionRowChangeEventHandler TransitionRowChanging;

            public event TransitionRowChangeEventHandler TransitionRowChanged;

            public event TransitionRowChangeEventHandler TransitionRowDeleting;

            public event TransitionRowChangeEventHandler TransitionRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddTransitionRow(TransitionRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TransitionRow FindById(int Id) {
                return ((TransitionRow)(this.Rows.Find(new object[] {
                            Id})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                TransitionDataTable cln = ((TransitionDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new TransitionDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnId = base.Columns["Id"];
                this.columnInitialStateId = base.Columns["InitialStateId"];
                this.columnFinalStateId = base.Columns["FinalStateId"];
                this.columnTitle = base.Columns["Title"];
                this.columnEnabled = base.Columns["Enabled"];
                this.columnSensorId = base.Columns["SensorId"];
                this.columnIconName = base.Columns["IconName"];
                this.columnSoundName = base.Columns["SoundName"];
                this.columnViewInReport = base.Columns["ViewInReport"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnId = new global::System.Data.DataColumn("Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnId);
                this.columnInitialStateId = new global::System.Data.DataColumn("InitialStateId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInitialStateId);
                this.columnFinalStateId = new global::System.Data.DataColumn("FinalStateId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFinalStateId);
                this.columnTitle = new global::System.Data.DataColumn("Title", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTitle);
                this.columnEnabled = new global::System.Data.DataColumn("Enabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnabled);
                this.columnSensorId = new global::System.Data.DataColumn("SensorId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSensorId);
                this.columnIconName = new global::System.Data.DataColumn("IconName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIconName);
                this.columnSoundName = new global::System.Data.DataColumn("SoundName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSoundName);
                this.columnViewInReport = new global::System.Data.DataColumn("ViewInReport", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnViewInReport);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnId}, true));
                this.columnId.AutoIncrement = true;
                this.columnId.AutoIncrementSeed = -1;
                this.columnId.AutoIncrementStep = -1;
                this.columnId.AllowDBNull = false;
                this.columnId.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TransitionRow NewTransitionRow() {
                return ((TransitionRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new TransitionRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(TransitionRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.TransitionRowChanged != null)) {
                    this.TransitionRowChanged(this, new TransitionRowChangeEvent(((TransitionRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.TransitionRowChanging != null)) {
                    this.TransitionRowChanging(this, new TransitionRowChangeEvent(((TransitionRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.TransitionRowDeleted != null)) {
                    this.TransitionRowDeleted(this, new TransitionRowChangeEvent(((TransitionRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.TransitionRowDeleting != null)) {
                    this.TransitionRowDeleting(this, new TransitionRowChangeEvent(((TransitionRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveTransitionRow(TransitionRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                return cymerioDataSet.GetTypedTableSchema(xs, "TransitionDataTable");
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class KilometrageReportDayDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnId;

            private global::System.Data.DataColumn columnMobitelId;

            private global::System.Data.DataColumn columnLocationStart;

            private global::System.Data.DataColumn columnLocationEnd;

            private global::System.Data.DataColumn columnInitialTime;

            private global::System.Data.DataColumn columnFinalTime;

            private global::System.Data.DataColumn columnIntervalWork;

            private global::System.Data.DataColumn columnIntervalMove;

            private global::System.Data.DataColumn columnDistance;

            private global::System.Data.DataColumn columnInitialPointId;

            private global::System.Data.DataColumn columnFinalPointId;

            private global::System.Data.DataColumn columnAverageSpeed;

            private global::System.Data.DataColumn columnMotorHrIdle;

            private global::System.Data.DataColumn columnNormaWay;

            private global::System.Data.DataColumn columnNormaMotor;

            private global::System.Data.DataColumn columnSummaNormaFuel;

            private global::System.Data.DataColumn columnTimeStopsTotal;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public KilometrageReportDayDataTable() {
                this.TableName = "KilometrageReportDay";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal KilometrageReportDayDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected KilometrageReportDayDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IdColumn {
                get {
                    return this.columnId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MobitelIdColumn {
                get {
                    return this.columnMobitelId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LocationStartColumn {
                get {
                    return this.columnLocationStart;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LocationEndColumn {
                get {
                    return this.columnLocationEnd;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InitialTimeColumn {
                get {
                    return this.columnInitialTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FinalTimeColumn {
                get {
                    return this.columnFinalTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IntervalWorkColumn {
                get {
                    return this.columnIntervalWork;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IntervalMoveColumn {
                get {
                    return this.columnIntervalMove;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DistanceColumn {
                get {
                    return this.columnDistance;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InitialPointIdColumn {
                get {
                    return this.columnInitialPointId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FinalPointIdColumn {
                get {
                    return this.columnFinalPointId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AverageSpeedColumn {
                get {
                    return this.columnAverageSpeed;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MotorHrIdleColumn {
                get {
                    return this.columnMotorHrIdle;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NormaWayColumn {
                get {
                    return this.columnNormaWay;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NormaMotorColumn {
                get {
                    return this.columnNormaMotor;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SummaNormaFuelColumn {
                get {
                    return this.columnSummaNormaFuel;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TimeStopsTotalColumn {
                get {
                    return this.columnTimeStopsTotal;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public KilometrageReportDayRow this[int index] {
                get {
                    return ((KilometrageReportDayRow)(this.Rows[index]));
                }
            }

            public event KilometrageReportDayRowChangeEventHandler KilometrageReportDayRowChanging;

            public event KilometrageReportDayRowChangeEventHandler KilometrageReportDayRowChanged;

            public event KilometrageReportDayRowChangeEventHandler KilometrageReportDayRowDeleting;

            public event KilometrageReportDayRowChangeEventHandler KilometrageReportDayRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddKilometrageReportDayRow(KilometrageReportDayRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                KilometrageReportDayDataTable cln = ((KilometrageReportDayDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new KilometrageReportDayDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnId = base.Columns["Id"];
                this.columnMobitelId = base.Columns["MobitelId"];
                this.columnLocationStart = base.Columns["LocationStart"];
                this.columnLocationEnd = base.Columns["LocationEnd"];
                this.columnInitialTime = base.Columns["InitialTime"];
                this.columnFinalTime = base.Columns["FinalTime"];
                this.columnIntervalWork = base.Columns["IntervalWork"];
                this.columnIntervalMove = base.Columns["IntervalMove"];
                this.columnDistance = base.Columns["Distance"];
                this.columnInitialPointId = base.Columns["InitialPointId"];
                this.columnFinalPointId = base.Columns["FinalPointId"];
                this.columnAverageSpeed = base.Columns["AverageSpeed"];
                this.columnMotorHrIdle = base.Columns["MotorHrIdle"];
                this.columnNormaWay = base.Columns["NormaWay"];
                this.columnNormaMotor = base.Columns["NormaMotor"];
                this.columnSummaNormaFuel = base.Columns["SummaNormaFuel"];
                this.columnTimeStopsTotal = base.Columns["TimeStopsTotal"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnId = new global::System.Data.DataColumn("Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnId);
                this.columnMobitelId = new global::System.Data.DataColumn("MobitelId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMobitelId);
                this.columnLocationStart = new global::System.Data.DataColumn("LocationStart", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLocationStart);
                this.columnLocationEnd = new global::System.Data.DataColumn("LocationEnd", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLocationEnd);
                this.columnInitialTime = new global::System.Data.DataColumn("InitialTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInitialTime);
                this.columnFinalTime = new global::System.Data.DataColumn("FinalTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFinalTime);
                this.columnIntervalWork = new global::System.Data.DataColumn("IntervalWork", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIntervalWork);
                this.columnIntervalMove = new global::System.Data.DataColumn("IntervalMove", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIntervalMove);
                this.columnDistance = new global::System.Data.DataColumn("Distance", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDistance);
                this.columnInitialPointId = new global::System.Data.DataColumn("InitialPointId", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInitialPointId);
                this.columnFinalPointId = new global::System.Data.DataColumn("FinalPointId", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFinalPointId);
                this.columnAverageSpeed = new global::System.Data.DataColumn("AverageSpeed", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAverageSpeed);
                this.columnMotorHrIdle = new global::System.Data.DataColumn("MotorHrIdle", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMotorHrIdle);
                this.columnNormaWay = new global::System.Data.DataColumn("NormaWay", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNormaWay);
                this.columnNormaMotor = new global::System.Data.DataColumn("NormaMotor", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNormaMotor);
                this.columnSummaNormaFuel = new global::System.Data.DataColumn("SummaNormaFuel", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSummaNormaFuel);
                this.columnTimeStopsTotal = new global::System.Data.DataColumn("TimeStopsTotal", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeStopsTotal);
                this.columnId.AutoIncrement = true;
                this.columnId.AutoIncrementSeed = -1;
                this.columnId.AutoIncrementStep = -1;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public KilometrageReportDayRow NewKilometrageReportDayRow() {
                return ((KilometrageReportDayRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new KilometrageReportDayRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(KilometrageReportDayRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.KilometrageReportDayRowChanged != null)) {
                    this.KilometrageReportDayRowChanged(this, new KilometrageReportDayRowChangeEvent(((KilometrageReportDayRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.KilometrageReportDayRowChanging != null)) {
                    this.KilometrageReportDayRowChanging(this, new KilometrageReportDayRowChangeEvent(((KilometrageReportDayRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.KilometrageReportDayRowDeleted != null)) {
                    this.KilometrageReportDayRowDeleted(this, new KilometrageReportDayRowChangeEvent(((KilometrageReportDayRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.KilometrageReportDayRowDeleting != null)) {
                    this.KilometrageReportDayRowDeleting(this, new KilometrageReportDayRowChangeEvent(((KilometrageReportDayRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveKilometrageReportDayRow(KilometrageReportDayRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                return cymerioDataSet.GetTypedTableSchema(xs, "KilometrageReportDayDataTable");
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class SensorEventsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnId;

            private global::System.Data.DataColumn columnLatitude;

            private global::System.Data.DataColumn columnLongitude;

            private global::System.Data.DataColumn columnEventTime;

            private global::System.Data.DataColumn columnDescription;

            private global::System.Data.DataColumn columnLocation;

            private global::System.Data.DataColumn columnMobitelId;

            private global::System.Data.DataColumn columnSensorName;

            private global::System.Data.DataColumn columnSpeed;

            private global::System.Data.DataColumn columnDuration;

            private global::System.Data.DataColumn columnDistance;

            private global::System.Data.DataColumn columnIsCheckZone;

            private global::System.Data.DataColumn column_durationMotion;

            private global::System.Data.DataColumn column_durationStop;

            private global::System.Data.DataColumn columnSpeedAvg;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SensorEventsDataTable() {
                this.TableName = "SensorEvents";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SensorEventsDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected SensorEventsDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IdColumn {
                get {
                    return this.columnId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LatitudeColumn {
                get {
                    return this.columnLatitude;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LongitudeColumn {
                get {
                    return this.columnLongitude;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EventTimeColumn {
                get {
                    return this.columnEventTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LocationColumn {
                get {
                    return this.columnLocation;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MobitelIdColumn {
                get {
                    return this.columnMobitelId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SensorNameColumn {
                get {
                    return this.columnSensorName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SpeedColumn {
                get {
                    return this.columnSpeed;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DurationColumn {
                get {
                    return this.columnDuration;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DistanceColumn {
                get {
                    return this.columnDistance;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsCheckZoneColumn {
                get {
                    return this.columnIsCheckZone;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn _durationMotionColumn {
                get {
                    return this.column_durationMotion;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn _durationStopColumn {
                get {
                    return this.column_durationStop;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SpeedAvgColumn {
                get {
                    return this.columnSpeedAvg;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SensorEventsRow this[int index] {
                get {
                    return ((SensorEventsRow)(this.Rows[index]));
                }
            }

            public event SensorEventsRowChangeEventHandler SensorEventsRowChanging;

            public event SensorEventsRowChangeEventHandler SensorEventsRowChanged;

            public event SensorEventsRowChangeEventHandler SensorEventsRowDeleting;

            public event SensorEventsRowChangeEventHandler SensorEventsRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddSensorEventsRow(SensorEventsRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                SensorEventsDataTable cln = ((SensorEventsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new SensorEventsDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnId = base.Columns["Id"];
                this.columnLatitude = base.Columns["Latitude"];
                this.columnLongitude = base.Columns["Longitude"];
                this.columnEventTime = base.Columns["EventTime"];
                this.columnDescription = base.Columns["Description"];
                this.columnLocation = base.Columns["Location"];
                this.columnMobitelId = base.Columns["MobitelId"];
                this.columnSensorName = base.Columns["SensorName"];
                this.columnSpeed = base.Columns["Speed"];
                this.columnDuration = base.Columns["Duration"];
                this.columnDistance = base.Columns["Distance"];
                this.columnIsCheckZone = base.Columns["IsCheckZone"];
                this.column_durationMotion = base.Columns["_durationMotion"];
                this.column_durationStop = base.Columns["_durationStop"];
                this.columnSpeedAvg = base.Columns["SpeedAvg"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnId = new global::System.Data.DataColumn("Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnId);
                this.columnLatitude = new global::System.Data.DataColumn("Latitude", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLatitude);
                this.columnLongitude = new global::System.Data.DataColumn("Longitude", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLongitude);
                this.columnEventTime = new global::System.Data.DataColumn("EventTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEventTime);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnLocation = new global::System.Data.DataColumn("Location", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLocation);
                this.columnMobitelId = new global::System.Data.DataColumn("MobitelId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMobitelId);
                this.columnSensorName = new global::System.Data.DataColumn("SensorName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSensorName);
                this.columnSpeed = new global::System.Data.DataColumn("Speed", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSpeed);
                this.columnDuration = new global::System.Data.DataColumn("Duration", typeof(global::System.TimeSpan), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDuration);
                this.columnDistance = new global::System.Data.DataColumn("Distance", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDistance);
                this.columnIsCheckZone = new global::System.Data.DataColumn("IsCheckZone", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsCheckZone);
                this.column_durationMotion = new global::System.Data.DataColumn("_durationMotion", typeof(global::System.TimeSpan), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column_durationMotion);
                this.column_durationStop = new global::System.Data.DataColumn("_durationStop", typeof(global::System.TimeSpan), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column_durationStop);
                this.columnSpeedAvg = new global::System.Data.DataColumn("SpeedAvg", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSpeedAvg);
                this.columnId.AutoIncrement = true;
                this.columnId.AutoIncrementSeed = -1;
                this.columnId.AutoIncrementStep = -1;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SensorEventsRow NewSensorEventsRow() {
                return ((SensorEventsRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SensorEventsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(SensorEventsRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.SensorEventsRowChanged != null)) {
                    this.SensorEventsRowChanged(this, new SensorEventsRowChangeEvent(((SensorEventsRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.SensorEventsRowChanging != null)) {
                    this.SensorEventsRowChanging(this, new SensorEventsRowChangeEvent(((SensorEventsRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.SensorEventsRowDeleted != null)) {
                    this.SensorEventsRowDeleted(this, new SensorEventsRowChangeEvent(((SensorEventsRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.SensorEventsRowDeleting != null)) {
                    this.SensorEventsRowDeleting(this, new SensorEventsRowChangeEvent(((SensorEventsRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveSensorEventsRow(SensorEventsRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                return cymerioDataSet.GetTypedTableSchema(xs, "SensorEventsDataTable");
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class FuelerReportDataTable {

            private global::System.Data.DataColumn columnmobitel_id;

            private global::System.Data.DataColumn columnLocation;

            private global::System.Data.DataColumn columnchangeValue;

            private global::System.Data.DataColumn columnDataGPS_ID;

            private global::System.Data.DataColumn columnsensor_id;

            private global::System.Data.DataColumn columntimeStart;

            private global::System.Data.DataColumn columntimeEnd;

            private global::System.Data.DataColumn columnfillUp;

            private global::System.Data.DataColumn columntankFuelAdd;

            private global::System.Data.DataColumn columnpointValue;

            private global::System.Data.DataColumn columndriverName;

            private global::System.Data.DataColumn columnDataGPS_End;

            private global::System.Data.DataColumn columnTransportCodeDB;

            private global::System.Data.DataColumn columnOperatorCodeDB;

            private global::System.Data.DataColumn columnGetterCodeDB;

            private global::System.Data.DataColumn columnvalueDutos;

            private global::System.Data.DataColumn columnOperator;

            private global::System.Data.DataColumn columnchangeValueFact;

            private global::System.Data.DataColumn columnNameSensor;

            private FuelerReportRowChangeEventHandler dm;

            private FuelerReportRowChangeEventHandler dn;

            private FuelerReportRowChangeEventHandler dp;

            private FuelerReportRowChangeEventHandler dq;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FuelerReportDataTable() {
                this.TableName = "FuelerReport";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal FuelerReportDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected FuelerReportDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn mobitel_idColumn {
                get {
                    return this.columnmobitel_id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LocationColumn {
                get {
                    return this.columnLocation;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn changeValueColumn {
                get {
                    return this.columnchangeValue;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataGPS_IDColumn {
                get {
                    return this.columnDataGPS_ID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn sensor_idColumn {
                get {
                    return this.columnsensor_id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn timeStartColumn {
                get {
                    return this.columntimeStart;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn timeEndColumn {
                get {
                    return this.columntimeEnd;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fillUpColumn {
                get {
                    return this.columnfillUp;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn tankFuelAddColumn {
                get {
                    return this.columntankFuelAdd;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn pointValueColumn {
                get {
                    return this.columnpointValue;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn driverNameColumn {
                get {
                    return this.columndriverName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataGPS_EndColumn {
                get {
                    return this.columnDataGPS_End;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TransportCodeDBColumn {
                get {
                    return this.columnTransportCodeDB;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OperatorCodeDBColumn {
                get {
                    return this.columnOperatorCodeDB;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn GetterCodeDBColumn {
                get {
                    return this.columnGetterCodeDB;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn valueDutosColumn {
                get {
                    return this.columnvalueDutos;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OperatorColumn {
                get {
                    return this.columnOperator;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn changeValueFactColumn {
                get {
                    return this.columnchangeValueFact;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameSensorColumn {
                get {
                    return this.columnNameSensor;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FuelerReportRow this[int index] {
                get {
                    return ((FuelerReportRow)(this.Rows[index]));
                }
            }

            /// <summary>
            ///Occurs when a FuelerReportRow is changing.
            ///</summary>
            public event FuelerReportRowChangeEventHandler FuelerReportRowChanging {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    dm += value;
                }
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    dm -= value;
                }
            }

        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class Grain_ReportDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnid;

            private global::System.Data.DataColumn columnmobitel_id;

            private global::System.Data.DataColumn columnsensor_id;

            private global::System.Data.DataColumn columnLocation;

            private global::System.Data.DataColumn columnbeginValue;

            private global::System.Data.DataColumn columnendValue;

            private global::System.Data.DataColumn columndValue;

            private global::System.Data.DataColumn columnbeginTime;

            private global::System.Data.DataColumn columnendTime;

            private global::System.Data.DataColumn columnpointValue;

            private global::System.Data.DataColumn columnDataGPS_ID;

            private global::System.Data.DataColumn columndate_;

            private global::System.Data.DataColumn columnTimes;

            private global::System.Data.DataColumn columntime_;

            private global::System.Data.DataColumn columnLat;

            private global::System.Data.DataColumn columnLon;

            private global::System.Data.DataColumn columnGenerateType;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Grain_ReportDataTable() {
                this.TableName = "Grain_Report";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal Grain_ReportDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected Grain_ReportDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn mobitel_idColumn {
                get {
                    return this.columnmobitel_id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn sensor_idColumn {
                get {
                    return this.columnsensor_id;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LocationColumn {
                get {
                    return this.columnLocation;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn beginValueColumn {
                get {
                    return this.columnbeginValue;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn endValueColumn {
                get {
                    return this.columnendValue;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn dValueColumn {
                get {
                    return this.columndValue;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn beginTimeColumn {
                get {
                    return this.columnbeginTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn endTimeColumn {
                get {
                    return this.columnendTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn pointValueColumn {
                get {
                    return this.columnpointValue;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DataGPS_IDColumn {
                get {
                    return this.columnDataGPS_ID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn date_Column {
                get {
                    return this.columndate_;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TimesColumn {
                get {
                    return this.columnTimes;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn time_Column {
                get {
                    return this.columntime_;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LatColumn {
                get {
                    return this.columnLat;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LonColumn {
                get {
                    return this.columnLon;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn GenerateTypeColumn {
                get {
                    return this.columnGenerateType;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Grain_ReportRow this[int index] {
                get {
                    return ((Grain_ReportRow)(this.Rows[index]));
                }
            }

            public event Grain_ReportRowChangeEventHandler Grain_ReportRowChanging;

            public event Grain_ReportRowChangeEventHandler Grain_ReportRowChanged;

            public event Grain_ReportRowChangeEventHandler Grain_ReportRowDeleting;

            public event Grain_ReportRowChangeEventHandler Grain_ReportRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddGrain_ReportRow(Grain_ReportRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                Grain_ReportDataTable cln = ((Grain_ReportDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new Grain_ReportDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columnmobitel_id = base.Columns["mobitel_id"];
                this.columnsensor_id = base.Columns["sensor_id"];
                this.columnLocation = base.Columns["Location"];
                this.columnbeginValue = base.Columns["beginValue"];
                this.columnendValue = base.Columns["endValue"];
                this.columndValue = base.Columns["dValue"];
                this.columnbeginTime = base.Columns["beginTime"];
                this.columnendTime = base.Columns["endTime"];
                this.columnpointValue = base.Columns["pointValue"];
                this.columnDataGPS_ID = base.Columns["DataGPS_ID"];
                this.columndate_ = base.Columns["date_"];
                this.columnTimes = base.Columns["Times"];
                this.columntime_ = base.Columns["time_"];
                this.columnLat = base.Columns["Lat"];
                this.columnLon = base.Columns["Lon"];
                this.columnGenerateType = base.Columns["GenerateType"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnmobitel_id = new global::System.Data.DataColumn("mobitel_id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmobitel_id);
                this.columnsensor_id = new global::System.Data.DataColumn("sensor_id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsensor_id);
                this.columnLocation = new global::System.Data.DataColumn("Location", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLocation);
                this.columnbeginValue = new global::System.Data.DataColumn("beginValue", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbeginValue);
                this.columnendValue = new global::System.Data.DataColumn("endValue", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnendValue);
                this.columndValue = new global::System.Data.DataColumn("dValue", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndValue);
                this.columnbeginTime = new global::System.Data.DataColumn("beginTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbeginTime);
                this.columnendTime = new global::System.Data.DataColumn("endTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnendTime);
                this.columnpointValue = new global::System.Data.DataColumn("pointValue", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnpointValue);
                this.columnDataGPS_ID = new global::System.Data.DataColumn("DataGPS_ID", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataGPS_ID);
                this.columndate_ = new global::System.Data.DataColumn("date_", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndate_);
                this.columnTimes = new global::System.Data.DataColumn("Times", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimes);
                this.columntime_ = new global::System.Data.DataColumn("time_", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntime_);
                this.columnLat = new global::System.Data.DataColumn("Lat", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLat);
                this.columnLon = new global::System.Data.DataColumn("Lon", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLon);
                this.columnGenerateType = new global::System.Data.DataColumn("GenerateType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGenerateType);
                this.columnid.AutoIncrement = true;
                this.columnid.AutoIncrementSeed = -1;
                this.columnid.AutoIncrementStep = -1;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Grain_ReportRow NewGrain_ReportRow() {
                return ((Grain_ReportRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new Grain_ReportRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(Grain_ReportRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.Grain_ReportRowChanged != null)) {
                    this.Grain_ReportRowChanged(this, new Grain_ReportRowChangeEvent(((Grain_ReportRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.Grain_ReportRowChanging != null)) {
                    this.Grain_ReportRowChanging(this, new Grain_ReportRowChangeEvent(((Grain_ReportRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.Grain_ReportRowDeleted != null)) {
                    this.Grain_ReportRowDeleted(this, new Grain_ReportRowChangeEvent(((Grain_ReportRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.Grain_ReportRowDeleting != null)) {
                    this.Grain_ReportRowDeleting(this, new Grain_ReportRowChangeEvent(((Grain_ReportRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveGrain_ReportRow(Grain_ReportRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                return cymerioDataSet.GetTypedTableSchema(xs, "Grain_ReportDataTable");
            }
        }
    }
}

#pragma warning restore 1591
