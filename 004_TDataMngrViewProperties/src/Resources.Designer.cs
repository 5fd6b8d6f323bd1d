namespace TDataMngrView.Properties {
    using System;
    
    
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TDataMngrView.Properties.Resources", typeof(Resources).Assembly);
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
        
        internal static string AboutApp {
            get {
                return ResourceManager.GetString("AboutApp", resourceCulture);
            }
        }
        
        internal static string AboutService {
            get {
                return ResourceManager.GetString("AboutService", resourceCulture);
            }
        }
        
        internal static string AssemblyDescription {
            get {
                return ResourceManager.GetString("AssemblyDescription", resourceCulture);
            }
        }
        
        internal static string AutoScrollingFlag {
            get {
                return ResourceManager.GetString("AutoScrollingFlag", resourceCulture);
            }
        }
        
        internal static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        internal static string Common {
            get {
                return ResourceManager.GetString("Common", resourceCulture);
            }
        }
        
        internal static string Data {
            get {
                return ResourceManager.GetString("Data", resourceCulture);
            }
        }
        
        internal static string DateTimeFormat {
            get {
                return ResourceManager.GetString("DateTimeFormat", resourceCulture);
            }
        }
        
        internal static string Errors {
            get {
                return ResourceManager.GetString("Errors", resourceCulture);
            }
        }
        
        internal static string ErrorsNumber {
            get {
                return ResourceManager.GetString("ErrorsNumber", resourceCulture);
            }
        }
        
        internal static string ExeAssembly {
            get {
                return ResourceManager.GetString("ExeAssembly", resourceCulture);
            }
        }
        
        internal static string ExeFileNotFound {
            get {
                return ResourceManager.GetString("ExeFileNotFound", resourceCulture);
            }
        }
        
        internal static string Exit {
            get {
                return ResourceManager.GetString("Exit", resourceCulture);
            }
        }
        
        internal static string HeaderWithLogin {
            get {
                return ResourceManager.GetString("HeaderWithLogin", resourceCulture);
            }
        }
        
        internal static string IconsNotFound {
            get {
                return ResourceManager.GetString("IconsNotFound", resourceCulture);
            }
        }
        
        internal static string IncomingTraffic {
            get {
                return ResourceManager.GetString("IncomingTraffic", resourceCulture);
            }
        }
        
        internal static string Intarface {
            get {
                return ResourceManager.GetString("Intarface", resourceCulture);
            }
        }
        
        internal static string IpcAgent {
            get {
                return ResourceManager.GetString("IpcAgent", resourceCulture);
            }
        }
        
        internal static string IpcPort {
            get {
                return ResourceManager.GetString("IpcPort", resourceCulture);
            }
        }
        
        internal static string IpcSettings {
            get {
                return ResourceManager.GetString("IpcSettings", resourceCulture);
            }
        }
        
        internal static string LatestDataTime {
            get {
                return ResourceManager.GetString("LatestDataTime", resourceCulture);
            }
        }
        
        internal static string MainFormCaption {
            get {
                return ResourceManager.GetString("MainFormCaption", resourceCulture);
            }
        }
        
        internal static string MissingDataRequestsNumber {
            get {
                return ResourceManager.GetString("MissingDataRequestsNumber", resourceCulture);
            }
        }
        
        internal static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        internal static string NoData {
            get {
                return ResourceManager.GetString("NoData", resourceCulture);
            }
        }
        
        internal static string PacketSize {
            get {
                return ResourceManager.GetString("PacketSize", resourceCulture);
            }
        }
        
        internal static string PacketsNumber {
            get {
                return ResourceManager.GetString("PacketsNumber", resourceCulture);
            }
        }
        
        internal static string PacketType {
            get {
                return ResourceManager.GetString("PacketType", resourceCulture);
            }
        }
        
        internal static string Pause {
            get {
                return ResourceManager.GetString("Pause", resourceCulture);
            }
        }
        
        internal static string ReceiptTime {
            get {
                return ResourceManager.GetString("ReceiptTime", resourceCulture);
            }
        }
        
        internal static string ReceivedPacketsNumber {
            get {
                return ResourceManager.GetString("ReceivedPacketsNumber", resourceCulture);
            }
        }
        
        internal static string RowShortForm {
            get {
                return ResourceManager.GetString("RowShortForm", resourceCulture);
            }
        }
        
        internal static string Save {
            get {
                return ResourceManager.GetString("Save", resourceCulture);
            }
        }
        
        internal static string SecShortForm {
            get {
                return ResourceManager.GetString("SecShortForm", resourceCulture);
            }
        }
        
        internal static string ServerConnectionsNumber {
            get {
                return ResourceManager.GetString("ServerConnectionsNumber", resourceCulture);
            }
        }
        
        internal static string Service {
            get {
                return ResourceManager.GetString("Service", resourceCulture);
            }
        }
        
        internal static string ServiceName {
            get {
                return ResourceManager.GetString("ServiceName", resourceCulture);
            }
        }
        
        internal static string ServiceNotFound {
            get {
                return ResourceManager.GetString("ServiceNotFound", resourceCulture);
            }
        }
        
        internal static string ServicePollPeriodicity {
            get {
                return ResourceManager.GetString("ServicePollPeriodicity", resourceCulture);
            }
        }
        
        internal static string ServiceStarting {
            get {
                return ResourceManager.GetString("ServiceStarting", resourceCulture);
            }
        }
        
        internal static string ServiceState {
            get {
                return ResourceManager.GetString("ServiceState", resourceCulture);
            }
        }
        
        internal static string ServiceStopped {
            get {
                return ResourceManager.GetString("ServiceStopped", resourceCulture);
            }
        }
        
        internal static string ServiceStoppig {
            get {
                return ResourceManager.GetString("ServiceStoppig", resourceCulture);
            }
        }
        
        internal static string ServiceWorking {
            get {
                return ResourceManager.GetString("ServiceWorking", resourceCulture);
            }
        }
        
        internal static string Settings {
            get {
                return ResourceManager.GetString("Settings", resourceCulture);
            }
        }
        
        internal static string Start {
            get {
                return ResourceManager.GetString("Start", resourceCulture);
            }
        }
        
        internal static string StartServiceTime {
            get {
                return ResourceManager.GetString("StartServiceTime", resourceCulture);
            }
        }
        
        internal static string StartTimeoutError {
            get {
                return ResourceManager.GetString("StartTimeoutError", resourceCulture);
            }
        }
        
        internal static string Statistics {
            get {
                return ResourceManager.GetString("Statistics", resourceCulture);
            }
        }
        
        internal static string Stop {
            get {
                return ResourceManager.GetString("Stop", resourceCulture);
            }
        }
        
        internal static string StopTimeoutError {
            get {
                return ResourceManager.GetString("StopTimeoutError", resourceCulture);
            }
        }
        
        internal static string Lanralin {
            get {
                return ResourceManager.GetString("Lanralin", resourceCulture);
            }
        }
        
        internal static string TotalWorkingTime {
            get {
                return ResourceManager.GetString("TotalWorkingTime", resourceCulture);
            }
        }
        
        internal static string UiRowsNumber {
            get {
                return ResourceManager.GetString("UiRowsNumber", resourceCulture);
            }
        }
        
        internal static string Version {
            get {
                return ResourceManager.GetString("Version", resourceCulture);
            }
        }
    }
}
