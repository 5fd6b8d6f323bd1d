#pragma warning disable 1591

namespace ReportsOnFuelExpenses.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ReportsOnFuelExpenses.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string FuelExControDutDayDate {
            get {
                return ResourceManager.GetString("FuelExControDutDayDate", resourceCulture);
            }
        }

        internal static string FuelExControDutDayFuelAdds {
            get {
                return ResourceManager.GetString("FuelExControDutDayFuelAdds", resourceCulture);
            }
        }

        internal static string FuelExControDutDayFuelInBegin {
            get {
                return ResourceManager.GetString("FuelExControDutDayFuelInBegin", resourceCulture);
            }
        }

        internal static string FuelExControDutDayFuelInEnd {
            get {
                return ResourceManager.GetString("FuelExControDutDayFuelInEnd", resourceCulture);
            }
        }

        internal static string FuelExControDutDayFuelOnTime {
            get {
                return ResourceManager.GetString("FuelExControDutDayFuelOnTime", resourceCulture);
            }
        }

        internal static string FuelExControDutDayFuelPoursOff {
            get {
                return ResourceManager.GetString("FuelExControDutDayFuelPoursOff", resourceCulture);
            }
        }

        internal static string FuelExControDutDayFuelrate {
            get {
                return ResourceManager.GetString("FuelExControDutDayFuelrate", resourceCulture);
            }
        }

        internal static string FuelExControDutDayFuelrateOnTime {
            get {
                return ResourceManager.GetString("FuelExControDutDayFuelrateOnTime", resourceCulture);
            }
        }

        internal static string FuelExControDutDayString1 {
            get {
                return ResourceManager.GetString("FuelExControDutDayString1", resourceCulture);
            }
        }

        internal static string FuelExControDutDayTimeBeginMoving {
            get {
                return ResourceManager.GetString("FuelExControDutDayTimeBeginMoving", resourceCulture);
            }
        }

        internal static string FuelExControDutDayTimeEndMoving {
            get {
                return ResourceManager.GetString("FuelExControDutDayTimeEndMoving", resourceCulture);
            }
        }

        internal static string FuelExControDutDayTimeStops {
            get {
                return ResourceManager.GetString("FuelExControDutDayTimeStops", resourceCulture);
            }
        }

        internal static string FuelExControDutDayTimeWorkEngine {
            get {
                return ResourceManager.GetString("FuelExControDutDayTimeWorkEngine", resourceCulture);
            }
        }

        internal static string FuelExControDutDayTimeWorkingShift {
            get {
                return ResourceManager.GetString("FuelExControDutDayTimeWorkingShift", resourceCulture);
            }
        }

        internal static string FuelExControFuelPourOff {
            get {
                return ResourceManager.GetString("FuelExControFuelPourOff", resourceCulture);
            }
        }

        internal static string FuelExControlCommonFuelrate {
            get {
                return ResourceManager.GetString("FuelExControlCommonFuelrate", resourceCulture);
            }
        }

        internal static string FuelExControlDriverFIO {
            get {
                return ResourceManager.GetString("FuelExControlDriverFIO", resourceCulture);
            }
        }

        internal static string FuelExControlDrtException {
            get {
                return ResourceManager.GetString("FuelExControlDrtException", resourceCulture);
            }
        }

        internal static string FuelExControlDrtFuelrate {
            get {
                return ResourceManager.GetString("FuelExControlDrtFuelrate", resourceCulture);
            }
        }

        internal static string FuelExControlDrtFuelrateInMove {
            get {
                return ResourceManager.GetString("FuelExControlDrtFuelrateInMove", resourceCulture);
            }
        }

        internal static string FuelExControlDrtFuelrateOnStops {
            get {
                return ResourceManager.GetString("FuelExControlDrtFuelrateOnStops", resourceCulture);
            }
        }

        internal static string FuelExControlDrtMiddleFuelrateOnStops {
            get {
                return ResourceManager.GetString("FuelExControlDrtMiddleFuelrateOnStops", resourceCulture);
            }
        }

        internal static string FuelExControlDutCommonFuelAdd {
            get {
                return ResourceManager.GetString("FuelExControlDutCommonFuelAdd", resourceCulture);
            }
        }

        internal static string FuelExControlDutCommonFuelPourOff {
            get {
                return ResourceManager.GetString("FuelExControlDutCommonFuelPourOff", resourceCulture);
            }
        }

        internal static string FuelExControlDutDayFuelrate {
            get {
                return ResourceManager.GetString("FuelExControlDutDayFuelrate", resourceCulture);
            }
        }

        internal static string FuelExControlDutExtendedReport {
            get {
                return ResourceManager.GetString("FuelExControlDutExtendedReport", resourceCulture);
            }
        }

        internal static string FuelExControlDutFuelInBeginTime {
            get {
                return ResourceManager.GetString("FuelExControlDutFuelInBeginTime", resourceCulture);
            }
        }

        internal static string FuelExControlDutFuelInEndTime {
            get {
                return ResourceManager.GetString("FuelExControlDutFuelInEndTime", resourceCulture);
            }
        }

        internal static string FuelExControlDutFuelrate {
            get {
                return ResourceManager.GetString("FuelExControlDutFuelrate", resourceCulture);
            }
        }

        internal static string FuelExControlDutFuelrateExtended {
            get {
                return ResourceManager.GetString("FuelExControlDutFuelrateExtended", resourceCulture);
            }
        }

        internal static string FuelExControlDutNumberFuelPourOff {
            get {
                return ResourceManager.GetString("FuelExControlDutNumberFuelPourOff", resourceCulture);
            }
        }

        internal static string FuelExControlDutNumbersFuelAdd {
            get {
                return ResourceManager.GetString("FuelExControlDutNumbersFuelAdd", resourceCulture);
            }
        }

        internal static string FuelExControlDutStandartReport {
            get {
                return ResourceManager.GetString("FuelExControlDutStandartReport", resourceCulture);
            }
        }

        internal static string FuelExControlDutTimeStopsWithEngineOff {
            get {
                return ResourceManager.GetString("FuelExControlDutTimeStopsWithEngineOff", resourceCulture);
            }
        }

        internal static string FuelExControlFuelAdd {
            get {
                return ResourceManager.GetString("FuelExControlFuelAdd", resourceCulture);
            }
        }

        internal static string FuelExControlMaxSpeed {
            get {
                return ResourceManager.GetString("FuelExControlMaxSpeed", resourceCulture);
            }
        }

        internal static string FuelExControlMiddleFuelrateInMove {
            get {
                return ResourceManager.GetString("FuelExControlMiddleFuelrateInMove", resourceCulture);
            }
        }

        internal static string FuelExControlMiddleFuelrateOnTime {
            get {
                return ResourceManager.GetString("FuelExControlMiddleFuelrateOnTime", resourceCulture);
            }
        }

        internal static string FuelExControlNameCar {
            get {
                return ResourceManager.GetString("FuelExControlNameCar", resourceCulture);
            }
        }

        internal static string FuelExControlNotData {
            get {
                return ResourceManager.GetString("FuelExControlNotData", resourceCulture);
            }
        }

        internal static string FuelExControlTimeMove {
            get {
                return ResourceManager.GetString("FuelExControlTimeMove", resourceCulture);
            }
        }

        internal static string FuelExControlTimeStopWithEngineOn {
            get {
                return ResourceManager.GetString("FuelExControlTimeStopWithEngineOn", resourceCulture);
            }
        }

        internal static string FuelExControlTravel {
            get {
                return ResourceManager.GetString("FuelExControlTravel", resourceCulture);
            }
        }

        internal static string TotalFuelExDrtName {
            get {
                return ResourceManager.GetString("TotalFuelExDrtName", resourceCulture);
            }
        }

        internal static string TotalFuelExDutDayName {
            get {
                return ResourceManager.GetString("TotalFuelExDutDayName", resourceCulture);
            }
        }

        internal static string TotalFuelExDutName {
            get {
                return ResourceManager.GetString("TotalFuelExDutName", resourceCulture);
            }
        }

        internal static string Movement {
            get {
                return ResourceManager.GetString("Movement", resourceCulture);
            }
        }

        internal static string Parking {
            get {
                return ResourceManager.GetString("Parking", resourceCulture);
            }
        }

        internal static string Working {
            get {
                return ResourceManager.GetString("Working", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
