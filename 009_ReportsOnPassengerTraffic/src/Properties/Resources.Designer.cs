#pragma warning disable 1591

namespace ReportsOnPassengerTraffic.Properties {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ReportsOnPassengerTraffic.Properties.Resources", typeof(Resources).Assembly);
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

        internal static string BasePassTrNotStringException {
            get {
                return ResourceManager.GetString("BasePassTrNotStringException", resourceCulture);
            }
        }

        internal static string PassTrDailyCarryOverPassenger {
            get {
                return ResourceManager.GetString("PassTrDailyCarryOverPassenger", resourceCulture);
            }
        }

        internal static string PassTrDailyCommonCarryOverPassenger {
            get {
                return ResourceManager.GetString("PassTrDailyCommonCarryOverPassenger", resourceCulture);
            }
        }

        internal static string PassTrDailyCommonTimeWork {
            get {
                return ResourceManager.GetString("PassTrDailyCommonTimeWork", resourceCulture);
            }
        }

        internal static string PassTrDailyDate {
            get {
                return ResourceManager.GetString("PassTrDailyDate", resourceCulture);
            }
        }

        internal static string PassTrDailyDurationWork {
            get {
                return ResourceManager.GetString("PassTrDailyDurationWork", resourceCulture);
            }
        }

        internal static string PassTrDailyMiddleCarryPassOnDay {
            get {
                return ResourceManager.GetString("PassTrDailyMiddleCarryPassOnDay", resourceCulture);
            }
        }

        internal static string PassTrDailyMiddlePassOnDay {
            get {
                return ResourceManager.GetString("PassTrDailyMiddlePassOnDay", resourceCulture);
            }
        }

        internal static string PassTrDailyName {
            get {
                return ResourceManager.GetString("PassTrDailyName", resourceCulture);
            }
        }

        internal static string PassTrDailyStatusStripTotal {
            get {
                return ResourceManager.GetString("PassTrDailyStatusStripTotal", resourceCulture);
            }
        }

        internal static string PassTrDailyTimeBeginMoving {
            get {
                return ResourceManager.GetString("PassTrDailyTimeBeginMoving", resourceCulture);
            }
        }

        internal static string PassTrDailyTimeEndMoving {
            get {
                return ResourceManager.GetString("PassTrDailyTimeEndMoving", resourceCulture);
            }
        }

        internal static string PassTrDailyTimeWork {
            get {
                return ResourceManager.GetString("PassTrDailyTimeWork", resourceCulture);
            }
        }

        internal static string PassTrDailyTravel {
            get {
                return ResourceManager.GetString("PassTrDailyTravel", resourceCulture);
            }
        }
    }
}
