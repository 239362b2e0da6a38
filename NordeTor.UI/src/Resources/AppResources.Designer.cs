using System.Globalization;
using System.Resources;

namespace NordeTor.UI.Resources
{
    /// <summary>
    /// Strongly typed access to the strings of AppResources.resx (designer-style accessor).
    /// </summary>
    public class AppResources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal AppResources()
        {
        }

        public static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("NordeTor.UI.Resources.AppResources", typeof(AppResources).Assembly);
                }
                return resourceMan;
            }
        }

        public static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>Looks up "Close".</summary>
        public static string ButtonClose => ResourceManager.GetString("ButtonClose", resourceCulture);

        /// <summary>Looks up "Enable Bluetooth".</summary>
        public static string ButtonEnableBluetooth => ResourceManager.GetString("ButtonEnableBluetooth", resourceCulture);

        /// <summary>Looks up "Add".</summary>
        public static string ButtonNameAdd => ResourceManager.GetString("ButtonNameAdd", resourceCulture);

        /// <summary>Looks up "Cancel".</summary>
        public static string ButtonNameCancel => ResourceManager.GetString("ButtonNameCancel", resourceCulture);

        /// <summary>Looks up "Connect".</summary>
        public static string ButtonNameConnect => ResourceManager.GetString("ButtonNameConnect", resourceCulture);

        /// <summary>Looks up "Done".</summary>
        public static string ButtonNameDone => ResourceManager.GetString("ButtonNameDone", resourceCulture);

        /// <summary>Looks up "Next".</summary>
        public static string ButtonNameNext => ResourceManager.GetString("ButtonNameNext", resourceCulture);

        /// <summary>Looks up "OK".</summary>
        public static string ButtonNameOk => ResourceManager.GetString("ButtonNameOk", resourceCulture);

        /// <summary>Looks up "Pause".</summary>
        public static string ButtonNamePause => ResourceManager.GetString("ButtonNamePause", resourceCulture);

        /// <summary>Looks up "Reset".</summary>
        public static string ButtonNameReset => ResourceManager.GetString("ButtonNameReset", resourceCulture);

        /// <summary>Looks up "Save".</summary>
        public static string ButtonNameSave => ResourceManager.GetString("ButtonNameSave", resourceCulture);

        /// <summary>Looks up "Set".</summary>
        public static string ButtonNameSet => ResourceManager.GetString("ButtonNameSet", resourceCulture);

        /// <summary>Looks up "Stop".</summary>
        public static string ButtonNameStop => ResourceManager.GetString("ButtonNameStop", resourceCulture);

        /// <summary>Looks up "No".</summary>
        public static string ButtonNo => ResourceManager.GetString("ButtonNo", resourceCulture);

        /// <summary>Looks up "OK".</summary>
        public static string ButtonOK => ResourceManager.GetString("ButtonOK", resourceCulture);

        /// <summary>Looks up "Open Settings".</summary>
        public static string ButtonOpenSettings => ResourceManager.GetString("ButtonOpenSettings", resourceCulture);

        /// <summary>Looks up "Grant Permission".</summary>
        public static string ButtonTextGrantPermission => ResourceManager.GetString("ButtonTextGrantPermission", resourceCulture);

        /// <summary>Looks up "Yes".</summary>
        public static string ButtonYes => ResourceManager.GetString("ButtonYes", resourceCulture);

        /// <summary>Looks up "Calibration is invalid".</summary>
        public static string DescCaibrationInvalid => ResourceManager.GetString("DescCaibrationInvalid", resourceCulture);

        /// <summary>Looks up "Calibration is stabilizing".</summary>
        public static string DescCaibrationStablising => ResourceManager.GetString("DescCaibrationStablising", resourceCulture);

        /// <summary>Looks up "Calibration is unstable".</summary>
        public static string DescCaibrationUnstable => ResourceManager.GetString("DescCaibrationUnstable", resourceCulture);

        /// <summary>Looks up "Calibration is valid".</summary>
        public static string DescCaibrationValid => ResourceManager.GetString("DescCaibrationValid", resourceCulture);

        /// <summary>Looks up "Unable to authenticate with the logger.".</summary>
        public static string ErrorAuthenticateDevice => ResourceManager.GetString("ErrorAuthenticateDevice", resourceCulture);

        /// <summary>Looks up "Unable to authenticate with the gateway.".</summary>
        public static string ErrorAuthenticateGateway => ResourceManager.GetString("ErrorAuthenticateGateway", resourceCulture);

        /// <summary>Looks up "Invalid address.".</summary>
        public static string ErrorInvalidAddress => ResourceManager.GetString("ErrorInvalidAddress", resourceCulture);

        /// <summary>Looks up "Unable to connect to the time server.".</summary>
        public static string ErrorUnableConnectTime => ResourceManager.GetString("ErrorUnableConnectTime", resourceCulture);

        /// <summary>Looks up "The web services are not available. Please try again later.".</summary>
        public static string ErrorWebServicesDown => ResourceManager.GetString("ErrorWebServicesDown", resourceCulture);

        /// <summary>Looks up "Export to XLSX".</summary>
        public static string ExportToXLSX => ResourceManager.GetString("ExportToXLSX", resourceCulture);

        /// <summary>Looks up "Logging Interval".</summary>
        public static string HeaderLabel_LoggingIntervalInfo => ResourceManager.GetString("HeaderLabel_LoggingIntervalInfo", resourceCulture);

        /// <summary>Looks up "Sort".</summary>
        public static string HeaderLabel_Sort => ResourceManager.GetString("HeaderLabel_Sort", resourceCulture);

        /// <summary>Looks up "Above (off)".</summary>
        public static string LabelAboveOffTag => ResourceManager.GetString("LabelAboveOffTag", resourceCulture);

        /// <summary>Looks up "Above".</summary>
        public static string LabelAboveTag => ResourceManager.GetString("LabelAboveTag", resourceCulture);

        /// <summary>Looks up "Above: unavailable".</summary>
        public static string LabelAboveUnavailable => ResourceManager.GetString("LabelAboveUnavailable", resourceCulture);

        /// <summary>Looks up "All".</summary>
        public static string LabelAll => ResourceManager.GetString("LabelAll", resourceCulture);

        /// <summary>Looks up "Below (off)".</summary>
        public static string LabelBelowOffTag => ResourceManager.GetString("LabelBelowOffTag", resourceCulture);

        /// <summary>Looks up "Below".</summary>
        public static string LabelBelowTag => ResourceManager.GetString("LabelBelowTag", resourceCulture);

        /// <summary>Looks up "Below: unavailable".</summary>
        public static string LabelBelowUnavailable => ResourceManager.GetString("LabelBelowUnavailable", resourceCulture);

        /// <summary>Looks up "Burst logging interval".</summary>
        public static string LabelBurstLoggingInterval => ResourceManager.GetString("LabelBurstLoggingInterval", resourceCulture);

        /// <summary>Looks up "Call".</summary>
        public static string LabelCallNumber => ResourceManager.GetString("LabelCallNumber", resourceCulture);

        /// <summary>Looks up "Create new group".</summary>
        public static string LabelCreateNewGroup => ResourceManager.GetString("LabelCreateNewGroup", resourceCulture);

        /// <summary>Looks up "DHCP Enabled".</summary>
        public static string LabelDHCPEnabled => ResourceManager.GetString("LabelDHCPEnabled", resourceCulture);

        /// <summary>Looks up "DNS Mask".</summary>
        public static string LabelDNSMask => ResourceManager.GetString("LabelDNSMask", resourceCulture);

        /// <summary>Looks up "day".</summary>
        public static string LabelDay => ResourceManager.GetString("LabelDay", resourceCulture);

        /// <summary>Looks up "days".</summary>
        public static string LabelDays => ResourceManager.GetString("LabelDays", resourceCulture);

        /// <summary>Looks up "Disable logging?".</summary>
        public static string LabelDisableLoggingQuestion => ResourceManager.GetString("LabelDisableLoggingQuestion", resourceCulture);

        /// <summary>Looks up "Do you want to stop or pause the logger?".</summary>
        public static string LabelDoYouWantStopPauseLoggerMessage => ResourceManager.GetString("LabelDoYouWantStopPauseLoggerMessage", resourceCulture);

        /// <summary>Looks up "Enable logging?".</summary>
        public static string LabelEnableLoggingQuestion => ResourceManager.GetString("LabelEnableLoggingQuestion", resourceCulture);

        /// <summary>Looks up "Ethernet configuration error".</summary>
        public static string LabelEthernetConfigurationError => ResourceManager.GetString("LabelEthernetConfigurationError", resourceCulture);

        /// <summary>Looks up "Favorite".</summary>
        public static string LabelFavorite => ResourceManager.GetString("LabelFavorite", resourceCulture);

        /// <summary>Looks up "Gateways".</summary>
        public static string LabelGateways => ResourceManager.GetString("LabelGateways", resourceCulture);

        /// <summary>Looks up "High".</summary>
        public static string LabelHigh => ResourceManager.GetString("LabelHigh", resourceCulture);

        /// <summary>Looks up "hour".</summary>
        public static string LabelHour => ResourceManager.GetString("LabelHour", resourceCulture);

        /// <summary>Looks up "hours".</summary>
        public static string LabelHours => ResourceManager.GetString("LabelHours", resourceCulture);

        /// <summary>Looks up "IP Address".</summary>
        public static string LabelIPAddress => ResourceManager.GetString("LabelIPAddress", resourceCulture);

        /// <summary>Looks up "Inactive".</summary>
        public static string LabelInactive => ResourceManager.GetString("LabelInactive", resourceCulture);

        /// <summary>Looks up "Loggers".</summary>
        public static string LabelLoggers => ResourceManager.GetString("LabelLoggers", resourceCulture);

        /// <summary>Looks up "Logging mode".</summary>
        public static string LabelLoggingMode => ResourceManager.GetString("LabelLoggingMode", resourceCulture);

        /// <summary>Looks up "Low".</summary>
        public static string LabelLow => ResourceManager.GetString("LabelLow", resourceCulture);

        /// <summary>Looks up "Manual input".</summary>
        public static string LabelManualInput => ResourceManager.GetString("LabelManualInput", resourceCulture);

        /// <summary>Looks up "Unknown".</summary>
        public static string LabelMemoryUnknown => ResourceManager.GetString("LabelMemoryUnknown", resourceCulture);

        /// <summary>Looks up "Wrapping".</summary>
        public static string LabelMemoryWrapping => ResourceManager.GetString("LabelMemoryWrapping", resourceCulture);

        /// <summary>Looks up "minute".</summary>
        public static string LabelMinute => ResourceManager.GetString("LabelMinute", resourceCulture);

        /// <summary>Looks up "minutes".</summary>
        public static string LabelMinutes => ResourceManager.GetString("LabelMinutes", resourceCulture);

        /// <summary>Looks up "My devices".</summary>
        public static string LabelMyDevices => ResourceManager.GetString("LabelMyDevices", resourceCulture);

        /// <summary>Looks up "Off".</summary>
        public static string LabelOff => ResourceManager.GetString("LabelOff", resourceCulture);

        /// <summary>Looks up "On".</summary>
        public static string LabelOn => ResourceManager.GetString("LabelOn", resourceCulture);

        /// <summary>Looks up "Password".</summary>
        public static string LabelPassword => ResourceManager.GetString("LabelPassword", resourceCulture);

        /// <summary>Looks up "Raw".</summary>
        public static string LabelRaw => ResourceManager.GetString("LabelRaw", resourceCulture);

        /// <summary>Looks up "Reference water level".</summary>
        public static string LabelReferenceWaterLevel => ResourceManager.GetString("LabelReferenceWaterLevel", resourceCulture);

        /// <summary>Looks up "Unit".</summary>
        public static string LabelReferenceWaterLevelUnit => ResourceManager.GetString("LabelReferenceWaterLevelUnit", resourceCulture);

        /// <summary>Looks up "Router address".</summary>
        public static string LabelRouterAddress => ResourceManager.GetString("LabelRouterAddress", resourceCulture);

        /// <summary>Looks up "Saving ethernet configuration".</summary>
        public static string LabelSavingEthernetConfiguration => ResourceManager.GetString("LabelSavingEthernetConfiguration", resourceCulture);

        /// <summary>Looks up "Scaled".</summary>
        public static string LabelScaled => ResourceManager.GetString("LabelScaled", resourceCulture);

        /// <summary>Looks up "second".</summary>
        public static string LabelSecond => ResourceManager.GetString("LabelSecond", resourceCulture);

        /// <summary>Looks up "seconds".</summary>
        public static string LabelSeconds => ResourceManager.GetString("LabelSeconds", resourceCulture);

        /// <summary>Looks up "Select logging mode".</summary>
        public static string LabelSelectLoggingMode => ResourceManager.GetString("LabelSelectLoggingMode", resourceCulture);

        /// <summary>Looks up "Select range for".</summary>
        public static string LabelSelectRangeFor => ResourceManager.GetString("LabelSelectRangeFor", resourceCulture);

        /// <summary>Looks up "Selected sensor".</summary>
        public static string LabelSelectedSensor => ResourceManager.GetString("LabelSelectedSensor", resourceCulture);

        /// <summary>Looks up "Sensor setup".</summary>
        public static string LabelSensorSetup => ResourceManager.GetString("LabelSensorSetup", resourceCulture);

        /// <summary>Looks up "Sensors".</summary>
        public static string LabelSensors => ResourceManager.GetString("LabelSensors", resourceCulture);

        /// <summary>Looks up "Series name".</summary>
        public static string LabelSeriesName => ResourceManager.GetString("LabelSeriesName", resourceCulture);

        /// <summary>Looks up "Share diagnostics".</summary>
        public static string LabelShareDiagnosticswithTelnotro => ResourceManager.GetString("LabelShareDiagnosticswithTelnotro", resourceCulture);

        /// <summary>Looks up "Statistics".</summary>
        public static string LabelStatistics => ResourceManager.GetString("LabelStatistics", resourceCulture);

        /// <summary>Looks up "Statistics sampling interval".</summary>
        public static string LabelStatisticsSamplingInterval => ResourceManager.GetString("LabelStatisticsSamplingInterval", resourceCulture);

        /// <summary>Looks up "Internet connection stable".</summary>
        public static string LabelStatusInternetStable => ResourceManager.GetString("LabelStatusInternetStable", resourceCulture);

        /// <summary>Looks up "Internet connection unstable".</summary>
        public static string LabelStatusInternetUnstable => ResourceManager.GetString("LabelStatusInternetUnstable", resourceCulture);

        /// <summary>Looks up "Invalid credentials".</summary>
        public static string LabelStatusInvalidCredentials => ResourceManager.GetString("LabelStatusInvalidCredentials", resourceCulture);

        /// <summary>Looks up "No internet connection".</summary>
        public static string LabelStatusNoInternet => ResourceManager.GetString("LabelStatusNoInternet", resourceCulture);

        /// <summary>Looks up "Stop / Pause Logger".</summary>
        public static string LabelStopPauseLogger => ResourceManager.GetString("LabelStopPauseLogger", resourceCulture);

        /// <summary>Looks up "Subnet mask".</summary>
        public static string LabelSubnetMask => ResourceManager.GetString("LabelSubnetMask", resourceCulture);

        /// <summary>Looks up "Testing ethernet connection".</summary>
        public static string LabelTestingEthernetConnection => ResourceManager.GetString("LabelTestingEthernetConnection", resourceCulture);

        /// <summary>Looks up "This reference water level is associated with the first logged data point.".</summary>
        public static string LabelThisreferenceWaterLevelAssociatedFirstLoggerdata => ResourceManager.GetString("LabelThisreferenceWaterLevelAssociatedFirstLoggerdata", resourceCulture);

        /// <summary>Looks up "Time".</summary>
        public static string LabelTime => ResourceManager.GetString("LabelTime", resourceCulture);

        /// <summary>Looks up "Ungrouped".</summary>
        public static string LabelUngrouped => ResourceManager.GetString("LabelUngrouped", resourceCulture);

        /// <summary>Looks up "Unit".</summary>
        public static string LabelUnit => ResourceManager.GetString("LabelUnit", resourceCulture);

        /// <summary>Looks up "Water density".</summary>
        public static string LabelWaterDensity => ResourceManager.GetString("LabelWaterDensity", resourceCulture);

        /// <summary>Looks up "Water density units".</summary>
        public static string LabelWaterDensityUnits => ResourceManager.GetString("LabelWaterDensityUnits", resourceCulture);

        /// <summary>Looks up "Water level".</summary>
        public static string LabelWaterLevel => ResourceManager.GetString("LabelWaterLevel", resourceCulture);

        /// <summary>Looks up "Water parameter".</summary>
        public static string LabelWaterParameter => ResourceManager.GetString("LabelWaterParameter", resourceCulture);

        /// <summary>Looks up "Website".</summary>
        public static string LabelWebsite => ResourceManager.GetString("LabelWebsite", resourceCulture);

        /// <summary>Looks up "year".</summary>
        public static string LabelYear => ResourceManager.GetString("LabelYear", resourceCulture);

        /// <summary>Looks up "years".</summary>
        public static string LabelYears => ResourceManager.GetString("LabelYears", resourceCulture);

        /// <summary>Looks up "Select Ranges".</summary>
        public static string LableSelectRanges => ResourceManager.GetString("LableSelectRanges", resourceCulture);

        /// <summary>Looks up "Logging Intervals".</summary>
        public static string LoggingIntervals => ResourceManager.GetString("LoggingIntervals", resourceCulture);

        /// <summary>Looks up "Devices".</summary>
        public static string MenuName_Decvices => ResourceManager.GetString("MenuName_Decvices", resourceCulture);

        /// <summary>Looks up "HOBO Files".</summary>
        public static string MenuName_HOBOFileViewer => ResourceManager.GetString("MenuName_HOBOFileViewer", resourceCulture);

        /// <summary>Looks up "Settings".</summary>
        public static string MenuName_Settings => ResourceManager.GetString("MenuName_Settings", resourceCulture);

        /// <summary>Looks up "Aborting Ethernet configuration...".</summary>
        public static string MessageAbortingEtherConfiguration => ResourceManager.GetString("MessageAbortingEtherConfiguration", resourceCulture);

        /// <summary>Looks up "Aborting Ethernet connection test...".</summary>
        public static string MessageAbortingEthernetTestConnection => ResourceManager.GetString("MessageAbortingEthernetTestConnection", resourceCulture);

        /// <summary>Looks up "Bluetooth is off. Turn it on to find loggers.".</summary>
        public static string MessageBluetoothIsOff => ResourceManager.GetString("MessageBluetoothIsOff", resourceCulture);

        /// <summary>Looks up "Compiling statistics...".</summary>
        public static string MessageCompilingStats => ResourceManager.GetString("MessageCompilingStats", resourceCulture);

        /// <summary>Looks up "Compressing logs...".</summary>
        public static string MessageCompressingLogs => ResourceManager.GetString("MessageCompressingLogs", resourceCulture);

        /// <summary>Looks up "The connection was closed.".</summary>
        public static string MessageConnectionClosed => ResourceManager.GetString("MessageConnectionClosed", resourceCulture);

        /// <summary>Looks up "Delete the widget "{0}"?".</summary>
        public static string MessageDeleteWidget => ResourceManager.GetString("MessageDeleteWidget", resourceCulture);

        /// <summary>Looks up "Please enable location services to find loggers.".</summary>
        public static string MessageEnableLocationService => ResourceManager.GetString("MessageEnableLocationService", resourceCulture);

        /// <summary>Looks up "Logging will start with the current settings.".</summary>
        public static string MessageEnableLoggingMesssage => ResourceManager.GetString("MessageEnableLoggingMesssage", resourceCulture);

        /// <summary>Looks up "Enter the password".</summary>
        public static string MessageEnterPassword => ResourceManager.GetString("MessageEnterPassword", resourceCulture);

        /// <summary>Looks up "Unable to read the logs.".</summary>
        public static string MessageErrorLogs => ResourceManager.GetString("MessageErrorLogs", resourceCulture);

        /// <summary>Looks up "Unable to open the next page.".</summary>
        public static string MessageErrorNavigatingNextPage => ResourceManager.GetString("MessageErrorNavigatingNextPage", resourceCulture);

        /// <summary>Looks up "A firmware update is available for this device.".</summary>
        public static string MessageFirmwareUpdateWarning => ResourceManager.GetString("MessageFirmwareUpdateWarning", resourceCulture);

        /// <summary>Looks up "Getting logs to share...".</summary>
        public static string MessageGettingLogsToShare => ResourceManager.GetString("MessageGettingLogsToShare", resourceCulture);

        /// <summary>Looks up "{0} needs location permission to find nearby loggers.".</summary>
        public static string MessageGrantLocationPermissions => ResourceManager.GetString("MessageGrantLocationPermissions", resourceCulture);

        /// <summary>Looks up "Height of water above the sensor".</summary>
        public static string MessageHeightOfWaterAboveSensor => ResourceManager.GetString("MessageHeightOfWaterAboveSensor", resourceCulture);

        /// <summary>Looks up "Storage permission is needed to save files.".</summary>
        public static string MessageHoboConnectStoragePermission => ResourceManager.GetString("MessageHoboConnectStoragePermission", resourceCulture);

        /// <summary>Looks up "Your saved account credentials are no longer valid. Please sign in again.".</summary>
        public static string MessageInvalidCredentialsAppStart => ResourceManager.GetString("MessageInvalidCredentialsAppStart", resourceCulture);

        /// <summary>Looks up "Please grant storage permission to save logs.".</summary>
        public static string MessageLoggingGrantStoragePermissions => ResourceManager.GetString("MessageLoggingGrantStoragePermissions", resourceCulture);

        /// <summary>Looks up "Storage permission is needed to save logs.".</summary>
        public static string MessageLoggingRationaleStoragePermissions => ResourceManager.GetString("MessageLoggingRationaleStoragePermissions", resourceCulture);

        /// <summary>Looks up "Do you want to log out?".</summary>
        public static string MessageLogout => ResourceManager.GetString("MessageLogout", resourceCulture);

        /// <summary>Looks up "The logging interval must not exceed {0} samples.".</summary>
        public static string MessageMaximumLoggingIntervalError => ResourceManager.GetString("MessageMaximumLoggingIntervalError", resourceCulture);

        /// <summary>Looks up "No devices found".</summary>
        public static string MessageNoDevicesFound => ResourceManager.GetString("MessageNoDevicesFound", resourceCulture);

        /// <summary>Looks up "No gateways found".</summary>
        public static string MessageNoGatewaysFound => ResourceManager.GetString("MessageNoGatewaysFound", resourceCulture);

        /// <summary>Looks up "No HOBO files present".</summary>
        public static string MessageNoHOBOFilePresent => ResourceManager.GetString("MessageNoHOBOFilePresent", resourceCulture);

        /// <summary>Looks up "No Internet".</summary>
        public static string MessageNoInternetTitle => ResourceManager.GetString("MessageNoInternetTitle", resourceCulture);

        /// <summary>Looks up "No logs present".</summary>
        public static string MessageNoLogsPresent => ResourceManager.GetString("MessageNoLogsPresent", resourceCulture);

        /// <summary>Looks up "Number of samples".</summary>
        public static string MessageNumberOfSamples => ResourceManager.GetString("MessageNumberOfSamples", resourceCulture);

        /// <summary>Looks up "{0} uses location permission only to scan for Bluetooth loggers.".</summary>
        public static string MessageRationaleLocationPermissions => ResourceManager.GetString("MessageRationaleLocationPermissions", resourceCulture);

        /// <summary>Looks up "Reading is invalid".</summary>
        public static string MessageReadingInvalidStatus => ResourceManager.GetString("MessageReadingInvalidStatus", resourceCulture);

        /// <summary>Looks up "Reading is pending".</summary>
        public static string MessageReadingPendingStatus => ResourceManager.GetString("MessageReadingPendingStatus", resourceCulture);

        /// <summary>Looks up "Reading was skipped".</summary>
        public static string MessageReadingSkippedStatus => ResourceManager.GetString("MessageReadingSkippedStatus", resourceCulture);

        /// <summary>Looks up "Reading is stable".</summary>
        public static string MessageReadingStableStatus => ResourceManager.GetString("MessageReadingStableStatus", resourceCulture);

        /// <summary>Looks up "Reading is stabilizing".</summary>
        public static string MessageReadingStablizingStatus => ResourceManager.GetString("MessageReadingStablizingStatus", resourceCulture);

        /// <summary>Looks up "Reading is unstable".</summary>
        public static string MessageReadingUnstableStatus => ResourceManager.GetString("MessageReadingUnstableStatus", resourceCulture);

        /// <summary>Looks up "Remove "{0}" from the upload queue?".</summary>
        public static string MessageReadoutUploadDeleteConfirmation => ResourceManager.GetString("MessageReadoutUploadDeleteConfirmation", resourceCulture);

        /// <summary>Looks up "Restart the app to use the simulated Bluetooth loggers.".</summary>
        public static string MessageRestartAppToUseMockBleImplementation => ResourceManager.GetString("MessageRestartAppToUseMockBleImplementation", resourceCulture);

        /// <summary>Looks up "Scanning for loggers...".</summary>
        public static string MessageScanningForTelnotroLogger => ResourceManager.GetString("MessageScanningForTelnotroLogger", resourceCulture);

        /// <summary>Looks up "Settings saved".</summary>
        public static string MessageSettingsSaved => ResourceManager.GetString("MessageSettingsSaved", resourceCulture);

        /// <summary>Looks up "Share the log file {0} with technical support.".</summary>
        public static string MessageShareLogsWithTelnotro => ResourceManager.GetString("MessageShareLogsWithTelnotro", resourceCulture);

        /// <summary>Looks up "Share with technical support".</summary>
        public static string MessageShareWithTechnicalSupport => ResourceManager.GetString("MessageShareWithTechnicalSupport", resourceCulture);

        /// <summary>Looks up "Sharing diagnostics helps improve the app.".</summary>
        public static string MessageSharingDiagnosticsUserExperience => ResourceManager.GetString("MessageSharingDiagnosticsUserExperience", resourceCulture);

        /// <summary>Looks up "Statistics".</summary>
        public static string MessageStatistics => ResourceManager.GetString("MessageStatistics", resourceCulture);

        /// <summary>Looks up "Tap to cancel".</summary>
        public static string MessageTapToCancel => ResourceManager.GetString("MessageTapToCancel", resourceCulture);

        /// <summary>Looks up "Logs".</summary>
        public static string MessageTelnoTroLogs => ResourceManager.GetString("MessageTelnoTroLogs", resourceCulture);

        /// <summary>Looks up "Account Sign-In".</summary>
        public static string MessageTitleInvalidCredentialsAppStart => ResourceManager.GetString("MessageTitleInvalidCredentialsAppStart", resourceCulture);

        /// <summary>Looks up "User name and password must not be blank.".</summary>
        public static string MessageUserNamePasswordBlank => ResourceManager.GetString("MessageUserNamePasswordBlank", resourceCulture);

        /// <summary>Looks up "Validating...".</summary>
        public static string MessageValidating => ResourceManager.GetString("MessageValidating", resourceCulture);

        /// <summary>Looks up "Water level above reference point".</summary>
        public static string MessageWaterLevelAboveReferencePoint => ResourceManager.GetString("MessageWaterLevelAboveReferencePoint", resourceCulture);

        /// <summary>Looks up "Water level below reference point".</summary>
        public static string MessageWaterLevelBelowReferencePoint => ResourceManager.GetString("MessageWaterLevelBelowReferencePoint", resourceCulture);

        /// <summary>Looks up "Weak Bluetooth signal strength".</summary>
        public static string MessageWeakBLESignalStrength => ResourceManager.GetString("MessageWeakBLESignalStrength", resourceCulture);

        /// <summary>Looks up "Weak logger battery".</summary>
        public static string MessageWeakLoggerBattery => ResourceManager.GetString("MessageWeakLoggerBattery", resourceCulture);

        /// <summary>Looks up "Weak mobile battery".</summary>
        public static string MessageWeakMobileBattery => ResourceManager.GetString("MessageWeakMobileBattery", resourceCulture);

        /// <summary>Looks up "Weak Wi-Fi signal strength".</summary>
        public static string MessageWeakWiFiSignaleStrength => ResourceManager.GetString("MessageWeakWiFiSignaleStrength", resourceCulture);

        /// <summary>Looks up "The logging interval is how often the logger records data. Shorter intervals fill the memory faster.".</summary>
        public static string Message_LoggingIntervalInfo => ResourceManager.GetString("Message_LoggingIntervalInfo", resourceCulture);

        /// <summary>Looks up "ADC".</summary>
        public static string NameAdc => ResourceManager.GetString("NameAdc", resourceCulture);

        /// <summary>Looks up "Analog-to-digital converter sensor options".</summary>
        public static string NameAdcDescription => ResourceManager.GetString("NameAdcDescription", resourceCulture);

        /// <summary>Looks up "BCD".</summary>
        public static string NameBcd => ResourceManager.GetString("NameBcd", resourceCulture);

        /// <summary>Looks up "Event Mode".</summary>
        public static string NameEventMode => ResourceManager.GetString("NameEventMode", resourceCulture);

        /// <summary>Looks up "Set the BCD options of the sensor.".</summary>
        public static string NameH21SensorOptionsBcdInstructions => ResourceManager.GetString("NameH21SensorOptionsBcdInstructions", resourceCulture);

        /// <summary>Looks up "Discovery Time".</summary>
        public static string Option_DiscoveryTime => ResourceManager.GetString("Option_DiscoveryTime", resourceCulture);

        /// <summary>Looks up "Group".</summary>
        public static string Option_Group => ResourceManager.GetString("Option_Group", resourceCulture);

        /// <summary>Looks up "Model".</summary>
        public static string Option_Model => ResourceManager.GetString("Option_Model", resourceCulture);

        /// <summary>Looks up "Name".</summary>
        public static string Option_Name => ResourceManager.GetString("Option_Name", resourceCulture);

        /// <summary>Looks up "Serial Number".</summary>
        public static string Option_SerialNumber => ResourceManager.GetString("Option_SerialNumber", resourceCulture);

        /// <summary>Looks up "Application settings".</summary>
        public static string TitleApplicationSettings => ResourceManager.GetString("TitleApplicationSettings", resourceCulture);

        /// <summary>Looks up "Buffer 10".</summary>
        public static string TitleBuffer10 => ResourceManager.GetString("TitleBuffer10", resourceCulture);

        /// <summary>Looks up "Buffer 4".</summary>
        public static string TitleBuffer4 => ResourceManager.GetString("TitleBuffer4", resourceCulture);

        /// <summary>Looks up "Buffer 7".</summary>
        public static string TitleBuffer7 => ResourceManager.GetString("TitleBuffer7", resourceCulture);

        /// <summary>Looks up "Confirm".</summary>
        public static string TitleConfirm => ResourceManager.GetString("TitleConfirm", resourceCulture);

        /// <summary>Looks up "Connection error".</summary>
        public static string TitleConnectionError => ResourceManager.GetString("TitleConnectionError", resourceCulture);

        /// <summary>Looks up "Dashboard".</summary>
        public static string TitleDashboard => ResourceManager.GetString("TitleDashboard", resourceCulture);

        /// <summary>Looks up "Widget".</summary>
        public static string TitleDefaultWidgetName => ResourceManager.GetString("TitleDefaultWidgetName", resourceCulture);

        /// <summary>Looks up "Delete widget".</summary>
        public static string TitleDeleteWidget => ResourceManager.GetString("TitleDeleteWidget", resourceCulture);

        /// <summary>Looks up "Events".</summary>
        public static string TitleEvents => ResourceManager.GetString("TitleEvents", resourceCulture);

        /// <summary>Looks up "Filters".</summary>
        public static string TitleFilters => ResourceManager.GetString("TitleFilters", resourceCulture);

        /// <summary>Looks up "Gateway".</summary>
        public static string TitleGateway => ResourceManager.GetString("TitleGateway", resourceCulture);

        /// <summary>Looks up "Account Verification Failed".</summary>
        public static string TitleHoboAccountVerificationFailed => ResourceManager.GetString("TitleHoboAccountVerificationFailed", resourceCulture);

        /// <summary>Looks up "Invalid data".</summary>
        public static string TitleInvalidData => ResourceManager.GetString("TitleInvalidData", resourceCulture);

        /// <summary>Looks up "Logout".</summary>
        public static string TitleLogout => ResourceManager.GetString("TitleLogout", resourceCulture);

        /// <summary>Looks up "max".</summary>
        public static string TitleMax => ResourceManager.GetString("TitleMax", resourceCulture);

        /// <summary>Looks up "Maximum Logging Interval".</summary>
        public static string TitleMaximMumLoggingIntervalError => ResourceManager.GetString("TitleMaximMumLoggingIntervalError", resourceCulture);

        /// <summary>Looks up "min".</summary>
        public static string TitleMin => ResourceManager.GetString("TitleMin", resourceCulture);

        /// <summary>Looks up "Password".</summary>
        public static string TitlePassword => ResourceManager.GetString("TitlePassword", resourceCulture);

        /// <summary>Looks up "Permission required".</summary>
        public static string TitlePermissionRequired => ResourceManager.GetString("TitlePermissionRequired", resourceCulture);

        /// <summary>Looks up "Reference time".</summary>
        public static string TitleReferenceTime => ResourceManager.GetString("TitleReferenceTime", resourceCulture);

        /// <summary>Looks up "Select Channels".</summary>
        public static string TitleSelectChannels => ResourceManager.GetString("TitleSelectChannels", resourceCulture);

        /// <summary>Looks up "Select HOBO File".</summary>
        public static string TitleSelectHOBOFile => ResourceManager.GetString("TitleSelectHOBOFile", resourceCulture);

        /// <summary>Looks up "Settings".</summary>
        public static string TitleSettings => ResourceManager.GetString("TitleSettings", resourceCulture);

        /// <summary>Looks up "Statistics".</summary>
        public static string TitleStatistics => ResourceManager.GetString("TitleStatistics", resourceCulture);

        /// <summary>Looks up "Water Parameter Info".</summary>
        public static string TitleWaterParameterInfo => ResourceManager.GetString("TitleWaterParameterInfo", resourceCulture);

        /// <summary>Looks up "Bulk Configuration".</summary>
        public static string TitleBulkConfiguration => ResourceManager.GetString("TitleBulkConfiguration", resourceCulture);

        /// <summary>Looks up "{0} loggers queued for configuration.".</summary>
        public static string MessageBulkConfigurationQueued => ResourceManager.GetString("MessageBulkConfigurationQueued", resourceCulture);

        /// <summary>Looks up "US units".</summary>
        public static string LabelUSUnits => ResourceManager.GetString("LabelUSUnits", resourceCulture);

        /// <summary>Looks up "Upload read-outs to the cloud".</summary>
        public static string LabelUploadData => ResourceManager.GetString("LabelUploadData", resourceCulture);

        /// <summary>Looks up "Upload over Wi-Fi only".</summary>
        public static string LabelWifiOnly => ResourceManager.GetString("LabelWifiOnly", resourceCulture);

        /// <summary>Looks up "Keep app logs".</summary>
        public static string LabelEnableLogging => ResourceManager.GetString("LabelEnableLogging", resourceCulture);

        /// <summary>Looks up "Developer mode".</summary>
        public static string LabelDeveloperMode => ResourceManager.GetString("LabelDeveloperMode", resourceCulture);

        /// <summary>Looks up "Simulated Bluetooth loggers".</summary>
        public static string LabelUseMockBluetooth => ResourceManager.GetString("LabelUseMockBluetooth", resourceCulture);

        /// <summary>Looks up "Number of simulated loggers".</summary>
        public static string LabelNumberOfMockDevices => ResourceManager.GetString("LabelNumberOfMockDevices", resourceCulture);

        /// <summary>Looks up "Version".</summary>
        public static string LabelAppVersion => ResourceManager.GetString("LabelAppVersion", resourceCulture);

        /// <summary>Looks up a localized string similar to its key.</summary>
        public static string LabelSavingWifiConfiguration => ResourceManager.GetString("LabelSavingWifiConfiguration", resourceCulture);

        /// <summary>Looks up a localized string similar to its key.</summary>
        public static string LabelTestingWifiConnection => ResourceManager.GetString("LabelTestingWifiConnection", resourceCulture);

        /// <summary>Looks up a localized string similar to its key.</summary>
        public static string LabelWifiConfigurationError => ResourceManager.GetString("LabelWifiConfigurationError", resourceCulture);

        /// <summary>Looks up a localized string similar to its key.</summary>
        public static string MessageAbortingWifiConfiguration => ResourceManager.GetString("MessageAbortingWifiConfiguration", resourceCulture);

        /// <summary>Looks up a localized string similar to its key.</summary>
        public static string MessageAbortingWifiTestConnection => ResourceManager.GetString("MessageAbortingWifiTestConnection", resourceCulture);

        /// <summary>Looks up a localized string similar to its key.</summary>
        public static string MessageRawRangeInvalid => ResourceManager.GetString("MessageRawRangeInvalid", resourceCulture);

        /// <summary>Looks up a localized string similar to its key.</summary>
        public static string MessageScaledRangeInvalid => ResourceManager.GetString("MessageScaledRangeInvalid", resourceCulture);
    }
}
