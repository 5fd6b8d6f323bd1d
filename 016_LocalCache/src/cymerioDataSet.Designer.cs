namespace LocalCache {
    using System;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("cymerioDataSet")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class cymerioDataSet : global::System.Data.DataSet {

        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void InitClass() {
            this.DataSetName = "cymerioDataSet";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/cymerioDataSet.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tablemobitels = new mobitelsDataTable();
            base.Tables.Add(this.tablemobitels);
            this.tablesensors = new sensorsDataTable(false);
            base.Tables.Add(this.tablesensors);
            this.tableFuelValue = new FuelValueDataTable();
            base.Tables.Add(this.tableFuelValue);
            this.tabledataview = new dataviewDataTable();
            base.Tables.Add(this.tabledataview);
            this.tablesensoralgorithms = new sensoralgorithmsDataTable();
            base.Tables.Add(this.tablesensoralgorithms);
            this.tablerelationalgorithms = new relationalgorithmsDataTable();
            base.Tables.Add(this.tablerelationalgorithms);
            this.tableRotateValue = new RotateValueDataTable();
            base.Tables.Add(this.tableRotateValue);
            this.tablesensorcoefficient = new sensorcoefficientDataTable();
            base.Tables.Add(this.tablesensorcoefficient);
            this.tableRotateReport = new RotateReportDataTable();
            base.Tables.Add(this.tableRotateReport);
            this.tableFuelReport = new FuelReportDataTable();
            base.Tables.Add(this.tableFuelReport);
            this.tableTrafficSafetyReport = new TrafficSafetyReportDataTable();
            base.Tables.Add(this.tableTrafficSafetyReport);
            this.tableTrafficDetailReport = new TrafficDetailReportDataTable();
            base.Tables.Add(this.tableTrafficDetailReport);
            this.tableteam = new teamDataTable();
            base.Tables.Add(this.tableteam);
            this.tabledriver = new driverDataTable(false);
            base.Tables.Add(this.tabledriver);
            this.tableReferenceVehical = new ReferenceVehicalDataTable(false);
            base.Tables.Add(this.tableReferenceVehical);
            this.tablevehicle = new vehicleDataTable();
            base.Tables.Add(this.tablevehicle);
            this.tablesetting = new settingDataTable();
            base.Tables.Add(this.tablesetting);
            this.tableRevolutionBand = new RevolutionBandDataTable();
            base.Tables.Add(this.tableRevolutionBand);
            this.tableonline = new onlineDataTable();
            base.Tables.Add(this.tableonline);
            this.tableflowmeterReport = new flowmeterReportDataTable();
            base.Tables.Add(this.tableflowmeterReport);
            this.tableKilometrageReport = new KilometrageReportDataTable();
            base.Tables.Add(this.tableKilometrageReport);
            this.tableSensorEventsTotal = new SensorEventsTotalDataTable();
            base.Tables.Add(this.tableSensorEventsTotal);
            this.tableTachometerValue = new TachometerValueDataTable();
            base.Tables.Add(this.tableTachometerValue);
            this.tableState = new StateDataTable();
            base.Tables.Add(this.tableState);
            this.tableTransition = new TransitionDataTable();
            base.Tables.Add(this.tableTransition);
            this.tableKilometrageReportDay = new KilometrageReportDayDataTable();
            base.Tables.Add(this.tableKilometrageReportDay);
            this.tableSensorEvents = new SensorEventsDataTable();
            base.Tables.Add(this.tableSensorEvents);
            this.tableFuelerReport = new FuelerReportDataTable();
            base.Tables.Add(this.tableFuelerReport);
            this.tableGrain_Report = new Grain_ReportDataTable();
            base.Tables.Add(this.tableGrain_Report);
            global::System.Data.ForeignKeyConstraint fkc;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_driver_ReferenceVehical", new global::System.Data.DataColumn[] {
                        this.tabledriver.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableReferenceVehical.Driver_idColumn});
            this.tableReferenceVehical.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.SetDefault;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("team_ReferenceVehical", new global::System.Data.DataColumn[] {
                        this.tableteam.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableReferenceVehical.Team_idColumn});
            this.tableReferenceVehical.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.SetDefault;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("team_vehicle", new global::System.Data.DataColumn[] {
                        this.tableteam.idColumn}, new global::System.Data.DataColumn[] {
                        this.tablevehicle.Team_idColumn});
            this.tablevehicle.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.SetDefault;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("driver_vehicle", new global::System.Data.DataColumn[] {
                        this.tabledriver.idColumn}, new global::System.Data.DataColumn[] {
                        this.tablevehicle.driver_idColumn});
            this.tablevehicle.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.SetDefault;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("team_RevolutionBand", new global::System.Data.DataColumn[] {
                        this.tableteam.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableRevolutionBand.Team_idColumn});
            this.tableRevolutionBand.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.SetDefault;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("sensors_State", new global::System.Data.DataColumn[] {
                        this.tablesensors.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableState.SensorIdColumn});
            this.tableState.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("sensors_Transition", new global::System.Data.DataColumn[] {
                        this.tablesensors.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableTransition.SensorIdColumn});
            this.tableTransition.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("State_Transition_Final", new global::System.Data.DataColumn[] {
                        this.tableState.IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableTransition.FinalStateIdColumn});
            this.tableTransition.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("State_Transition_Initial", new global::System.Data.DataColumn[] {
                        this.tableState.IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableTransition.InitialStateIdColumn});
            this.tableTransition.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            this.relationFK_driver_ReferenceVehical = new global::System.Data.DataRelation("FK_driver_ReferenceVehical", new global::System.Data.DataColumn[] {
                        this.tabledriver.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableReferenceVehical.Driver_idColumn}, false);
            this.Relations.Add(this.relationFK_driver_ReferenceVehical);
            this.relationteam_ReferenceVehical = new global::System.Data.DataRelation("team_ReferenceVehical", new global::System.Data.DataColumn[] {
                        this.tableteam.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableReferenceVehical.Team_idColumn}, false);
            this.Relations.Add(this.relationteam_ReferenceVehical);
            this.relationteam_vehicle = new global::System.Data.DataRelation("team_vehicle", new global::System.Data.DataColumn[] {
                        this.tableteam.idColumn}, new global::System.Data.DataColumn[] {
                        this.tablevehicle.Team_idColumn}, false);
            this.Relations.Add(this.relationteam_vehicle);
            this.relationdriver_vehicle = new global::System.Data.DataRelation("driver_vehicle", new global::System.Data.DataColumn[] {
                        this.tabledriver.idColumn}, new global::System.Data.DataColumn[] {
                        this.tablevehicle.driver_idColumn}, false);
            this.Relations.Add(this.relationdriver_vehicle);
            this.relationteam_RevolutionBand = new global::System.Data.DataRelation("team_RevolutionBand", new global::System.Data.DataColumn[] {
                        this.tableteam.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableRevolutionBand.Team_idColumn}, false);
            this.Relations.Add(this.relationteam_RevolutionBand);
            this.relationsensors_State = new global::System.Data.DataRelation("sensors_State", new global::System.Data.DataColumn[] {
                        this.tablesensors.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableState.SensorIdColumn}, false);
            this.Relations.Add(this.relationsensors_State);
            this.relationsensors_Transition = new global::System.Data.DataRelation("sensors_Transition", new global::System.Data.DataColumn[] {
                        this.tablesensors.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableTransition.SensorIdColumn}, false);
            this.Relations.Add(this.relationsensors_Transition);
            this.relationState_Transition_Final = new global::System.Data.DataRelation("State_Transition_Final", new global::System.Data.DataColumn[] {
                        this.tableState.IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableTransition.FinalStateIdColumn}, false);
            this.Relations.Add(this.relationState_Transition_Final);
            this.relationState_Transition_Initial = new global::System.Data.DataRelation("State_Transition_Initial", new global::System.Data.DataColumn[] {
                        this.tableState.IdColumn}, new global::System.Data.DataColumn[] {
                        this.tableTransition.InitialStateIdColumn}, false);
            this.Relations.Add(this.relationState_Transition_Initial);
            this.relationdataview_FuelValue = new global::System.Data.DataRelation("dataview_FuelValue", new global::System.Data.DataColumn[] {
                        this.tabledataview.DataGps_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableFuelValue.DataGPS_IDColumn}, false);
            this.Relations.Add(this.relationdataview_FuelValue);
            this.relationdataview_RotateValue = new global::System.Data.DataRelation("dataview_RotateValue", new global::System.Data.DataColumn[] {
                        this.tabledataview.DataGps_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableRotateValue.DataGPS_IDColumn}, false);
            this.Relations.Add(this.relationdataview_RotateValue);
            this.relationmobitels_RotateValue = new global::System.Data.DataRelation("mobitels_RotateValue", new global::System.Data.DataColumn[] {
                        this.tablemobitels.Mobitel_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableRotateValue.Mobitel_IDColumn}, false);
            this.Relations.Add(this.relationmobitels_RotateValue);
            this.relationmobitels_FuelValue = new global::System.Data.DataRelation("mobitels_FuelValue", new global::System.Data.DataColumn[] {
                        this.tablemobitels.Mobitel_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableFuelValue.Mobitel_IDColumn}, false);
            this.Relations.Add(this.relationmobitels_FuelValue);
            this.relationmobitels_FuelReport = new global::System.Data.DataRelation("mobitels_FuelReport", new global::System.Data.DataColumn[] {
                        this.tablemobitels.Mobitel_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableFuelReport.mobitel_idColumn}, false);
            this.Relations.Add(this.relationmobitels_FuelReport);
            this.relationdataview_FuelReport = new global::System.Data.DataRelation("dataview_FuelReport", new global::System.Data.DataColumn[] {
                        this.tabledataview.DataGps_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableFuelReport.DataGPS_IDColumn}, false);
            this.Relations.Add(this.relationdataview_FuelReport);
            this.relationmobitels_sensors = new global::System.Data.DataRelation("mobitels_sensors", new global::System.Data.DataColumn[] {
                        this.tablemobitels.Mobitel_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tablesensors.mobitel_idColumn}, false);
            this.Relations.Add(this.relationmobitels_sensors);
            this.relationsensors_RotateValue = new global::System.Data.DataRelation("sensors_RotateValue", new global::System.Data.DataColumn[] {
                        this.tablesensors.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableRotateValue.Sensor_IDColumn}, false);
            this.Relations.Add(this.relationsensors_RotateValue);
            this.relationsensors_FuelValue = new global::System.Data.DataRelation("sensors_FuelValue", new global::System.Data.DataColumn[] {
                        this.tablesensors.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableFuelValue.Sensor_IDColumn}, false);
            this.Relations.Add(this.relationsensors_FuelValue);
            this.relationsensors_FuelReport = new global::System.Data.DataRelation("sensors_FuelReport", new global::System.Data.DataColumn[] {
                        this.tablesensors.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableFuelReport.sensor_idColumn}, false);
            this.Relations.Add(this.relationsensors_FuelReport);
            this.relationsensors_sensorcoefficient = new global::System.Data.DataRelation("sensors_sensorcoefficient", new global::System.Data.DataColumn[] {
                        this.tablesensors.idColumn}, new global::System.Data.DataColumn[] {
                        this.tablesensorcoefficient.Sensor_idColumn}, false);
            this.Relations.Add(this.relationsensors_sensorcoefficient);
            this.relationmobitels_trafficSafetyReport = new global::System.Data.DataRelation("mobitels_trafficSafetyReport", new global::System.Data.DataColumn[] {
                        this.tablemobitels.Mobitel_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableTrafficSafetyReport.Mobitel_idColumn}, false);
            this.Relations.Add(this.relationmobitels_trafficSafetyReport);
            this.relationmobitels_TrafficDetailReport = new global::System.Data.DataRelation("mobitels_TrafficDetailReport", new global::System.Data.DataColumn[] {
                        this.tablemobitels.Mobitel_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableTrafficDetailReport.Mobitel_idColumn}, false);
            this.Relations.Add(this.relationmobitels_TrafficDetailReport);
            this.relationdataview_TrafficDetailReport = new global::System.Data.DataRelation("dataview_TrafficDetailReport", new global::System.Data.DataColumn[] {
                        this.tabledataview.DataGps_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableTrafficDetailReport.DataGps_IDColumn}, false);
            this.Relations.Add(this.relationdataview_TrafficDetailReport);
            this.relationmobitels_vehicle = new global::System.Data.DataRelation("mobitels_vehicle", new global::System.Data.DataColumn[] {
                        this.tablemobitels.Mobitel_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tablevehicle.Mobitel_idColumn}, false);
            this.Relations.Add(this.relationmobitels_vehicle);
            this.relationmobitels_ReferenceVehical = new global::System.Data.DataRelation("mobitels_ReferenceVehical", new global::System.Data.DataColumn[] {
                        this.tablemobitels.Mobitel_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableReferenceVehical.Mobitel_idColumn}, false);
            this.Relations.Add(this.relationmobitels_ReferenceVehical);
            this.relationvehicle_ReferenceVehical = new global::System.Data.DataRelation("vehicle_ReferenceVehical", new global::System.Data.DataColumn[] {
                        this.tablevehicle.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableReferenceVehical.vehicle_idColumn}, false);
            this.Relations.Add(this.relationvehicle_ReferenceVehical);
            this.relationsetting_vehicle = new global::System.Data.DataRelation("setting_vehicle", new global::System.Data.DataColumn[] {
                        this.tablesetting.idColumn}, new global::System.Data.DataColumn[] {
                        this.tablevehicle.setting_idColumn}, false);
            this.Relations.Add(this.relationsetting_vehicle);
            this.relationvehicle_sensors = new global::System.Data.DataRelation("vehicle_sensors", new global::System.Data.DataColumn[] {
                        this.tablevehicle.Mobitel_idColumn}, new global::System.Data.DataColumn[] {
                        this.tablesensors.mobitel_idColumn}, false);
            this.Relations.Add(this.relationvehicle_sensors);
            this.relationvehicle_RevolutionBand = new global::System.Data.DataRelation("vehicle_RevolutionBand", new global::System.Data.DataColumn[] {
                        this.tablevehicle.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableRevolutionBand.vehicle_idColumn}, false);
            this.Relations.Add(this.relationvehicle_RevolutionBand);
            this.relationmobitels_flowmeterReport = new global::System.Data.DataRelation("mobitels_flowmeterReport", new global::System.Data.DataColumn[] {
                        this.tablemobitels.Mobitel_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableflowmeterReport.Mobitel_idColumn}, false);
            this.Relations.Add(this.relationmobitels_flowmeterReport);
            this.relationdataview_TachometerValue = new global::System.Data.DataRelation("dataview_TachometerValue", new global::System.Data.DataColumn[] {
                        this.tabledataview.DataGps_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableTachometerValue.IdColumn}, false);
            this.Relations.Add(this.relationdataview_TachometerValue);
            this.relationsensors_TachometerValue = new global::System.Data.DataRelation("sensors_TachometerValue", new global::System.Data.DataColumn[] {
                        this.tablesensors.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableTachometerValue.SensorIdColumn}, false);
            this.Relations.Add(this.relationsensors_TachometerValue);
            this.relationmobitels_TachometerValue = new global::System.Data.DataRelation("mobitels_TachometerValue", new global::System.Data.DataColumn[] {
                        this.tablemobitels.Mobitel_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableTachometerValue.MobitelIdColumn}, false);
            this.Relations.Add(this.relationmobitels_TachometerValue);
            this.relationteam_setting = new global::System.Data.DataRelation("team_setting", new global::System.Data.DataColumn[] {
                        this.tablesetting.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableteam.Setting_idColumn}, false);
            this.Relations.Add(this.relationteam_setting);
            this.relationmobitels_dataview = new global::System.Data.DataRelation("mobitels_dataview", new global::System.Data.DataColumn[] {
                        this.tablemobitels.Mobitel_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tabledataview.Mobitel_IDColumn}, false);
            this.Relations.Add(this.relationmobitels_dataview);
            this.relationdataview_KilometrageReport = new global::System.Data.DataRelation("dataview_KilometrageReport", new global::System.Data.DataColumn[] {
                        this.tabledataview.DataGps_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableKilometrageReport.InitialPointIdColumn}, false);
            this.Relations.Add(this.relationdataview_KilometrageReport);
            this.relationmobitels_KilometrageReportDay = new global::System.Data.DataRelation("mobitels_KilometrageReportDay", new global::System.Data.DataColumn[] {
                        this.tabledataview.Mobitel_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableKilometrageReportDay.MobitelIdColumn}, false);
            this.Relations.Add(this.relationmobitels_KilometrageReportDay);
            this.relationmobitels_KilometrageReport = new global::System.Data.DataRelation("mobitels_KilometrageReport", new global::System.Data.DataColumn[] {
                        this.tablemobitels.Mobitel_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableKilometrageReport.MobitelIdColumn}, false);
            this.Relations.Add(this.relationmobitels_KilometrageReport);
            this.relationsensors_relationalgorithms = new global::System.Data.DataRelation("sensors_relationalgorithms", new global::System.Data.DataColumn[] {
                        this.tablesensors.idColumn}, new global::System.Data.DataColumn[] {
                        this.tablerelationalgorithms.SensorIDColumn}, false);
            this.Relations.Add(this.relationsensors_relationalgorithms);
            this.relationrelationalgorithms_sensoralgorithms = new global::System.Data.DataRelation("relationalgorithms_sensoralgorithms", new global::System.Data.DataColumn[] {
                        this.tablesensoralgorithms.AlgorithmIDColumn}, new global::System.Data.DataColumn[] {
                        this.tablerelationalgorithms.AlgorithmIDColumn}, false);
            this.Relations.Add(this.relationrelationalgorithms_sensoralgorithms);
            this.relationmobitels_FuelerReport = new global::System.Data.DataRelation("mobitels_FuelerReport", new global::System.Data.DataColumn[] {
                        this.tablemobitels.Mobitel_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableFuelerReport.mobitel_idColumn}, false);
            this.Relations.Add(this.relationmobitels_FuelerReport);
            this.relationdataview_FuelerReport = new global::System.Data.DataRelation("dataview_FuelerReport", new global::System.Data.DataColumn[] {
                        this.tabledataview.DataGps_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableFuelerReport.DataGPS_IDColumn}, false);
            this.Relations.Add(this.relationdataview_FuelerReport);
            this.relationsensors_FuelerReport = new global::System.Data.DataRelation("sensors_FuelerReport", new global::System.Data.DataColumn[] {
                        this.tablesensors.idColumn}, new global::System.Data.DataColumn[] {
                        this.tableFuelerReport.sensor_idColumn}, false);
            this.Relations.Add(this.relationsensors_FuelerReport);
            this.relationdataview_flowmeterReportBeginID = new global::System.Data.DataRelation("dataview_flowmeterReportBeginID", new global::System.Data.DataColumn[] {
                        this.tabledataview.DataGps_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableflowmeterReport.begin_idColumn}, false);
            this.Relations.Add(this.relationdataview_flowmeterReportBeginID);
            this.relationdataview_flowmeterReportEndID = new global::System.Data.DataRelation("dataview_flowmeterReportEndID", new global::System.Data.DataColumn[] {
                        this.tabledataview.DataGps_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableflowmeterReport.end_idColumn}, false);
            this.Relations.Add(this.relationdataview_flowmeterReportEndID);
            this.relationmobitels_Grain_Report = new global::System.Data.DataRelation("mobitels_Grain_Report", new global::System.Data.DataColumn[] {
                        this.tablemobitels.Mobitel_IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableGrain_Report.mobitel_idColumn}, false);
            this.Relations.Add(this.relationmobitels_Grain_Report);

        }
    }
}

#pragma warning restore 1591
