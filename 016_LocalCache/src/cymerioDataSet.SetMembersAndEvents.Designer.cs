#pragma warning disable 1591

namespace LocalCache {
    
    
    public partial class cymerioDataSet : global::System.Data.DataSet {

        private mobitelsDataTable tablemobitels;

        private sensorsDataTable tablesensors;

        private FuelValueDataTable tableFuelValue;

        private dataviewDataTable tabledataview;

        private sensoralgorithmsDataTable tablesensoralgorithms;

        private relationalgorithmsDataTable tablerelationalgorithms;

        private RotateValueDataTable tableRotateValue;

        private sensorcoefficientDataTable tablesensorcoefficient;

        private RotateReportDataTable tableRotateReport;

        private FuelReportDataTable tableFuelReport;

        private TrafficSafetyReportDataTable tableTrafficSafetyReport;

        private TrafficDetailReportDataTable tableTrafficDetailReport;

        private teamDataTable tableteam;

        private driverDataTable tabledriver;

        private ReferenceVehicalDataTable tableReferenceVehical;

        private vehicleDataTable tablevehicle;

        private settingDataTable tablesetting;

        private RevolutionBandDataTable tableRevolutionBand;

        private onlineDataTable tableonline;

        private flowmeterReportDataTable tableflowmeterReport;

        private KilometrageReportDataTable tableKilometrageReport;

        private SensorEventsTotalDataTable tableSensorEventsTotal;

        private TachometerValueDataTable tableTachometerValue;

        private StateDataTable tableState;

        private TransitionDataTable tableTransition;

        private KilometrageReportDayDataTable tableKilometrageReportDay;

        private SensorEventsDataTable tableSensorEvents;

        private FuelerReportDataTable tableFuelerReport;

        private Grain_ReportDataTable tableGrain_Report;

        private global::System.Data.DataRelation relationFK_driver_ReferenceVehical;

        private global::System.Data.DataRelation relationteam_ReferenceVehical;

        private global::System.Data.DataRelation relationteam_vehicle;

        private global::System.Data.DataRelation relationdriver_vehicle;

        private global::System.Data.DataRelation relationteam_RevolutionBand;

        private global::System.Data.DataRelation relationsensors_State;

        private global::System.Data.DataRelation relationsensors_Transition;

        private global::System.Data.DataRelation relationState_Transition_Final;

        private global::System.Data.DataRelation relationState_Transition_Initial;

        private global::System.Data.DataRelation relationdataview_FuelValue;

        private global::System.Data.DataRelation relationdataview_RotateValue;

        private global::System.Data.DataRelation relationmobitels_RotateValue;

        private global::System.Data.DataRelation relationmobitels_FuelValue;

        private global::System.Data.DataRelation relationmobitels_FuelReport;

        private global::System.Data.DataRelation relationdataview_FuelReport;

        private global::System.Data.DataRelation relationmobitels_sensors;

        private global::System.Data.DataRelation relationsensors_RotateValue;

        private global::System.Data.DataRelation relationsensors_FuelValue;

        private global::System.Data.DataRelation relationsensors_FuelReport;

        private global::System.Data.DataRelation relationsensors_sensorcoefficient;

        private global::System.Data.DataRelation relationmobitels_trafficSafetyReport;

        private global::System.Data.DataRelation relationmobitels_TrafficDetailReport;

        private global::System.Data.DataRelation relationdataview_TrafficDetailReport;

        private global::System.Data.DataRelation relationmobitels_vehicle;

        private global::System.Data.DataRelation relationmobitels_ReferenceVehical;

        private global::System.Data.DataRelation relationvehicle_ReferenceVehical;

        private global::System.Data.DataRelation relationsetting_vehicle;

        private global::System.Data.DataRelation relationvehicle_sensors;

        private global::System.Data.DataRelation relationvehicle_RevolutionBand;

        private global::System.Data.DataRelation relationmobitels_flowmeterReport;

        private global::System.Data.DataRelation relationdataview_TachometerValue;

        private global::System.Data.DataRelation relationsensors_TachometerValue;

        private global::System.Data.DataRelation relationmobitels_TachometerValue;

        private global::System.Data.DataRelation relationteam_setting;

        private global::System.Data.DataRelation relationmobitels_dataview;

        private global::System.Data.DataRelation relationdataview_KilometrageReport;

        private global::System.Data.DataRelation relationmobitels_KilometrageReportDay;

        private global::System.Data.DataRelation relationmobitels_KilometrageReport;

        private global::System.Data.DataRelation relationsensors_relationalgorithms;

        private global::System.Data.DataRelation relationrelationalgorithms_sensoralgorithms;

        private global::System.Data.DataRelation relationmobitels_FuelerReport;

        private global::System.Data.DataRelation relationdataview_FuelerReport;

        private global::System.Data.DataRelation relationsensors_FuelerReport;

        private global::System.Data.DataRelation relationdataview_flowmeterReportBeginID;

        private global::System.Data.DataRelation relationdataview_flowmeterReportEndID;

        private global::System.Data.DataRelation relationmobitels_Grain_Report;

        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public cymerioDataSet() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
            this.InitExpressions();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected cymerioDataSet(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.ExcludeSchema)) {
                    this.InitExpressions();
                }
                return;
            }
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                if ((ds.Tables["mobitels"] != null)) {
                    base.Tables.Add(new mobitelsDataTable(ds.Tables["mobitels"]));
                }
                if ((ds.Tables["sensors"] != null)) {
                    base.Tables.Add(new sensorsDataTable(ds.Tables["sensors"]));
                }
                if ((ds.Tables["FuelValue"] != null)) {
                    base.Tables.Add(new FuelValueDataTable(ds.Tables["FuelValue"]));
                }
                if ((ds.Tables["dataview"] != null)) {
                    base.Tables.Add(new dataviewDataTable(ds.Tables["dataview"]));
                }
                if ((ds.Tables["sensoralgorithms"] != null)) {
                    base.Tables.Add(new sensoralgorithmsDataTable(ds.Tables["sensoralgorithms"]));
                }
                if ((ds.Tables["relationalgorithms"] != null)) {
                    base.Tables.Add(new relationalgorithmsDataTable(ds.Tables["relationalgorithms"]));
                }
                if ((ds.Tables["RotateValue"] != null)) {
                    base.Tables.Add(new RotateValueDataTable(ds.Tables["RotateValue"]));
                }
                if ((ds.Tables["sensorcoefficient"] != null)) {
                    base.Tables.Add(new sensorcoefficientDataTable(ds.Tables["sensorcoefficient"]));
                }
                if ((ds.Tables["RotateReport"] != null)) {
                    base.Tables.Add(new RotateReportDataTable(ds.Tables["RotateReport"]));
                }
                if ((ds.Tables["FuelReport"] != null)) {
                    base.Tables.Add(new FuelReportDataTable(ds.Tables["FuelReport"]));
                }
                if ((ds.Tables["TrafficSafetyReport"] != null)) {
                    base.Tables.Add(new TrafficSafetyReportDataTable(ds.Tables["TrafficSafetyReport"]));
                }
                if ((ds.Tables["TrafficDetailReport"] != null)) {
                    base.Tables.Add(new TrafficDetailReportDataTable(ds.Tables["TrafficDetailReport"]));
                }
                if ((ds.Tables["team"] != null)) {
                    base.Tables.Add(new teamDataTable(ds.Tables["team"]));
                }
                if ((ds.Tables["driver"] != null)) {
                    base.Tables.Add(new driverDataTable(ds.Tables["driver"]));
                }
                if ((ds.Tables["ReferenceVehical"] != null)) {
                    base.Tables.Add(new ReferenceVehicalDataTable(ds.Tables["ReferenceVehical"]));
                }
                if ((ds.Tables["vehicle"] != null)) {
                    base.Tables.Add(new vehicleDataTable(ds.Tables["vehicle"]));
                }
                if ((ds.Tables["setting"] != null)) {
                    base.Tables.Add(new settingDataTable(ds.Tables["setting"]));
                }
                if ((ds.Tables["RevolutionBand"] != null)) {
                    base.Tables.Add(new RevolutionBandDataTable(ds.Tables["RevolutionBand"]));
                }
                if ((ds.Tables["online"] != null)) {
                    base.Tables.Add(new onlineDataTable(ds.Tables["online"]));
                }
                if ((ds.Tables["flowmeterReport"] != null)) {
                    base.Tables.Add(new flowmeterReportDataTable(ds.Tables["flowmeterReport"]));
                }
                if ((ds.Tables["KilometrageReport"] != null)) {
                    base.Tables.Add(new KilometrageReportDataTable(ds.Tables["KilometrageReport"]));
                }
                if ((ds.Tables["SensorEventsTotal"] != null)) {
                    base.Tables.Add(new SensorEventsTotalDataTable(ds.Tables["SensorEventsTotal"]));
                }
                if ((ds.Tables["TachometerValue"] != null)) {
                    base.Tables.Add(new TachometerValueDataTable(ds.Tables["TachometerValue"]));
                }
                if ((ds.Tables["State"] != null)) {
                    base.Tables.Add(new StateDataTable(ds.Tables["State"]));
                }
                if ((ds.Tables["Transition"] != null)) {
                    base.Tables.Add(new TransitionDataTable(ds.Tables["Transition"]));
                }
                if ((ds.Tables["KilometrageReportDay"] != null)) {
                    base.Tables.Add(new KilometrageReportDayDataTable(ds.Tables["KilometrageReportDay"]));
                }
                if ((ds.Tables["SensorEvents"] != null)) {
                    base.Tables.Add(new SensorEventsDataTable(ds.Tables["SensorEvents"]));
                }
                if ((ds.Tables["FuelerReport"] != null)) {
                    base.Tables.Add(new FuelerReportDataTable(ds.Tables["FuelerReport"]));
                }
                if ((ds.Tables["Grain_Report"] != null)) {
                    base.Tables.Add(new Grain_ReportDataTable(ds.Tables["Grain_Report"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
            }
            this.GetSerializationData(info, context);
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public mobitelsDataTable mobitels {
            get {
                return this.tablemobitels;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public sensorsDataTable sensors {
            get {
                return this.tablesensors;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FuelValueDataTable FuelValue {
            get {
                return this.tableFuelValue;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dataviewDataTable dataview {
            get {
                return this.tabledataview;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public sensoralgorithmsDataTable sensoralgorithms {
            get {
                return this.tablesensoralgorithms;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public relationalgorithmsDataTable relationalgorithms {
            get {
                return this.tablerelationalgorithms;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public RotateValueDataTable RotateValue {
            get {
                return this.tableRotateValue;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public sensorcoefficientDataTable sensorcoefficient {
            get {
                return this.tablesensorcoefficient;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public RotateReportDataTable RotateReport {
            get {
                return this.tableRotateReport;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FuelReportDataTable FuelReport {
            get {
                return this.tableFuelReport;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TrafficSafetyReportDataTable TrafficSafetyReport {
            get {
                return this.tableTrafficSafetyReport;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TrafficDetailReportDataTable TrafficDetailReport {
            get {
                return this.tableTrafficDetailReport;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public teamDataTable team {
            get {
                return this.tableteam;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public driverDataTable driver {
            get {
                return this.tabledriver;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ReferenceVehicalDataTable ReferenceVehical {
            get {
                return this.tableReferenceVehical;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public vehicleDataTable vehicle {
            get {
                return this.tablevehicle;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public settingDataTable setting {
            get {
                return this.tablesetting;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public RevolutionBandDataTable RevolutionBand {
            get {
                return this.tableRevolutionBand;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public onlineDataTable online {
            get {
                return this.tableonline;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public flowmeterReportDataTable flowmeterReport {
            get {
                return this.tableflowmeterReport;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public KilometrageReportDataTable KilometrageReport {
            get {
                return this.tableKilometrageReport;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public SensorEventsTotalDataTable SensorEventsTotal {
            get {
                return this.tableSensorEventsTotal;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TachometerValueDataTable TachometerValue {
            get {
                return this.tableTachometerValue;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public StateDataTable State {
            get {
                return this.tableState;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TransitionDataTable Transition {
            get {
                return this.tableTransition;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public KilometrageReportDayDataTable KilometrageReportDay {
            get {
                return this.tableKilometrageReportDay;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public SensorEventsDataTable SensorEvents {
            get {
                return this.tableSensorEvents;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FuelerReportDataTable FuelerReport {
            get {
                return this.tableFuelerReport;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public Grain_ReportDataTable Grain_Report {
            get {
                return this.tableGrain_Report;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(true)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public override global::System.Data.SchemaSerializationMode SchemaSerializationMode {
            get {
                return this._schemaSerializationMode;
            }
            set {
                this._schemaSerializationMode = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            cymerioDataSet cln = ((cymerioDataSet)(base.Clone()));
            cln.InitVars();
            cln.InitExpressions();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            this.Reset();
            this.ReadXml(reader);
            this.InitVars();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitExpressions() {
            this.driver.FullNameColumn.Expression = "Family + \' \' + Name";
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            cymerioDataSet ds = new cymerioDataSet();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
            if (!xs.Contains(dsSchema.TargetNamespace)) {
                xs.Add(dsSchema);
            }
            return type;
        }
        
        /// <summary>
        ///The schema type of one typed table: any element of the schema namespace, then a diffgram.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs, string tableTypeName) {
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
            attribute2.FixedValue = tableTypeName;
            type.Attributes.Add(attribute2);
            type.Particle = sequence;
            global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
            if (!xs.Contains(dsSchema.TargetNamespace)) {
                xs.Add(dsSchema);
            }
            return type;
        }

        public delegate void mobitelsRowChangeEventHandler(object sender, mobitelsRowChangeEvent e);

        public delegate void sensorsRowChangeEventHandler(object sender, sensorsRowChangeEvent e);

        public delegate void FuelValueRowChangeEventHandler(object sender, FuelValueRowChangeEvent e);

        public delegate void dataviewRowChangeEventHandler(object sender, dataviewRowChangeEvent e);

        public delegate void sensoralgorithmsRowChangeEventHandler(object sender, sensoralgorithmsRowChangeEvent e);

        public delegate void relationalgorithmsRowChangeEventHandler(object sender, relationalgorithmsRowChangeEvent e);

        public delegate void RotateValueRowChangeEventHandler(object sender, RotateValueRowChangeEvent e);

        public delegate void sensorcoefficientRowChangeEventHandler(object sender, sensorcoefficientRowChangeEvent e);

        public delegate void RotateReportRowChangeEventHandler(object sender, RotateReportRowChangeEvent e);

        public delegate void FuelReportRowChangeEventHandler(object sender, FuelReportRowChangeEvent e);

        public delegate void TrafficSafetyReportRowChangeEventHandler(object sender, TrafficSafetyReportRowChangeEvent e);

        public delegate void TrafficDetailReportRowChangeEventHandler(object sender, TrafficDetailReportRowChangeEvent e);

        public delegate void teamRowChangeEventHandler(object sender, teamRowChangeEvent e);

        public delegate void driverRowChangeEventHandler(object sender, driverRowChangeEvent e);

        public delegate void ReferenceVehicalRowChangeEventHandler(object sender, ReferenceVehicalRowChangeEvent e);

        public delegate void vehicleRowChangeEventHandler(object sender, vehicleRowChangeEvent e);

        public delegate void settingRowChangeEventHandler(object sender, settingRowChangeEvent e);

        public delegate void RevolutionBandRowChangeEventHandler(object sender, RevolutionBandRowChangeEvent e);

        public delegate void onlineRowChangeEventHandler(object sender, onlineRowChangeEvent e);

        public delegate void flowmeterReportRowChangeEventHandler(object sender, flowmeterReportRowChangeEvent e);

        public delegate void KilometrageReportRowChangeEventHandler(object sender, KilometrageReportRowChangeEvent e);

        public delegate void SensorEventsTotalRowChangeEventHandler(object sender, SensorEventsTotalRowChangeEvent e);

        public delegate void TachometerValueRowChangeEventHandler(object sender, TachometerValueRowChangeEvent e);

        public delegate void StateRowChangeEventHandler(object sender, StateRowChangeEvent e);

        public delegate void TransitionRowChangeEventHandler(object sender, TransitionRowChangeEvent e);

        public delegate void KilometrageReportDayRowChangeEventHandler(object sender, KilometrageReportDayRowChangeEvent e);

        public delegate void SensorEventsRowChangeEventHandler(object sender, SensorEventsRowChangeEvent e);

        public delegate void FuelerReportRowChangeEventHandler(object sender, FuelerReportRowChangeEvent e);

        public delegate void Grain_ReportRowChangeEventHandler(object sender, Grain_ReportRowChangeEvent e);

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class mobitelsRowChangeEvent : global::System.EventArgs {
            
            private mobitelsRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mobitelsRowChangeEvent(mobitelsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mobitelsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class sensorsRowChangeEvent : global::System.EventArgs {
            
            private sensorsRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sensorsRowChangeEvent(sensorsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sensorsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class FuelValueRowChangeEvent : global::System.EventArgs {
            
            private FuelValueRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FuelValueRowChangeEvent(FuelValueRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FuelValueRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class dataviewRowChangeEvent : global::System.EventArgs {
            
            private dataviewRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dataviewRowChangeEvent(dataviewRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dataviewRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class sensoralgorithmsRowChangeEvent : global::System.EventArgs {
            
            private sensoralgorithmsRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sensoralgorithmsRowChangeEvent(sensoralgorithmsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sensoralgorithmsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class relationalgorithmsRowChangeEvent : global::System.EventArgs {
            
            private relationalgorithmsRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public relationalgorithmsRowChangeEvent(relationalgorithmsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public relationalgorithmsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class RotateValueRowChangeEvent : global::System.EventArgs {
            
            private RotateValueRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RotateValueRowChangeEvent(RotateValueRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RotateValueRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class sensorcoefficientRowChangeEvent : global::System.EventArgs {
            
            private sensorcoefficientRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sensorcoefficientRowChangeEvent(sensorcoefficientRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sensorcoefficientRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class RotateReportRowChangeEvent : global::System.EventArgs {
            
            private RotateReportRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RotateReportRowChangeEvent(RotateReportRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RotateReportRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class FuelReportRowChangeEvent : global::System.EventArgs {
            
            private FuelReportRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FuelReportRowChangeEvent(FuelReportRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FuelReportRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class TrafficSafetyReportRowChangeEvent : global::System.EventArgs {
            
            private TrafficSafetyReportRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TrafficSafetyReportRowChangeEvent(TrafficSafetyReportRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TrafficSafetyReportRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class TrafficDetailReportRowChangeEvent : global::System.EventArgs {
            
            private TrafficDetailReportRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TrafficDetailReportRowChangeEvent(TrafficDetailReportRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TrafficDetailReportRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class teamRowChangeEvent : global::System.EventArgs {
            
            private teamRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public teamRowChangeEvent(teamRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public teamRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class driverRowChangeEvent : global::System.EventArgs {
            
            private driverRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public driverRowChangeEvent(driverRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public driverRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ReferenceVehicalRowChangeEvent : global::System.EventArgs {
            
            private ReferenceVehicalRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReferenceVehicalRowChangeEvent(ReferenceVehicalRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ReferenceVehicalRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class vehicleRowChangeEvent : global::System.EventArgs {
            
            private vehicleRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public vehicleRowChangeEvent(vehicleRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public vehicleRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class settingRowChangeEvent : global::System.EventArgs {
            
            private settingRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public settingRowChangeEvent(settingRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public settingRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class RevolutionBandRowChangeEvent : global::System.EventArgs {
            
            private RevolutionBandRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RevolutionBandRowChangeEvent(RevolutionBandRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RevolutionBandRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class onlineRowChangeEvent : global::System.EventArgs {
            
            private onlineRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public onlineRowChangeEvent(onlineRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public onlineRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class flowmeterReportRowChangeEvent : global::System.EventArgs {
            
            private flowmeterReportRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public flowmeterReportRowChangeEvent(flowmeterReportRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public flowmeterReportRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class KilometrageReportRowChangeEvent : global::System.EventArgs {
            
            private KilometrageReportRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public KilometrageReportRowChangeEvent(KilometrageReportRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public KilometrageReportRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class SensorEventsTotalRowChangeEvent : global::System.EventArgs {
            
            private SensorEventsTotalRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SensorEventsTotalRowChangeEvent(SensorEventsTotalRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SensorEventsTotalRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class TachometerValueRowChangeEvent : global::System.EventArgs {
            
            private TachometerValueRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TachometerValueRowChangeEvent(TachometerValueRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TachometerValueRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class StateRowChangeEvent : global::System.EventArgs {
            
            private StateRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public StateRowChangeEvent(StateRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public StateRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class TransitionRowChangeEvent : global::System.EventArgs {
            
            private TransitionRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TransitionRowChangeEvent(TransitionRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TransitionRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class KilometrageReportDayRowChangeEvent : global::System.EventArgs {
            
            private KilometrageReportDayRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public KilometrageReportDayRowChangeEvent(KilometrageReportDayRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public KilometrageReportDayRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class SensorEventsRowChangeEvent : global::System.EventArgs {
            
            private SensorEventsRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SensorEventsRowChangeEvent(SensorEventsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SensorEventsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class FuelerReportRowChangeEvent : global::System.EventArgs {
            
            private FuelerReportRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FuelerReportRowChangeEvent(FuelerReportRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public FuelerReportRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class Grain_ReportRowChangeEvent : global::System.EventArgs {
            
            private Grain_ReportRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Grain_ReportRowChangeEvent(Grain_ReportRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Grain_ReportRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

    }
}

#pragma warning restore 1591