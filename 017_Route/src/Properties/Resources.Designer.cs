namespace Route.Properties {
    /// <summary>
    ///   Класс с типизированными ресурсами.
    /// </summary>
    // Этот класс был автоматически создан средством StronglyTypedResourceBuilder
    // класс с помощью таких средств, как ResGen или Visual Studio.
    // Для добавления или удаления члена измените файл .ResX и перезапустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Route.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   подстановок ресурсов с помощью этого класса ресурсов со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AddSample {
            get {
                return ResourceManager.GetString("AddSample", resourceCulture);
            }
        }
        
        internal static string AfterCorrection {
            get {
                return ResourceManager.GetString("AfterCorrection", resourceCulture);
            }
        }
        
        internal static string AutoCreate {
            get {
                return ResourceManager.GetString("AutoCreate", resourceCulture);
            }
        }
        
        internal static string AutoCreateRouters {
            get {
                return ResourceManager.GetString("AutoCreateRouters", resourceCulture);
            }
        }
        
        internal static string Car {
            get {
                return ResourceManager.GetString("Car", resourceCulture);
            }
        }
        
        internal static string CarGroupe {
            get {
                return ResourceManager.GetString("CarGroupe", resourceCulture);
            }
        }
        
        internal static string CarNShow {
            get {
                return ResourceManager.GetString("CarNShow", resourceCulture);
            }
        }
        
        internal static string CarSelect {
            get {
                return ResourceManager.GetString("CarSelect", resourceCulture);
            }
        }
        
        internal static string ChackZoneAbsenceRow {
            get {
                return ResourceManager.GetString("ChackZoneAbsenceRow", resourceCulture);
            }
        }
        
        internal static string CheckZone {
            get {
                return ResourceManager.GetString("CheckZone", resourceCulture);
            }
        }
        
        internal static string CheckZoneCZ {
            get {
                return ResourceManager.GetString("CheckZoneCZ", resourceCulture);
            }
        }
        
        internal static string CheckZoneGroupe {
            get {
                return ResourceManager.GetString("CheckZoneGroupe", resourceCulture);
            }
        }
        
        internal static string CheckZonePoint {
            get {
                return ResourceManager.GetString("CheckZonePoint", resourceCulture);
            }
        }
        
        internal static string CheckZones {
            get {
                return ResourceManager.GetString("CheckZones", resourceCulture);
            }
        }
        
        internal static string CheckZonesAbsence {
            get {
                return ResourceManager.GetString("CheckZonesAbsence", resourceCulture);
            }
        }
        
        internal static string CheckZonesAbsenceVisits {
            get {
                return ResourceManager.GetString("CheckZonesAbsenceVisits", resourceCulture);
            }
        }
        
        internal static string CheckZonesCrossSearch {
            get {
                return ResourceManager.GetString("CheckZonesCrossSearch", resourceCulture);
            }
        }
        
        internal static string CheckZonesVisitsAnaliz {
            get {
                return ResourceManager.GetString("CheckZonesVisitsAnaliz", resourceCulture);
            }
        }
        
        internal static string ClearTotal {
            get {
                return ResourceManager.GetString("ClearTotal", resourceCulture);
            }
        }
        
        internal static string Code {
            get {
                return ResourceManager.GetString("Code", resourceCulture);
            }
        }
        
        internal static string Comment {
            get {
                return ResourceManager.GetString("Comment", resourceCulture);
            }
        }
        
        internal static string ComparisonPlanFact {
            get {
                return ResourceManager.GetString("ComparisonPlanFact", resourceCulture);
            }
        }
        
        internal static string Correction {
            get {
                return ResourceManager.GetString("Correction", resourceCulture);
            }
        }
        
        internal static string Create {
            get {
                return ResourceManager.GetString("Create", resourceCulture);
            }
        }
        
        internal static string CZ {
            get {
                return ResourceManager.GetString("CZ", resourceCulture);
            }
        }
        
        internal static string DataDelete {
            get {
                return ResourceManager.GetString("DataDelete", resourceCulture);
            }
        }
        
        internal static string DataDeleteConfirm {
            get {
                return ResourceManager.GetString("DataDeleteConfirm", resourceCulture);
            }
        }
        
        internal static string DataEdit {
            get {
                return ResourceManager.GetString("DataEdit", resourceCulture);
            }
        }
        
        internal static string DataEditSelect {
            get {
                return ResourceManager.GetString("DataEditSelect", resourceCulture);
            }
        }
        
        internal static string DataFactAbsence {
            get {
                return ResourceManager.GetString("DataFactAbsence", resourceCulture);
            }
        }
        
        internal static string DataFiter {
            get {
                return ResourceManager.GetString("DataFiter", resourceCulture);
            }
        }
        
        internal static string DataInitialAbsence {
            get {
                return ResourceManager.GetString("DataInitialAbsence", resourceCulture);
            }
        }
        
        internal static string DataInitialReceipt {
            get {
                return ResourceManager.GetString("DataInitialReceipt", resourceCulture);
            }
        }
        
        internal static string DataLoaded {
            get {
                return ResourceManager.GetString("DataLoaded", resourceCulture);
            }
        }
        
        internal static string DataNeedInterval {
            get {
                return ResourceManager.GetString("DataNeedInterval", resourceCulture);
            }
        }
        
        internal static string DataQuality {
            get {
                return ResourceManager.GetString("DataQuality", resourceCulture);
            }
        }
        
        internal static string DataSelect {
            get {
                return ResourceManager.GetString("DataSelect", resourceCulture);
            }
        }
        
        internal static string DataValidity {
            get {
                return ResourceManager.GetString("DataValidity", resourceCulture);
            }
        }
        
        internal static string DateFrom {
            get {
                return ResourceManager.GetString("DateFrom", resourceCulture);
            }
        }
        
        internal static string DateTest {
            get {
                return ResourceManager.GetString("DateTest", resourceCulture);
            }
        }
        
        internal static string DateTo {
            get {
                return ResourceManager.GetString("DateTo", resourceCulture);
            }
        }
        
        internal static string DeleteBan {
            get {
                return ResourceManager.GetString("DeleteBan", resourceCulture);
            }
        }
        
        internal static string DeleteReference {
            get {
                return ResourceManager.GetString("DeleteReference", resourceCulture);
            }
        }
        
        internal static string DemoRectrict {
            get {
                return ResourceManager.GetString("DemoRectrict", resourceCulture);
            }
        }
        
        internal static string Deviation {
            get {
                return ResourceManager.GetString("Deviation", resourceCulture);
            }
        }
        
        internal static string DeviationArrival {
            get {
                return ResourceManager.GetString("DeviationArrival", resourceCulture);
            }
        }
        
        internal static string DeviationArrival_1 {
            get {
                return ResourceManager.GetString("DeviationArrival_1", resourceCulture);
            }
        }
        
        internal static string DeviationDuration {
            get {
                return ResourceManager.GetString("DeviationDuration", resourceCulture);
            }
        }
        
        internal static string Dictionaries {
            get {
                return ResourceManager.GetString("Dictionaries", resourceCulture);
            }
        }
        
        internal static string DictName {
            get {
                return ResourceManager.GetString("DictName", resourceCulture);
            }
        }
        
        internal static string Distance {
            get {
                return ResourceManager.GetString("Distance", resourceCulture);
            }
        }
        
        internal static string DistanceCalc {
            get {
                return ResourceManager.GetString("DistanceCalc", resourceCulture);
            }
        }
        
        internal static string DistanceInformation {
            get {
                return ResourceManager.GetString("DistanceInformation", resourceCulture);
            }
        }
        
        internal static string DistanceKm {
            get {
                return ResourceManager.GetString("DistanceKm", resourceCulture);
            }
        }
        
        internal static string DistanceOne {
            get {
                return ResourceManager.GetString("DistanceOne", resourceCulture);
            }
        }
        
        internal static string DistanceTotal {
            get {
                return ResourceManager.GetString("DistanceTotal", resourceCulture);
            }
        }
        
        internal static string DistanceTotalKm {
            get {
                return ResourceManager.GetString("DistanceTotalKm", resourceCulture);
            }
        }
        
        internal static string DistanceWithLogicSensor {
            get {
                return ResourceManager.GetString("DistanceWithLogicSensor", resourceCulture);
            }
        }
        
        internal static string DistanceWithOnLogicSensor {
            get {
                return ResourceManager.GetString("DistanceWithOnLogicSensor", resourceCulture);
            }
        }
        
        internal static string Driver {
            get {
                return ResourceManager.GetString("Driver", resourceCulture);
            }
        }
        
        internal static string DriverPoint {
            get {
                return ResourceManager.GetString("DriverPoint", resourceCulture);
            }
        }
        
        internal static string DRT_CAN {
            get {
                return ResourceManager.GetString("DRT_CAN", resourceCulture);
            }
        }
        
        internal static string Duration {
            get {
                return ResourceManager.GetString("Duration", resourceCulture);
            }
        }
        
        internal static string DurationDeviation {
            get {
                return ResourceManager.GetString("DurationDeviation", resourceCulture);
            }
        }
        
        internal static string DurationFact {
            get {
                return ResourceManager.GetString("DurationFact", resourceCulture);
            }
        }
        
        internal static string DurationPlan {
            get {
                return ResourceManager.GetString("DurationPlan", resourceCulture);
            }
        }
        
        internal static string DUT {
            get {
                return ResourceManager.GetString("DUT", resourceCulture);
            }
        }
        
        internal static string EditSwitch {
            get {
                return ResourceManager.GetString("EditSwitch", resourceCulture);
            }
        }
        
        internal static string EndDateTime {
            get {
                return ResourceManager.GetString("EndDateTime", resourceCulture);
            }
        }
        
        internal static string EndL {
            get {
                return ResourceManager.GetString("EndL", resourceCulture);
            }
        }
        
        internal static string Entry {
            get {
                return ResourceManager.GetString("Entry", resourceCulture);
            }
        }
        
        internal static string Event {
            get {
                return ResourceManager.GetString("Event", resourceCulture);
            }
        }
        
        internal static string EventFirstNFind {
            get {
                return ResourceManager.GetString("EventFirstNFind", resourceCulture);
            }
        }
        
        internal static string EventsTotal {
            get {
                return ResourceManager.GetString("EventsTotal", resourceCulture);
            }
        }
        
        internal static string EventTimeAbsolute {
            get {
                return ResourceManager.GetString("EventTimeAbsolute", resourceCulture);
            }
        }
        
        internal static string EventTimeRelative {
            get {
                return ResourceManager.GetString("EventTimeRelative", resourceCulture);
            }
        }
        
        internal static string ExcelDataInsert {
            get {
                return ResourceManager.GetString("ExcelDataInsert", resourceCulture);
            }
        }
        
        internal static string ExcelOutConfirm {
            get {
                return ResourceManager.GetString("ExcelOutConfirm", resourceCulture);
            }
        }
        
        internal static string Exit {
            get {
                return ResourceManager.GetString("Exit", resourceCulture);
            }
        }
        
        internal static string ExpenseL {
            get {
                return ResourceManager.GetString("ExpenseL", resourceCulture);
            }
        }
        
        internal static string ExpenseL100 {
            get {
                return ResourceManager.GetString("ExpenseL100", resourceCulture);
            }
        }
        
        internal static string Fact {
            get {
                return ResourceManager.GetString("Fact", resourceCulture);
            }
        }
        
        internal static string FileRewriteBan {
            get {
                return ResourceManager.GetString("FileRewriteBan", resourceCulture);
            }
        }
        
        internal static string FiltersDelete {
            get {
                return ResourceManager.GetString("FiltersDelete", resourceCulture);
            }
        }
        
        internal static string Fin_Fact {
            get {
                return ResourceManager.GetString("Fin_Fact", resourceCulture);
            }
        }
        
        internal static string Fin_Plan {
            get {
                return ResourceManager.GetString("Fin_Plan", resourceCulture);
            }
        }
        
        internal static string Finish {
            get {
                return ResourceManager.GetString("Finish", resourceCulture);
            }
        }
        
        internal static string Fuel {
            get {
                return ResourceManager.GetString("Fuel", resourceCulture);
            }
        }
        
        internal static string FuelAdd {
            get {
                return ResourceManager.GetString("FuelAdd", resourceCulture);
            }
        }
        
        internal static string FuelAddL {
            get {
                return ResourceManager.GetString("FuelAddL", resourceCulture);
            }
        }
        
        internal static string FuelAddQty {
            get {
                return ResourceManager.GetString("FuelAddQty", resourceCulture);
            }
        }
        
        internal static string FuelAddsSubs {
            get {
                return ResourceManager.GetString("FuelAddsSubs", resourceCulture);
            }
        }
        
        internal static string FuelAddSub {
            get {
                return ResourceManager.GetString("FuelAddSub", resourceCulture);
            }
        }
        
        internal static string FuelAddSubSearch {
            get {
                return ResourceManager.GetString("FuelAddSubSearch", resourceCulture);
            }
        }
        
        internal static string FuelEnd {
            get {
                return ResourceManager.GetString("FuelEnd", resourceCulture);
            }
        }
        
        internal static string FuelEndL {
            get {
                return ResourceManager.GetString("FuelEndL", resourceCulture);
            }
        }
        
        internal static string FuelExpenceAvgLKm {
            get {
                return ResourceManager.GetString("FuelExpenceAvgLKm", resourceCulture);
            }
        }
        
        internal static string FuelExpenceL {
            get {
                return ResourceManager.GetString("FuelExpenceL", resourceCulture);
            }
        }
        
        internal static string FuelExpensAvg {
            get {
                return ResourceManager.GetString("FuelExpensAvg", resourceCulture);
            }
        }
        
        internal static string FuelExpense {
            get {
                return ResourceManager.GetString("FuelExpense", resourceCulture);
            }
        }
        
        internal static string FuelExpMovingL {
            get {
                return ResourceManager.GetString("FuelExpMovingL", resourceCulture);
            }
        }
        
        internal static string FuelExpStopsL {
            get {
                return ResourceManager.GetString("FuelExpStopsL", resourceCulture);
            }
        }
        
        internal static string FuelL {
            get {
                return ResourceManager.GetString("FuelL", resourceCulture);
            }
        }
        
        internal static string FuelRecalcConfirm {
            get {
                return ResourceManager.GetString("FuelRecalcConfirm", resourceCulture);
            }
        }
        
        internal static string FuelStart {
            get {
                return ResourceManager.GetString("FuelStart", resourceCulture);
            }
        }
        
        internal static string FuelStartL {
            get {
                return ResourceManager.GetString("FuelStartL", resourceCulture);
            }
        }
        
        internal static string FuelSub {
            get {
                return ResourceManager.GetString("FuelSub", resourceCulture);
            }
        }
        
        internal static string FuelSubL {
            get {
                return ResourceManager.GetString("FuelSubL", resourceCulture);
            }
        }
        
        internal static string FuelSubL_1 {
            get {
                return ResourceManager.GetString("FuelSubL_1", resourceCulture);
            }
        }
        
        internal static string FuelSubQty {
            get {
                return ResourceManager.GetString("FuelSubQty", resourceCulture);
            }
        }
        
        internal static string GantDiagram {
            get {
                return ResourceManager.GetString("GantDiagram", resourceCulture);
            }
        }
        
        internal static string Groupe {
            get {
                return ResourceManager.GetString("Groupe", resourceCulture);
            }
        }
        
        internal static string GroupesPatternRoute {
            get {
                return ResourceManager.GetString("GroupesPatternRoute", resourceCulture);
            }
        }
        
        internal static string InformationAssembled {
            get {
                return ResourceManager.GetString("InformationAssembled", resourceCulture);
            }
        }
        
        internal static string Interval {
            get {
                return ResourceManager.GetString("Interval", resourceCulture);
            }
        }
        
        internal static string IntervalFrom {
            get {
                return ResourceManager.GetString("IntervalFrom", resourceCulture);
            }
        }
        
        internal static string IntervalTo {
            get {
                return ResourceManager.GetString("IntervalTo", resourceCulture);
            }
        }
        
        internal static string km {
            get {
                return ResourceManager.GetString("km", resourceCulture);
            }
        }
        
        internal static string Location {
            get {
                return ResourceManager.GetString("Location", resourceCulture);
            }
        }
        
        internal static string Map {
            get {
                return ResourceManager.GetString("Map", resourceCulture);
            }
        }
        
        internal static string Max_Interval {
            get {
                return ResourceManager.GetString("Max_Interval", resourceCulture);
            }
        }
        
        internal static string MenuAdd {
            get {
                return ResourceManager.GetString("MenuAdd", resourceCulture);
            }
        }
        
        internal static string MenuAdjust {
            get {
                return ResourceManager.GetString("MenuAdjust", resourceCulture);
            }
        }
        
        internal static string MenuClear {
            get {
                return ResourceManager.GetString("MenuClear", resourceCulture);
            }
        }
        
        internal static string MenuColumns {
            get {
                return ResourceManager.GetString("MenuColumns", resourceCulture);
            }
        }
        
        internal static string MenuDelete {
            get {
                return ResourceManager.GetString("MenuDelete", resourceCulture);
            }
        }
        
        internal static string MenuEdit {
            get {
                return ResourceManager.GetString("MenuEdit", resourceCulture);
            }
        }
        
        internal static string MenuExport {
            get {
                return ResourceManager.GetString("MenuExport", resourceCulture);
            }
        }
        
        internal static string MenuExportBreaf {
            get {
                return ResourceManager.GetString("MenuExportBreaf", resourceCulture);
            }
        }
        
        internal static string MenuExportFull {
            get {
                return ResourceManager.GetString("MenuExportFull", resourceCulture);
            }
        }
        
        internal static string MenuFact {
            get {
                return ResourceManager.GetString("MenuFact", resourceCulture);
            }
        }
        
        internal static string MenuRefresh {
            get {
                return ResourceManager.GetString("MenuRefresh", resourceCulture);
            }
        }
        
        internal static string MenuRestore {
            get {
                return ResourceManager.GetString("MenuRestore", resourceCulture);
            }
        }
        
        internal static string MenuSave {
            get {
                return ResourceManager.GetString("MenuSave", resourceCulture);
            }
        }
        
        internal static string MenuSetup {
            get {
                return ResourceManager.GetString("MenuSetup", resourceCulture);
            }
        }
        
        internal static string MovingExpence {
            get {
                return ResourceManager.GetString("MovingExpence", resourceCulture);
            }
        }
        
        internal static string MovingGrafic {
            get {
                return ResourceManager.GetString("MovingGrafic", resourceCulture);
            }
        }
        
        internal static string MovingParams {
            get {
                return ResourceManager.GetString("MovingParams", resourceCulture);
            }
        }
        
        internal static string MovingParamsCalc {
            get {
                return ResourceManager.GetString("MovingParamsCalc", resourceCulture);
            }
        }
        
        internal static string MovingTime {
            get {
                return ResourceManager.GetString("MovingTime", resourceCulture);
            }
        }
        
        internal static string NameRes {
            get {
                return ResourceManager.GetString("NameRes", resourceCulture);
            }
        }
        
        internal static string Number {
            get {
                return ResourceManager.GetString("Number", resourceCulture);
            }
        }
        
        internal static string PatternRoutes {
            get {
                return ResourceManager.GetString("PatternRoutes", resourceCulture);
            }
        }
        
        internal static string Plan {
            get {
                return ResourceManager.GetString("Plan", resourceCulture);
            }
        }
        
        internal static string PointsCalc {
            get {
                return ResourceManager.GetString("PointsCalc", resourceCulture);
            }
        }
        
        internal static string PointsFact {
            get {
                return ResourceManager.GetString("PointsFact", resourceCulture);
            }
        }
        
        internal static string Radius {
            get {
                return ResourceManager.GetString("Radius", resourceCulture);
            }
        }
        
        internal static string Ready {
            get {
                return ResourceManager.GetString("Ready", resourceCulture);
            }
        }
        
        internal static string Recalc {
            get {
                return ResourceManager.GetString("Recalc", resourceCulture);
            }
        }
        
        internal static string RecalcFact {
            get {
                return ResourceManager.GetString("RecalcFact", resourceCulture);
            }
        }
        
        internal static string Remark {
            get {
                return ResourceManager.GetString("Remark", resourceCulture);
            }
        }
        
        internal static string ReportContent {
            get {
                return ResourceManager.GetString("ReportContent", resourceCulture);
            }
        }
        
        internal static string Reports {
            get {
                return ResourceManager.GetString("Reports", resourceCulture);
            }
        }
        
        internal static string ReportTotal {
            get {
                return ResourceManager.GetString("ReportTotal", resourceCulture);
            }
        }
        
        internal static string Route {
            get {
                return ResourceManager.GetString("Route", resourceCulture);
            }
        }
        
        internal static string RouteAddConfirm {
            get {
                return ResourceManager.GetString("RouteAddConfirm", resourceCulture);
            }
        }
        
        internal static string RouteContent {
            get {
                return ResourceManager.GetString("RouteContent", resourceCulture);
            }
        }
        
        internal static string RouteCreate {
            get {
                return ResourceManager.GetString("RouteCreate", resourceCulture);
            }
        }
        
        internal static string RouteCreateConfirm {
            get {
                return ResourceManager.GetString("RouteCreateConfirm", resourceCulture);
            }
        }
        
        internal static string RouteCreateFromSampleConfirm {
            get {
                return ResourceManager.GetString("RouteCreateFromSampleConfirm", resourceCulture);
            }
        }
        
        internal static string RouteCreateSample {
            get {
                return ResourceManager.GetString("RouteCreateSample", resourceCulture);
            }
        }
        
        internal static string RouteDelete {
            get {
                return ResourceManager.GetString("RouteDelete", resourceCulture);
            }
        }
        
        internal static string RouteDeleteQuestion {
            get {
                return ResourceManager.GetString("RouteDeleteQuestion", resourceCulture);
            }
        }
        
        internal static string RouteDemoRestrict {
            get {
                return ResourceManager.GetString("RouteDemoRestrict", resourceCulture);
            }
        }
        
        internal static string RouteDuration {
            get {
                return ResourceManager.GetString("RouteDuration", resourceCulture);
            }
        }
        
        internal static string RouteDurationsFact {
            get {
                return ResourceManager.GetString("RouteDurationsFact", resourceCulture);
            }
        }
        
        internal static string RouteDurationsPlan {
            get {
                return ResourceManager.GetString("RouteDurationsPlan", resourceCulture);
            }
        }
        
        internal static string RouteExportExcel {
            get {
                return ResourceManager.GetString("RouteExportExcel", resourceCulture);
            }
        }
        
        internal static string RouteFactCalcConfirm {
            get {
                return ResourceManager.GetString("RouteFactCalcConfirm", resourceCulture);
            }
        }
        
        internal static string RouteFactReceive {
            get {
                return ResourceManager.GetString("RouteFactReceive", resourceCulture);
            }
        }
        
        internal static string RouteHeaderSave {
            get {
                return ResourceManager.GetString("RouteHeaderSave", resourceCulture);
            }
        }
        
        internal static string RouteList {
            get {
                return ResourceManager.GetString("RouteList", resourceCulture);
            }
        }
        
        internal static string RouteListAutoDefinition {
            get {
                return ResourceManager.GetString("RouteListAutoDefinition", resourceCulture);
            }
        }
        
        internal static string RouteListClearConfirm {
            get {
                return ResourceManager.GetString("RouteListClearConfirm", resourceCulture);
            }
        }
        
        internal static string RouteListCreate {
            get {
                return ResourceManager.GetString("RouteListCreate", resourceCulture);
            }
        }
        
        internal static string RouteListCreateConfirmFor {
            get {
                return ResourceManager.GetString("RouteListCreateConfirmFor", resourceCulture);
            }
        }
        
        internal static string RouteListRefresh {
            get {
                return ResourceManager.GetString("RouteListRefresh", resourceCulture);
            }
        }
        
        internal static string RouteListSaveConfirm {
            get {
                return ResourceManager.GetString("RouteListSaveConfirm", resourceCulture);
            }
        }
        
        internal static string RouteNCreate {
            get {
                return ResourceManager.GetString("RouteNCreate", resourceCulture);
            }
        }
        
        internal static string RouteRefresh {
            get {
                return ResourceManager.GetString("RouteRefresh", resourceCulture);
            }
        }
        
        internal static string RouterLists {
            get {
                return ResourceManager.GetString("RouterLists", resourceCulture);
            }
        }
        
        internal static string Routers1 {
            get {
                return ResourceManager.GetString("Routers1", resourceCulture);
            }
        }
        
        internal static string RouteSample {
            get {
                return ResourceManager.GetString("RouteSample", resourceCulture);
            }
        }
        
        internal static string RouteSampleSelect {
            get {
                return ResourceManager.GetString("RouteSampleSelect", resourceCulture);
            }
        }
        
        internal static string RouteSave {
            get {
                return ResourceManager.GetString("RouteSave", resourceCulture);
            }
        }
        
        internal static string RouteSelectedRecalcConfirm {
            get {
                return ResourceManager.GetString("RouteSelectedRecalcConfirm", resourceCulture);
            }
        }
        
        internal static string RouteSettings {
            get {
                return ResourceManager.GetString("RouteSettings", resourceCulture);
            }
        }
        
        internal static string RouteSettingsModule {
            get {
                return ResourceManager.GetString("RouteSettingsModule", resourceCulture);
            }
        }
        
        internal static string RouteTypeSampleSelect {
            get {
                return ResourceManager.GetString("RouteTypeSampleSelect", resourceCulture);
            }
        }
        
        internal static string RouteViewMapConfirm {
            get {
                return ResourceManager.GetString("RouteViewMapConfirm", resourceCulture);
            }
        }
        
        internal static string SampleCreateFromRoute {
            get {
                return ResourceManager.GetString("SampleCreateFromRoute", resourceCulture);
            }
        }
        
        internal static string SampleExist {
            get {
                return ResourceManager.GetString("SampleExist", resourceCulture);
            }
        }
        
        internal static string SampleGroupe {
            get {
                return ResourceManager.GetString("SampleGroupe", resourceCulture);
            }
        }
        
        internal static string SampleGroupeExist {
            get {
                return ResourceManager.GetString("SampleGroupeExist", resourceCulture);
            }
        }
        
        internal static string Save {
            get {
                return ResourceManager.GetString("Save", resourceCulture);
            }
        }
        
        internal static string Sensor {
            get {
                return ResourceManager.GetString("Sensor", resourceCulture);
            }
        }
        
        internal static string SensorEvents {
            get {
                return ResourceManager.GetString("SensorEvents", resourceCulture);
            }
        }
        
        internal static string SensorEventsSearch {
            get {
                return ResourceManager.GetString("SensorEventsSearch", resourceCulture);
            }
        }
        
        internal static string Sensors {
            get {
                return ResourceManager.GetString("Sensors", resourceCulture);
            }
        }
        
        internal static string SettingsSave {
            get {
                return ResourceManager.GetString("SettingsSave", resourceCulture);
            }
        }
        
        internal static string SettingsTime {
            get {
                return ResourceManager.GetString("SettingsTime", resourceCulture);
            }
        }
        
        internal static string Settlement {
            get {
                return ResourceManager.GetString("Settlement", resourceCulture);
            }
        }
        
        internal static string Settlements {
            get {
                return ResourceManager.GetString("Settlements", resourceCulture);
            }
        }
        
        internal static string SettlementSearch {
            get {
                return ResourceManager.GetString("SettlementSearch", resourceCulture);
            }
        }
        
        internal static string SpeedAvg {
            get {
                return ResourceManager.GetString("SpeedAvg", resourceCulture);
            }
        }
        
        internal static string SpeedAvgKmH {
            get {
                return ResourceManager.GetString("SpeedAvgKmH", resourceCulture);
            }
        }
        
        internal static string SpeedAvgKmH_1 {
            get {
                return ResourceManager.GetString("SpeedAvgKmH_1", resourceCulture);
            }
        }
        
        internal static string SpeedKmH {
            get {
                return ResourceManager.GetString("SpeedKmH", resourceCulture);
            }
        }
        
        internal static string START {
            get {
                return ResourceManager.GetString("START", resourceCulture);
            }
        }
        
        internal static string Start_Fact {
            get {
                return ResourceManager.GetString("Start_Fact", resourceCulture);
            }
        }
        
        internal static string Start_Plan {
            get {
                return ResourceManager.GetString("Start_Plan", resourceCulture);
            }
        }
        
        internal static string StartDateTime {
            get {
                return ResourceManager.GetString("StartDateTime", resourceCulture);
            }
        }
        
        internal static string StartL {
            get {
                return ResourceManager.GetString("StartL", resourceCulture);
            }
        }
        
        internal static string StartLit {
            get {
                return ResourceManager.GetString("StartLit", resourceCulture);
            }
        }
        
        internal static string Stop {
            get {
                return ResourceManager.GetString("Stop", resourceCulture);
            }
        }
        
        internal static string StopExpence {
            get {
                return ResourceManager.GetString("StopExpence", resourceCulture);
            }
        }
        
        internal static string Stops {
            get {
                return ResourceManager.GetString("Stops", resourceCulture);
            }
        }
        
        internal static string StopsOnRoute {
            get {
                return ResourceManager.GetString("StopsOnRoute", resourceCulture);
            }
        }
        
        internal static string StopsQTY {
            get {
                return ResourceManager.GetString("StopsQTY", resourceCulture);
            }
        }
        
        internal static string StopsSearch {
            get {
                return ResourceManager.GetString("StopsSearch", resourceCulture);
            }
        }
        
        internal static string StopsTime {
            get {
                return ResourceManager.GetString("StopsTime", resourceCulture);
            }
        }
        
        internal static string StopsTotal {
            get {
                return ResourceManager.GetString("StopsTotal", resourceCulture);
            }
        }
        
        internal static string Time {
            get {
                return ResourceManager.GetString("Time", resourceCulture);
            }
        }
        
        internal static string TimeEnd {
            get {
                return ResourceManager.GetString("TimeEnd", resourceCulture);
            }
        }
        
        internal static string TimeFact {
            get {
                return ResourceManager.GetString("TimeFact", resourceCulture);
            }
        }
        
        internal static string TimeFactAbsence {
            get {
                return ResourceManager.GetString("TimeFactAbsence", resourceCulture);
            }
        }
        
        internal static string TimeNeedGrouth {
            get {
                return ResourceManager.GetString("TimeNeedGrouth", resourceCulture);
            }
        }
        
        internal static string TimeParameters {
            get {
                return ResourceManager.GetString("TimeParameters", resourceCulture);
            }
        }
        
        internal static string TimePlan {
            get {
                return ResourceManager.GetString("TimePlan", resourceCulture);
            }
        }
        
        internal static string TimeStart {
            get {
                return ResourceManager.GetString("TimeStart", resourceCulture);
            }
        }
        
        internal static string TOTAL {
            get {
                return ResourceManager.GetString("TOTAL", resourceCulture);
            }
        }
        
        internal static string TotalInformation {
            get {
                return ResourceManager.GetString("TotalInformation", resourceCulture);
            }
        }
        
        internal static string TypeRes {
            get {
                return ResourceManager.GetString("TypeRes", resourceCulture);
            }
        }
        
        internal static string ViewTrackInMap {
            get {
                return ResourceManager.GetString("ViewTrackInMap", resourceCulture);
            }
        }
        
        internal static string WorkZonesDetect {
            get {
                return ResourceManager.GetString("WorkZonesDetect", resourceCulture);
            }
        }
    }
}
