namespace Agro.Properties {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Agro.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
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
        
        internal static string ReportCombines {
            get {
                return ResourceManager.GetString("ReportCombines", resourceCulture);
            }
        }
        
        internal static string NoTransportSensorHopper {
            get {
                return ResourceManager.GetString("NoTransportSensorHopper", resourceCulture);
            }
        }
        
        internal static string RfidDisable {
            get {
                return ResourceManager.GetString("RfidDisable", resourceCulture);
            }
        }
        
        internal static string RfidNoCard {
            get {
                return ResourceManager.GetString("RfidNoCard", resourceCulture);
            }
        }
        
        internal static string FieldsProcessingExt {
            get {
                return ResourceManager.GetString("FieldsProcessingExt", resourceCulture);
            }
        }
        
        internal static string DriverVehicleAgregat {
            get {
                return ResourceManager.GetString("DriverVehicleAgregat", resourceCulture);
            }
        }
        
        internal static string Add {
            get {
                return ResourceManager.GetString("Add", resourceCulture);
            }
        }
        
        internal static string Agregat {
            get {
                return ResourceManager.GetString("Agregat", resourceCulture);
            }
        }
        
        internal static string AgregatGroupeExist {
            get {
                return ResourceManager.GetString("AgregatGroupeExist", resourceCulture);
            }
        }
        
        internal static string AgregatGroups {
            get {
                return ResourceManager.GetString("AgregatGroups", resourceCulture);
            }
        }
        
        internal static string AgregatIdentification {
            get {
                return ResourceManager.GetString("AgregatIdentification", resourceCulture);
            }
        }
        
        internal static string AgregatShow {
            get {
                return ResourceManager.GetString("AgregatShow", resourceCulture);
            }
        }
        
        internal static string AgroLimit {
            get {
                return ResourceManager.GetString("AgroLimit", resourceCulture);
            }
        }
        
        internal static string AgroLimit_1 {
            get {
                return ResourceManager.GetString("AgroLimit_1", resourceCulture);
            }
        }
        
        internal static string Analiz {
            get {
                return ResourceManager.GetString("Analiz", resourceCulture);
            }
        }
        
        internal static string ApplicationName {
            get {
                return ResourceManager.GetString("ApplicationName", resourceCulture);
            }
        }
        
        internal static string AutoCreate {
            get {
                return ResourceManager.GetString("AutoCreate", resourceCulture);
            }
        }
        
        internal static string AutocreationFromZone {
            get {
                return ResourceManager.GetString("AutocreationFromZone", resourceCulture);
            }
        }
        
        internal static string BaseWrite {
            get {
                return ResourceManager.GetString("BaseWrite", resourceCulture);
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
        
        internal static string CarGroupeSelect {
            get {
                return ResourceManager.GetString("CarGroupeSelect", resourceCulture);
            }
        }
        
        internal static string CarListAbsence {
            get {
                return ResourceManager.GetString("CarListAbsence", resourceCulture);
            }
        }
        
        internal static string Cars {
            get {
                return ResourceManager.GetString("Cars", resourceCulture);
            }
        }
        
        internal static string CarSelect {
            get {
                return ResourceManager.GetString("CarSelect", resourceCulture);
            }
        }
        
        internal static string CarSelection {
            get {
                return ResourceManager.GetString("CarSelection", resourceCulture);
            }
        }
        
        internal static string CarSelectionNItems {
            get {
                return ResourceManager.GetString("CarSelectionNItems", resourceCulture);
            }
        }
        
        internal static string CheckZone {
            get {
                return ResourceManager.GetString("CheckZone", resourceCulture);
            }
        }
        
        internal static string CheckZoneGroupe {
            get {
                return ResourceManager.GetString("CheckZoneGroupe", resourceCulture);
            }
        }
        
        internal static string CheckZoneName {
            get {
                return ResourceManager.GetString("CheckZoneName", resourceCulture);
            }
        }
        
        internal static string Code {
            get {
                return ResourceManager.GetString("Code", resourceCulture);
            }
        }
        
        internal static string Coefficient {
            get {
                return ResourceManager.GetString("Coefficient", resourceCulture);
            }
        }
        
        internal static string Column {
            get {
                return ResourceManager.GetString("Column", resourceCulture);
            }
        }
        
        internal static string ColumnsSetting {
            get {
                return ResourceManager.GetString("ColumnsSetting", resourceCulture);
            }
        }
        
        internal static string Command {
            get {
                return ResourceManager.GetString("Command", resourceCulture);
            }
        }
        
        internal static string CommandsDate {
            get {
                return ResourceManager.GetString("CommandsDate", resourceCulture);
            }
        }
        
        internal static string CommandsDateInit {
            get {
                return ResourceManager.GetString("CommandsDateInit", resourceCulture);
            }
        }
        
        internal static string CommandsPrices {
            get {
                return ResourceManager.GetString("CommandsPrices", resourceCulture);
            }
        }
        
        internal static string Comment {
            get {
                return ResourceManager.GetString("Comment", resourceCulture);
            }
        }
        
        internal static string ConfirmFactRecalc {
            get {
                return ResourceManager.GetString("ConfirmFactRecalc", resourceCulture);
            }
        }
        
        internal static string Content {
            get {
                return ResourceManager.GetString("Content", resourceCulture);
            }
        }
        
        internal static string ContourNExist {
            get {
                return ResourceManager.GetString("ContourNExist", resourceCulture);
            }
        }
        
        internal static string Control {
            get {
                return ResourceManager.GetString("Control", resourceCulture);
            }
        }
        
        internal static string Create {
            get {
                return ResourceManager.GetString("Create", resourceCulture);
            }
        }
        
        internal static string CreateReportsFields {
            get {
                return ResourceManager.GetString("CreateReportsFields", resourceCulture);
            }
        }
        
        internal static string CultureExist {
            get {
                return ResourceManager.GetString("CultureExist", resourceCulture);
            }
        }
        
        internal static string Cultures {
            get {
                return ResourceManager.GetString("Cultures", resourceCulture);
            }
        }
        
        internal static string DataCleaning {
            get {
                return ResourceManager.GetString("DataCleaning", resourceCulture);
            }
        }
        
        internal static string DataControl {
            get {
                return ResourceManager.GetString("DataControl", resourceCulture);
            }
        }
        
        internal static string DataControlNTaking {
            get {
                return ResourceManager.GetString("DataControlNTaking", resourceCulture);
            }
        }
        
        internal static string DataControlTaking {
            get {
                return ResourceManager.GetString("DataControlTaking", resourceCulture);
            }
        }
        
        internal static string DataFormat {
            get {
                return ResourceManager.GetString("DataFormat", resourceCulture);
            }
        }
        
        internal static string DataImportConfirm {
            get {
                return ResourceManager.GetString("DataImportConfirm", resourceCulture);
            }
        }
        
        internal static string DataInitSelect {
            get {
                return ResourceManager.GetString("DataInitSelect", resourceCulture);
            }
        }
        
        internal static string DataNExist {
            get {
                return ResourceManager.GetString("DataNExist", resourceCulture);
            }
        }
        
        internal static string DataPrepareAlgoritms {
            get {
                return ResourceManager.GetString("DataPrepareAlgoritms", resourceCulture);
            }
        }
        
        internal static string DataRefresh {
            get {
                return ResourceManager.GetString("DataRefresh", resourceCulture);
            }
        }
        
        internal static string DataSelect {
            get {
                return ResourceManager.GetString("DataSelect", resourceCulture);
            }
        }
        
        internal static string DataSetCreate {
            get {
                return ResourceManager.GetString("DataSetCreate", resourceCulture);
            }
        }
        
        internal static string DataTab {
            get {
                return ResourceManager.GetString("DataTab", resourceCulture);
            }
        }
        
        internal static string Date {
            get {
                return ResourceManager.GetString("Date", resourceCulture);
            }
        }
        
        internal static string DateDayCreate {
            get {
                return ResourceManager.GetString("DateDayCreate", resourceCulture);
            }
        }
        
        internal static string DateFrom {
            get {
                return ResourceManager.GetString("DateFrom", resourceCulture);
            }
        }
        
        internal static string DateInput {
            get {
                return ResourceManager.GetString("DateInput", resourceCulture);
            }
        }
        
        internal static string DateOrder {
            get {
                return ResourceManager.GetString("DateOrder", resourceCulture);
            }
        }
        
        internal static string DatesControl {
            get {
                return ResourceManager.GetString("DatesControl", resourceCulture);
            }
        }
        
        internal static string DateSelect {
            get {
                return ResourceManager.GetString("DateSelect", resourceCulture);
            }
        }
        
        internal static string DateTo {
            get {
                return ResourceManager.GetString("DateTo", resourceCulture);
            }
        }
        
        internal static string DaysWork {
            get {
                return ResourceManager.GetString("DaysWork", resourceCulture);
            }
        }
        
        internal static string Default {
            get {
                return ResourceManager.GetString("Default", resourceCulture);
            }
        }
        
        internal static string Delete {
            get {
                return ResourceManager.GetString("Delete", resourceCulture);
            }
        }
        
        internal static string DeleteBun {
            get {
                return ResourceManager.GetString("DeleteBun", resourceCulture);
            }
        }
        
        internal static string DeleteQuestion {
            get {
                return ResourceManager.GetString("DeleteQuestion", resourceCulture);
            }
        }
        
        internal static string Detail {
            get {
                return ResourceManager.GetString("Detail", resourceCulture);
            }
        }
        
        internal static string Dictionaries {
            get {
                return ResourceManager.GetString("Dictionaries", resourceCulture);
            }
        }
        
        internal static string Dictionary {
            get {
                return ResourceManager.GetString("Dictionary", resourceCulture);
            }
        }
        
        internal static string DictionaryAgregat {
            get {
                return ResourceManager.GetString("DictionaryAgregat", resourceCulture);
            }
        }
        
        internal static string DictionaryName {
            get {
                return ResourceManager.GetString("DictionaryName", resourceCulture);
            }
        }
        
        internal static string DisplayFormatContur {
            get {
                return ResourceManager.GetString("DisplayFormatContur", resourceCulture);
            }
        }
        
        internal static string DisplayFormatRun {
            get {
                return ResourceManager.GetString("DisplayFormatRun", resourceCulture);
            }
        }
        
        internal static string DocumentClose {
            get {
                return ResourceManager.GetString("DocumentClose", resourceCulture);
            }
        }
        
        internal static string DocumentOpen {
            get {
                return ResourceManager.GetString("DocumentOpen", resourceCulture);
            }
        }
        
        internal static string DocumentOpenError {
            get {
                return ResourceManager.GetString("DocumentOpenError", resourceCulture);
            }
        }
        
        internal static string Driver {
            get {
                return ResourceManager.GetString("Driver", resourceCulture);
            }
        }
        
        internal static string DriverIdentification {
            get {
                return ResourceManager.GetString("DriverIdentification", resourceCulture);
            }
        }
        
        internal static string DriverReports {
            get {
                return ResourceManager.GetString("DriverReports", resourceCulture);
            }
        }
        
        internal static string DriverShow {
            get {
                return ResourceManager.GetString("DriverShow", resourceCulture);
            }
        }
        
        internal static string DurationRotation {
            get {
                return ResourceManager.GetString("DurationRotation", resourceCulture);
            }
        }
        
        internal static string Edit {
            get {
                return ResourceManager.GetString("Edit", resourceCulture);
            }
        }
        
        internal static string Entry {
            get {
                return ResourceManager.GetString("Entry", resourceCulture);
            }
        }
        
        internal static string ExceedLimit {
            get {
                return ResourceManager.GetString("ExceedLimit", resourceCulture);
            }
        }
        
        internal static string ExcelConnect {
            get {
                return ResourceManager.GetString("ExcelConnect", resourceCulture);
            }
        }
        
        internal static string ExcelExport {
            get {
                return ResourceManager.GetString("ExcelExport", resourceCulture);
            }
        }
        
        internal static string ExcelImport {
            get {
                return ResourceManager.GetString("ExcelImport", resourceCulture);
            }
        }
        
        internal static string ExcelOutputConfim {
            get {
                return ResourceManager.GetString("ExcelOutputConfim", resourceCulture);
            }
        }
        
        internal static string ExecuteGa {
            get {
                return ResourceManager.GetString("ExecuteGa", resourceCulture);
            }
        }
        
        internal static string Exit {
            get {
                return ResourceManager.GetString("Exit", resourceCulture);
            }
        }
        
        internal static string ExportTo {
            get {
                return ResourceManager.GetString("ExportTo", resourceCulture);
            }
        }
        
        internal static string Fact {
            get {
                return ResourceManager.GetString("Fact", resourceCulture);
            }
        }
        
        internal static string Family {
            get {
                return ResourceManager.GetString("Family", resourceCulture);
            }
        }
        
        internal static string Field {
            get {
                return ResourceManager.GetString("Field", resourceCulture);
            }
        }
        
        internal static string FieldExist {
            get {
                return ResourceManager.GetString("FieldExist", resourceCulture);
            }
        }
        
        internal static string FieldGroupeExist {
            get {
                return ResourceManager.GetString("FieldGroupeExist", resourceCulture);
            }
        }
        
        internal static string Fields {
            get {
                return ResourceManager.GetString("Fields", resourceCulture);
            }
        }
        
        internal static string FieldsGroupe {
            get {
                return ResourceManager.GetString("FieldsGroupe", resourceCulture);
            }
        }
        
        internal static string FieldsGroups {
            get {
                return ResourceManager.GetString("FieldsGroups", resourceCulture);
            }
        }
        
        internal static string FieldShow {
            get {
                return ResourceManager.GetString("FieldShow", resourceCulture);
            }
        }
        
        internal static string FieldsList {
            get {
                return ResourceManager.GetString("FieldsList", resourceCulture);
            }
        }
        
        internal static string FieldsProcessList {
            get {
                return ResourceManager.GetString("FieldsProcessList", resourceCulture);
            }
        }
        
        internal static string FieldsSelection {
            get {
                return ResourceManager.GetString("FieldsSelection", resourceCulture);
            }
        }
        
        internal static string Fuel {
            get {
                return ResourceManager.GetString("Fuel", resourceCulture);
            }
        }
        
        internal static string FuelAddL {
            get {
                return ResourceManager.GetString("FuelAddL", resourceCulture);
            }
        }
        
        internal static string FuelDRT {
            get {
                return ResourceManager.GetString("FuelDRT", resourceCulture);
            }
        }
        
        internal static string FuelDUT {
            get {
                return ResourceManager.GetString("FuelDUT", resourceCulture);
            }
        }
        
        internal static string FuelEndL {
            get {
                return ResourceManager.GetString("FuelEndL", resourceCulture);
            }
        }
        
        internal static string FuelExpenseAvgLGa {
            get {
                return ResourceManager.GetString("FuelExpenseAvgLGa", resourceCulture);
            }
        }
        
        internal static string FuelExpenseAvgLMHour {
            get {
                return ResourceManager.GetString("FuelExpenseAvgLMHour", resourceCulture);
            }
        }
        
        internal static string FuelExpenseFieldLGa {
            get {
                return ResourceManager.GetString("FuelExpenseFieldLGa", resourceCulture);
            }
        }
        
        internal static string FuelExpenseFieldTotal {
            get {
                return ResourceManager.GetString("FuelExpenseFieldTotal", resourceCulture);
            }
        }
        
        internal static string FuelExpenseMovingL {
            get {
                return ResourceManager.GetString("FuelExpenseMovingL", resourceCulture);
            }
        }
        
        internal static string FuelExpenseRunL100Km {
            get {
                return ResourceManager.GetString("FuelExpenseRunL100Km", resourceCulture);
            }
        }
        
        internal static string FuelExpenseRunTotal {
            get {
                return ResourceManager.GetString("FuelExpenseRunTotal", resourceCulture);
            }
        }
        
        internal static string FuelExpenseStopL {
            get {
                return ResourceManager.GetString("FuelExpenseStopL", resourceCulture);
            }
        }
        
        internal static string FuelExpenseTotal {
            get {
                return ResourceManager.GetString("FuelExpenseTotal", resourceCulture);
            }
        }
        
        internal static string FuelExpenseTotalL {
            get {
                return ResourceManager.GetString("FuelExpenseTotalL", resourceCulture);
            }
        }
        
        internal static string FuelStartL {
            get {
                return ResourceManager.GetString("FuelStartL", resourceCulture);
            }
        }
        
        internal static string FuelSubL {
            get {
                return ResourceManager.GetString("FuelSubL", resourceCulture);
            }
        }
        
        internal static string GournalSettings {
            get {
                return ResourceManager.GetString("GournalSettings", resourceCulture);
            }
        }
        
        internal static string GrafCreate {
            get {
                return ResourceManager.GetString("GrafCreate", resourceCulture);
            }
        }
        
        internal static string Groupe {
            get {
                return ResourceManager.GetString("Groupe", resourceCulture);
            }
        }
        
        internal static string GroupeFieldsCreateAuto {
            get {
                return ResourceManager.GetString("GroupeFieldsCreateAuto", resourceCulture);
            }
        }
        
        internal static string GroupeFieldsCreateConfirm {
            get {
                return ResourceManager.GetString("GroupeFieldsCreateConfirm", resourceCulture);
            }
        }
        
        internal static string GroupeFieldsCreateConfirmNext {
            get {
                return ResourceManager.GetString("GroupeFieldsCreateConfirmNext", resourceCulture);
            }
        }
        
        internal static string GroupeFieldsSelect {
            get {
                return ResourceManager.GetString("GroupeFieldsSelect", resourceCulture);
            }
        }
        
        internal static string GroupeSelect {
            get {
                return ResourceManager.GetString("GroupeSelect", resourceCulture);
            }
        }
        
        internal static string HectareBrief {
            get {
                return ResourceManager.GetString("HectareBrief", resourceCulture);
            }
        }
        
        internal static string Identifier {
            get {
                return ResourceManager.GetString("Identifier", resourceCulture);
            }
        }
        
        internal static string IdentifierNRepeat {
            get {
                return ResourceManager.GetString("IdentifierNRepeat", resourceCulture);
            }
        }
        
        internal static string ImageAbsence {
            get {
                return ResourceManager.GetString("ImageAbsence", resourceCulture);
            }
        }
        
        internal static string InformationAssembled {
            get {
                return ResourceManager.GetString("InformationAssembled", resourceCulture);
            }
        }
        
        internal static string InformationTotal {
            get {
                return ResourceManager.GetString("InformationTotal", resourceCulture);
            }
        }
        
        internal static string JournalSettingSaved {
            get {
                return ResourceManager.GetString("JournalSettingSaved", resourceCulture);
            }
        }
        
        internal static string KMH {
            get {
                return ResourceManager.GetString("KMH", resourceCulture);
            }
        }
        
        internal static string Lenght {
            get {
                return ResourceManager.GetString("Lenght", resourceCulture);
            }
        }
        
        internal static string Map {
            get {
                return ResourceManager.GetString("Map", resourceCulture);
            }
        }
        
        internal static string MapFielsProcess {
            get {
                return ResourceManager.GetString("MapFielsProcess", resourceCulture);
            }
        }
        
        internal static string Meters {
            get {
                return ResourceManager.GetString("Meters", resourceCulture);
            }
        }
        
        internal static string MinutesControl {
            get {
                return ResourceManager.GetString("MinutesControl", resourceCulture);
            }
        }
        
        internal static string MotoHour {
            get {
                return ResourceManager.GetString("MotoHour", resourceCulture);
            }
        }
        
        internal static string MotoHourH {
            get {
                return ResourceManager.GetString("MotoHourH", resourceCulture);
            }
        }
        
        internal static string Move {
            get {
                return ResourceManager.GetString("Move", resourceCulture);
            }
        }
        
        internal static string Move1 {
            get {
                return ResourceManager.GetString("Move1", resourceCulture);
            }
        }
        
        internal static string MoveKm {
            get {
                return ResourceManager.GetString("MoveKm", resourceCulture);
            }
        }
        
        internal static string MovingParameters {
            get {
                return ResourceManager.GetString("MovingParameters", resourceCulture);
            }
        }
        
        internal static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        internal static string NameBrief {
            get {
                return ResourceManager.GetString("NameBrief", resourceCulture);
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
        
        internal static string NumberInv {
            get {
                return ResourceManager.GetString("NumberInv", resourceCulture);
            }
        }
        
        internal static string OnTimer {
            get {
                return ResourceManager.GetString("OnTimer", resourceCulture);
            }
        }
        
        internal static string Optional {
            get {
                return ResourceManager.GetString("Optional", resourceCulture);
            }
        }
        
        internal static string Order {
            get {
                return ResourceManager.GetString("Order", resourceCulture);
            }
        }
        
        internal static string OrderAutoCreation {
            get {
                return ResourceManager.GetString("OrderAutoCreation", resourceCulture);
            }
        }
        
        internal static string OrderCreateConfirmCar {
            get {
                return ResourceManager.GetString("OrderCreateConfirmCar", resourceCulture);
            }
        }
        
        internal static string OrderCreateConfirmGroupe {
            get {
                return ResourceManager.GetString("OrderCreateConfirmGroupe", resourceCulture);
            }
        }
        
        internal static string OrderCreating {
            get {
                return ResourceManager.GetString("OrderCreating", resourceCulture);
            }
        }
        
        internal static string OrderDeleteConfirm {
            get {
                return ResourceManager.GetString("OrderDeleteConfirm", resourceCulture);
            }
        }
        
        internal static string OrderExist {
            get {
                return ResourceManager.GetString("OrderExist", resourceCulture);
            }
        }
        
        internal static string OrderFullName {
            get {
                return ResourceManager.GetString("OrderFullName", resourceCulture);
            }
        }
        
        internal static string OrderMap {
            get {
                return ResourceManager.GetString("OrderMap", resourceCulture);
            }
        }
        
        internal static string OrderMapViewConfirm {
            get {
                return ResourceManager.GetString("OrderMapViewConfirm", resourceCulture);
            }
        }
        
        internal static string OrderNCreate {
            get {
                return ResourceManager.GetString("OrderNCreate", resourceCulture);
            }
        }
        
        internal static string OrderNumberWork {
            get {
                return ResourceManager.GetString("OrderNumberWork", resourceCulture);
            }
        }
        
        internal static string OrderRecords {
            get {
                return ResourceManager.GetString("OrderRecords", resourceCulture);
            }
        }
        
        internal static string OrderRecordsDefine {
            get {
                return ResourceManager.GetString("OrderRecordsDefine", resourceCulture);
            }
        }
        
        internal static string OrderRecordsRefresh {
            get {
                return ResourceManager.GetString("OrderRecordsRefresh", resourceCulture);
            }
        }
        
        internal static string OrderRecordsRefreshConfirm {
            get {
                return ResourceManager.GetString("OrderRecordsRefreshConfirm", resourceCulture);
            }
        }
        
        internal static string OrderRecordsViewOnMap {
            get {
                return ResourceManager.GetString("OrderRecordsViewOnMap", resourceCulture);
            }
        }
        
        internal static string OrderRefresh {
            get {
                return ResourceManager.GetString("OrderRefresh", resourceCulture);
            }
        }
        
        internal static string Orders {
            get {
                return ResourceManager.GetString("Orders", resourceCulture);
            }
        }
        
        internal static string OrdersCreating {
            get {
                return ResourceManager.GetString("OrdersCreating", resourceCulture);
            }
        }
        
        internal static string OrdersDefaultUse {
            get {
                return ResourceManager.GetString("OrdersDefaultUse", resourceCulture);
            }
        }
        
        internal static string OrdersForInterval {
            get {
                return ResourceManager.GetString("OrdersForInterval", resourceCulture);
            }
        }
        
        internal static string Out {
            get {
                return ResourceManager.GetString("Out", resourceCulture);
            }
        }
        
        internal static string Path {
            get {
                return ResourceManager.GetString("Path", resourceCulture);
            }
        }
        
        internal static string PathKm {
            get {
                return ResourceManager.GetString("PathKm", resourceCulture);
            }
        }
        
        internal static string Pause {
            get {
                return ResourceManager.GetString("Pause", resourceCulture);
            }
        }
        
        internal static string PlaceEnd {
            get {
                return ResourceManager.GetString("PlaceEnd", resourceCulture);
            }
        }
        
        internal static string PlaceStart {
            get {
                return ResourceManager.GetString("PlaceStart", resourceCulture);
            }
        }
        
        internal static string Points {
            get {
                return ResourceManager.GetString("Points", resourceCulture);
            }
        }
        
        internal static string PointsNZone {
            get {
                return ResourceManager.GetString("PointsNZone", resourceCulture);
            }
        }
        
        internal static string Price {
            get {
                return ResourceManager.GetString("Price", resourceCulture);
            }
        }
        
        internal static string Prices {
            get {
                return ResourceManager.GetString("Prices", resourceCulture);
            }
        }
        
        internal static string ProceededFields {
            get {
                return ResourceManager.GetString("ProceededFields", resourceCulture);
            }
        }
        
        internal static string ProcessGA {
            get {
                return ResourceManager.GetString("ProcessGA", resourceCulture);
            }
        }
        
        internal static string ProcessPercent {
            get {
                return ResourceManager.GetString("ProcessPercent", resourceCulture);
            }
        }
        
        internal static string ProcessRepeatCoeff {
            get {
                return ResourceManager.GetString("ProcessRepeatCoeff", resourceCulture);
            }
        }
        
        internal static string ProcessRepeatGA {
            get {
                return ResourceManager.GetString("ProcessRepeatGA", resourceCulture);
            }
        }
        
        internal static string ProcessRepeatPercent {
            get {
                return ResourceManager.GetString("ProcessRepeatPercent", resourceCulture);
            }
        }
        
        internal static string PUSK {
            get {
                return ResourceManager.GetString("PUSK", resourceCulture);
            }
        }
        
        internal static string Ready {
            get {
                return ResourceManager.GetString("Ready", resourceCulture);
            }
        }
        
        internal static string Record {
            get {
                return ResourceManager.GetString("Record", resourceCulture);
            }
        }
        
        internal static string Refresh {
            get {
                return ResourceManager.GetString("Refresh", resourceCulture);
            }
        }
        
        internal static string Remark {
            get {
                return ResourceManager.GetString("Remark", resourceCulture);
            }
        }
        
        internal static string Reports {
            get {
                return ResourceManager.GetString("Reports", resourceCulture);
            }
        }
        
        internal static string Reset {
            get {
                return ResourceManager.GetString("Reset", resourceCulture);
            }
        }
        
        internal static string Restore {
            get {
                return ResourceManager.GetString("Restore", resourceCulture);
            }
        }
        
        internal static string Restriction {
            get {
                return ResourceManager.GetString("Restriction", resourceCulture);
            }
        }
        
        internal static string RewriteBun {
            get {
                return ResourceManager.GetString("RewriteBun", resourceCulture);
            }
        }
        
        internal static string Run {
            get {
                return ResourceManager.GetString("Run", resourceCulture);
            }
        }
        
        internal static string RunFieldOut {
            get {
                return ResourceManager.GetString("RunFieldOut", resourceCulture);
            }
        }
        
        internal static string RunTotal {
            get {
                return ResourceManager.GetString("RunTotal", resourceCulture);
            }
        }
        
        internal static string Save {
            get {
                return ResourceManager.GetString("Save", resourceCulture);
            }
        }
        
        internal static string SelectValueForDelete {
            get {
                return ResourceManager.GetString("SelectValueForDelete", resourceCulture);
            }
        }
        
        internal static string SelectValueForEdit {
            get {
                return ResourceManager.GetString("SelectValueForEdit", resourceCulture);
            }
        }
        
        internal static string Sensor {
            get {
                return ResourceManager.GetString("Sensor", resourceCulture);
            }
        }
        
        internal static string SensorDRT_CAN {
            get {
                return ResourceManager.GetString("SensorDRT_CAN", resourceCulture);
            }
        }
        
        internal static string SensorDUT {
            get {
                return ResourceManager.GetString("SensorDUT", resourceCulture);
            }
        }
        
        internal static string SensorListAbsence {
            get {
                return ResourceManager.GetString("SensorListAbsence", resourceCulture);
            }
        }
        
        internal static string SensorPresenceTest {
            get {
                return ResourceManager.GetString("SensorPresenceTest", resourceCulture);
            }
        }
        
        internal static string Sensors {
            get {
                return ResourceManager.GetString("Sensors", resourceCulture);
            }
        }
        
        internal static string SensorSelect {
            get {
                return ResourceManager.GetString("SensorSelect", resourceCulture);
            }
        }
        
        internal static string Settings {
            get {
                return ResourceManager.GetString("Settings", resourceCulture);
            }
        }
        
        internal static string SettingsApplication {
            get {
                return ResourceManager.GetString("SettingsApplication", resourceCulture);
            }
        }
        
        internal static string SettingsMinPercent {
            get {
                return ResourceManager.GetString("SettingsMinPercent", resourceCulture);
            }
        }
        
        internal static string SettingsMinRun {
            get {
                return ResourceManager.GetString("SettingsMinRun", resourceCulture);
            }
        }
        
        internal static string SettingsMinTime {
            get {
                return ResourceManager.GetString("SettingsMinTime", resourceCulture);
            }
        }
        
        internal static string SettingsOrderRecords {
            get {
                return ResourceManager.GetString("SettingsOrderRecords", resourceCulture);
            }
        }
        
        internal static string SettingsSensorBounceM {
            get {
                return ResourceManager.GetString("SettingsSensorBounceM", resourceCulture);
            }
        }
        
        internal static string Sign {
            get {
                return ResourceManager.GetString("Sign", resourceCulture);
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
        
        internal static string SpeedDownLimit {
            get {
                return ResourceManager.GetString("SpeedDownLimit", resourceCulture);
            }
        }
        
        internal static string SpeedFromKmH {
            get {
                return ResourceManager.GetString("SpeedFromKmH", resourceCulture);
            }
        }
        
        internal static string SpeedParameters {
            get {
                return ResourceManager.GetString("SpeedParameters", resourceCulture);
            }
        }
        
        internal static string SpeedToKmH {
            get {
                return ResourceManager.GetString("SpeedToKmH", resourceCulture);
            }
        }
        
        internal static string SpeedUpperBound {
            get {
                return ResourceManager.GetString("SpeedUpperBound", resourceCulture);
            }
        }
        
        internal static string Square {
            get {
                return ResourceManager.GetString("Square", resourceCulture);
            }
        }
        
        internal static string SquareCalcRun {
            get {
                return ResourceManager.GetString("SquareCalcRun", resourceCulture);
            }
        }
        
        internal static string SquareContour {
            get {
                return ResourceManager.GetString("SquareContour", resourceCulture);
            }
        }
        
        internal static string SquareContourGa {
            get {
                return ResourceManager.GetString("SquareContourGa", resourceCulture);
            }
        }
        
        internal static string SquareCountour {
            get {
                return ResourceManager.GetString("SquareCountour", resourceCulture);
            }
        }
        
        internal static string SquareGA {
            get {
                return ResourceManager.GetString("SquareGA", resourceCulture);
            }
        }
        
        internal static string SquareProcess {
            get {
                return ResourceManager.GetString("SquareProcess", resourceCulture);
            }
        }
        
        internal static string SquareProcessGa {
            get {
                return ResourceManager.GetString("SquareProcessGa", resourceCulture);
            }
        }
        
        internal static string SquareRun {
            get {
                return ResourceManager.GetString("SquareRun", resourceCulture);
            }
        }
        
        internal static string SquareRunGa {
            get {
                return ResourceManager.GetString("SquareRunGa", resourceCulture);
            }
        }
        
        internal static string SquareTotalGA {
            get {
                return ResourceManager.GetString("SquareTotalGA", resourceCulture);
            }
        }
        
        internal static string SquareUnits {
            get {
                return ResourceManager.GetString("SquareUnits", resourceCulture);
            }
        }
        
        internal static string Start {
            get {
                return ResourceManager.GetString("Start", resourceCulture);
            }
        }
        
        internal static string StartBit {
            get {
                return ResourceManager.GetString("StartBit", resourceCulture);
            }
        }
        
        internal static string Sum {
            get {
                return ResourceManager.GetString("Sum", resourceCulture);
            }
        }
        
        internal static string SystemIdentification {
            get {
                return ResourceManager.GetString("SystemIdentification", resourceCulture);
            }
        }
        
        internal static string Technics {
            get {
                return ResourceManager.GetString("Technics", resourceCulture);
            }
        }
        
        internal static string TechnicsWorked {
            get {
                return ResourceManager.GetString("TechnicsWorked", resourceCulture);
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
        
        internal static string TimeMoveFieldOut {
            get {
                return ResourceManager.GetString("TimeMoveFieldOut", resourceCulture);
            }
        }
        
        internal static string TimeMoveH {
            get {
                return ResourceManager.GetString("TimeMoveH", resourceCulture);
            }
        }
        
        internal static string TimeMoveTotalH {
            get {
                return ResourceManager.GetString("TimeMoveTotalH", resourceCulture);
            }
        }
        
        internal static string TimeMustRise {
            get {
                return ResourceManager.GetString("TimeMustRise", resourceCulture);
            }
        }
        
        internal static string TimeParameters {
            get {
                return ResourceManager.GetString("TimeParameters", resourceCulture);
            }
        }
        
        internal static string TimeStart {
            get {
                return ResourceManager.GetString("TimeStart", resourceCulture);
            }
        }
        
        internal static string TimeStartOrder {
            get {
                return ResourceManager.GetString("TimeStartOrder", resourceCulture);
            }
        }
        
        internal static string TimeStopField {
            get {
                return ResourceManager.GetString("TimeStopField", resourceCulture);
            }
        }
        
        internal static string TimeStopH {
            get {
                return ResourceManager.GetString("TimeStopH", resourceCulture);
            }
        }
        
        internal static string TimeStopTotalH {
            get {
                return ResourceManager.GetString("TimeStopTotalH", resourceCulture);
            }
        }
        
        internal static string TimeSwOff {
            get {
                return ResourceManager.GetString("TimeSwOff", resourceCulture);
            }
        }
        
        internal static string TimeSwOn {
            get {
                return ResourceManager.GetString("TimeSwOn", resourceCulture);
            }
        }
        
        internal static string TimeTotalH {
            get {
                return ResourceManager.GetString("TimeTotalH", resourceCulture);
            }
        }
        
        internal static string TimeWorkField {
            get {
                return ResourceManager.GetString("TimeWorkField", resourceCulture);
            }
        }
        
        internal static string TimeWorksH {
            get {
                return ResourceManager.GetString("TimeWorksH", resourceCulture);
            }
        }
        
        internal static string Total {
            get {
                return ResourceManager.GetString("Total", resourceCulture);
            }
        }
        
        internal static string Unit {
            get {
                return ResourceManager.GetString("Unit", resourceCulture);
            }
        }
        
        internal static string UnitExist {
            get {
                return ResourceManager.GetString("UnitExist", resourceCulture);
            }
        }
        
        internal static string UnitFactor {
            get {
                return ResourceManager.GetString("UnitFactor", resourceCulture);
            }
        }
        
        internal static string Units {
            get {
                return ResourceManager.GetString("Units", resourceCulture);
            }
        }
        
        internal static string ValueMustDiapason {
            get {
                return ResourceManager.GetString("ValueMustDiapason", resourceCulture);
            }
        }
        
        internal static string ValueMustDigital {
            get {
                return ResourceManager.GetString("ValueMustDigital", resourceCulture);
            }
        }
        
        internal static string ValueMustPositive {
            get {
                return ResourceManager.GetString("ValueMustPositive", resourceCulture);
            }
        }
        
        internal static string ValueNEmpty {
            get {
                return ResourceManager.GetString("ValueNEmpty", resourceCulture);
            }
        }
        
        internal static string ValueSelect {
            get {
                return ResourceManager.GetString("ValueSelect", resourceCulture);
            }
        }
        
        internal static string Vehicle {
            get {
                return ResourceManager.GetString("Vehicle", resourceCulture);
            }
        }
        
        internal static string VehicleDefaultUse {
            get {
                return ResourceManager.GetString("VehicleDefaultUse", resourceCulture);
            }
        }
        
        internal static string Video {
            get {
                return ResourceManager.GetString("Video", resourceCulture);
            }
        }
        
        internal static string ViewTrackAgregat {
            get {
                return ResourceManager.GetString("ViewTrackAgregat", resourceCulture);
            }
        }
        
        internal static string Width {
            get {
                return ResourceManager.GetString("Width", resourceCulture);
            }
        }
        
        internal static string WidthM {
            get {
                return ResourceManager.GetString("WidthM", resourceCulture);
            }
        }
        
        internal static string Work {
            get {
                return ResourceManager.GetString("Work", resourceCulture);
            }
        }
        
        internal static string WorkDefault {
            get {
                return ResourceManager.GetString("WorkDefault", resourceCulture);
            }
        }
        
        internal static string Worked {
            get {
                return ResourceManager.GetString("Worked", resourceCulture);
            }
        }
        
        internal static string WorkedN {
            get {
                return ResourceManager.GetString("WorkedN", resourceCulture);
            }
        }
        
        internal static string WorksExecuted {
            get {
                return ResourceManager.GetString("WorksExecuted", resourceCulture);
            }
        }
        
        internal static string WorkTime {
            get {
                return ResourceManager.GetString("WorkTime", resourceCulture);
            }
        }
        
        internal static string WorkType {
            get {
                return ResourceManager.GetString("WorkType", resourceCulture);
            }
        }
        
        internal static string WorkTypeExist {
            get {
                return ResourceManager.GetString("WorkTypeExist", resourceCulture);
            }
        }
        
        internal static string WorkTypes {
            get {
                return ResourceManager.GetString("WorkTypes", resourceCulture);
            }
        }
        
        internal static string Zone {
            get {
                return ResourceManager.GetString("Zone", resourceCulture);
            }
        }
    }
}
