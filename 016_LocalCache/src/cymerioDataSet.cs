/*
 * Re-points a typed dataset's strongly typed table and relation fields at the objects held in its
 * base Tables and Relations collections, looking each one up by name, and also returns the
 * dataset's XML schema as a parsed XmlSchema object. InitVars(bool) does the main work. It fills
 * the 29 table fields first, optionally asks each table it found to run its own InitVars, and then
 * fills the 46 relation fields. InitVars() is the shorthand that always includes the per-table
 * step. A lookup only finds something once the collections hold that table or relation, so a name
 * that is not present leaves its field null rather than failing.
 */
#pragma warning disable 1591

namespace LocalCache {
    
    
    public partial class cymerioDataSet : global::System.Data.DataSet {
        
        /// <summary>
        /// Overrides the DataSet hook that supplies the schema object. The dataset's own schema is
        /// written to memory and parsed back, so the result reflects the tables, columns and
        /// relations present at the time of the call.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            // With a null encoding, XmlTextWriter writes UTF-8 and leaves the encoding attribute
            // out of the XML declaration.
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            // Writing leaves the stream positioned at the end of the data. Without this rewind the
            // reader would start at end-of-stream and find no schema to parse.
            stream.Position = 0;
            // A null validation handler means any schema error is thrown as an exception instead
            // of being reported through a callback, so a schema that does not parse fails this
            // call.
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        /// <summary>
        /// Shorthand for the full rebind: table fields, then each table's own InitVars, then
        /// relation fields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        /// <summary>
        /// With initTable false, only the dataset's field references are refreshed and every
        /// per-table InitVars call is skipped. The table and relation fields themselves are
        /// assigned the same way in both modes.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            // Indexing Tables by a name that no table has yields null, and the cast keeps it null.
            // A table that has this name but is not a mobitelsDataTable makes the cast throw
            // InvalidCastException.
            this.tablemobitels = ((cymerioDataSet.mobitelsDataTable)(base.Tables["mobitels"]));
            if ((initTable == true)) {
                // The null check lets a dataset without this table skip the call instead of
                // throwing NullReferenceException. Every table block below follows the same
                // pattern.
                if ((this.tablemobitels != null)) {
                    this.tablemobitels.InitVars();
                }
            }
            this.tablesensors = ((cymerioDataSet.sensorsDataTable)(base.Tables["sensors"]));
            if ((initTable == true)) {
                if ((this.tablesensors != null)) {
                    this.tablesensors.InitVars();
                }
            }
            this.tableFuelValue = ((cymerioDataSet.FuelValueDataTable)(base.Tables["FuelValue"]));
            if ((initTable == true)) {
                if ((this.tableFuelValue != null)) {
                    this.tableFuelValue.InitVars();
                }
            }
            this.tabledataview = ((cymerioDataSet.dataviewDataTable)(base.Tables["dataview"]));
            if ((initTable == true)) {
                if ((this.tabledataview != null)) {
                    this.tabledataview.InitVars();
                }
            }
            this.tablesensoralgorithms = ((cymerioDataSet.sensoralgorithmsDataTable)(base.Tables["sensoralgorithms"]));
            if ((initTable == true)) {
                if ((this.tablesensoralgorithms != null)) {
                    this.tablesensoralgorithms.InitVars();
                }
            }
            this.tablerelationalgorithms = ((cymerioDataSet.relationalgorithmsDataTable)(base.Tables["relationalgorithms"]));
            if ((initTable == true)) {
                if ((this.tablerelationalgorithms != null)) {
                    this.tablerelationalgorithms.InitVars();
                }
            }
            this.tableRotateValue = ((cymerioDataSet.RotateValueDataTable)(base.Tables["RotateValue"]));
            if ((initTable == true)) {
                if ((this.tableRotateValue != null)) {
                    this.tableRotateValue.InitVars();
                }
            }
            this.tablesensorcoefficient = ((cymerioDataSet.sensorcoefficientDataTable)(base.Tables["sensorcoefficient"]));
            if ((initTable == true)) {
                if ((this.tablesensorcoefficient != null)) {
                    this.tablesensorcoefficient.InitVars();
                }
            }
            this.tableRotateReport = ((cymerioDataSet.RotateReportDataTable)(base.Tables["RotateReport"]));
            if ((initTable == true)) {
                if ((this.tableRotateReport != null)) {
                    this.tableRotateReport.InitVars();
                }
            }
            this.tableFuelReport = ((cymerioDataSet.FuelReportDataTable)(base.Tables["FuelReport"]));
            if ((initTable == true)) {
                if ((this.tableFuelReport != null)) {
                    this.tableFuelReport.InitVars();
                }
            }
            this.tableTrafficSafetyReport = ((cymerioDataSet.TrafficSafetyReportDataTable)(base.Tables["TrafficSafetyReport"]));
            if ((initTable == true)) {
                if ((this.tableTrafficSafetyReport != null)) {
                    this.tableTrafficSafetyReport.InitVars();
                }
            }
            this.tableTrafficDetailReport = ((cymerioDataSet.TrafficDetailReportDataTable)(base.Tables["TrafficDetailReport"]));
            if ((initTable == true)) {
                if ((this.tableTrafficDetailReport != null)) {
                    this.tableTrafficDetailReport.InitVars();
                }
            }
            // The team, driver, vehicle and setting tables are parents of relations bound further
            // down, such as team_vehicle, driver_vehicle and setting_vehicle. Binding the table
            // fields here does not depend on those relations existing.
            this.tableteam = ((cymerioDataSet.teamDataTable)(base.Tables["team"]));
            if ((initTable == true)) {
                if ((this.tableteam != null)) {
                    this.tableteam.InitVars();
                }
            }
            this.tabledriver = ((cymerioDataSet.driverDataTable)(base.Tables["driver"]));
            if ((initTable == true)) {
                if ((this.tabledriver != null)) {
                    this.tabledriver.InitVars();
                }
            }
            this.tableReferenceVehical = ((cymerioDataSet.ReferenceVehicalDataTable)(base.Tables["ReferenceVehical"]));
            if ((initTable == true)) {
                if ((this.tableReferenceVehical != null)) {
                    this.tableReferenceVehical.InitVars();
                }
            }
            this.tablevehicle = ((cymerioDataSet.vehicleDataTable)(base.Tables["vehicle"]));
            if ((initTable == true)) {
                if ((this.tablevehicle != null)) {
                    this.tablevehicle.InitVars();
                }
            }
            this.tablesetting = ((cymerioDataSet.settingDataTable)(base.Tables["setting"]));
            if ((initTable == true)) {
                if ((this.tablesetting != null)) {
                    this.tablesetting.InitVars();
                }
            }
            this.tableRevolutionBand = ((cymerioDataSet.RevolutionBandDataTable)(base.Tables["RevolutionBand"]));
            if ((initTable == true)) {
                if ((this.tableRevolutionBand != null)) {
                    this.tableRevolutionBand.InitVars();
                }
            }
            this.tableonline = ((cymerioDataSet.onlineDataTable)(base.Tables["online"]));
            if ((initTable == true)) {
                if ((this.tableonline != null)) {
                    this.tableonline.InitVars();
                }
            }
            this.tableflowmeterReport = ((cymerioDataSet.flowmeterReportDataTable)(base.Tables["flowmeterReport"]));
            if ((initTable == true)) {
                if ((this.tableflowmeterReport != null)) {
                    this.tableflowmeterReport.InitVars();
                }
            }
            this.tableKilometrageReport = ((cymerioDataSet.KilometrageReportDataTable)(base.Tables["KilometrageReport"]));
            if ((initTable == true)) {
                if ((this.tableKilometrageReport != null)) {
                    this.tableKilometrageReport.InitVars();
                }
            }
            this.tableSensorEventsTotal = ((cymerioDataSet.SensorEventsTotalDataTable)(base.Tables["SensorEventsTotal"]));
            if ((initTable == true)) {
                if ((this.tableSensorEventsTotal != null)) {
                    this.tableSensorEventsTotal.InitVars();
                }
            }
            this.tableTachometerValue = ((cymerioDataSet.TachometerValueDataTable)(base.Tables["TachometerValue"]));
            if ((initTable == true)) {
                if ((this.tableTachometerValue != null)) {
                    this.tableTachometerValue.InitVars();
                }
            }
            this.tableState = ((cymerioDataSet.StateDataTable)(base.Tables["State"]));
            if ((initTable == true)) {
                if ((this.tableState != null)) {
                    this.tableState.InitVars();
                }
            }
            this.tableTransition = ((cymerioDataSet.TransitionDataTable)(base.Tables["Transition"]));
            if ((initTable == true)) {
                if ((this.tableTransition != null)) {
                    this.tableTransition.InitVars();
                }
            }
            this.tableKilometrageReportDay = ((cymerioDataSet.KilometrageReportDayDataTable)(base.Tables["KilometrageReportDay"]));
            if ((initTable == true)) {
                if ((this.tableKilometrageReportDay != null)) {
                    this.tableKilometrageReportDay.InitVars();
                }
            }
            this.tableSensorEvents = ((cymerioDataSet.SensorEventsDataTable)(base.Tables["SensorEvents"]));
            if ((initTable == true)) {
                if ((this.tableSensorEvents != null)) {
                    this.tableSensorEvents.InitVars();
                }
            }
            this.tableFuelerReport = ((cymerioDataSet.FuelerReportDataTable)(base.Tables["FuelerReport"]));
            if ((initTable == true)) {
                if ((this.tableFuelerReport != null)) {
                    this.tableFuelerReport.InitVars();
                }
            }
            // This is the last table lookup. A table that has no block in this list never has its
            // field assigned by this method, so the field keeps whatever value it held before.
            this.tableGrain_Report = ((cymerioDataSet.Grain_ReportDataTable)(base.Tables["Grain_Report"]));
            if ((initTable == true)) {
                if ((this.tableGrain_Report != null)) {
                    this.tableGrain_Report.InitVars();
                }
            }
            // Relations are looked up by name in the same way, and a missing name leaves the field
            // null. No null check is needed because nothing is called on the relation objects
            // here.
            this.relationFK_driver_ReferenceVehical = this.Relations["FK_driver_ReferenceVehical"];
            this.relationteam_ReferenceVehical = this.Relations["team_ReferenceVehical"];
            this.relationteam_vehicle = this.Relations["team_vehicle"];
            this.relationdriver_vehicle = this.Relations["driver_vehicle"];
            this.relationteam_RevolutionBand = this.Relations["team_RevolutionBand"];
            this.relationsensors_State = this.Relations["sensors_State"];
            this.relationsensors_Transition = this.Relations["sensors_Transition"];
            // State has two relations to Transition that differ only by name, so each must be
            // looked up by its exact string. Swapping the two strings would bind the Final
            // relation to the Initial field without any error.
            this.relationState_Transition_Final = this.Relations["State_Transition_Final"];
            this.relationState_Transition_Initial = this.Relations["State_Transition_Initial"];
            this.relationdataview_FuelValue = this.Relations["dataview_FuelValue"];
            this.relationdataview_RotateValue = this.Relations["dataview_RotateValue"];
            this.relationmobitels_RotateValue = this.Relations["mobitels_RotateValue"];
            this.relationmobitels_FuelValue = this.Relations["mobitels_FuelValue"];
            this.relationmobitels_FuelReport = this.Relations["mobitels_FuelReport"];
            this.relationdataview_FuelReport = this.Relations["dataview_FuelReport"];
            this.relationmobitels_sensors = this.Relations["mobitels_sensors"];
            this.relationsensors_RotateValue = this.Relations["sensors_RotateValue"];
            this.relationsensors_FuelValue = this.Relations["sensors_FuelValue"];
            this.relationsensors_FuelReport = this.Relations["sensors_FuelReport"];
            this.relationsensors_sensorcoefficient = this.Relations["sensors_sensorcoefficient"];
            this.relationmobitels_trafficSafetyReport = this.Relations["mobitels_trafficSafetyReport"];
            this.relationmobitels_TrafficDetailReport = this.Relations["mobitels_TrafficDetailReport"];
            this.relationdataview_TrafficDetailReport = this.Relations["dataview_TrafficDetailReport"];
            this.relationmobitels_vehicle = this.Relations["mobitels_vehicle"];
            this.relationmobitels_ReferenceVehical = this.Relations["mobitels_ReferenceVehical"];
            this.relationvehicle_ReferenceVehical = this.Relations["vehicle_ReferenceVehical"];
            this.relationsetting_vehicle = this.Relations["setting_vehicle"];
            this.relationvehicle_sensors = this.Relations["vehicle_sensors"];
            this.relationvehicle_RevolutionBand = this.Relations["vehicle_RevolutionBand"];
            this.relationmobitels_flowmeterReport = this.Relations["mobitels_flowmeterReport"];
            this.relationdataview_TachometerValue = this.Relations["dataview_TachometerValue"];
            this.relationsensors_TachometerValue = this.Relations["sensors_TachometerValue"];
            this.relationmobitels_TachometerValue = this.Relations["mobitels_TachometerValue"];
            this.relationteam_setting = this.Relations["team_setting"];
            this.relationmobitels_dataview = this.Relations["mobitels_dataview"];
            this.relationdataview_KilometrageReport = this.Relations["dataview_KilometrageReport"];
            this.relationmobitels_KilometrageReportDay = this.Relations["mobitels_KilometrageReportDay"];
            this.relationmobitels_KilometrageReport = this.Relations["mobitels_KilometrageReport"];
            this.relationsensors_relationalgorithms = this.Relations["sensors_relationalgorithms"];
            this.relationrelationalgorithms_sensoralgorithms = this.Relations["relationalgorithms_sensoralgorithms"];
            this.relationmobitels_FuelerReport = this.Relations["mobitels_FuelerReport"];
            this.relationdataview_FuelerReport = this.Relations["dataview_FuelerReport"];
            this.relationsensors_FuelerReport = this.Relations["sensors_FuelerReport"];
            // dataview relates to flowmeterReport twice, through relations named BeginID and
            // EndID. Each is kept in its own field, so both links stay reachable separately.
            this.relationdataview_flowmeterReportBeginID = this.Relations["dataview_flowmeterReportBeginID"];
            this.relationdataview_flowmeterReportEndID = this.Relations["dataview_flowmeterReportEndID"];
            // This is the last of the 46 relation lookups. Like the others, it captures the
            // Relations collection as it stands at call time, so InitVars must be called again
            // after relations are added or removed for these fields to follow.
            this.relationmobitels_Grain_Report = this.Relations["mobitels_Grain_Report"];
        }
    }
}

#pragma warning restore 1591
