namespace NordeTor.UI.Services.AnalyticsService
{
    /// <summary>
    /// These are the names sent to the analytics service. The returned text is what gets recorded,
    /// so changing a string changes the recorded name even if the member name stays the same.
    /// ParameterLoggingInterval and ParameterSampleCount are composite format strings:
    /// string.Format(ParameterLoggingInterval, 2) gives "Logging_Interval_2", and a caller that
    /// skips formatting sends the literal "{0}".
    /// </summary>
    public class AnalyticsConstants
    {
        /// <summary>
        /// Every member is static, so an instance holds no state.
        /// </summary>
        public AnalyticsConstants()
        {
        }

        static string AndroidFlurryApiKeyProd = "ANDROID_FLURRY_API_KEY_PROD";
        static string AndroidFlurryApiKeyDev = "ANDROID_FLURRY_API_KEY_DEV";
        /// <summary>
        /// Android returns the production key field.
        /// </summary>
        public static string AndroidFlurryApiKey { get { return AndroidFlurryApiKeyProd; } }

        static string IosFlurryApiKeyProd = "IOS_FLURRY_API_KEY_PROD";
        static string IosFlurryApiKeyDev = "IOS_FLURRY_API_KEY_DEV";
        /// <summary>
        /// iOS returns the development key field while Android returns the production one.
        /// Switching either platform means changing which field its getter returns.
        /// </summary>
        public static string IosFlurryApiKey { get { return IosFlurryApiKeyDev; } }

        public static string Units_Accessed { get { return "Units_Accessed"; } }

        public static string Corrupt_Header { get { return "Corrupt_Header"; } }
        public static string Documentation_Accessed { get { return "Documentation_Accessed"; } }
        public static string Online_Support { get { return "Online_Support"; } }
        public static string QL_Previewed { get { return "QL_Previewed"; } }
        public static string Set_Location { get { return "Set_Location"; } }
        public static string Start_Option { get { return "Start_Option"; } }
        public static string Stop_Option { get { return "Stop_Option"; } }
        /// <summary>
        /// Unlike the parameter name "Logging_Interval_{0}", this event name carries no number
        /// suffix.
        /// </summary>
        public static string Logging_Interval { get { return "Logging_Interval"; } }

        /// <summary>
        /// This name and Bluetooth_Power_Saving differ only by suffix and are recorded as separate
        /// events. Using one where the other was used before splits the data.
        /// </summary>
        public static string Bluetooth_Power_Save { get { return "Bluetooth_Power_Save"; } }
        public static string Bluetooth_Power_Saving { get { return "Bluetooth_Power_Saving"; } }

        public static string Config_Label_Changed { get { return "Config_Label_Changed"; } }

        public static string Stats_Mode { get { return "Stats_Mode"; } }
        public static string Alarm_Mode { get { return "Alarm_Mode"; } }

        public static string Stealth_Mode_On { get { return "Stealth_Mode_On"; } }
        public static string Water_Detect_Power_Save { get { return "Water_Detect_Power_Save"; } }
        public static string Pause_Or_Restart_Logger { get { return "Pause_Or_Restart_Logger"; } }
        public static string CO2_Calibration { get { return "CO2_Calibration"; } }
        /// <summary>
        /// This is the same text as ParameterCo2AltitudeCompensation, which is used as a parameter
        /// name rather than an event name.
        /// </summary>
        public static string CO2_Altitude_Compensation { get { return "CO2_Altitude_Compensation"; } }
        public static string Configure_Water_Level_Params { get { return "Configure_Water_Level_Params"; } }
        public static string Created_Group { get { return "Created_Group"; } }
        public static string Audible_Alarm { get { return "Audible_Alarm"; } }
        /// <summary>
        /// Unlike its neighbours, this is a writable static field rather than a getter. Any code
        /// can reassign it, and later events then carry the new text. The getters always return the
        /// same literal.
        /// </summary>
        public static string Stealth_Mode_Off = "Stealth_Mode_Off";
        public static string Burst_Mode { get { return "Burst_Mode"; } }
        public static string Edit_Datafile_Water_Level_Params { get { return "Edit_Datafile_Water_Level_Params"; } }
        public static string Multiple_Logging_Intervals { get { return "Multiple_Logging_Intervals"; } }
        public static string Manufacturing_Header { get { return "Manufacturing_Header"; } }
        public static string Device_Type { get { return "Device_Type"; } }
        public static string Readout_Logger { get { return "Readout_Logger"; } }
        public static string Page_Event { get { return "Page_Event"; } }
        public static string Stop_Logger { get { return "Stop_Logger"; } }
        public static string Full_Status_Details { get { return "Full_Status_Details"; } }
        public static string Logger_Passkey_Set { get { return "Logger_Passkey_Set"; } }
        public static string Clear_Alarm_Chirp { get { return "Clear_Alarm_Chirp"; } }
        public static string Update_Water_Level_Params { get { return "Update_Water_Level_Params"; } }
        public static string Logger_Passkey_Cleared { get { return "Logger_Passkey_Cleared"; } }
        public static string Data_Plot { get { return "Data_Plot"; } }
        public static string Export_To_XLSX { get { return "Export_To_XLSX"; } }
        public static string Export_To_HOBO { get { return "Export_To_HOBO"; } }
        public static string Export_To_CSV { get { return "Export_To_CSV"; } }
        public static string Export_To_PDF { get { return "Export_To_PDF"; } }
        public static string Export_To_PNG { get { return "Export_To_PNG"; } }
        public static string Export_To_TXT { get { return "Export_To_TXT"; } }
        public static string Time_Zone { get { return "Time_Zone"; } }
        public static string TimeSaving_Configure { get { return "TimeSaving_Configure"; } }
        public static string Logging_On { get { return "Logging_On"; } }
        public static string HOBOlink_Share_On { get { return "HOBOlink_Share_On"; } }
        public static string HOBOlink_Share_Off { get { return "HOBOlink_Share_Off"; } }
        public static string Analytics_Off { get { return "Analytics_Off"; } }
        public static string Show_My_Devices { get { return "Show_My_Devices"; } }
        public static string Logging_Off { get { return "Logging_Off"; } }
        public static string Analytics_On { get { return "Analytics_On"; } }
        public static string Scene { get { return "Scene"; } }

        //Events are commonly recorded on forms to describe elements a user sees on the screen.
        //Use this to describe the purpose of the form.

        public static string SettingsPageName = "Settings"; //This refers to the "Settings" App Page in the UI
        /// <summary>
        /// Like the parameter names below, these page names are writable static fields and can be
        /// reassigned at run time. The spaces are part of the recorded text.
        /// </summary>
        public static string DataFilesPageName = "HOBO Files"; //This refers to the "HOBO Files" App Page in the UI
        public static string ConfigPageName = "Config"; //This refers to the "Config" App page in the UI
        public static string AboutPageName = "About"; //The refers to the "About" App page in the UI
        public static string ConnectedPageName = "Connected"; // This refers to the "Connected" App page in the UI

        /// <summary>
        /// Used for logging the Model of the HOBO device
        /// </summary>
        public static string ParameterModel = "Model";

        /// <summary>
        /// Used for logging the OS_Verion of HOBO device
        /// </summary>
        public static string ParameterOSVersion = "OS_Version";

        /// <summary>
        /// Used for logging the serial number of the HOBO device
        /// </summary>
        public static string ParameterSerialNumber = "Serial_Number";

        /// <summary>
        /// Used for logging the selected item from the picker (all pickers) to ensure we are logging the respective event correctly.
        /// </summary>
        public static string ParameterSelection = "Selection";

        /// <summary>
        /// This parameter defines the CO2 Altitude Compensation to be applied
        /// </summary>
        public static string ParameterCo2AltitudeCompensation = "CO2_Altitude_Compensation";

        /// <summary>
        /// This parameter defines the start option type, ie. Now, At Later Time & Manual
        /// </summary>
        public static string ParameterStartOptionType = "Start_Option_Type";

        /// <summary>
        /// This parameter defines which Stats (Lead, Lag, Low and High) user has selected to view on the screen
        /// </summary>
        public static string ParameterSelectedStats = "SelectedStats";

        /// <summary>
        /// This parameter defines the Sampling Rate to be used to configure the HOBO device
        /// </summary>
        public static string ParameterSamplingRate = "Sampling Rate";

        /// <summary>
        /// This parameter defines the time zone user has selected in the Setting Page
        /// </summary>
        public static string ParameterTimezon = "Timezone";

        /// <summary>
        /// This parameter defines the stop option type, ie. Never, After Date/Time & After Number of Sample
        /// </summary>
        public static string ParameterStopType = "Stop_Option_Type";

        /// <summary>
        /// This parameter defines the alarms deatils when user has linked the alarm with Hit/Miss/Off state
        /// </summary>
        public static string ParameterAlarmDetails = "AlarmDetail";

        /// <summary>
        /// This parameter defines Logging Interval
        /// </summary>
        public static string ParameterLoggingInterval = "Logging_Interval_{0}";

        /// <summary>
        /// This parameter defines count of samples
        /// </summary>
        public static string ParameterSampleCount = "Sample_Count_{0}";

        /// <summary>
        /// This parameter defines water density KGM3
        /// </summary>
        public static string ParameterWaterDensityKGM3 = "Water_Density_KGM3";

        /// <summary>
        /// This parameter defines Reference Water Level Meters
        /// </summary>
        public static string ParameterReferenceWaterLevelMeters = "Reference_Water_Level_Meters";

        /// <summary>
        /// This parameter defines Audible Alarm
        /// </summary>
        public static string ParameterAudibleAlarm = "AudibleAlarm";

    }
}
