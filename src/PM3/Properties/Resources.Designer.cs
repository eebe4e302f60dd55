namespace PM3.Properties {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PM3.Properties.Resources", typeof(Resources).Assembly);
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
        
        internal static string AbbreviatedFeet {
            get {
                return ResourceManager.GetString("AbbreviatedFeet", resourceCulture);
            }
        }
        
        internal static string AbbreviatedMeters {
            get {
                return ResourceManager.GetString("AbbreviatedMeters", resourceCulture);
            }
        }
        
        internal static string Advanced {
            get {
                return ResourceManager.GetString("Advanced", resourceCulture);
            }
        }
        
        internal static string Altitude {
            get {
                return ResourceManager.GetString("Altitude", resourceCulture);
            }
        }
        
        internal static string AltitudeError {
            get {
                return ResourceManager.GetString("AltitudeError", resourceCulture);
            }
        }
        
        internal static string AltitudePrecision {
            get {
                return ResourceManager.GetString("AltitudePrecision", resourceCulture);
            }
        }
        
        internal static string Application1 {
            get {
                return ResourceManager.GetString("Application1", resourceCulture);
            }
        }
        
        internal static string Application2 {
            get {
                return ResourceManager.GetString("Application2", resourceCulture);
            }
        }
        
        internal static string ApplicationNameTeltaLin {
            get {
                return ResourceManager.GetString("ApplicationNameTeltaLin", resourceCulture);
            }
        }
        
        internal static string ApplicationNameBRIRARIA {
            get {
                return ResourceManager.GetString("ApplicationNameBRIRARIA", resourceCulture);
            }
        }
        
        internal static string ApplicationNameIxsatra {
            get {
                return ResourceManager.GetString("ApplicationNameIxsatra", resourceCulture);
            }
        }
        
        internal static string ApplicationNameHGPS {
            get {
                return ResourceManager.GetString("ApplicationNameHGPS", resourceCulture);
            }
        }
        
        internal static string ApplicationNameTrueHeading {
            get {
                return ResourceManager.GetString("ApplicationNameTrueHeading", resourceCulture);
            }
        }
        
        internal static string ApplicationNameVector {
            get {
                return ResourceManager.GetString("ApplicationNameVector", resourceCulture);
            }
        }
        
        internal static string ApplicationNameMELTANO {
            get {
                return ResourceManager.GetString("ApplicationNameMELTANO", resourceCulture);
            }
        }
        
        internal static string Azimuth {
            get {
                return ResourceManager.GetString("Azimuth", resourceCulture);
            }
        }
        
        internal static string BaudRateShort {
            get {
                return ResourceManager.GetString("BaudRateShort", resourceCulture);
            }
        }
        
        internal static string BeaconEngine {
            get {
                return ResourceManager.GetString("BeaconEngine", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap blue_indicator {
            get {
                object obj = ResourceManager.GetObject("blue_indicator", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BlueCircle {
            get {
                object obj = ResourceManager.GetObject("BlueCircle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string BottomButtonControlBase {
            get {
                return ResourceManager.GetString("BottomButtonControlBase", resourceCulture);
            }
        }
        
        internal static string BottomButtonControlDiff {
            get {
                return ResourceManager.GetString("BottomButtonControlDiff", resourceCulture);
            }
        }
        
        internal static string BottomButtonControlGPS {
            get {
                return ResourceManager.GetString("BottomButtonControlGPS", resourceCulture);
            }
        }
        
        internal static string BottomButtonControlHeading {
            get {
                return ResourceManager.GetString("BottomButtonControlHeading", resourceCulture);
            }
        }
        
        internal static string BottomButtonControlLDif {
            get {
                return ResourceManager.GetString("BottomButtonControlLDif", resourceCulture);
            }
        }
        
        internal static string BottomButtonControlLogs {
            get {
                return ResourceManager.GetString("BottomButtonControlLogs", resourceCulture);
            }
        }
        
        internal static string BottomButtonControlRTK {
            get {
                return ResourceManager.GetString("BottomButtonControlRTK", resourceCulture);
            }
        }
        
        internal static string BottomButtonControlSBAS {
            get {
                return ResourceManager.GetString("BottomButtonControlSBAS", resourceCulture);
            }
        }
        
        internal static string BottomButtonControlTerminal {
            get {
                return ResourceManager.GetString("BottomButtonControlTerminal", resourceCulture);
            }
        }
        
        internal static string BottomLEDComms {
            get {
                return ResourceManager.GetString("BottomLEDComms", resourceCulture);
            }
        }
        
        internal static string BottomLEDDGps {
            get {
                return ResourceManager.GetString("BottomLEDDGps", resourceCulture);
            }
        }
        
        internal static string BottomLEDDiff {
            get {
                return ResourceManager.GetString("BottomLEDDiff", resourceCulture);
            }
        }
        
        internal static string BottomLEDGps {
            get {
                return ResourceManager.GetString("BottomLEDGps", resourceCulture);
            }
        }
        
        internal static string BottomLEDHeading {
            get {
                return ResourceManager.GetString("BottomLEDHeading", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap BrownCircle {
            get {
                object obj = ResourceManager.GetObject("BrownCircle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ButtonTextConnect {
            get {
                return ResourceManager.GetString("ButtonTextConnect", resourceCulture);
            }
        }
        
        internal static string ButtonTextPause {
            get {
                return ResourceManager.GetString("ButtonTextPause", resourceCulture);
            }
        }
        
        internal static string ButtonTextSend {
            get {
                return ResourceManager.GetString("ButtonTextSend", resourceCulture);
            }
        }
        
        internal static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        internal static string CoastAge {
            get {
                return ResourceManager.GetString("CoastAge", resourceCulture);
            }
        }
        
        internal static string COG {
            get {
                return ResourceManager.GetString("COG", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap TeltaLin_bean_small {
            get {
                object obj = ResourceManager.GetObject("TeltaLin_bean_small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TeltaLin_GPS_logo_small {
            get {
                object obj = ResourceManager.GetObject("TeltaLin_GPS_logo_small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TeltaLinSplashScreen {
            get {
                object obj = ResourceManager.GetObject("TeltaLinSplashScreen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TeltaLinSplashScreen_small {
            get {
                object obj = ResourceManager.GetObject("TeltaLinSplashScreen_small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Connect {
            get {
                return ResourceManager.GetString("Connect", resourceCulture);
            }
        }
        
        internal static string ControlSoftware {
            get {
                return ResourceManager.GetString("ControlSoftware", resourceCulture);
            }
        }
        
        internal static string Date {
            get {
                return ResourceManager.GetString("Date", resourceCulture);
            }
        }
        
        internal static byte[] DemoData {
            get {
                object obj = ResourceManager.GetObject("DemoData", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] DemoVR1010 {
            get {
                object obj = ResourceManager.GetObject("DemoVR1010", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static string DiffAge {
            get {
                return ResourceManager.GetString("DiffAge", resourceCulture);
            }
        }
        
        internal static string DistanceStringFeet {
            get {
                return ResourceManager.GetString("DistanceStringFeet", resourceCulture);
            }
        }
        
        internal static string DistanceStringMeters {
            get {
                return ResourceManager.GetString("DistanceStringMeters", resourceCulture);
            }
        }
        
        internal static string DSPVersion {
            get {
                return ResourceManager.GetString("DSPVersion", resourceCulture);
            }
        }
        
        internal static string EastingError {
            get {
                return ResourceManager.GetString("EastingError", resourceCulture);
            }
        }
        
        internal static string EastingPrecision {
            get {
                return ResourceManager.GetString("EastingPrecision", resourceCulture);
            }
        }
        
        internal static string ElevationMask {
            get {
                return ResourceManager.GetString("ElevationMask", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap briraria_corporate {
            get {
                object obj = ResourceManager.GetObject("briraria_corporate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap briraria_large {
            get {
                object obj = ResourceManager.GetObject("briraria_large", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap briraria_product {
            get {
                object obj = ResourceManager.GetObject("briraria_product", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Icon BrirariaUtility {
            get {
                object obj = ResourceManager.GetObject("BrirariaUtility", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BrirariaUtilityLogo {
            get {
                object obj = ResourceManager.GetObject("BrirariaUtilityLogo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static byte[] FullDemoData_20170823 {
            get {
                object obj = ResourceManager.GetObject("FullDemoData_20170823", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ixsatra_corporate {
            get {
                object obj = ResourceManager.GetObject("ixsatra_corporate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ixsatra_large {
            get {
                object obj = ResourceManager.GetObject("ixsatra_large", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ixsatra_product {
            get {
                object obj = ResourceManager.GetObject("ixsatra_product", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ixsatra_small {
            get {
                object obj = ResourceManager.GetObject("ixsatra_small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string GPSTabControlAbout {
            get {
                return ResourceManager.GetString("GPSTabControlAbout", resourceCulture);
            }
        }
        
        internal static string GPSTabControlLink {
            get {
                return ResourceManager.GetString("GPSTabControlLink", resourceCulture);
            }
        }
        
        internal static string GPSTabControlPlot {
            get {
                return ResourceManager.GetString("GPSTabControlPlot", resourceCulture);
            }
        }
        
        internal static string GPSTabControlPosition {
            get {
                return ResourceManager.GetString("GPSTabControlPosition", resourceCulture);
            }
        }
        
        internal static string GPSTabControlPrecision {
            get {
                return ResourceManager.GetString("GPSTabControlPrecision", resourceCulture);
            }
        }
        
        internal static string GPSTabControlSatellites {
            get {
                return ResourceManager.GetString("GPSTabControlSatellites", resourceCulture);
            }
        }
        
        internal static string GPSTabControlSetup {
            get {
                return ResourceManager.GetString("GPSTabControlSetup", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap green_indicator {
            get {
                object obj = ResourceManager.GetObject("green_indicator", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap grey_indicator {
            get {
                object obj = ResourceManager.GetObject("grey_indicator", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string HDOP {
            get {
                return ResourceManager.GetString("HDOP", resourceCulture);
            }
        }
        
        internal static string Heading {
            get {
                return ResourceManager.GetString("Heading", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Hemisphere_Logo_Small {
            get {
                object obj = ResourceManager.GetObject("Hemisphere_Logo_Small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Icon PribeTro {
            get {
                object obj = ResourceManager.GetObject("PribeTro", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PribeTro_logo_RGB_cut {
            get {
                object obj = ResourceManager.GetObject("PribeTro_logo_RGB_cut", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PribeTro_SplashScreen_320x240_QVGA {
            get {
                object obj = ResourceManager.GetObject("PribeTro_SplashScreen_320x240_QVGA", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PribeTro_SplashScreen_320x240_QVGA_Storyboard {
            get {
                object obj = ResourceManager.GetObject("PribeTro_SplashScreen_320x240_QVGA_Storyboard", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PribeTro_SplashScreen_640x480_VGA {
            get {
                object obj = ResourceManager.GetObject("PribeTro_SplashScreen_640x480_VGA", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PribeTro_SplashScreen_Logo_640x480_VGA {
            get {
                object obj = ResourceManager.GetObject("PribeTro_SplashScreen_Logo_640x480_VGA", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap hires_degreeWheel {
            get {
                object obj = ResourceManager.GetObject("hires_degreeWheel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string HotKeyEmpty {
            get {
                return ResourceManager.GetString("HotKeyEmpty", resourceCulture);
            }
        }
        
        internal static string HotKeyLevel1 {
            get {
                return ResourceManager.GetString("HotKeyLevel1", resourceCulture);
            }
        }
        
        internal static string HotKeyLevel2 {
            get {
                return ResourceManager.GetString("HotKeyLevel2", resourceCulture);
            }
        }
        
        internal static string HotKeyLevel3 {
            get {
                return ResourceManager.GetString("HotKeyLevel3", resourceCulture);
            }
        }
        
        internal static string HotKeyLevel4 {
            get {
                return ResourceManager.GetString("HotKeyLevel4", resourceCulture);
            }
        }
        
        internal static string Latitude {
            get {
                return ResourceManager.GetString("Latitude", resourceCulture);
            }
        }
        
        internal static string LinkInput {
            get {
                return ResourceManager.GetString("LinkInput", resourceCulture);
            }
        }
        
        internal static string LinkOutput {
            get {
                return ResourceManager.GetString("LinkOutput", resourceCulture);
            }
        }
        
        internal static string LinkPort {
            get {
                return ResourceManager.GetString("LinkPort", resourceCulture);
            }
        }
        
        internal static string Longitude {
            get {
                return ResourceManager.GetString("Longitude", resourceCulture);
            }
        }
        
        internal static string NorthingError {
            get {
                return ResourceManager.GetString("NorthingError", resourceCulture);
            }
        }
        
        internal static string NorthingPrecision {
            get {
                return ResourceManager.GetString("NorthingPrecision", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap OrangeCircle {
            get {
                object obj = ResourceManager.GetObject("OrangeCircle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string PDOP {
            get {
                return ResourceManager.GetString("PDOP", resourceCulture);
            }
        }
        
        internal static string Pitch {
            get {
                return ResourceManager.GetString("Pitch", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap PocketMax3_Logo_small {
            get {
                object obj = ResourceManager.GetObject("PocketMax3_Logo_small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PocketMAX4_deepcut {
            get {
                object obj = ResourceManager.GetObject("PocketMAX4_deepcut", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap PocketMax4_Logo_small {
            get {
                object obj = ResourceManager.GetObject("PocketMax4_Logo_small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string PortConfigOtherPort {
            get {
                return ResourceManager.GetString("PortConfigOtherPort", resourceCulture);
            }
        }
        
        internal static string PortConfigThisPort {
            get {
                return ResourceManager.GetString("PortConfigThisPort", resourceCulture);
            }
        }
        
        internal static string PortConfigUSB {
            get {
                return ResourceManager.GetString("PortConfigUSB", resourceCulture);
            }
        }
        
        internal static string Precision {
            get {
                return ResourceManager.GetString("Precision", resourceCulture);
            }
        }
        
        internal static string QuickConfig {
            get {
                return ResourceManager.GetString("QuickConfig", resourceCulture);
            }
        }
        
        internal static string RawDataLoggingDescription {
            get {
                return ResourceManager.GetString("RawDataLoggingDescription", resourceCulture);
            }
        }
        
        internal static string RawDataLoggingDescription2 {
            get {
                return ResourceManager.GetString("RawDataLoggingDescription2", resourceCulture);
            }
        }
        
        internal static string RawDataLoggingDescription3 {
            get {
                return ResourceManager.GetString("RawDataLoggingDescription3", resourceCulture);
            }
        }
        
        internal static string RawDataLogs {
            get {
                return ResourceManager.GetString("RawDataLogs", resourceCulture);
            }
        }
        
        internal static string RawDataLogs2 {
            get {
                return ResourceManager.GetString("RawDataLogs2", resourceCulture);
            }
        }
        
        internal static string RawDataLogs3 {
            get {
                return ResourceManager.GetString("RawDataLogs3", resourceCulture);
            }
        }
        
        internal static string ReceiverEngine {
            get {
                return ResourceManager.GetString("ReceiverEngine", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap red_indicator {
            get {
                object obj = ResourceManager.GetObject("red_indicator", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RedCircle {
            get {
                object obj = ResourceManager.GetObject("RedCircle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ReferencePosition {
            get {
                return ResourceManager.GetString("ReferencePosition", resourceCulture);
            }
        }
        
        internal static string Roll {
            get {
                return ResourceManager.GetString("Roll", resourceCulture);
            }
        }
        
        internal static string SatelliteCorrections {
            get {
                return ResourceManager.GetString("SatelliteCorrections", resourceCulture);
            }
        }
        
        internal static string SatellitesAboveMask {
            get {
                return ResourceManager.GetString("SatellitesAboveMask", resourceCulture);
            }
        }
        
        internal static string SatellitesPageGalileo {
            get {
                return ResourceManager.GetString("SatellitesPageGalileo", resourceCulture);
            }
        }
        
        internal static string SatellitesPageGLONASS {
            get {
                return ResourceManager.GetString("SatellitesPageGLONASS", resourceCulture);
            }
        }
        
        internal static string SatellitesPageGPS {
            get {
                return ResourceManager.GetString("SatellitesPageGPS", resourceCulture);
            }
        }
        
        internal static string SatellitesUsed {
            get {
                return ResourceManager.GetString("SatellitesUsed", resourceCulture);
            }
        }
        
        internal static string SatellitesViewable {
            get {
                return ResourceManager.GetString("SatellitesViewable", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap ScaleBar_30 {
            get {
                object obj = ResourceManager.GetObject("ScaleBar_30", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ScaleBar_60 {
            get {
                object obj = ResourceManager.GetObject("ScaleBar_60", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Search {
            get {
                return ResourceManager.GetString("Search", resourceCulture);
            }
        }
        
        internal static string Seconds {
            get {
                return ResourceManager.GetString("Seconds", resourceCulture);
            }
        }
        
        internal static string SetupDiffSource {
            get {
                return ResourceManager.GetString("SetupDiffSource", resourceCulture);
            }
        }
        
        internal static string Snapshot {
            get {
                return ResourceManager.GetString("Snapshot", resourceCulture);
            }
        }
        
        internal static string Speed {
            get {
                return ResourceManager.GetString("Speed", resourceCulture);
            }
        }
        
        internal static string SpeedStringKilometersPerHour {
            get {
                return ResourceManager.GetString("SpeedStringKilometersPerHour", resourceCulture);
            }
        }
        
        internal static string SpeedStringKnots {
            get {
                return ResourceManager.GetString("SpeedStringKnots", resourceCulture);
            }
        }
        
        internal static string SpeedStringMetersPerSecond {
            get {
                return ResourceManager.GetString("SpeedStringMetersPerSecond", resourceCulture);
            }
        }
        
        internal static string SpeedStringMilesPerHour {
            get {
                return ResourceManager.GetString("SpeedStringMilesPerHour", resourceCulture);
            }
        }
        
        internal static string StatusBAD {
            get {
                return ResourceManager.GetString("StatusBAD", resourceCulture);
            }
        }
        
        internal static string StatusOK {
            get {
                return ResourceManager.GetString("StatusOK", resourceCulture);
            }
        }
        
        internal static System.Drawing.Icon SXBlueConfig {
            get {
                object obj = ResourceManager.GetObject("SXBlueConfig", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap SXBlueLogo {
            get {
                object obj = ResourceManager.GetObject("SXBlueLogo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string TerminalTabControl {
            get {
                return ResourceManager.GetString("TerminalTabControl", resourceCulture);
            }
        }
        
        internal static string TerminalTabControlHotKeys {
            get {
                return ResourceManager.GetString("TerminalTabControlHotKeys", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap TH_Large_splash {
            get {
                object obj = ResourceManager.GetObject("TH_Large_splash", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TH_logo_small {
            get {
                object obj = ResourceManager.GetObject("TH_logo_small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TH_small_splash {
            get {
                object obj = ResourceManager.GetObject("TH_small_splash", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TH_vector_bean_small {
            get {
                object obj = ResourceManager.GetObject("TH_vector_bean_small", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Time {
            get {
                return ResourceManager.GetString("Time", resourceCulture);
            }
        }
        
        internal static string TimeStringLocal {
            get {
                return ResourceManager.GetString("TimeStringLocal", resourceCulture);
            }
        }
        
        internal static string TimeStringOffset {
            get {
                return ResourceManager.GetString("TimeStringOffset", resourceCulture);
            }
        }
        
        internal static string VDOP {
            get {
                return ResourceManager.GetString("VDOP", resourceCulture);
            }
        }
        
        internal static byte[] VectorDemoData {
            get {
                object obj = ResourceManager.GetObject("VectorDemoData", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static string Week {
            get {
                return ResourceManager.GetString("Week", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap WhiteCircle {
            get {
                object obj = ResourceManager.GetObject("WhiteCircle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap yellow_indicator {
            get {
                object obj = ResourceManager.GetObject("yellow_indicator", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap YellowCircle {
            get {
                object obj = ResourceManager.GetObject("YellowCircle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
