#pragma warning disable 1591

namespace LocalCache {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class cymerioDataSet : global::System.Data.DataSet
    {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class FuelerReportDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            ///Occurs when a FuelerReportRow is changed.
            ///</summary>
            public event FuelerReportRowChangeEventHandler FuelerReportRowChanged {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    dn += value;
                }
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    dn -= value;
                }
            }
            
            /// <summary>
            ///Occurs when a FuelerReportRow is being deleted.
            ///</summary>
            public event FuelerReportRowChangeEventHandler FuelerReportRowDeleting {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    dp += value;
                }
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    dp -= value;
                }
            }
            
            /// <summary>
            ///Occurs when a FuelerReportRow has been deleted.
            ///</summary>
            public event FuelerReportRowChangeEventHandler FuelerReportRowDeleted {
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    dq += value;
                }
                [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    dq -= value;
                }
            }

            /// <summary>
            ///Adds a FuelerReportRow row to the FuelerReportDataTable.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void AddFuelerReportRow(FuelerReportRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            ///Adds a new FuelerReportRow row.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public FuelerReportRow AddFuelerReportRow(mobitelsRow parentmobitelsRowBymobitels_FuelerReport, string Location, double changeValue, dataviewRow parentdataviewRowBydataview_FuelerReport, sensorsRow parentsensorsRowBysensors_FuelerReport, System.DateTime timeStart, System.DateTime timeEnd, string fillUp, int tankFuelAdd, double pointValue, string driverName) {
                FuelerReportRow rowFuelerReportRow = ((FuelerReportRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        Location,
                        changeValue,
                        null,
                        null,
                        timeStart,
                        timeEnd,
                        fillUp,
                        tankFuelAdd,
                        pointValue,
                        driverName};
                if ((parentmobitelsRowBymobitels_FuelerReport != null)) {
                    columnValuesArray[0] = parentmobitelsRowBymobitels_FuelerReport[0];
                }
                if ((parentdataviewRowBydataview_FuelerReport != null)) {
                    columnValuesArray[3] = parentdataviewRowBydataview_FuelerReport[0];
                }
                if ((parentsensorsRowBysensors_FuelerReport != null)) {
                    columnValuesArray[4] = parentsensorsRowBysensors_FuelerReport[7];
                }
                rowFuelerReportRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowFuelerReportRow);
                return rowFuelerReportRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public override global::System.Data.DataTable Clone() {
                FuelerReportDataTable cln = ((FuelerReportDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new FuelerReportDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            internal void InitVars() {
                this.columnmobitel_id = base.Columns["mobitel_id"];
                this.columnLocation = base.Columns["Location"];
                this.columnchangeValue = base.Columns["changeValue"];
                this.columnDataGPS_ID = base.Columns["DataGPS_ID"];
                this.columnsensor_id = base.Columns["sensor_id"];
                this.columntimeStart = base.Columns["timeStart"];
                this.columntimeEnd = base.Columns["timeEnd"];
                this.columnfillUp = base.Columns["fillUp"];
                this.columntankFuelAdd = base.Columns["tankFuelAdd"];
                this.columnpointValue = base.Columns["pointValue"];
                this.columndriverName = base.Columns["driverName"];
                this.columnDataGPS_End = base.Columns["DataGPS_End"];
                this.columnTransportCodeDB = base.Columns["TransportCodeDB"];
                this.columnOperatorCodeDB = base.Columns["OperatorCodeDB"];
                this.columnGetterCodeDB = base.Columns["GetterCodeDB"];
                this.columnvalueDutos = base.Columns["valueDutos"];
                this.columnOperator = base.Columns["Operator"];
                this.columnchangeValueFact = base.Columns["changeValueFact"];
                this.columnNameSensor = base.Columns["NameSensor"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            private void InitClass() {
                this.columnmobitel_id = new global::System.Data.DataColumn("mobitel_id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmobitel_id);
                this.columnLocation = new global::System.Data.DataColumn("Location", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLocation);
                this.columnchangeValue = new global::System.Data.DataColumn("changeValue", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnchangeValue);
                this.columnDataGPS_ID = new global::System.Data.DataColumn("DataGPS_ID", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataGPS_ID);
                this.columnsensor_id = new global::System.Data.DataColumn("sensor_id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsensor_id);
                this.columntimeStart = new global::System.Data.DataColumn("timeStart", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntimeStart);
                this.columntimeEnd = new global::System.Data.DataColumn("timeEnd", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntimeEnd);
                this.columnfillUp = new global::System.Data.DataColumn("fillUp", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfillUp);
                this.columntankFuelAdd = new global::System.Data.DataColumn("tankFuelAdd", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntankFuelAdd);
                this.columnpointValue = new global::System.Data.DataColumn("pointValue", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnpointValue);
                this.columndriverName = new global::System.Data.DataColumn("driverName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndriverName);
                this.columnDataGPS_End = new global::System.Data.DataColumn("DataGPS_End", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDataGPS_End);
                this.columnTransportCodeDB = new global::System.Data.DataColumn("TransportCodeDB", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTransportCodeDB);
                this.columnOperatorCodeDB = new global::System.Data.DataColumn("OperatorCodeDB", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOperatorCodeDB);
                this.columnGetterCodeDB = new global::System.Data.DataColumn("GetterCodeDB", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGetterCodeDB);
                this.columnvalueDutos = new global::System.Data.DataColumn("valueDutos", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnvalueDutos);
                this.columnvalueDutos.DefaultValue = 0D;
                this.columnOperator = new global::System.Data.DataColumn("Operator", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOperator);
                this.columnchangeValueFact = new global::System.Data.DataColumn("changeValueFact", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnchangeValueFact);
                this.columnchangeValueFact.DefaultValue = 0;
                this.columnNameSensor = new global::System.Data.DataColumn("NameSensor", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNameSensor);
                this.columnfillUp.DefaultValue = ((object)(""));
                this.columntankFuelAdd.DefaultValue = ((object)(0));
                this.columnpointValue.DefaultValue = ((object)(0D));
            }
            
            /// <summary>
            ///Gets a typed data row.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public FuelerReportRow NewFuelerReportRow() {
                return ((FuelerReportRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new FuelerReportRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override global::System.Type GetRowType() {
                return typeof(FuelerReportRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.dn != null)) {
                    this.dn(this, new FuelerReportRowChangeEvent(((FuelerReportRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.dm != null)) {
                    this.dm(this, new FuelerReportRowChangeEvent(((FuelerReportRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.dq != null)) {
                    this.dq(this, new FuelerReportRowChangeEvent(((FuelerReportRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.dp != null)) {
                    this.dp(this, new FuelerReportRowChangeEvent(((FuelerReportRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            ///Removes a FuelerReportRow row from the FuelerReportDataTable.
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public void RemoveFuelerReportRow(FuelerReportRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                cymerioDataSet ds = new cymerioDataSet();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "FuelerReportDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class mobitelsRow : global::System.Data.DataRow {
            
            private mobitelsDataTable tablemobitels;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal mobitelsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablemobitels = ((mobitelsDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Mobitel_ID {
                get {
                    return ((int)(this[this.tablemobitels.Mobitel_IDColumn]));
                }
                set {
                    this[this.tablemobitels.Mobitel_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tablemobitels.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'mobitels\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablemobitels.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Descr {
                get {
                    try {
                        return ((string)(this[this.tablemobitels.DescrColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Descr\' in table \'mobitels\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablemobitels.DescrColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Check {
                get {
                    try {
                        return ((bool)(this[this.tablemobitels.CheckColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Check\' in table \'mobitels\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablemobitels.CheckColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string NumTT {
                get {
                    try {
                        return ((string)(this[this.tablemobitels.NumTTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'NumTT\' in table \'mobitels\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablemobitels.NumTTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SIM {
                get {
                    try {
                        return ((string)(this[this.tablemobitels.SIMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SIM\' in table \'mobitels\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablemobitels.SIMColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double path {
                get {
                    try {
                        return ((double)(this[this.tablemobitels.pathColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'path\' in table \'mobitels\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablemobitels.pathColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.TimeSpan timeTravel {
                get {
                    try {
                        return ((global::System.TimeSpan)(this[this.tablemobitels.timeTravelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'timeTravel\' in table \'mobitels\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablemobitels.timeTravelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.TimeSpan timeStop {
                get {
                    try {
                        return ((global::System.TimeSpan)(this[this.tablemobitels.timeStopColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'timeStop\' in table \'mobitels\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablemobitels.timeStopColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double idleFuelRate {
                get {
                    try {
                        return ((double)(this[this.tablemobitels.idleFuelRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'idleFuelRate\' in table \'mobitels\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablemobitels.idleFuelRateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double motionFuelRate {
                get {
                    try {
                        return ((double)(this[this.tablemobitels.motionFuelRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'motionFuelRate\' in table \'mobitels\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablemobitels.motionFuelRateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double summFuelRate {
                get {
                    try {
                        return ((double)(this[this.tablemobitels.summFuelRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'summFuelRate\' in table \'mobitels\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablemobitels.summFuelRateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int colorTrack {
                get {
                    try {
                        return ((int)(this[this.tablemobitels.colorTrackColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'colorTrack\' in table \'mobitels\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablemobitels.colorTrackColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime LastTimeGps {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablemobitels.LastTimeGpsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LastTimeGps\' in table \'mobitels\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablemobitels.LastTimeGpsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tablemobitels.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tablemobitels.NameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescrNull() {
                return this.IsNull(this.tablemobitels.DescrColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescrNull() {
                this[this.tablemobitels.DescrColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCheckNull() {
                return this.IsNull(this.tablemobitels.CheckColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCheckNull() {
                this[this.tablemobitels.CheckColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNumTTNull() {
                return this.IsNull(this.tablemobitels.NumTTColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNumTTNull() {
                this[this.tablemobitels.NumTTColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSIMNull() {
                return this.IsNull(this.tablemobitels.SIMColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSIMNull() {
                this[this.tablemobitels.SIMColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IspathNull() {
                return this.IsNull(this.tablemobitels.pathColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetpathNull() {
                this[this.tablemobitels.pathColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IstimeTravelNull() {
                return this.IsNull(this.tablemobitels.timeTravelColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SettimeTravelNull() {
                this[this.tablemobitels.timeTravelColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IstimeStopNull() {
                return this.IsNull(this.tablemobitels.timeStopColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SettimeStopNull() {
                this[this.tablemobitels.timeStopColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidleFuelRateNull() {
                return this.IsNull(this.tablemobitels.idleFuelRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidleFuelRateNull() {
                this[this.tablemobitels.idleFuelRateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsmotionFuelRateNull() {
                return this.IsNull(this.tablemobitels.motionFuelRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetmotionFuelRateNull() {
                this[this.tablemobitels.motionFuelRateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IssummFuelRateNull() {
                return this.IsNull(this.tablemobitels.summFuelRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetsummFuelRateNull() {
                this[this.tablemobitels.summFuelRateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscolorTrackNull() {
                return this.IsNull(this.tablemobitels.colorTrackColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcolorTrackNull() {
                this[this.tablemobitels.colorTrackColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLastTimeGpsNull() {
                return this.IsNull(this.tablemobitels.LastTimeGpsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLastTimeGpsNull() {
                this[this.tablemobitels.LastTimeGpsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RotateValueRow[] GetRotateValueRows() {
                if ((this.Table.ChildRelations["mobitels_RotateValue"] == null)) {
                    return new RotateValueRow[0];
                }
                else {
                    return ((RotateValueRow[])(base.GetChildRows(this.Table.ChildRelations["mobitels_RotateValue"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FuelValueRow[] GetFuelValueRows() {
                if ((this.Table.ChildRelations["mobitels_FuelValue"] == null)) {
                    return new FuelValueRow[0];
                }
                else {
                    return ((FuelValueRow[])(base.GetChildRows(this.Table.ChildRelations["mobitels_FuelValue"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FuelReportRow[] GetFuelReportRows() {
                if ((this.Table.ChildRelations["mobitels_FuelReport"] == null)) {
                    return new FuelReportRow[0];
                }
                else {
                    return ((FuelReportRow[])(base.GetChildRows(this.Table.ChildRelations["mobitels_FuelReport"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sensorsRow[] GetsensorsRows() {
                if ((this.Table.ChildRelations["mobitels_sensors"] == null)) {
                    return new sensorsRow[0];
                }
                else {
                    return ((sensorsRow[])(base.GetChildRows(this.Table.ChildRelations["mobitels_sensors"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TrafficSafetyReportRow[] GetTrafficSafetyReportRows() {
                if ((this.Table.ChildRelations["mobitels_trafficSafetyReport"] == null)) {
                    return new TrafficSafetyReportRow[0];
                }
                else {
                    return ((TrafficSafetyReportRow[])(base.GetChildRows(this.Table.ChildRelations["mobitels_trafficSafetyReport"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TrafficDetailReportRow[] GetTrafficDetailReportRows() {
                if ((this.Table.ChildRelations["mobitels_TrafficDetailReport"] == null)) {
                    return new TrafficDetailReportRow[0];
                }
                else {
                    return ((TrafficDetailReportRow[])(base.GetChildRows(this.Table.ChildRelations["mobitels_TrafficDetailReport"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public vehicleRow[] GetvehicleRows() {
                if ((this.Table.ChildRelations["mobitels_vehicle"] == null)) {
                    return new vehicleRow[0];
                }
                else {
                    return ((vehicleRow[])(base.GetChildRows(this.Table.ChildRelations["mobitels_vehicle"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReferenceVehicalRow[] GetReferenceVehicalRows() {
                if ((this.Table.ChildRelations["mobitels_ReferenceVehical"] == null)) {
                    return new ReferenceVehicalRow[0];
                }
                else {
                    return ((ReferenceVehicalRow[])(base.GetChildRows(this.Table.ChildRelations["mobitels_ReferenceVehical"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public flowmeterReportRow[] GetflowmeterReportRows() {
                if ((this.Table.ChildRelations["mobitels_flowmeterReport"] == null)) {
                    return new flowmeterReportRow[0];
                }
                else {
                    return ((flowmeterReportRow[])(base.GetChildRows(this.Table.ChildRelations["mobitels_flowmeterReport"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TachometerValueRow[] GetTachometerValueRows() {
                if ((this.Table.ChildRelations["mobitels_TachometerValue"] == null)) {
                    return new TachometerValueRow[0];
                }
                else {
                    return ((TachometerValueRow[])(base.GetChildRows(this.Table.ChildRelations["mobitels_TachometerValue"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dataviewRow[] GetdataviewRows() {
                if ((this.Table.ChildRelations["mobitels_dataview"] == null)) {
                    return new dataviewRow[0];
                }
                else {
                    return ((dataviewRow[])(base.GetChildRows(this.Table.ChildRelations["mobitels_dataview"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public KilometrageReportRow[] GetKilometrageReportRows() {
                if ((this.Table.ChildRelations["mobitels_KilometrageReport"] == null)) {
                    return new KilometrageReportRow[0];
                }
                else {
                    return ((KilometrageReportRow[])(base.GetChildRows(this.Table.ChildRelations["mobitels_KilometrageReport"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FuelerReportRow[] GetFuelerReportRows() {
                if ((this.Table.ChildRelations["mobitels_FuelerReport"] == null)) {
                    return new FuelerReportRow[0];
                }
                else {
                    return ((FuelerReportRow[])(base.GetChildRows(this.Table.ChildRelations["mobitels_FuelerReport"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class sensorsRow : global::System.Data.DataRow {
            
            private sensorsDataTable tablesensors;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal sensorsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablesensors = ((sensorsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    return ((string)(this[this.tablesensors.NameColumn]));
                }
                set {
                    this[this.tablesensors.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    return ((string)(this[this.tablesensors.DescriptionColumn]));
                }
                set {
                    this[this.tablesensors.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int StartBit {
                get {
                    return ((int)(this[this.tablesensors.StartBitColumn]));
                }
                set {
                    this[this.tablesensors.StartBitColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Length {
                get {
                    return ((int)(this[this.tablesensors.LengthColumn]));
                }
                set {
                    this[this.tablesensors.LengthColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string NameUnit {
                get {
                    return ((string)(this[this.tablesensors.NameUnitColumn]));
                }
                set {
                    this[this.tablesensors.NameUnitColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double K {
                get {
                    return ((double)(this[this.tablesensors.KColumn]));
                }
                set {
                    this[this.tablesensors.KColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Check {
                get {
                    try {
                        return ((bool)(this[this.tablesensors.CheckColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Check\' in table \'sensors\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesensors.CheckColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int id {
                get {
                    return ((int)(this[this.tablesensors.idColumn]));
                }
                set {
                    this[this.tablesensors.idColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
