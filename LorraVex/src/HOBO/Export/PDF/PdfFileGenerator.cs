/*
 * Turns a parsed logger file into PDF report bytes by filling an embedded PDF template through
 * IPdfGenerationService. GeneratePdfReport runs the steps on a thread-pool task in a fixed order:
 * template fields with the alarm summary, chart images, summary statistics, audit events, daily
 * statistics, alarm periods, an optional full data table, and then header, footer and save. Each
 * Populate method takes a PDFTable or a field dictionary from a Generate method and hands it to
 * the service. It then moves the shared fields _currentPageNumber and _yPositonPointer on for the
 * next step. Report settings such as units, time zone and account are stored in instance fields at
 * the start of each call and read by the helpers. Status updates go out through one static
 * ExportStatusMessage on the Messenger.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using LorraVex;
using LorraVex.Cloud.InTemp;
using LorraVex.Common;
using LorraVex.Devices;
using LorraVex.Devices.Properties;
using LorraVex.Logs;
using LorraVex.Sensors;
using LorraVex.Utilities;

namespace LorraVex.HOBO.Export.PDF
{
    /// <summary>
    /// The private Generate and Populate methods read units, time zone, account, page number and
    /// template size from the fields below. They give correct results only after GeneratePdfReport
    /// has set those fields for the current report, so two overlapping reports on one instance
    /// would share and overwrite them.
    /// </summary>
    public class PdfFileGenerator : IPdfFileGenerator
    {

        /// <summary>
        /// The pdf generation service.
        /// </summary>
        private readonly IPdfGenerationService _pdfGenerationService;
        /// <summary>
        /// Resolved from NorsaFen.Current in the constructor. Every visible label in the report
        /// comes from GetResourceString, which takes the ZenreMex member name as its key.
        /// </summary>
        private readonly IResourceService _resourceService;
        /// <summary>
        /// One-based page that the next image or table is placed on. GeneratePdfReport resets it to
        /// 1. PopulateAlarmInfo and PopulateChartImage set it to a starting page, and the table
        /// Populate methods move it forward by one after placing their tables.
        /// </summary>
        private int _currentPageNumber = 1;
        /// <summary>
        /// Holds the value returned by the most recent AddTable call. GenerateAuditReport puts its
        /// table 100 below it, and PopulateSummaryStats writes its CX400 note 5 below it, so both
        /// depend on the summary table having been added first.
        /// </summary>
        private double _yPositonPointer = 0;
        /// <summary>
        /// Two-digit day, abbreviated month and four-digit year followed by 24-hour time with
        /// seconds. It is shared by table timestamps, the start and report time fields, and the
        /// footer, so changing it changes every one of them.
        /// </summary>
        private string _dateTimeFormat = "dd-MMM-yyyy HH:mm:ss";
        /// <summary>
        /// Label appended after displayed times. It is overwritten by the timezone argument at the
        /// start of every report, so this initial value is shown only if a helper runs before
        /// GeneratePdfReport.
        /// </summary>
        private string _currentTimezone = "IST";
        /// <summary>
        /// Filled from GetTemplatePageDimensions. Only Item2 is read, and it serves as the page
        /// width from which every margin and table width is computed, such as the 7.5% left margin.
        /// </summary>
        private Tuple<double, double> _templateDimensions;
        /// <summary>
        /// When true, readings, alarm limits and units are shown in US units. GeneratePdfReport
        /// copies it from isUSUnit, and the formatting helpers read it directly instead of taking
        /// it as a parameter.
        /// </summary>
        private bool us_units;
        /// <summary>
        /// System time zone id used to convert the start and report times and to pick their display
        /// names. TimeZoneInfo.FindSystemTimeZoneById throws for an unknown id, and
        /// GeneratePdfReport's catch turns that into a null result.
        /// </summary>
        private string _currentTimezoneId;
        /// <summary>
        /// Static but assigned in every constructor, so all instances log through whichever logger
        /// the latest constructor fetched.
        /// </summary>
        private static ILogger _logger;
        /// <summary>
        /// Read once per report. A null account makes PopulateReportInfo fill the User Notes field
        /// with a single space.
        /// </summary>
        private InTempAccount _account;

        /// <summary>
        /// The export status message.
        /// </summary>
        private static ExportStatusMessage exportStatusMessage = new ExportStatusMessage();
        
        /// <summary>
        /// The page writing progress callback.
        /// </summary>
        public PageWritingProgressCallback UpdateProgress;
        
        
        /// <summary>
        /// Initializes a new instance of the <see cref="PdfFileGenerator"/> class.
        /// </summary>
        /// <param name="pdfGenerationService">The service used to generate the PDF.</param>
        public PdfFileGenerator(IPdfGenerationService pdfGenerationService)
        {
            _pdfGenerationService = pdfGenerationService;
            // The resource service and logger are taken from NorsaFen.Current at construction, not
            // from the caller, so they must be registered before this constructor runs.
            _resourceService = NorsaFen.Current.GetInstance<IResourceService>();
            _logger = NorsaFen.Current.Logger;
            // Wraps UpdatePDFProgress so that page callbacks from the generation service become
            // WRITING_PAGE status messages.
            UpdateProgress = new PageWritingProgressCallback(UpdatePDFProgress);
        }

        /// <summary>
        /// Writes all four fields of the shared static message before publishing it. A call that
        /// omits currentChannel or pageNumber therefore resets them to an empty string and 0
        /// instead of keeping earlier values.
        /// </summary>
        public void PublishExportStatusMessage(ExportStatus exportStatus, float percentage, string currentChannel = "", int pageNumber = 0)
        {
            // Every instance writes into the same static message object here rather than creating
            // a new one for each publish.
            exportStatusMessage.ExportStatus = exportStatus;
            exportStatusMessage.Percentage = percentage;
            exportStatusMessage.CurrentChannel = currentChannel;
            exportStatusMessage.CurrentPageNumber = pageNumber;                                                          
            LorraVex.Common.Messenger.Current.Publish(exportStatusMessage);
        }

        /// <summary>
        /// Matches the PageWritingProgressCallback signature. It forwards the page number and
        /// percentage as a WRITING_PAGE status with an empty channel name.
        /// </summary>
        private void UpdatePDFProgress(int pageNumber, float progressPercentage)
        {
            PublishExportStatusMessage(ExportStatus.WRITING_PAGE, progressPercentage, "", pageNumber);
        }

        /// <summary>
        /// Generates the PDF report.
        /// </summary>
        /// <returns>The PDF report.</returns>
        /// <param name="parsedFile">Parsed file.</param>
        /// <param name="isUSUnit">Control to specify conversion to SI or US unit</param>
        /// <param name="rootpath">Rootpath.</param>
        /// <param name="fileName">File name.</param>
        /// <param name="reportDetails">Report details.</param>
        /// <param name="chartDataList">Chart data list.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        public Task<byte[]> GeneratePdfReport(HOBOParsedFile parsedFile,
                                            bool isUSUnit,
                                            string rootpath,
                                            string fileName,
                                                                    Dictionary<string, string> reportDetails,
                                                                    List<byte[]> chartDataList,
                                                                    bool includeTableData,
                                                                    string timezone,
                                                                    string currentTimezoneId,
                                                                    System.Threading.CancellationToken cancellationToken
                                                                )
        {
            // The whole report is built on a thread-pool task. A request for cancellation and any
            // exception both end the task with a null result rather than a cancelled or faulted
            // task, so callers must treat null as meaning that no PDF was produced.
            return Task.Run(async () =>
            {
                try
                {
                    // The device supplies the model number that picks the template, the alarm
                    // layout and the page positions, and it supplies the serial number used in the
                    // header.
                    Device device = parsedFile.Device;
                    us_units = isUSUnit;
                    // Pages restart at 1 for each report. _yPositonPointer is not reset here
                    // because the summary table sets it before the audit table reads it.
                    _currentPageNumber = 1;
                    _currentTimezone = timezone;
                    _currentTimezoneId = currentTimezoneId;
                    // The explicit cast passes null through but throws InvalidCastException for
                    // any other account type, which the catch below logs.
                    _account = (InTempAccount)NorsaFen.Current.CloudManager.InTemp.Account;

                    // The first status goes out at 0% before any template work, and SAVING at 100%
                    // is the last one.
                    PublishExportStatusMessage(ExportStatus.COMPILING_DATA, 0, "",0);
                    //1. Get the pdf template based on the device model number
                    byte[] pdfTemplate = GetPDFTemplate(device);

                    //2. Initialize the PDF generation service with the template to be used, and template name
                    _pdfGenerationService.Initialize(pdfTemplate, GetPDFTemplateName(device.ModelNumber));

                    //3. Get the dimensions of the template
                    _templateDimensions = _pdfGenerationService.GetTemplatePageDimensions(pdfTemplate);

                    //4. Generate and populate device info and general report data required to be filled into PDF template (Summary Page)
                    PopulateReportInfo(parsedFile, reportDetails, pdfTemplate);

                    //5. Generate and populate chart image (Summary Page)
                    if (cancellationToken.IsCancellationRequested)
                        return null;

                    // Chart images are placed next. PopulateChartImage leaves _currentPageNumber
                    // on the page after the last chart entry, so the summary table lands there.
                    // For example, a non-CX450 device with one chart entry has its chart on page 1
                    // and its summary on page 2.
                    PopulateChartImage(parsedFile, chartDataList);

                    //6. Generate and populate summary statistics table (Summary Page)
                    if (cancellationToken.IsCancellationRequested)
                        return null;

                    // The summary table's returned position is kept in _yPositonPointer, and the
                    // audit table uses it to sit on the same page below it.
                    PopulateSummaryStats(parsedFile, cancellationToken);

                    //7. Generate and populate audit report table (Page 2)
                    if (cancellationToken.IsCancellationRequested)
                        return null;

                    // PopulateAuditReport moves to the next page even when there are no audit
                    // events, so the daily statistics always start on a fresh page.
                    PopulateAuditReport(parsedFile, cancellationToken);

                    //8. Generate and populate daily stats table (Page 3)
                    if (cancellationToken.IsCancellationRequested)
                        return null;

                    // The page advances only when daily statistics exist, so a file without
                    // readings lets the alarm tables reuse that page.
                    PopulateDailyStats(parsedFile, cancellationToken);
                    
                    //9. Generate and populate alarm report table (Page 4)
                    if (cancellationToken.IsCancellationRequested)
                        return null;

                    // Each alarm table gets its own page. CX450 devices can produce two tables,
                    // one for temperature and one for RH.
                    PopulateAlarmReport(parsedFile, cancellationToken);

                    //10. Generate and populate data report table (Page 5)
                    if (includeTableData)
                    {
                        // The full data table is optional because it holds one row per timestamp
                        // and is the longest part of the report.
                        if (cancellationToken.IsCancellationRequested)
                            return null;

                        // This is the only step that reports progress page by page through
                        // UpdateProgress.
                        PopulateDataReport(parsedFile, cancellationToken);
                    }

                    //11. Generate and Populate headers and footers
                    if (cancellationToken.IsCancellationRequested)
                        return null;

                    // The header is the literal "SN" joined to the serial number with no space, so
                    // serial 12345678 gives "SN12345678".
                    _pdfGenerationService.AddHeader("SN" + device.SerialNumber);

                    // The footer uses the machine's DateTime.Now. Unlike the report date field, it
                    // is not passed through the conversion to _currentTimezoneId before the label
                    // is appended.
                    _pdfGenerationService.AddFooter(DateTime.Now.ToString(_dateTimeFormat) + " " + _currentTimezone);

                    // This is the last check before saving. After it, SavePDF receives the token
                    // itself.
                    if (cancellationToken.IsCancellationRequested)
                        return null;

                    //12. Save the PDF and return the data bytes
                    PublishExportStatusMessage(ExportStatus.SAVING, 100);
                    // The bytes returned by SavePDF become the task's result.
                    return _pdfGenerationService.SavePDF(fileName, rootpath, cancellationToken);
                }
                //Any error encountered while creating the PDF file
                catch (Exception ex)
                {
                    // Only the exception message is logged. The stack trace is dropped and the
                    // method returns null instead of rethrowing.
                    _logger.Error("PdfFileGenerator.GeneratePdfReport: Error creating pdf  " + ex.Message.ToString());
                    return null;
                }
            });
        }

        /// <summary>
        /// Returns a display name for a system time zone, either its daylight or standard name.
        /// When the zone's standard name starts with a sign, it builds a GMT label from the offset
        /// instead.
        /// </summary>
        public string GetTimezoneStandardName(string timezoneId, bool isDayLight)
        {
            var timeZone = TimeZoneInfo.FindSystemTimeZoneById(timezoneId);
            // dstTimeSpan is the zone's offset at the present UTC moment, not at the time being
            // labelled. It is used only when isDayLight is true, and the base offset is used
            // otherwise.
            var tzDateTimeOffset = new DateTimeOffset(DateTime.UtcNow, TimeSpan.Zero); //UTC datetime
            TimeSpan dstTimeSpan = tzDateTimeOffset.ToOffset(timeZone.GetUtcOffset(tzDateTimeOffset)).Offset;
            // Standard names that begin with + or - are replaced by a GMT label built from the
            // offset, and all other names are returned as the zone defines them.
            if (timeZone.StandardName.StartsWith("+") || timeZone.StandardName.StartsWith("-"))
            {
                // For a base offset of +5:30 with isDayLight false, the sign is "+", the hours
                // format as 5 and the minutes as 30, which gives "GMT+5:30". A zero offset also
                // gets "+" because only negative offsets skip the sign.
                return $"GMT{(timeZone.BaseUtcOffset.TotalMilliseconds < 0 ? "" : "+")}{(isDayLight ? dstTimeSpan.Hours : timeZone.BaseUtcOffset.Hours):0}:{(isDayLight ? dstTimeSpan.Minutes : timeZone.BaseUtcOffset.Minutes):00}";
            }
            // The isDayLight flag comes from GetTimezoneDisplayName, which tests daylight saving
            // for the specific converted time.
            return isDayLight ? timeZone.DaylightName : timeZone.StandardName;
        }

        /// <summary>
        /// Builds the general field values for the first template page. Every key must match a
        /// field name in the template, because ReplaceTemplateStrings substitutes by key. Three
        /// keys must be present in reportDetails, or the indexer throws KeyNotFoundException.
        /// </summary>
        private Dictionary<string, string> GenerateReportInfo(HOBOParsedFile parsedFile,
                                                                Dictionary<string, string> reportDetails)
        {
            // Takes the first non-event channel. DATA_POINTS below reads it without a null check,
            // so the file must contain at least one sensor channel.
            var sensorChannels = parsedFile.ChannelDataList.Where(x => x.GetSensorType() != SENSOR_TYPEID.TYPE_Event).FirstOrDefault();

            var device = parsedFile.Device;

            var generatedReportInfo = new Dictionary<string, string>();

            generatedReportInfo.Add("USER_FIRST_AND_LAST_NAME", reportDetails["USER_FIRST_AND_LAST_NAME"]);
            generatedReportInfo.Add("USER_EMAIL_ADDRESS_LENGTH", reportDetails["USER_EMAIL_ADDRESS_LENGTH"]);
            // The device's stored StartTime is made local and then converted from the machine's
            // zone to _currentTimezoneId, so the start time is shown in the zone the report is
            // labelled with.
            var deviceDateTime =
                (UtilityMethods.ConvertFromSourceToTarget(parsedFile.Device.GetProperty("StartTime").GetPropertyValue().AsDateTime.ToLocalTime(),
                TimeZoneInfo.Local.Id, _currentTimezoneId));
            // The report time is converted the same way, from the machine's local time to the
            // target zone.
            var currentDateTime = UtilityMethods.ConvertFromSourceToTarget(DateTime.Now.ToLocalTime(), TimeZoneInfo.Local.Id, _currentTimezoneId);

            // Each converted time gets its own label. A report made in summer for a logger started
            // in winter can therefore show a standard name for the start and a daylight name for
            // the report.
            var deviceTimezone = GetTimezoneDisplayName(deviceDateTime);
            var currentTimeZone = GetTimezoneDisplayName(currentDateTime);

            // Each value is the formatted time, a space and the display name chosen for that
            // specific moment.
            generatedReportInfo.Add("REPORT_DATE_TIME_LENGT", currentDateTime.ToString(_dateTimeFormat)+" "+ currentTimeZone);
            // The same start time text is stored under two keys because the template uses two
            // field names for it.
            generatedReportInfo.Add("START_DATE_TIME_LENGTH", deviceDateTime.ToString(_dateTimeFormat) + " " + deviceTimezone);
            generatedReportInfo.Add("START_DATE_LENGTH", deviceDateTime.ToString(_dateTimeFormat) + " " + deviceTimezone);
            generatedReportInfo.Add("LOGGER_NAME", parsedFile.Device.GetProperty("Description").GetPropertyValue().AsString);
            // The readout value is taken as text from reportDetails and given the caller's
            // _currentTimezone label rather than a computed display name. It fills two fields.
            generatedReportInfo.Add("READOUT_DATE_LEN", reportDetails["READOUT_DATE_LEN"]+" "+_currentTimezone);
            generatedReportInfo.Add("READOUT_DATE_TIME_LENGT", reportDetails["READOUT_DATE_LEN"] + " " + _currentTimezone);
            generatedReportInfo.Add("MODEL", UtilityMethods.ModelNameFromNumber(device.ModelNumber));
            // GetFormatedTime treats LoggingInterval as seconds, so 90 becomes "1m30s" and 3600
            // becomes "1h".
            generatedReportInfo.Add("LOGGING_INTERVAL", GetFormatedTime(parsedFile.LoggingInterval));
            generatedReportInfo.Add("SERIAL_NUMBER", device.SerialNumber);
            // The serial number fills two template fields.
            generatedReportInfo.Add("SERIAL_NUMBER_1", device.SerialNumber);
            // The count includes NaN readings of the first sensor channel. The summary table's
            // Count row skips them, so the two can differ.
            generatedReportInfo.Add("DATA_POINTS", sensorChannels.GetData().Count.ToString());

            return generatedReportInfo;
        }

        /// <summary>
        /// Alarm fields for models other than CX400, CX450, CX500 and RH. It covers temperature
        /// only, with separate high and low states. It also sets the colors of the state fields
        /// through SetAlarmColor.
        /// </summary>
        private Dictionary<string, string> GeneralAlarmInfoDefault(HOBOParsedFile parsedFile)
        {
            string defaultValue = "N/A";
            // The first sensor channel supplies the unit that FormatAlarmValue appends to both
            // limits.
            var sensorChannels = parsedFile.ChannelDataList.Where(x => x.GetSensorType() != SENSOR_TYPEID.TYPE_Event).FirstOrDefault();

            var alarmInfoDefault = new Dictionary<string, string>();

            //High and low alarm values
            // The CX models have an alarm channel; the others none, and no alarm values.
            string alarmChannel = UtilityMethods.GetAlarmSensorPropertiesForCX(parsedFile.Device, MeasurementType.Temperature.ToString())?.PropertyName;
            // When the device has no temperature alarm sensor, the tuple default leaves both
            // limits null. Every state then reads not triggered and both values fall back to N/A.
            var alarmValues = alarmChannel == null ? default : GetHighAndLowAlarmValues(parsedFile, alarmChannel, defaultValue, sensorChannels);

            //High Alarm Status and chart info
            bool isHighTempAlarmed = (alarmValues.HighAlarmValue != null) && parsedFile.ChannelDataList
                                                .Where(s => s.GetSensorType() == SENSOR_TYPEID.TYPE_Temperature)
                                                .Any(x => x.GetData()
                                                .Any(y => y.isAlarmed && y.value >= alarmValues.HighAlarmValue));

            //Low Alarm
            bool isLowTempAlarmed = (alarmValues.LowAlarmValue != null) && parsedFile.ChannelDataList
                                                .Where(s => s.GetSensorType() == SENSOR_TYPEID.TYPE_Temperature)
                                                .Any(x => x.GetData().Any(y => y.isAlarmed && y.value <= alarmValues.LowAlarmValue));
            //High Alarm
            string alarmNote = (isHighTempAlarmed | isLowTempAlarmed) ?
                                    _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_ALARMED.ToString())
                                    : _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_NOT_ALARMED.ToString());

            // The high state depends only on the high check, so a low alarm alone leaves ALARM_ST
            // not triggered.
            var alarmState = isHighTempAlarmed ? _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_TRIGGERED.ToString())
                                                : _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_NOT_TRIGGERED.ToString());

            var lowAlarmState = isLowTempAlarmed ? _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_TRIGGERED.ToString())
                                                : _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_NOT_TRIGGERED.ToString());

            // The limits are already in display units from GetHighAndLowAlarmValues. A null limit
            // shows as N/A.
            String alarmValue = FormatAlarmValue(alarmValues.HighAlarmValue, sensorChannels, defaultValue);
            String loalarmValue = FormatAlarmValue(alarmValues.LowAlarmValue, sensorChannels, defaultValue);
            // Raise-time properties are looked up by the alarm channel's name plus a fixed suffix.
            // A missing property gives a null time and an N/A duration.
            var sensorProperties = parsedFile.Device.GetProperty(alarmChannel + ".Sensor.Alarm.High.RaiseTime");
            double? highRaiseTime = sensorProperties?.GetPropertyValue()?.AsTimeSpan.TotalSeconds;
            // The comparison treats a stored value of 0 as cumulative. A missing property makes
            // the nullable comparison false, so it counts as single.
            bool isHighCumulative = parsedFile.Device.GetProperty(alarmChannel + ".Sensor.Alarm.High.HighRaiseTimeCumulative")?.GetPropertyValue().AsInteger8 == 0;
            double? lowRaiseTime = parsedFile.Device.GetProperty(alarmChannel + ".Sensor.Alarm.Low.RaiseTime")?.GetPropertyValue()?.AsTimeSpan.TotalSeconds;
            bool isLowCumulative = parsedFile.Device.GetProperty(alarmChannel + ".Sensor.Alarm.Low.LowRaiseTimeCumulative")?.GetPropertyValue()?.AsInteger8 == 0;
            
            //Set alarm color
            SetAlarmColor(isHighTempAlarmed, isLowTempAlarmed);

            alarmInfoDefault.Add("ALARM_NOTE", alarmNote);
            alarmInfoDefault.Add("ALARM_ST", alarmState);
            alarmInfoDefault.Add("LOALARM_ST", lowAlarmState);
            alarmInfoDefault.Add("HI_VALUE_WITH_UNITS", alarmValue);
            alarmInfoDefault.Add("LO_VALUE_WITH_UNITS", loalarmValue);
            // The cast to long drops fractional seconds. A raise time of 0 is shown as the
            // OUT_OF_RANGE text instead of a duration.
            alarmInfoDefault.Add("HIGH_ALARM_DURATION", (highRaiseTime != null) ? GetAlarmDuration((long)highRaiseTime, isHighCumulative) : defaultValue);
            alarmInfoDefault.Add("LOW_ALARM_DURATION", (lowRaiseTime != null) ? GetAlarmDuration((long)lowRaiseTime, isLowCumulative) : defaultValue);

            return alarmInfoDefault;
        }

        /// <summary>
        /// Alarm fields for CX400, CX500 and RH devices. The template has a single combined alarm
        /// state, so any period from GenerateAlarmData marks the logger alarmed. It also fills high
        /// and low counts, time in alarm, probe disconnect count and probe disconnect time.
        /// </summary>
        private Dictionary<string, string> GeneralAlarmInfoCX400(HOBOParsedFile parsedFile)
        {
            string defaultValue = "N/A";
            var sensorChannels = parsedFile.ChannelDataList.Where(x => x.GetSensorType() != SENSOR_TYPEID.TYPE_Event).FirstOrDefault();
            var alarmInfo = new Dictionary<string, string>();

            //High and low alarm values
            string alarmChannel = UtilityMethods.GetAlarmSensorPropertiesForCX(parsedFile.Device, MeasurementType.Temperature.ToString()).PropertyName;
            var alarmValues = GetHighAndLowAlarmValues(parsedFile, alarmChannel, defaultValue, sensorChannels);

            //Probe disconnect info
            var probedisconnectData = parsedFile.ChannelDataList.Where(x => x.GetEventSubCode() == 43).SelectMany(x => x.GetEventExportData());
            int probedisconnects = probedisconnectData != null ? probedisconnectData.Count() : 0;

            //Alarm Finding
            var alarmChannelsData = GenerateAlarmData(parsedFile);
            // Any period counts, including probe pulls and periods typed None, so a probe
            // disconnect alone marks the report alarmed.
            bool isAlarmed = (alarmChannelsData.Count > 0);
            // Counts are taken from period types, not from the number of trip events. A tripped
            // period whose readings never crossed a limit is typed None and is not counted.
            int noOfhighAlarm = alarmChannelsData.Where(x => x.Item3 == AlarmType.High).Count();
            int noOfLowAlarm = alarmChannelsData.Where(x => x.Item3 == AlarmType.Low).Count();
            // Adds the seconds of High and Low periods only. Probe pull time is reported
            // separately in PROBE_OUT.
            double totalAlarmTime = alarmChannelsData.Where(x => x.Item3 == AlarmType.High || x.Item3 == AlarmType.Low).Sum(y => y.Item4);

            // Probe disconnect time is computed only when the first sensor channel has readings,
            // because GetTimeElapedProbeDisconnected reads the first and last point of every
            // channel.
            var timeElapsedOutsideAlarm = sensorChannels.GetData().Count > 0 ? GetTimeElapedProbeDisconnected(parsedFile) : TimeSpan.FromSeconds(0);

            //Alarm State and chart info
            string alarmState = isAlarmed ? _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_TRIGGERED.ToString())
                                                : _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_NOT_TRIGGERED.ToString());
            //Alarm Comment
            string alarmNote = isAlarmed ? _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_ALARMED.ToString())
                                                : _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_NOT_ALARMED.ToString());

            String alarmValue = FormatAlarmValue(alarmValues.HighAlarmValue, sensorChannels, defaultValue);
            String loalarmValue = FormatAlarmValue(alarmValues.LowAlarmValue, sensorChannels, defaultValue);
            // These models have one raise time for the combined alarm, not separate high and low
            // values.
            var sensorProperties = parsedFile.Device.GetProperty(alarmChannel + ".Sensor.Alarm.RaiseTime");
            double? alarmRaiseTime = sensorProperties?.GetPropertyValue()?.AsTimeSpan.TotalSeconds;
            var cummalativeAlarm = parsedFile.Device.GetProperty(alarmChannel + ".Sensor.Alarm.RaiseTimeCumulative");
            // A stored 0 means cumulative, and a missing property counts as single.
            bool isHighCumulative = (cummalativeAlarm != null) ? cummalativeAlarm.GetPropertyValue().AsInteger8 == 0 : false;

            //Set alarm color
            SetAlarmColorForCX400(isAlarmed);

            alarmInfo.Add("ALARM_NOTE", alarmNote);
            // This path fills ALARM_STATE, while the other two paths fill ALARM_ST and LOALARM_ST,
            // because each model group uses its own template from GetPDFTemplateName.
            alarmInfo.Add("ALARM_STATE", alarmState);
            alarmInfo.Add("HI_ALARM_COUNT", noOfhighAlarm.ToString());
            alarmInfo.Add("HI_VALUE_WITH_UNITS", alarmValue);
            alarmInfo.Add("LO_ALARM_COUNT", noOfLowAlarm.ToString());
            alarmInfo.Add("LO_VALUE_WITH_UNITS", loalarmValue);
            alarmInfo.Add("DISCNCT_CT", probedisconnects.ToString());
            alarmInfo.Add("DURATION", (alarmRaiseTime != null) ? GetAlarmDuration((long)alarmRaiseTime, isHighCumulative) : defaultValue);
            // Convert.ToInt64 rounds the summed seconds to the nearest whole second, so 5400 gives
            // "1h30m".
            alarmInfo.Add("TIME_OUT", GetFormatedTime(Convert.ToInt64(totalAlarmTime)));
            alarmInfo.Add("PROBE_OUT", GetFormatedTime(Convert.ToInt64(timeElapsedOutsideAlarm.TotalSeconds)));
            
            return alarmInfo;
        }

        /// <summary>
        /// Alarm fields for CX450 devices, which have a temperature channel and a humidity channel,
        /// each with high and low limits. States use the same flagged-reading rule as
        /// GeneralAlarmInfoDefault. Counts and times come from GenerateAlarmData periods split by
        /// ordinal: 1 for temperature and 2 for RH.
        /// </summary>
        private Dictionary<string, string> GeneraAlarmInfoForCX450(HOBOParsedFile parsedFile)
        {
            string defaultValue = "N/A";

            // First calls on this sequence below require at least one temperature channel and one
            // humidity channel, or they throw.
            var alarmSensorChannels = parsedFile.ChannelDataList.Where(x => x.GetSensorType() != SENSOR_TYPEID.TYPE_Event);

            //High and low alarm values
            string tempAlarmChannel = UtilityMethods.GetAlarmSensorPropertiesForCX(parsedFile.Device, MeasurementType.Temperature.ToString()).PropertyName;
            string rhAlarmChannel = UtilityMethods.GetAlarmSensorPropertiesForCX(parsedFile.Device, MeasurementType.RH.ToString()).PropertyName;
            // Each limit pair is converted and formatted with its own sensor's unit, temperature
            // against the first temperature channel and RH against the first humidity channel.
            var alarmValues = GetHighAndLowAlarmValues(parsedFile, tempAlarmChannel, defaultValue,
                                                            alarmSensorChannels.First(x => x.GetSensorType() == SENSOR_TYPEID.TYPE_Temperature));
            var alarmRHValues = GetHighAndLowAlarmValues(parsedFile, rhAlarmChannel, defaultValue,
                                                            alarmSensorChannels.First(x => x.GetSensorType() == SENSOR_TYPEID.TYPE_Humidity));

            //High Alarm Status and chart info
            bool isHighTempAlarmed = (alarmValues.HighAlarmValue != null) && parsedFile.ChannelDataList
                                                .Where(s => s.GetSensorType() == SENSOR_TYPEID.TYPE_Temperature)
                                                .Any(x => x.GetData()
                                                .Any(y => y.isAlarmed && y.value >= alarmValues.HighAlarmValue));

            //Low Alarm
            bool isLowTempAlarmed = (alarmValues.LowAlarmValue != null) && parsedFile.ChannelDataList
                                                .Where(s => s.GetSensorType() == SENSOR_TYPEID.TYPE_Temperature)
                                                .Any(x => x.GetData().Any(y => y.isAlarmed && y.value <= alarmValues.LowAlarmValue));
            //High RH
            bool isHighRHAlarmed = (alarmRHValues.HighAlarmValue != null) && parsedFile.ChannelDataList
                                                .Where(s => s.GetSensorType() == SENSOR_TYPEID.TYPE_Humidity)
                                                .Any(s => s.GetData()
                                                .Any(y => y.isAlarmed && y.value >= alarmRHValues.HighAlarmValue));

            //Low Alarm
            bool isLowRHAlarmed = (alarmRHValues.LowAlarmValue != null) && parsedFile.ChannelDataList
                                                .Where(s => s.GetSensorType() == SENSOR_TYPEID.TYPE_Humidity)
                                                .Any(x => x.GetData().Any(y => y.isAlarmed && y.value <= alarmRHValues.LowAlarmValue));

            //High Alarm
            string alarmNote = (isHighTempAlarmed | isLowTempAlarmed | isHighRHAlarmed | isLowRHAlarmed) ?
                                    _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_ALARMED.ToString())
                                    : _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_NOT_ALARMED.ToString());

            var alarmState = isHighTempAlarmed ? _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_TRIGGERED.ToString())
                                                : _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_NOT_TRIGGERED.ToString());

            var lowAlarmState = isLowTempAlarmed ? _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_TRIGGERED.ToString())
                                                : _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_NOT_TRIGGERED.ToString());

            var rhAlarmState = isHighRHAlarmed ? _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_TRIGGERED.ToString())
                                                : _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_NOT_TRIGGERED.ToString());
            var rhLoAlarmState = isLowRHAlarmed ? _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_TRIGGERED.ToString())
                                                : _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_NOT_TRIGGERED.ToString());
            

            //Max and min values
            String alarmValue = FormatAlarmValue(alarmValues.HighAlarmValue,
                                                    alarmSensorChannels.First(s => s.GetSensorType() == SENSOR_TYPEID.TYPE_Temperature),
                                                    defaultValue);
            String loalarmValue = FormatAlarmValue(alarmValues.LowAlarmValue,
                                                    alarmSensorChannels.First(s => s.GetSensorType() == SENSOR_TYPEID.TYPE_Temperature),
                                                    defaultValue);

            String rhAlarmValue = FormatAlarmValue(alarmRHValues.HighAlarmValue,
                                                    alarmSensorChannels.First(s => s.GetSensorType() == SENSOR_TYPEID.TYPE_Humidity),
                                                    defaultValue);
            String rhLoAlarmValue = FormatAlarmValue(alarmRHValues.LowAlarmValue,
                                                    alarmSensorChannels.First(s => s.GetSensorType() == SENSOR_TYPEID.TYPE_Humidity),
                                                    defaultValue);

            //Alarm Durations
            var highRaiseTime = parsedFile.Device.GetProperty(tempAlarmChannel + ".Sensor.Alarm.High.RaiseTime")?.GetPropertyValue()?.AsTimeSpan.TotalSeconds;
            var highRaiseCumulative = parsedFile.Device.GetProperty(tempAlarmChannel + ".Sensor.Alarm.High.HighRaiseTimeCumulative");
            var lowRaiseTime = parsedFile.Device.GetProperty(tempAlarmChannel + ".Sensor.Alarm.Low.RaiseTime")?.GetPropertyValue()?.AsTimeSpan.TotalSeconds;
            var lowRaisecumulative = parsedFile.Device.GetProperty(tempAlarmChannel + ".Sensor.Alarm.Low.LowRaiseTimeCumulative");

            var highRaiseTimeRH = parsedFile.Device.GetProperty(rhAlarmChannel + ".Sensor.Alarm.High.RaiseTime")?.GetPropertyValue()?.AsTimeSpan.TotalSeconds;
            var highRaiseCumulativeRH = parsedFile.Device.GetProperty(rhAlarmChannel + ".Sensor.Alarm.High.HighRaiseTimeCumulative");
            var lowRaiseTimeRH = parsedFile.Device.GetProperty(rhAlarmChannel + ".Sensor.Alarm.Low.RaiseTime")?.GetPropertyValue()?.AsTimeSpan.TotalSeconds;
            var lowRaisecumulativeRH = parsedFile.Device.GetProperty(rhAlarmChannel + ".Sensor.Alarm.Low.LowRaiseTimeCumulative");

            // A stored value of 0 means cumulative. A missing property gives a null that compares
            // false, so the alarm is shown as single.
            var isHighCumulative = highRaiseCumulative?.GetPropertyValue().AsInteger8 == 0;
            var isLowCumulative = lowRaisecumulative?.GetPropertyValue().AsInteger8 == 0;
            var isHighCumulativeRH = highRaiseCumulativeRH?.GetPropertyValue().AsInteger8 == 0;
            var isLowCumulativeRH = lowRaisecumulativeRH?.GetPropertyValue().AsInteger8 == 0;

            //Alarm Count and time outside alarm
            var alarmChannelsData = GenerateAlarmData(parsedFile);
            // Selects High periods on ordinal 1, the temperature rows. Two such periods of 600 s
            // and 900 s give a count of 2 and a HI_TIME_OUT of "25m".
            var hi_alarm_count = alarmChannelsData?.Where(x => x.Item3 == AlarmType.High && x.Item7 == 1);
            int noOfhighAlarm = 0;
            double noOfhighTotalAlarmTime = 0;
            if ((hi_alarm_count?.Count() ?? 0) > 0) {
                noOfhighAlarm = hi_alarm_count.Count();
                noOfhighTotalAlarmTime = hi_alarm_count.Sum(x => x.Item4);
            }
            // Selects Low periods on ordinal 1. Probe pull rows also carry ordinal 1 but are typed
            // ProbePull, so they are left out of both temperature counts.
            var lo_alarm_count = alarmChannelsData?.Where(x => x.Item3 == AlarmType.Low && x.Item7 == 1);
            int noOfLowalarm = 0;
            double noOfLowTotalAlarmTime = 0;
            if ((lo_alarm_count?.Count() ?? 0) > 0)
            {
                noOfLowalarm = lo_alarm_count.Count();
                noOfLowTotalAlarmTime = lo_alarm_count.Sum(x => x.Item4);
            }

            // Ordinal 2 selects periods built from RH trip and clear events.
            var hi_RH_alarm_count = alarmChannelsData?.Where(x => x.Item3 == AlarmType.High && x.Item7 == 2);
            int noOfhighRHAlarm = 0;
            double noOfhighTotalRHAlarmTime = 0;
            if ((hi_RH_alarm_count?.Count() ?? 0) > 0)
            {
                noOfhighRHAlarm = hi_RH_alarm_count.Count();
                noOfhighTotalRHAlarmTime = hi_RH_alarm_count.Sum(x => x.Item4);
            }
            var lo_RH_alarm_count = alarmChannelsData?.Where(x => x.Item3 == AlarmType.Low && x.Item7 == 2);
            int noOfLowRHalarm = 0;
            double noOfLowTotalRHAlarmTime = 0;
            if ((lo_RH_alarm_count?.Count() ?? 0) > 0)
            {
                noOfLowRHalarm = lo_RH_alarm_count.Count();
                noOfLowTotalRHAlarmTime = lo_RH_alarm_count.Sum(x => x.Item4);
            }

            //Set alarm color
            SetAlarmColorForCX450(isHighTempAlarmed, isLowTempAlarmed, isHighRHAlarmed, isLowRHAlarmed);

            var alarmInfo = new Dictionary<string, string>();
            alarmInfo.Add("ALARM_NOTE", alarmNote);
            alarmInfo.Add("ALARM_ST", alarmState);
            alarmInfo.Add("LOALARM_ST", lowAlarmState);

            alarmInfo.Add("HI_VALUE_WITH_UNITS", alarmValue);
            alarmInfo.Add("LO_VALUE_WITH_UNITS", loalarmValue);

            alarmInfo.Add("HIGH_ALARM_DURATION", (highRaiseTime != null) ? GetAlarmDuration((long)highRaiseTime, isHighCumulative) : defaultValue);
            alarmInfo.Add("LOW_ALARM_DURATION", (lowRaiseTime != null) ? GetAlarmDuration((long)lowRaiseTime, isLowCumulative) : defaultValue);

            alarmInfo.Add("HI_ALARM_COUNT", noOfhighAlarm.ToString());
            alarmInfo.Add("LO_ALARM_COUNT", noOfLowalarm.ToString());

            alarmInfo.Add("HI_TIME_OUT", GetFormatedTime((long)noOfhighTotalAlarmTime));
            alarmInfo.Add("LO_TIME_OUT", GetFormatedTime((long)noOfLowTotalAlarmTime));
            // For this model, time in alarm is split into HI_TIME_OUT and LO_TIME_OUT, and the
            // combined field is always N/A.
            alarmInfo.Add("TIME_OUT", $"{defaultValue}");
            //rh alarm
            alarmInfo.Add("RH_ALARM_ST", rhAlarmState);
            alarmInfo.Add("RH_LOALARM_ST", rhLoAlarmState);

            alarmInfo.Add("RH_HI_VALUE_W_UNITS", rhAlarmValue);
            alarmInfo.Add("RH_LO_VALUE_W_UNITS", rhLoAlarmValue);

            alarmInfo.Add("RH_HIGH_ALARM_DURATION", (highRaiseTimeRH != null) ? GetAlarmDuration((long)highRaiseTimeRH, isHighCumulativeRH) : defaultValue);
            alarmInfo.Add("RH_LOW_ALARM_DURATION", (lowRaiseTimeRH != null) ? GetAlarmDuration((long)lowRaiseTimeRH, isLowCumulativeRH) : defaultValue);

            alarmInfo.Add("RH_HI_ALRM_CNT", noOfhighRHAlarm.ToString());
            alarmInfo.Add("RH_LO_ALRM_CNT", noOfLowRHalarm.ToString());

            alarmInfo.Add("RH_HI_TM_OT", GetFormatedTime((long)noOfhighTotalRHAlarmTime));
            alarmInfo.Add("RH_LO_TM_OT", GetFormatedTime((long)noOfLowTotalRHAlarmTime));

            return alarmInfo;
        }

        /// <summary>
        /// Puts every key into either the red list or the green list, depending on its flag, and
        /// applies green before red. The note and combined state turn red when any of the four
        /// alarms fired.
        /// </summary>
        private void SetAlarmColorForCX450(bool isHighTempAlarmed, bool isLowTempAlarmed, bool isHighRHAlarmed, bool isLowRHAlarmed)
        {
            List<string> redStrings = new List<string>();
            List<string> greenStrings = new List<string>();

            //High Alarm
            if (isHighTempAlarmed | isLowTempAlarmed | isHighRHAlarmed | isLowRHAlarmed)
            {
                redStrings.Add("ALARM_NOTE");
                redStrings.Add("ALARM_STATE");
            }
            else {
                greenStrings.Add("ALARM_NOTE");
                greenStrings.Add("ALARM_STATE");
            }

            if (isHighTempAlarmed)
            {
                redStrings.Add("ALARM_ST");
            }
            else {
                greenStrings.Add("ALARM_ST");
            }

            //Low Alarm
            if (isLowTempAlarmed)
            {
                redStrings.Add("LOALARM_ST");
            }
            else {
                greenStrings.Add("LOALARM_ST");
            }

            if (isHighRHAlarmed)
            {
                redStrings.Add("RH_ALARM_ST");
            }
            else {
                greenStrings.Add("RH_ALARM_ST");
            }

            //Low RH
            if (isLowRHAlarmed)
            {
                redStrings.Add("RH_LOALARM_ST");
            }
            else {
                greenStrings.Add("RH_LOALARM_ST");
            }

            _pdfGenerationService.SetColorToStrings(greenStrings, TextColor.Green);
            _pdfGenerationService.SetColorToStrings(redStrings, TextColor.Red);
        }

        /// <summary>
        /// The single list is colored red when alarmed and green otherwise, whatever its name
        /// suggests.
        /// </summary>
        private void SetAlarmColorForCX400(bool isAlarmed)
        {
            List<string> redStrings = new List<string>();
            redStrings.Add("ALARM_NOTE");
            redStrings.Add("ALARM_STATE");
            TextColor textColor = isAlarmed ? TextColor.Red : TextColor.Green;
            _pdfGenerationService.SetColorToStrings(redStrings, textColor);
        }

        /// <summary>
        /// Two-alarm variant of SetAlarmColorForCX450. The note turns red when either alarm fired,
        /// and each state field follows its own flag.
        /// </summary>
        private void SetAlarmColor(bool isHighTempAlarmed, bool isLowTempAlarmed)
        {
            List<string> redStrings = new List<string>();
            List<string> greenStrings = new List<string>();

            //High Alarm
            if (isHighTempAlarmed | isLowTempAlarmed)
            {
                redStrings.Add("ALARM_NOTE");
            }
            else {
                greenStrings.Add("ALARM_NOTE");
            }

            if (isHighTempAlarmed)
            {
                redStrings.Add("ALARM_ST");
            }
            else {
                greenStrings.Add("ALARM_ST");
            }

            //Low Alarm
            if (isLowTempAlarmed)
            {
                redStrings.Add("LOALARM_ST");
            }
            else {
                greenStrings.Add("LOALARM_ST");
            }

            _pdfGenerationService.SetColorToStrings(greenStrings, TextColor.Green);
            _pdfGenerationService.SetColorToStrings(redStrings, TextColor.Red);
        }

        /// <summary>
        /// Builds the summary statistics table. Column 1 holds the row labels and each sensor
        /// channel gets one further column. The rows are title, channel name, count, mean, standard
        /// deviation, minimum and maximum. Temperature channels also get a mean kinetic temperature
        /// in row 8, which has no label cell in column 1.
        /// </summary>
        private PDFTable GenerateSummaryStatisticsReport(HOBOParsedFile parsedFile)
        {
            string defaultValue = "--";
            var allChannels = parsedFile.ChannelDataList;
            var sensorChannels = allChannels.Where(c => c.GetSensorType() != SENSOR_TYPEID.TYPE_Event).ToList();
            // With a page width of 600, the table spans 360, the margin is 45, and two channels
            // split the table into three columns of 120.
            var tableWidth = _templateDimensions.Item2;
            var columnWidth = tableWidth * (0.6);
            var rightMargin = tableWidth * (0.075);
            var topMargin = PDFTable.PageTopMargin;
            var noOfdataRows = sensorChannels.Count;
            // The row count is used as the column count in GetCellDefaultWidths. One label column
            // plus one column per channel gives the same number.
            var noOfRows = 1 + noOfdataRows;
            var pdfTable = new PDFTable(rightMargin, topMargin, GetCellDefaultWidths(columnWidth, noOfRows));
            var rowStart = 1;
            var columnStart = 1;
            pdfTable.AddCell(rowStart, columnStart, new PDFTableCell(_resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_SUMMARY_STATISTICS.ToString()), bold: true));
            pdfTable.AddCell(rowStart + 1, columnStart, new PDFTableCell(_resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_CHANNEL.ToString()), bold: true));
            pdfTable.AddCell(rowStart + 2, columnStart, new PDFTableCell(_resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_COUNT.ToString()), alignment: PDFCellAlignment.LEFT));
            pdfTable.AddCell(rowStart + 3, columnStart, new PDFTableCell(_resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_MEAN.ToString()), alignment: PDFCellAlignment.LEFT));
            pdfTable.AddCell(rowStart + 4, columnStart, new PDFTableCell(_resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_STD_DEV.ToString()), alignment: PDFCellAlignment.LEFT));
            pdfTable.AddCell(rowStart + 5, columnStart, new PDFTableCell(_resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_MIN.ToString()), alignment: PDFCellAlignment.LEFT));
            pdfTable.AddCell(rowStart + 6, columnStart, new PDFTableCell(_resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_MAX.ToString()), alignment: PDFCellAlignment.LEFT));
            for (int i = 0; i < sensorChannels.Count; i++)
            {
                var sensorChannel = sensorChannels.ElementAt(i);
                columnStart += 1;
                var allChannelsData = sensorChannel.GetData();
                // NaN readings are excluded from every statistic in this column, including the
                // count.
                var allDataPoints = allChannelsData.Where(x => !Double.IsNaN(x.value));

                pdfTable.AddCell(rowStart + 1, columnStart, new PDFTableCell(GetChannelLongName(sensorChannel,us_units), bold: true));
                pdfTable.AddCell(rowStart + 2, columnStart, new PDFTableCell(allDataPoints.Count().ToString(), alignment: PDFCellAlignment.RIGHT));
                // The mean is formatted with "##.00", so 21.456 becomes "21.46". A channel without
                // valid readings shows "--".
                pdfTable.AddCell(rowStart + 3, columnStart, new PDFTableCell((allDataPoints != null) && (allDataPoints.Count() > 0) ? allDataPoints.Average(c => c.value).ToString("##.00") : defaultValue, alignment: PDFCellAlignment.RIGHT));

                // The standard deviation needs at least two valid readings. With one or none, the
                // cell shows "--".
                pdfTable.AddCell(rowStart + 4, columnStart, new PDFTableCell((allDataPoints != null) && (allDataPoints.Count() > 1) ? UtilityMethods.CalculateStandardDeviation(allDataPoints.Select(c => c.value).ToList()).ToString("##.00") : defaultValue, alignment: PDFCellAlignment.RIGHT));
                pdfTable.AddCell(rowStart + 5, columnStart, new PDFTableCell((allDataPoints != null) && (allDataPoints.Count() > 0) ? allDataPoints.Min(c => c.value).ToString("##.00") : defaultValue, alignment: PDFCellAlignment.RIGHT));
                pdfTable.AddCell(rowStart + 6, columnStart, new PDFTableCell((allDataPoints != null) && (allDataPoints.Count() > 0) ? allDataPoints.Max(c => c.value).ToString("##.00") : defaultValue, alignment: PDFCellAlignment.RIGHT));
                // Mean kinetic temperature is computed only for temperature channels and only when
                // readings exist. Other channels leave row 8 empty.
                if (sensorChannel.GetSensorType() == SENSOR_TYPEID.TYPE_Temperature)
                    pdfTable.AddCell(rowStart + 7, columnStart, new PDFTableCell((allDataPoints.Count() <= 0 ? null : GetMeanKineticTemprature(allDataPoints))?.ToString("##.00") ?? defaultValue, alignment: PDFCellAlignment.RIGHT));
            }

            return pdfTable;
        }

       

        /// <summary>
        /// Builds the audit table of start, stop, sub code 47 and sub code 7 events and of user
        /// events, sorted by the time of their paired data point. It returns null when no such
        /// events exist, and the caller then skips the table. Its top margin places it 100 below
        /// the summary table on the same page.
        /// </summary>
        private PDFTable GenerateAuditReport(HOBOParsedFile parsedFile)
        {
            string defaultValue = "--";
            var allChannels = parsedFile.ChannelDataList;
            var eventChannels = allChannels.Where(c => c.GetSensorType() == SENSOR_TYPEID.TYPE_Event).ToList();
            // Each event channel pairs its events with chart points. The tuple keeps the point so
            // that rows can be sorted by its time.
            var data = eventChannels
                .SelectMany(e => e.DataAndEventsPair().Select(d => (ChannelData: e, DataPoint: d.chartPoint, Event: d.eventEntry)))
                .Where(d => d.Event.SubCode == HOBOEvent.STARTED || d.Event.SubCode == HOBOEvent.STOPPED || d.Event.SubCode== 47 || d.Event.SubCode == 7 || d.Event is CXUserHOBOEventExportEntry)
                .OrderBy(d => d.DataPoint.time);
            var eventsChannels = data.ToList();
            if (eventsChannels.Count == 0)
                return null;

            // When any user event is a start override, plain STARTED events are dropped from the
            // table below so that the start is not listed twice.
            var hasStartOverride = eventsChannels.Where(x => x.Event is CXUserHOBOEventExportEntry)
                .Any(x => ((CXUserHOBOEventExportEntry)x.Event).EventType == CXUserEventType.StartOverride);

            double tableWidth = _templateDimensions.Item2;
            var width = tableWidth * 0.85;
            double leftMargin = tableWidth * (0.075);
            // The table sits 100 below the position of the last table added, which is the summary
            // table at this point.
            double topMargin = _yPositonPointer + 100;
            var columns = 5;
            // The five fractions add up to 1.0. With a page width of 600, the table spans 510 and
            // the date column gets 96.9.
            double[] headerWidths = new double[] { 0.19, 0.11, 0.270, 0.215, 0.215 };
            PDFTable eventsTable = new PDFTable(leftMargin, topMargin, GetCustomCustomWidths(width, columns, headerWidths));

            int yIndex = 1;
            eventsTable.AddCell(yIndex, 1, new PDFTableCell(_resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_AUDIT_REPORT.ToString()) + " " + _currentTimezone, bold: true));
            yIndex++;
            eventsTable.AddCell(yIndex, 1, new PDFTableCell(_resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_DATE_TIME.ToString()), bold: true, alignment: PDFCellAlignment.CENTER));
            eventsTable.AddCell(yIndex, 2, new PDFTableCell(_resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_EVENT.ToString()), bold: true, alignment: PDFCellAlignment.CENTER));
            eventsTable.AddCell(yIndex, 3, new PDFTableCell(_resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_EMAIL.ToString()), bold: true, alignment: PDFCellAlignment.CENTER));
            eventsTable.AddCell(yIndex, 4, new PDFTableCell(_resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_LATITUDE.ToString()), bold: true, alignment: PDFCellAlignment.CENTER));
            eventsTable.AddCell(yIndex, 5, new PDFTableCell(_resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_LONGITUDE.ToString()), bold: true, alignment: PDFCellAlignment.CENTER));
            foreach (var item in eventsChannels)
            {
                string latitude = defaultValue, longitude = defaultValue, emailAddress = defaultValue;
                var eventTime = item.DataPoint.time;
                // The check runs per row, so only STARTED rows are skipped. Stop and user rows
                // still appear.
                if (item.Event.SubCode == HOBOEvent.STARTED && hasStartOverride)
                    continue;
                // User events supply their own email, location and time. Other events keep "--"
                // and the data point time.
                if (item.Event is CXUserHOBOEventExportEntry)
                {
                    var userEvent = (CXUserHOBOEventExportEntry)item.Event;
                    latitude = GetLocationString(userEvent.Latitude);
                    longitude = GetLocationString(userEvent.Longitude);
                    emailAddress = string.IsNullOrEmpty(userEvent.EmailAddress) ? "--" : userEvent.EmailAddress;
                    // A user event shows its own EventTime, but its position in the table still
                    // follows the data point time used for sorting.
                    eventTime = userEvent.EventTime;
                }
                yIndex++;
                eventsTable.AddCell(yIndex, 1, new PDFTableCell($"{eventTime.ToString(_dateTimeFormat)}", alignment: PDFCellAlignment.RIGHT));
                eventsTable.AddCell(yIndex, 2, new PDFTableCell(GetEventString(item.Event), alignment: PDFCellAlignment.LEFT));
                eventsTable.AddCell(yIndex, 3, new PDFTableCell($"{ emailAddress }", alignment: PDFCellAlignment.LEFT));
                eventsTable.AddCell(yIndex, 4, new PDFTableCell($"{latitude }", alignment: PDFCellAlignment.RIGHT));
                eventsTable.AddCell(yIndex, 5, new PDFTableCell($"{longitude }", alignment: PDFCellAlignment.RIGHT));
            }

            return eventsTable;
        }
        
        /// <summary>
        /// Builds the daily minimum, maximum and average table. CX450 devices use all sensor
        /// channels, CX500 only ordinal 2 and other models only ordinal 1. It returns null when
        /// those channels hold no readings, and then no page is used.
        /// </summary>
        private PDFTable GenerateDailyStatisticsReport(HOBOParsedFile parsedFile)
        {
            string defaultValue = "--";
            var allChannels = parsedFile.ChannelDataList;
            List<ChannelData> sensorChannels;
            if (parsedFile.Device.ModelNumber == (short)DeviceTypes.CX450)
            {
                sensorChannels = allChannels.Where(c => c.GetSensorType() != SENSOR_TYPEID.TYPE_Event).ToList();
            }
            else {
                int channel = (parsedFile.Device.ModelNumber == (short)DeviceTypes.CX500) ? 2 : 1;
                sensorChannels = allChannels.Where(c => c.GetSensorType() != SENSOR_TYPEID.TYPE_Event && c.GetOrdinal() == channel).ToList();
            }

            // The sum covers every chosen channel, so the table is built if any one of them has
            // readings.
            if (sensorChannels.Sum(x => x.GetData().Count) == 0)
                return null;

            //Get data into a structure that can represent and organize all the data
            var dailyStats = new List<List<(DateTime Date, double? Min, double? Max, double? Avg)>>();
            // Groups each channel's readings by calendar date. Nullable Min, Max and Average
            // return null for a day whose readings are all NaN, and those cells show "--".
            sensorChannels.ForEach(c =>
            {
                dailyStats.Add(c.GetData()
                .GroupBy(dataPoint => dataPoint.time.Date)
                .Select(statsTable => (Date: statsTable.Key,
                    Min: statsTable.Where(x => !double.IsNaN(x.value)).Min(x => (double?)x.value), Max: statsTable.Where(x => !double.IsNaN(x.value)).Max(x => (double?)x.value), Avg: statsTable.Where(x => !double.IsNaN(x.value)).Average(x => (double?)x.value)))
                .ToList());
            });

            //Page width
            var tableWidth = _templateDimensions.Item2;
            //Table width
            var width = tableWidth * 0.85;
            var leftMargin = tableWidth * (0.075);
            var topMargin = PDFTable.PageTopMargin;
            // The table has one date column and three columns per channel, so two channels give
            // seven columns.
            var columns = 1 + (sensorChannels.Count * 3);

            var pdfTable = new PDFTable(leftMargin, topMargin, GetCellDefaultWidths(width, columns));

            var rowStart = 1;

            pdfTable.AddCell(rowStart, 1, new PDFTableCell(_resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_DATE.ToString()) + " " + _currentTimezone, bold: true));
            rowStart++;

            for (int i = 0; i < sensorChannels.Count; i++)
            {
                var sensorChannel = sensorChannels.ElementAt(i);
                // Channel i fills columns 3i+2 to 3i+4 after the shared date column. Channel 0
                // uses columns 2 to 4 and channel 1 uses columns 5 to 7.
                var columnStart = i == 0 ? 1 : (i * 3) + 1;
                if (i == 0)
                {
                    // The date header is written only for the first channel and is literal text,
                    // not a resource string.
                    pdfTable.AddCell(rowStart, columnStart, new PDFTableCell("Date", bold: true));
                }
                string minimumString = _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_MINIMUM.ToString()) + " " + GetChannelName(sensorChannel, us_units);
                pdfTable.AddCell(rowStart, columnStart + 1, new PDFTableCell(minimumString, bold: true));
                string maximumString = _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_MAXIMUM.ToString()) + " " + GetChannelName(sensorChannel, us_units);
                pdfTable.AddCell(rowStart, columnStart + 2, new PDFTableCell(maximumString, bold: true));
                string averageString = _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_AVERAGE.ToString()) + " " + GetChannelName(sensorChannel, us_units);
                pdfTable.AddCell(rowStart, columnStart + 3, new PDFTableCell(averageString, bold: true));

                // Data rows start at row 3 for every channel. Dates come only from channel 0, so
                // rows line up only when all channels cover the same days.
                var yIndex = rowStart + 1;
                foreach (var data in dailyStats[i])
                {
                    if (i == 0)
                    {
                        // The daily label uses the full month name, unlike the abbreviated month
                        // in _dateTimeFormat.
                        pdfTable.AddCell(yIndex, columnStart, new PDFTableCell(data.Date.ToString("dd-MMMM-yyyy") ?? "", alignment: PDFCellAlignment.CENTER));
                    }

                    // Values use "##.00", so a minimum of 3.456 shows as "3.46".
                    pdfTable.AddCell(yIndex, columnStart + 1, new PDFTableCell(data.Min != null ? ((double)data.Min).ToString("##.00") ?? "" : defaultValue, alignment: PDFCellAlignment.CENTER));
                    pdfTable.AddCell(yIndex, columnStart + 2, new PDFTableCell(data.Max != null ? ((double)data.Max).ToString("##.00") ?? "" : defaultValue, alignment: PDFCellAlignment.CENTER));
                    pdfTable.AddCell(yIndex, columnStart + 3, new PDFTableCell(data.Avg != null ? ((double)data.Avg).ToString("##.00") ?? "" : defaultValue, alignment: PDFCellAlignment.CENTER));
                    yIndex += 1;
                }
            }

            return pdfTable;
        }

        /// <summary>
        /// Builds the alarm period tables from GenerateAlarmData and returns an empty list when
        /// there are none. CX450 gets one table for ordinal 1 periods and, if any exist, a second
        /// for ordinal 2 periods. Other models get one table with all periods, and CX400, CX500 and
        /// RH devices add a sixth column for a second peak.
        /// </summary>
        private List<PDFTable> GenerateAlarmReport(HOBOParsedFile parsedFile)
        {
            var pdfTables = new List<PDFTable>();
            var allChannels = parsedFile.ChannelDataList;
            var sensorChannels = allChannels.Where(s => s.GetSensorType() != SENSOR_TYPEID.TYPE_Event).ToList();
            var alarmChannelsData = GenerateAlarmData(parsedFile);

            if (alarmChannelsData.Count == 0)
                return pdfTables;

            double tableWidth = _templateDimensions.Item2;
            double width = tableWidth * 0.85;
            double leftMargin = tableWidth * (0.075);
            double topMargin = PDFTable.PageTopMargin;
            // CX400, CX500 and RH devices get a sixth column for the secondary peak computed in
            // GenerateAlarmData.
            int columns = ((parsedFile.Device.ModelNumber == (short)DeviceTypes.CX400) || (parsedFile.Device.ModelNumber == (short)DeviceTypes.CX500) || (parsedFile.Device.ModelNumber == (short)DeviceTypes.RH)) ? 6 : 5;
            PDFTable alarmchannelsTable = new PDFTable(leftMargin, topMargin, GetCellDefaultWidths(width, columns));
            int yIndex = 1;
            String pdffile_alarm_channel = (parsedFile.Device.ModelNumber == (short)DeviceTypes.CX400) || (parsedFile.Device.ModelNumber == (short)DeviceTypes.CX500) || (parsedFile.Device.ModelNumber == (short)DeviceTypes.RH) ? _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_ALARM_CHANNEL_2.ToString()) : _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_ALARM_CHANNEL.ToString());
            String pdffile_alarm_channel_2 = (parsedFile.Device.ModelNumber == (short)DeviceTypes.CX400) || (parsedFile.Device.ModelNumber == (short)DeviceTypes.CX500) || (parsedFile.Device.ModelNumber == (short)DeviceTypes.RH)? _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_ALARM_CHANNEL_2_END.ToString()) : _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_ALARM_CHANNEL_END.ToString());
            // The title cell uses a different resource for CX450 than for other models. Both get
            // the zone label.
            alarmchannelsTable.AddCell(yIndex, 1, new PDFTableCell((parsedFile.Device.ModelNumber == (short)DeviceTypes.CX450) ? _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_TIME_CHANNEL_1.ToString()) + " " + _currentTimezone : _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_ALARMS.ToString()) + " " + _currentTimezone, bold: true));
            yIndex++;
            alarmchannelsTable.AddCell(yIndex, 1, new PDFTableCell(pdffile_alarm_channel, bold: true));
            alarmchannelsTable.AddCell(yIndex, 2, new PDFTableCell(pdffile_alarm_channel_2, bold: true));
            alarmchannelsTable.AddCell(yIndex, 3, new PDFTableCell(_resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_ALARM_TYPE.ToString()), bold: true));
            alarmchannelsTable.AddCell(yIndex, 4, new PDFTableCell(_resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_DURATION.ToString()), bold: true));
            // The peak header takes its name and unit from the first sensor channel, and the sixth
            // column uses the same channel name.
            alarmchannelsTable.AddCell(yIndex, 5, new PDFTableCell(_resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_PEAK_1.ToString()) + " " + GetChannelName(sensorChannels.ElementAt(0), us_units), bold: true));
            if (((parsedFile.Device.ModelNumber == (short)DeviceTypes.CX400) || (parsedFile.Device.ModelNumber == (short)DeviceTypes.CX500) || (parsedFile.Device.ModelNumber == (short)DeviceTypes.RH)))
            {
                alarmchannelsTable.AddCell(yIndex, 6, new PDFTableCell(_resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_PEAK_2.ToString()) + " " + GetChannelName(sensorChannels.ElementAt(0), us_units), bold: true));
            }

            IEnumerable<(DateTime startTime, DateTime endTime, AlarmType alarmType, 
            double duration, double maxValue, double minValue, int ordinal, (double max, double min) Secondary)> rows;
            if(parsedFile.Device.ModelNumber != (short)DeviceTypes.CX450)
            {
                // For non-CX450 models the table lists every period, including RH and probe pull
                // rows.
                rows = alarmChannelsData;
            }
            else
            {
                rows = alarmChannelsData.Where(x => x.Item7 == 1);
            }
            foreach (var row in rows)
            {
                yIndex++;
                // FormatMaxMin shows the maximum for High periods, the minimum for Low periods and
                // "--" for probe pulls or None.
                var peak1 = FormatMaxMin(row.alarmType, row.maxValue, row.minValue);
                var peak2 = GetAlarmString(row.alarmType);

                alarmchannelsTable.AddCell(yIndex, 1, new PDFTableCell(row.startTime.ToString(_dateTimeFormat), alignment: PDFCellAlignment.CENTER));
                alarmchannelsTable.AddCell(yIndex, 2, new PDFTableCell(row.endTime.ToString(_dateTimeFormat), alignment: PDFCellAlignment.CENTER));
                alarmchannelsTable.AddCell(yIndex, 3, new PDFTableCell(peak2, alignment: PDFCellAlignment.CENTER));
                // Convert.ToInt64 rounds half to even, so 90.5 s shows as "1m30s" and 91.5 s as
                // "1m32s".
                alarmchannelsTable.AddCell(yIndex, 4, new PDFTableCell(GetFormatedTime(Convert.ToInt64(row.duration)), alignment: PDFCellAlignment.RIGHT));
                alarmchannelsTable.AddCell(yIndex, 5, new PDFTableCell(peak1, alignment: PDFCellAlignment.RIGHT));

                if (columns == 6)
                {
                    // Secondary holds the second channel's extremes for CX400 and the primary
                    // extremes for CX500 and RH. Probe pull rows carry -1 there, but FormatMaxMin
                    // shows "--" for them.
                    var peak1_2 = FormatMaxMin(row.alarmType, row.Secondary.max, row.Secondary.min);
                    alarmchannelsTable.AddCell(yIndex, 6, new PDFTableCell(peak1_2, alignment: PDFCellAlignment.RIGHT));
                }
            }
            pdfTables.Add(alarmchannelsTable);

            // The RH table appears only when ordinal 2 periods exist, and it has no secondary
            // column.
            if (parsedFile.Device.ModelNumber == (short)DeviceTypes.CX450 && alarmChannelsData.Where(x => x.Item7 == 2).Count() > 0)
            {
                columns = 5;

                alarmchannelsTable = new PDFTable(leftMargin, topMargin, GetCellDefaultWidths(width, columns));
                yIndex = 1;

                pdffile_alarm_channel = _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_ALARM_CHANNEL.ToString());
                pdffile_alarm_channel_2 = _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_ALARM_CHANNEL_END.ToString());

                alarmchannelsTable.AddCell(yIndex, 1, new PDFTableCell($"{_resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_RH_ALARMS.ToString()) + " " + _currentTimezone}", bold: true));
                yIndex++;
                alarmchannelsTable.AddCell(yIndex, 1, new PDFTableCell(pdffile_alarm_channel, bold: true));
                alarmchannelsTable.AddCell(yIndex, 2, new PDFTableCell(pdffile_alarm_channel_2, bold: true));
                alarmchannelsTable.AddCell(yIndex, 3, new PDFTableCell(_resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_ALARM_TYPE.ToString()), bold: true));
                alarmchannelsTable.AddCell(yIndex, 4, new PDFTableCell(_resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_DURATION.ToString()), bold: true));
                // The peak header names the channel with ordinal 2, and First throws if no channel
                // has that ordinal.
                alarmchannelsTable.AddCell(yIndex, 5, new PDFTableCell(_resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_PEAK_1.ToString()) + GetChannelName(parsedFile.ChannelDataList.First(x => x.GetOrdinal() == 2), us_units), bold: true));

                foreach (var row in alarmChannelsData.Where(x => x.Item7 == 2))
                {
                    yIndex++;
                    var peak1 = FormatMaxMin(row.alarmType, row.maxValue, row.minValue);
                    var peak2 = GetAlarmString(row.alarmType);

                    alarmchannelsTable.AddCell(yIndex, 1, new PDFTableCell(row.startTime.ToString(_dateTimeFormat), alignment: PDFCellAlignment.CENTER));
                    alarmchannelsTable.AddCell(yIndex, 2, new PDFTableCell(row.endTime.ToString(_dateTimeFormat), alignment: PDFCellAlignment.CENTER));
                    alarmchannelsTable.AddCell(yIndex, 3, new PDFTableCell(peak2, alignment: PDFCellAlignment.CENTER));
                    alarmchannelsTable.AddCell(yIndex, 4, new PDFTableCell(GetFormatedTime(Convert.ToInt64(row.duration)), alignment: PDFCellAlignment.RIGHT));
                    alarmchannelsTable.AddCell(yIndex, 5, new PDFTableCell(peak1, alignment: PDFCellAlignment.RIGHT));
                }
                pdfTables.Add(alarmchannelsTable);
            }
            return pdfTables;
        }

        /// <summary>
        /// Turns trip and clear events into alarm periods and probe disconnect periods. Each row
        /// holds start, end, type, duration in seconds, peak high and low, ordinal and secondary
        /// extremes, and the rows are sorted by start. It returns an empty list when the sensor
        /// channels hold no readings, which also keeps the First and Last calls below from
        /// throwing.
        /// </summary>
        private List<(DateTime startTime, DateTime endTime, AlarmType alarmType, double duration, double maxValue, double minValue, int ordinal, (double max,double min) Secondary)> GenerateAlarmData(HOBOParsedFile parsedFile)
        {
            var allChannels = parsedFile.ChannelDataList;
            List<(DateTime startTime, DateTime endTime, AlarmType alarmType, double duration, double maxValue, double minValue, int ordinal, (double max, double min) Secondary)> alarmChannelsData = new List<(DateTime startTime, DateTime endTime, AlarmType alarmType, double duration, double maxValue, double minValue, int ordinal, (double max, double min) Secondary )>();
            var dataChannels = parsedFile.ChannelDataList.Where(x => x.GetSensorType() != SENSOR_TYPEID.TYPE_Event);
            var IsDataAvailable = dataChannels.Sum(x => x.GetData().Count);

            if (IsDataAvailable == 0)
                return alarmChannelsData;

            // Each category pairs a start sub code with an end sub code. Only the start and end
            // codes are matched below, and the ordinal field is not read.
            var categories = new List<(uint start, uint end, int ordinal)>();
            categories.Add((HOBOEvent.USER_HIGH_ALARM_TRIPPED,
                            HOBOEvent.USER_HIGH_ALARM_CLEARED,
                            1));

            categories.Add((HOBOEvent.RH_USER_HIGH_ALARM_TRIPPED,
                            HOBOEvent.RH_USER_HIGH_ALARM_CLEARED,
                            2));

            categories.Add((HOBOEvent.PROBE_DISCONNECT_STARTS,
                            HOBOEvent.PROBE_DISCONNECT_ENDS,
                            2));

            // Selects the event channels whose sub code is a start or end code of any category, so
            // only those events are collected.
            bool TimeOutSideAlarmDataUnavaiable(ChannelData x) => categories.Any(y => y.start == x.GetEventSubCode() || y.end == x.GetEventSubCode());

            //Peak values of the alarm period and the kind of alarm they represent
            (double high, double low, AlarmType alarm, double channelMax, double channelMin) GetAlarmByEvents(DateTime startTime, DateTime endDate, int ordinal)
            {
                double channelMax = -1;
                double channelMin = -1;
                var channel = allChannels.Where(x => x.GetOrdinal() == ordinal).FirstOrDefault();
                // The window must hold at least one reading, because Max and Min on an empty
                // sequence of doubles throw InvalidOperationException.
                var dataPoints = channel.GetData().OrderBy(x => x.time).Where(x => x.time >= startTime && x.time <= endDate);
                double high = dataPoints.Max(x => x.value);
                double low = dataPoints.Min(x => x.value);

                var sensorProperties = parsedFile.Device.GetSensorPropertiesOrdered()
                    .First(x => x.GetSensorProperties().PropSensorOrdinal.AsInteger32 == ordinal).GetSensorProperties();
                // Limits are converted to US units only when enabled, matching the units of the
                // readings being compared. A null limit makes the comparisons below false.
                double? highAlarmValue = (us_units && sensorProperties.AlarmHighEnabled.AsBoolean) ? sensorProperties.DeviceSensor.ConvertToUSUnits(sensorProperties.AlarmHighRealValue.AsDouble) : sensorProperties.AlarmHighRealValue?.AsDouble;
                double? lowAlarmValue = (us_units && sensorProperties.AlarmLowEnabled.AsBoolean) ? sensorProperties.DeviceSensor.ConvertToUSUnits(sensorProperties.AlarmLowRealValue.AsDouble) : sensorProperties.AlarmLowRealValue?.AsDouble;

                AlarmType alarm;
                if (sensorProperties.AlarmHighEnabled.AsBoolean && highAlarmValue <= high)
                    alarm = AlarmType.High;
                else if (sensorProperties.AlarmLowEnabled.AsBoolean && lowAlarmValue >= low)
                    alarm = AlarmType.Low;
                else
                    alarm = AlarmType.None;

                // Secondary extremes are the same as the primary ones for CX500 and RH. CX400
                // reads the ordinal 2 channel over the same window. Other models keep -1.
                if (parsedFile.Device.ModelNumber == (short)DeviceTypes.CX500 || parsedFile.Device.ModelNumber == (short)DeviceTypes.RH)
                {
                    channelMax = high;
                    channelMin = low;
                }
                else if (parsedFile.Device.ModelNumber == (short)DeviceTypes.CX400)
                {
                    channel = allChannels.Where(x => x.GetOrdinal() == 2).FirstOrDefault();
                    dataPoints = channel.GetData().OrderBy(x => x.time).Where(x => x.time >= startTime && x.time <= endDate);
                    channelMax = dataPoints.Max(x => x.value);
                    channelMin = dataPoints.Min(x => x.value);
                }

                return (high, low, alarm, channelMax, channelMin);
            }

            // The first and last readings across all sensor channels bound the periods: a clear
            // without an earlier trip starts at the first reading, and a trip never cleared ends
            // at the last.
            var firstDataTimeStamp = dataChannels.SelectMany(x => x.GetData()).OrderBy(x => x.time).First().time;
            var lastDataTimeStamp = dataChannels.SelectMany(x => x.GetData()).OrderBy(x => x.time).Last().time;
            // Events are grouped by timestamp and ordered by time, so one group can hold several
            // codes that happened at the same instant.
            var allevents = parsedFile.ChannelDataList.Where(x => TimeOutSideAlarmDataUnavaiable(x))
               .SelectMany(x => x.GetEventExportData())
               .GroupBy(events => events.Time)
               .OrderBy(e => e.Key);

            var highAlarmEvents = new List<(DateTime time, uint? start, uint? end)>();
            var rhAlarmEvents = new List<(DateTime time, uint? start, uint? end)>();
            var probeDisconnectEvents = new List<(DateTime time, uint? start, uint? end)>();

            //Collect the trip and clear times of each kind of event
            foreach (var item in allevents)
            {
                // Within one timestamp the trip entry is added before the clear entry, so a trip
                // and clear at the same instant become a zero-length period.
                if (item.Any(x => x.SubCode == HOBOEvent.USER_HIGH_ALARM_TRIPPED))
                    highAlarmEvents.Add((item.Key, HOBOEvent.USER_HIGH_ALARM_TRIPPED, null));
                if (item.Any(x => x.SubCode == HOBOEvent.USER_HIGH_ALARM_CLEARED))
                    highAlarmEvents.Add((item.Key, null, HOBOEvent.USER_HIGH_ALARM_CLEARED));
                if (item.Any(x => x.SubCode == HOBOEvent.RH_USER_HIGH_ALARM_TRIPPED))
                    rhAlarmEvents.Add((item.Key, HOBOEvent.RH_USER_HIGH_ALARM_TRIPPED, null));
                if (item.Any(x => x.SubCode == HOBOEvent.RH_USER_HIGH_ALARM_CLEARED))
                    rhAlarmEvents.Add((item.Key, null, HOBOEvent.RH_USER_HIGH_ALARM_CLEARED));
                if (item.Any(x => x.SubCode == HOBOEvent.PROBE_DISCONNECT_STARTS))
                    probeDisconnectEvents.Add((item.Key, HOBOEvent.PROBE_DISCONNECT_STARTS, null));
                if (item.Any(x => x.SubCode == HOBOEvent.PROBE_DISCONNECT_ENDS))
                    probeDisconnectEvents.Add((item.Key, null, HOBOEvent.PROBE_DISCONNECT_ENDS));
            }

            // Walks the high alarm events once per category. Only a category whose codes match
            // these events produces rows. A trip records the start, and a clear closes a period
            // from that start. If the last event is a trip, an open period runs to the last
            // reading. For example, a trip at 10:00, a clear at 10:30 and a trip at 11:00 with the
            // last reading at 12:00 give periods of 1800 s and 3600 s.
            foreach (var category in categories)
            {
                DateTime? startalarm = null;
                bool isAlarmStarted = false;
                foreach (var alarmEvent in highAlarmEvents)
                {
                    // Reset on every event, so after the loop it is true only if the final event
                    // was a clear. That decides whether an open period is added below.
                    isAlarmStarted = false;
                    if (alarmEvent.start == category.start)
                    {
                        startalarm = alarmEvent.time;
                    }
                    else if (alarmEvent.end == category.end)
                    {
                        isAlarmStarted = true;
                        // A clear with no earlier trip means the alarm was already active when
                        // logging began, so the period starts at the first reading.
                        if (startalarm == null)
                            startalarm = firstDataTimeStamp;

                        var alarmDetails = GetAlarmByEvents(startalarm.Value, alarmEvent.time, 1);
                        alarmChannelsData.Add((startalarm.Value, alarmEvent.time, alarmDetails.alarm, alarmEvent.time.Subtract(startalarm.Value).TotalSeconds, alarmDetails.high, alarmDetails.low, 1, (alarmDetails.channelMax, alarmDetails.channelMin)));
                    }
                }

                if (startalarm != null && !isAlarmStarted)
                {
                    var alarmDetails = GetAlarmByEvents(startalarm.Value, lastDataTimeStamp, 1);
                    alarmChannelsData.Add((startalarm.Value, lastDataTimeStamp, alarmDetails.alarm, lastDataTimeStamp.Subtract(startalarm.Value).TotalSeconds, alarmDetails.high, alarmDetails.low, 1, (alarmDetails.channelMax, alarmDetails.channelMin)));
                }
            }
            // The same walk over RH events builds periods on ordinal 2 and reads the humidity
            // channel for peaks.
            foreach (var category in categories)
            {
                DateTime? startalarm = null;
                bool isAlarmStarted = false;
                foreach (var alarmEvent in rhAlarmEvents)
                {
                    isAlarmStarted = false;
                    if (alarmEvent.start == category.start)
                    {
                        startalarm = alarmEvent.time;
                    }
                    else if (alarmEvent.end == category.end)
                    {
                        isAlarmStarted = true;
                        if (startalarm == null)
                        {
                            startalarm = firstDataTimeStamp;
                        }
                        var alarmDetails = GetAlarmByEvents(startalarm.Value, alarmEvent.time, 2);
                        alarmChannelsData.Add((startalarm.Value, alarmEvent.time, alarmDetails.alarm, alarmEvent.time.Subtract(startalarm.Value).TotalSeconds, alarmDetails.high, alarmDetails.low, 2, (alarmDetails.channelMax, alarmDetails.channelMin)));
                    }
                }

                if (startalarm != null && !isAlarmStarted)
                {
                    var alarmDetails = GetAlarmByEvents(startalarm.Value, lastDataTimeStamp, 2);
                    alarmChannelsData.Add((startalarm.Value, lastDataTimeStamp, alarmDetails.alarm, lastDataTimeStamp.Subtract(startalarm.Value).TotalSeconds, alarmDetails.high, alarmDetails.low, 2, (alarmDetails.channelMax, alarmDetails.channelMin)));
                }
            }
            // Probe disconnects follow the same start and end pairing but need no reading lookup.
            // They are typed ProbePull with -1 peaks and ordinal 1.
            foreach (var category in categories)
            {
                DateTime? startProbeDisconnect = null;
                bool isProbeDisconnectStarted = false;
                foreach (var disconnectEvent in probeDisconnectEvents)
                {
                    isProbeDisconnectStarted = false;
                    if (disconnectEvent.start == category.start)
                    {
                        startProbeDisconnect = disconnectEvent.time;
                    }
                    else if (disconnectEvent.end == category.end)
                    {
                        isProbeDisconnectStarted = true;
                        if (startProbeDisconnect == null)
                        {
                            startProbeDisconnect = firstDataTimeStamp;
                        }
                        var endProbeDisconnect = disconnectEvent.time;

                        alarmChannelsData.Add((startProbeDisconnect.Value,
                        endProbeDisconnect,
                        AlarmType.ProbePull,
                        endProbeDisconnect.Subtract(startProbeDisconnect.Value).TotalSeconds,
                        -1, -1, 1, (-1, -1)));
                    }
                }

                if (startProbeDisconnect != null && !isProbeDisconnectStarted)
                {
                    alarmChannelsData.Add((startProbeDisconnect.Value,
                       lastDataTimeStamp,
                       AlarmType.ProbePull,
                       lastDataTimeStamp.Subtract(startProbeDisconnect.Value).TotalSeconds, -1, -1, 1, (-1, -1)));
                }
            }

            // OrderBy is stable, so periods that start at the same moment keep the pass order:
            // high alarms, then RH, then probe pulls.
            return alarmChannelsData.OrderBy(x => x.startTime).ToList();
        }

        /// <summary>
        /// Builds the full data table with one row per timestamp and the columns #, date and time,
        /// one per sensor channel, and events. Rows come from the first sensor channel's timestamps
        /// plus every event timestamp, and other channels are matched to those rows by time. Event
        /// text from all non-plugin event channels is joined with commas for each timestamp.
        /// </summary>
        private PDFTable GenerateDataReport(HOBOParsedFile parsedFile)
        {
            var allChannels = parsedFile.ChannelDataList;
            var device = parsedFile.Device;
            var sensorChannels = allChannels.Where(c => c.GetSensorType() != SENSOR_TYPEID.TYPE_Event).ToList();
            var eventChannels = allChannels.Where(c => c.GetSensorType() == SENSOR_TYPEID.TYPE_Event && c.GetEventCode() != HOBOEvent.PLUGIN_CODE);
            // Each reading becomes its time, its alarm flag and its text formatted with the
            // channel's US or SI precision. NaN readings become empty text.
            var sensorData = sensorChannels.Select(x => x.GetData().Select(d => (d.time, d.isAlarmed, !double.IsNaN(d.value) ? (us_units ? DeviceSensors.FormatReading(d.value, x.GetUsPrecisionStringFormat()) : DeviceSensors.FormatReading(d.value, x.GetSiPrecisionStringFormat())) : string.Empty)).ToList()).ToList();
            // Events sharing a timestamp are joined with commas. A group whose joined text is
            // empty is dropped, so it neither adds a row nor fills an event cell.
            var allevents = eventChannels.SelectMany(s => s.GetEventExportData())
                .GroupBy(eventArray => eventArray.Time)
                .Select(eventArrayGroup => (eventArrayGroup.Key,
                                            String.Join(",", eventArrayGroup.Select(e => GetEventString(e, us_units)))))
                .Where(e => e.Item2.Length != 0)
                .ToList();

            // Only the first channel's timestamps and the event times define the rows. A reading
            // that exists only in another channel's time series gets no row.
            var allDates = sensorData.First().Select(x => x.time).Union(allevents.Select(h => h.Key)).Distinct().OrderBy(x => x);

            // A left join of events onto the row dates gives every row an entry. Rows without an
            // event get null text, which later becomes an empty cell.
            allevents = allDates.GroupJoin(allevents, date => date, hoboEvent => hoboEvent.Key, (date, finalEvents) => new { date, finalEvents }).SelectMany(a => a.finalEvents.DefaultIfEmpty(), (a, emptyRecord) => (a.date, emptyRecord.Item2)).OrderBy(h => h.Item1).ToList();

            // Each channel is joined to the same dates. A row missing from a channel gets a
            // default entry with isAlarmed false and null text, so the columns stay aligned with
            // the date column.
            sensorData = sensorData.Select(x => allDates.GroupJoin(x, date => date, dataPoint => dataPoint.time, (date, finalEvents) => new { date, finalEvents }).SelectMany(a => a.finalEvents.DefaultIfEmpty(), (a, emptyRecord) => (a.date, emptyRecord.isAlarmed, emptyRecord.Item3)).OrderBy(d => d.Item1).ToList()).ToList();

            double tableWidth = _templateDimensions.Item2;
            double[] headerWidths;
            var tableWidthMultiplier = 0.85;
            // The fractions add up to 1.0 in both layouts. One fraction is read per column, so
            // this layout supports one or two sensor channels.
            if (sensorChannels.Count() == 1)
            {
                headerWidths = new double[] { 0.1, 0.25, 0.1, 0.55 };
                tableWidthMultiplier = 0.7;
            }
            else
            {
                headerWidths = new double[] { 0.1, 0.25, 0.1, 0.1, 0.45 };
                tableWidthMultiplier = 0.8;
            }


            var width = tableWidth * tableWidthMultiplier;
            double leftMargin = tableWidth * (0.075);
            double topMargin = PDFTable.PageTopMargin;
            // The count is index, date, one column per sensor channel and events: four columns for
            // one channel and five for two.
            var columns = 1 + 1 + sensorChannels.Count() + 1;
            var dataTable = new PDFTable(leftMargin, topMargin, GetCustomCustomWidths(width, columns, headerWidths));

            int yIndex = 1;

            // The Description property must exist, or the lookup chain throws.
            var stationName = parsedFile.Device.GetProperty("Description").GetPropertyValue().AsString;
            // The title text is fixed English rather than a resource string.
            dataTable.AddCell(yIndex, 1, new PDFTableCell("Logger: " + stationName + ", SN: " + device.SerialNumber, bold: true));
            yIndex++;
            dataTable.AddCell(yIndex, 1, new PDFTableCell("#", bold: true, alignment: PDFCellAlignment.CENTER));
            dataTable.AddCell(yIndex, 2, new PDFTableCell(_resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_DATE_TIME.ToString()) + ", " + _currentTimezone + " ", bold: true));


            for (int i = 0; i < sensorChannels.Count(); i++)
            {
                var sensorChannel = sensorChannels[i];
                int column = i + 2;
                string channelName = GetChannelName(sensorChannel, us_units);
                // Channel i's header goes in column i + 3, after the index and date columns.
                dataTable.AddCell(yIndex, column + 1, new PDFTableCell(channelName, bold: true, alignment: PDFCellAlignment.LEFT));
            }
            dataTable.AddCell(yIndex, columns, new PDFTableCell(_resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_EVENT.ToString()), bold: true, alignment: PDFCellAlignment.CENTER));
            yIndex++;
            var column1 = 1;
            int runningIndex = 1;
            // runningIndex is captured and incremented as ToList materializes the cells, numbering
            // the rows 1, 2 and so on in date order.
            var firstColumn = allDates.Select(date => new PDFTableCell(string.Format("{0}", runningIndex++), alignment: PDFCellAlignment.RIGHT)).ToList();
            // AddColumnCells writes a whole column downward from row 3, below the title and header
            // rows.
            dataTable.AddColumnCells(column1, firstColumn, yIndex);

            var column2 = 2;
            var secondColumn = allDates.Select(date => new PDFTableCell(String.Format("{0}", date.ToString(_dateTimeFormat)) ?? "", alignment: PDFCellAlignment.RIGHT)).ToList();
            dataTable.AddColumnCells(column2, secondColumn, yIndex);

            column1 = column2;
            for (int i = 0; i < sensorChannels.Count(); i++)
            {
                column1++;
                // Null or blank readings become empty cells. The reading's isAlarmed flag is
                // passed to each cell unchanged.
                var cells = sensorData[i].Select(data => new PDFTableCell(string.IsNullOrWhiteSpace(data.Item3) == true ? String.Empty : data.Item3 ?? "", 
                    false,
                    data.isAlarmed, 
                    PDFCellAlignment.RIGHT)).ToList();
                dataTable.AddColumnCells(column1, cells, yIndex);
            }
            column1++;
            // The last column is the joined event text for each date, empty where nothing
            // happened.
            var lastColumn = allevents.Select(hoboEvent => new PDFTableCell(string.IsNullOrWhiteSpace(hoboEvent.Item2) == true ? String.Empty : hoboEvent.Item2 ?? "", alignment: PDFCellAlignment.RIGHT)).ToList();
            dataTable.AddColumnCells(column1, lastColumn, yIndex);

            return dataTable;
        }

        #region PDF Report Population Methods

        /// <summary>
        /// Combines the alarm fields, the general fields and the user notes into one dictionary and
        /// writes it into page 1 of the template. The alarm fields are built first, which also sets
        /// their colors and, for CX450, the page counter.
        /// </summary>
        private void PopulateReportInfo(HOBOParsedFile parsedFile, 
                                                        Dictionary<string, string> reportDetails, 
                                                        byte[] pdfTemplate)
        {
            Dictionary<string, string> alarmInfo = PopulateAlarmInfo(parsedFile, pdfTemplate);

            Dictionary<string, string> generalReportInfo = GenerateReportInfo(parsedFile, reportDetails);

            // ToDictionary throws ArgumentException on a repeated key, so the general and alarm
            // dictionaries must never share a key.
            var reportInfo = generalReportInfo.Concat(alarmInfo).ToDictionary(x => x.Key, x => x.Value);

            if (_account != null)
            {
                string userNotes = "";
                // Connect users show their account name. Other users show company and notes
                // separated by a space, whichever of them are present, or nothing.
                if (_account.IsInTempConnectUser)
                {
                    userNotes = _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_INTEMP_ACCOUNT_NAME.ToString()) + ": " + _account.AccountName;
                }
                else
                {

                    if (!string.IsNullOrEmpty(_account.Company) && !string.IsNullOrEmpty(_account.Notes))
                    {
                        userNotes = _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_INTEMP_ACCOUNT_NAME.ToString()) + ": " + _account.Company + " " + _account.Notes;
                    }
                    else if (!string.IsNullOrEmpty(_account.Notes))
                    {
                        userNotes = _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_INTEMP_ACCOUNT_NAME.ToString()) + ": " + _account.Notes;
                    }
                    else if (!string.IsNullOrEmpty(_account.Company))
                    {
                        userNotes = _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_INTEMP_ACCOUNT_NAME.ToString()) + ": " + _account.Company;
                    }
                    else
                    {
                        userNotes = string.Empty;
                    }

                }
                // The key contains a space and must match the template field exactly.
                reportInfo.Add("User Notes", userNotes);
            }
            else
                reportInfo.Add("User Notes", " ");

            // Template fields are replaced on page 1 only.
            _pdfGenerationService.ReplaceTemplateStrings(reportInfo, 1, pdfTemplate);

               
        }

        /// <summary>
        /// Tests whether the given time is in daylight saving time in _currentTimezoneId, then asks
        /// GetTimezoneStandardName for the matching label.
        /// </summary>
        private string GetTimezoneDisplayName(DateTime time) {
            var timeZone = TimeZoneInfo.FindSystemTimeZoneById(_currentTimezoneId);
            bool isDayLight = timeZone.IsDaylightSavingTime(time);
            return GetTimezoneStandardName(_currentTimezoneId, isDayLight);
        }

        /// <summary>
        /// Picks the alarm field builder by model: CX450, the CX400, CX500 and RH group, or the
        /// default path for every other model. The choice must match GetPDFTemplateName, since each
        /// builder fills the field names of one template.
        /// </summary>
        private Dictionary<string, string> PopulateAlarmInfo(HOBOParsedFile parsedFile, byte[] template)
        {
            Dictionary<string, string> alarmInfo;
            short modelNumber = parsedFile.Device.ModelNumber;
            if (modelNumber == (short)DeviceTypes.CX450)
            {
                alarmInfo = GeneraAlarmInfoForCX450(parsedFile);
            }
            else if ((modelNumber == (short)DeviceTypes.CX400) || (modelNumber == (short)DeviceTypes.CX500) || (modelNumber == (short)DeviceTypes.RH))
            {
                alarmInfo = GeneralAlarmInfoCX400(parsedFile);
            }
            else
            {
                alarmInfo = GeneralAlarmInfoDefault(parsedFile);
            }

            // CX450 reports start their placed content on page 2.
            if (modelNumber == (short)DeviceTypes.CX450)
                _currentPageNumber = 2;

            return alarmInfo;
        }

        /// <summary>
        /// Places each chart image on its own page, starting at page 1, or page 2 for CX450. Every
        /// entry uses up a page number even when it is null and nothing is drawn. For example, a
        /// CX450 list with two entries draws on pages 2 and 3 and leaves the counter at 4 for the
        /// summary table.
        /// </summary>
        private void PopulateChartImage(HOBOParsedFile parsedFile, List<byte[]> chartDataList)
        {
            short modelNumber = parsedFile.Device.ModelNumber;
            double xLocation = 36.4;
            // CX450 charts sit near the top of their page, and other models place them lower,
            // below the page 1 fields.
            double yLocation = (modelNumber == (short)DeviceTypes.CX450) ? 48 : 450;
            int height = 540;
            int width = 300;
            _currentPageNumber = (modelNumber == (short)DeviceTypes.CX450) ? 2 : 1;
            for (int i = 0; i < chartDataList.Count; i++)
            {
                if (chartDataList[i] != null)
                {
                    _pdfGenerationService.AddImage(_currentPageNumber, chartDataList[i], xLocation, yLocation, height, width);
                }
                _currentPageNumber += 1;
            }
        }

        private void PopulateSummaryStats(HOBOParsedFile parsedFile, CancellationToken cancellationToken)
        {
            {
                //Generate the summary statistics table
                PDFTable summaryStatistics = GenerateSummaryStatisticsReport(parsedFile);
                //Add the summary table to the PDF
                _yPositonPointer = _pdfGenerationService.AddTable(summaryStatistics, _currentPageNumber, cancellationToken: cancellationToken);
            }

            // Only CX400 reports add the note pointing readers to the alarm report, placed 5 below
            // the summary table at the 7.5% margin.
            if (parsedFile.Device.ModelNumber == (short)DeviceTypes.CX400)
            {
                var tableWidth = _templateDimensions.Item2;
                var rightMargin = tableWidth * (0.075);
                //Add alarm report
                _pdfGenerationService.AddText($"{_resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_REFER_ALARM_REPORT.ToString())}", rightMargin, _yPositonPointer + 5);
            }
        }

        /// <summary>
        /// Adds the audit table when events exist and always moves to the next page afterwards.
        /// </summary>
        private void PopulateAuditReport(HOBOParsedFile parsedFile, CancellationToken cancellationToken)
        {
            //Generate the audit table
            PDFTable auditReport = GenerateAuditReport(parsedFile);
            //If there is a valid log/audit report
            if (auditReport != null)
            {
                //Add the audit table to the PDF
                _yPositonPointer = _pdfGenerationService.AddTable(auditReport, _currentPageNumber, cancellationToken:cancellationToken);
            }
            _currentPageNumber += 1;
        }

        /// <summary>
        /// A page is used only when a daily table exists.
        /// </summary>
        private void PopulateDailyStats(HOBOParsedFile parsedFile, CancellationToken cancellationToken)
        {
            //Generate the daily statistics table
            PDFTable dailyStats = GenerateDailyStatisticsReport(parsedFile);
            //If there is valid daily report
            if (dailyStats != null)
            {
                _yPositonPointer = _pdfGenerationService.AddTable(dailyStats, _currentPageNumber, cancellationToken: cancellationToken);
                //Next we need a new page
                _currentPageNumber += 1;
            }

        }

        /// <summary>
        /// Each returned table is placed on its own page and the page counter advances after each
        /// one. An empty list uses no pages.
        /// </summary>
        private void PopulateAlarmReport(HOBOParsedFile parsedFile, CancellationToken cancellationToken)
        {
            List<PDFTable> alarmListTable = GenerateAlarmReport(parsedFile);
            foreach (var alarmTable in alarmListTable)
            {
                _yPositonPointer = _pdfGenerationService.AddTable(alarmTable, _currentPageNumber,cancellationToken:cancellationToken);
                _currentPageNumber += 1;
            }
        }
        

        /// <summary>
        /// The data table is the only one that receives UpdateProgress, so its page writes publish
        /// progress while it is added.
        /// </summary>
        private void PopulateDataReport(HOBOParsedFile parsedFile, CancellationToken cancellationToken)
        {
            PDFTable dataReport = GenerateDataReport(parsedFile);
            _yPositonPointer = _pdfGenerationService.AddTable(dataReport, _currentPageNumber, UpdateProgress, cancellationToken: cancellationToken);
            _currentPageNumber += 1;
        }

        #endregion
        #region Helper Methods 

        /// <summary>
        /// Total time the probe was disconnected. A reconnect with no prior disconnect counts from
        /// the earliest first reading. A disconnect left open counts up to the latest last reading
        /// among the channels. Every channel in ChannelDataList must hold at least one point,
        /// because the first and last are read from each.
        /// </summary>
        private TimeSpan GetTimeElapedProbeDisconnected(HOBOParsedFile parsedFile)
        {
            var timeElapsedOutsideAlarm = TimeSpan.FromSeconds(0);
            // This is a placeholder. It is read only after a disconnect start has set it.
            DateTime previousTimeCheck = DateTime.Now;
            bool timeOutTripped = false;
            var firstDataTimeStamp = parsedFile.ChannelDataList.Select(x => x.GetData()[0]).OrderBy(x => x.time).First();
            var lastDataTimeStamp = parsedFile.ChannelDataList.Select(x => x.GetData().Last()).OrderBy(x => x.time).Last();
            var timeOutChannels = parsedFile.ChannelDataList.Where(x => ((x.GetEventSubCode() == HOBOEvent.PROBE_DISCONNECT_ENDS )
                                                                    || (x.GetEventSubCode() == HOBOEvent.PROBE_DISCONNECT_STARTS)));
            // Without any disconnect or reconnect events, the total is zero.
            if (timeOutChannels.Count() == 0)
                return timeElapsedOutsideAlarm;
            var allevents = timeOutChannels.SelectMany(x => x.GetEventExportData())
              .GroupBy(events => events.Time)
              .OrderBy(e => e.Key);

            foreach (var item in allevents)
            {
                // Reconnects are checked before disconnects, so a timestamp holding both counts as
                // a reconnect. A disconnect at 10:00 followed by a reconnect at 10:45 adds 45
                // minutes.
                if (item.Any(x => x.SubCode == HOBOEvent.PROBE_DISCONNECT_ENDS))
                {
                    if (timeOutTripped)
                    {
                        timeElapsedOutsideAlarm = timeElapsedOutsideAlarm + (item.Key.Subtract(previousTimeCheck));
                        
                    }
                    else
                    {
                        timeElapsedOutsideAlarm = timeElapsedOutsideAlarm + (item.Key.Subtract(firstDataTimeStamp.time));
                    }
                    timeOutTripped = false;
                }
                else if (item.Any(x => x.SubCode == HOBOEvent.PROBE_DISCONNECT_STARTS))
                {
                    // Repeated disconnects without a reconnect keep the earliest start.
                    if (!timeOutTripped)
                        previousTimeCheck = item.Key;
                    timeOutTripped = true;
                }
            }

            if (timeOutTripped)
                timeElapsedOutsideAlarm = timeElapsedOutsideAlarm + (lastDataTimeStamp.time.Subtract(previousTimeCheck));

            return timeElapsedOutsideAlarm;
        }

        /// <summary>
        /// Reads the alarm limits of the sensor property named by channelName. A limit is null when
        /// its alarm is disabled or has no stored value. Both limits are converted to US units when
        /// us_units is set, so they can be compared with readings shown in the same units. A
        /// missing property makes the lookup throw.
        /// </summary>
        private (double? HighAlarmValue, double? LowAlarmValue) GetHighAndLowAlarmValues(HOBOParsedFile parsedFile, string channelName,
                                                                    string defaultValue, ChannelData sensorChannel)
        {
            var sensorProperties = parsedFile.Device.GetProperty(channelName).GetUpdatedSensorProperties();

            bool tempHighAlarm = sensorProperties.AlarmHighEnabled.AsBoolean;
            bool tempLowAlarm = sensorProperties.AlarmLowEnabled.AsBoolean;

            double? highAlarmValue = (tempHighAlarm) ? sensorProperties.AlarmHighRealValue?.AsDouble : null;
            double? lowAlarmValue = (tempLowAlarm) ? sensorProperties.AlarmLowRealValue?.AsDouble : null;

            // Conversion from SI To US
            highAlarmValue = (us_units && highAlarmValue != null) ? sensorProperties.DeviceSensor.ConvertToUSUnits((double)highAlarmValue) : highAlarmValue;
            lowAlarmValue = (us_units && lowAlarmValue != null) ? sensorProperties.DeviceSensor.ConvertToUSUnits((double)lowAlarmValue) : lowAlarmValue;
            return (highAlarmValue, lowAlarmValue);
        }

        /// <summary>
        /// Formats with "##.00" and appends the unit with no space. A limit of 8 shows as "8.00"
        /// and the unit, 0.5 shows as ".50" and the unit, and null returns defaultValue.
        /// </summary>
        private string FormatAlarmValue(double? alarmValue, ChannelData channelData,string defaultValue)
        {
            return (alarmValue != null) ? ((double)alarmValue).ToString("##.00") + GetChannelUnit(channelData) : defaultValue;
        }

        /// <summary>
        /// Returns "Temperature, unit" or "Humidity, unit" from resources. Any other sensor type
        /// also gets the temperature label, and the unit follows the us_units field through
        /// GetChannelUnit.
        /// </summary>
        private String GetChannelName(ChannelData channel, bool _usUnits)
        {
            var sensorType = channel.GetSensorType();
            string channelName = string.Empty;
            switch (sensorType)
            {
                case SENSOR_TYPEID.TYPE_Temperature:
                    channelName = _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_TEMPERATURE.ToString());
                    break;

                case SENSOR_TYPEID.TYPE_Humidity:
                    channelName = _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_HUMIDITY.ToString());
                    break;
                default:
                    channelName = _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_TEMPERATURE.ToString());
                    break;
            }
            channelName += ", ";
            channelName += GetChannelUnit(channel);
            return channelName;
        }
        /// <summary>
        /// Like GetChannelName, except that temperature channels use the channel's own name, which
        /// tells several temperature probes apart in the summary table.
        /// </summary>
        private String GetChannelLongName(ChannelData channel, bool _usUnits)
        {
            var sensorType = channel.GetSensorType();
            string channelName = string.Empty;
            switch (sensorType)
            {
                case SENSOR_TYPEID.TYPE_Temperature:
                    channelName =channel.GetChannelName();
                    break;

                case SENSOR_TYPEID.TYPE_Humidity:
                    channelName = _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_HUMIDITY.ToString());
                    break;
                default:
                    channelName = _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_TEMPERATURE.ToString());
                    break;
            }
            channelName += ", ";
            channelName += GetChannelUnit(channel);
            return channelName;
        }

        /// <summary>
        /// Returns the sensor's US or SI unit string according to the report's unit setting.
        /// </summary>
        private string GetChannelUnit(ChannelData channel)
        {
            if (us_units)
            {
                return channel.GetSensor().USUnits;
            }
            return channel.GetSensor().SIUnits;
        }
        #region PDF Cell Width Methods

        /// <summary>
        /// Splits the width evenly into one-based column keys, as PDFTable expects. A width of 510
        /// over 6 columns gives 85 each.
        /// </summary>
        private Dictionary<int, double> GetCellDefaultWidths(double tableWidth, int columns)
        {
            var columnWidth = tableWidth / columns;
            var defaultWidth = new Dictionary<int, double>();
            for (int column = 1; column <= columns; column++)
            {
                defaultWidth.Add(column, columnWidth);
            }
            return defaultWidth;
        }

        /// <summary>
        /// Gives each one-based column its fraction of the width. customValues needs at least as
        /// many entries as there are columns, or the index throws. A width of 510 with 0.19 gives
        /// 96.9.
        /// </summary>
        private Dictionary<int, double> GetCustomCustomWidths(double tableWidth, int columns, double[] customValues)
        {
            var defaultWidth = new Dictionary<int, double>();
            for (int column = 1; column <= columns; column++)
            {
                var columnWidth = tableWidth * customValues[column - 1];
                defaultWidth.Add(column, columnWidth);
            }
            return defaultWidth;
        }
        #endregion
        #region Template and Resource Extraction Methodss



        /// <summary>
        /// Returns null when no embedded resource has the template's name, and that null is passed
        /// on to Initialize.
        /// </summary>
        private byte[] GetPDFTemplate(Device device)
        {
            string templateFileName = GetPDFTemplateName(device.ModelNumber);
            return GetDataFromResource(templateFileName);
        }

        /// <summary>
        /// CX450 has its own template, and CX400, CX500 and RH share another. Every other model
        /// number falls through to the last name.
        /// </summary>
        private string GetPDFTemplateName(short modelNumber)
        {
            if (modelNumber == (short)DeviceTypes.CX450)
                return "ReportTemplate_CX450.pdf";

            if ((modelNumber == (short)DeviceTypes.CX400)
                || (modelNumber == (short)DeviceTypes.CX500)
                || (modelNumber == (short)DeviceTypes.RH))
            {
                return "ReportTemplate.pdf";
            }
            return "ReportTemplate_CX500.pdf";
        }

        /// <summary>
        /// Embedded resource names are the assembly namespace path plus the file name, so templates
        /// must be embedded under the LorraVex.PDFTemplate prefix. Missing resources return null.
        /// </summary>
        public byte[] GetDataFromResource(string fileName)
        {
            fileName = "LorraVex.PDFTemplate." + fileName;
            TypeInfo tInfo = GetType().GetTypeInfo();
            Assembly aInfo = tInfo.Assembly;
            byte[] data = null;
            using (Stream stream = aInfo.GetManifestResourceStream(fileName))
            {
                if (stream != null)
                {
                    long fileSize = stream.Length;
                    data = new byte[fileSize];
                    // The whole stream is read into one array, so its length must fit in an int.
                    stream.Read(data, 0, (int)fileSize);
                }
            }

            return data;
        }

        #endregion

        #region Message And Status Strings Generation methods

        /// <summary>
        /// Event text for the data table. Only entries with SENSOR_CODE produce text, and unknown
        /// sub codes return an empty string so that GenerateDataReport can drop them. Trip codes
        /// return the entry's own text. Clear codes append the reading formatted with
        /// DisplayPatteren and the unit in the chosen system. The us_units parameter hides the
        /// field of the same name.
        /// </summary>
        private String GetEventString(HOBOEventExportEntry eventExportEntry, bool us_units)
        {
            switch (eventExportEntry.EventCode)
            {
                case HOBOEvent.PLUGIN_CODE:
                    return "";
                case HOBOEvent.SENSOR_CODE:
                    switch (eventExportEntry.SubCode)
                    {
                        case HOBOEvent.STARTED:
                            return _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_EVENT_STARTED.ToString());
                        case HOBOEvent.STOPPED:
                            return _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_EVENT_STOPPED.ToString());

                        //Probe Details
                        case HOBOEvent.PROBE_DISCONNECT_ENDS:
                            return _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_EXTERNAL_TEMP_SENSOR_RECONNECTED.ToString());
                        case HOBOEvent.PROBE_DISCONNECT_STARTS:
                            return _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_EXTERNAL_TEMP_SENSOR_DISCONNECTED.ToString());

                        //Alarm Details
                        case HOBOEvent.USER_HIGH_ALARM_TRIPPED:
                        case HOBOEvent.RH_USER_HIGH_ALARM_TRIPPED:
                        case 28:
                        case 30:
                            return eventExportEntry.StringValue ?? "";
                        case HOBOEvent.USER_HIGH_ALARM_CLEARED:
                        case HOBOEvent.RH_USER_HIGH_ALARM_CLEARED:
                        case 29:
                        case 31:
                            // Clear events carry the reading in both unit systems, and the report
                            // picks the one that matches its unit choice.
                            var sensorsValues = (us_units ? eventExportEntry.ValueInUs : eventExportEntry.ValueInSi);
                            var sensorsUnits = (us_units ? eventExportEntry.UsUnit : eventExportEntry.SiUnit);
                            return $"{eventExportEntry.StringValue}, {DeviceSensors.FormatReading(sensorsValues, eventExportEntry.DisplayPatteren) + sensorsUnits}";
                        //User events
                        case HOBOEvent.SET_SAMPLE_SETTINGS_REFERENCE:
                            // This sub code is expected to arrive only as a
                            // CXUserHOBOEventExportEntry. Any other type yields null here and the
                            // EventType read throws.
                            var userEvent = eventExportEntry as CXUserHOBOEventExportEntry;
                            switch (userEvent.EventType)
                            {
                                case CXUserEventType.Start:
                                    return _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_USER_START.ToString()) + " : " + userEvent.EmailAddress;
                                case CXUserEventType.StartOverride:
                                    return _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_USER_START_OVERRIDE.ToString()) + " : " + userEvent.EmailAddress;
                                case CXUserEventType.DailyCheck:
                                    return _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_USER_DAILY_CHECK.ToString()) + " : " + userEvent.EmailAddress;
                                case CXUserEventType.Readout:
                                    return _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_USER_READOUT.ToString()) + " : " + userEvent.EmailAddress;
                                default:
                                    return "";
                            }

                        case HOBOEvent.NOTICE:
                            return _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_WARNING.ToString());

                        case HOBOEvent.EVENT:
                            return _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_EVENT_NOTIFICATION.ToString());

                        case 45:
                            return _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_EVENT_RESTARTED.ToString());

                        case HOBOEvent.TIMESTAMP:
                            return _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_EVENT_TIMESTAMP.ToString());
                    }
                    // Sensor sub codes without a case end up returning an empty string below.
                    break;

                default:
                    break;
            }

            return "";
        }

        /// <summary>
        /// Event text for the audit table. It switches on the sub code alone and uses session-style
        /// wording for user events. An unknown user event type shows its enum name, and every other
        /// sub code returns an empty string.
        /// </summary>
        private String GetEventString(HOBOEventExportEntry eventExportEntry)
        {
            switch (eventExportEntry.SubCode)
            {
                case HOBOEvent.STARTED:
                    return _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_EVENT_STARTED.ToString());

                case HOBOEvent.STOPPED:
                    return _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_EVENT_STOPPED.ToString());

                case HOBOEvent.SET_SAMPLE_SETTINGS_REFERENCE:
                    var userEvent = eventExportEntry as CXUserHOBOEventExportEntry;
                    switch (userEvent.EventType)
                    {
                        case CXUserEventType.Start:
                            return _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_USER_START_LOGGING_SESSION.ToString());
                        case CXUserEventType.StartOverride:
                            return _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_USER_START_OVERRIDE_LOGGING_SESSION.ToString());
                        case CXUserEventType.DailyCheck:
                            return _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_USER_DAILY_CHECK_SESSION.ToString());
                        case CXUserEventType.Readout:
                            return _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_USER_READOUT_SESSION.ToString());
                        default:
                            return userEvent.EventType.ToString();
                    }

                case HOBOEvent.EVENT:
                    return _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_USER_LOGGER_EVENT.ToString());

                case HOBOEvent.TIMESTAMP:
                    return _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_EVENT_TIMESTAMP.ToString());

            }

            return string.Empty;
        }

        /// <summary>
        /// Mean kinetic temperature in °C with a fixed ratio of 10000 kelvin: MKT = 10000 / -ln(mean
        /// of exp(-10000 / T)) - 273.15, where T is in kelvin. NaN readings are skipped. A single
        /// reading of 25 °C gives T = 298.15, so y = exp(-10000/298.15), ln(y) = -10000/298.15,
        /// and the result is 298.15 - 273.15 = 25.
        /// </summary>
        private Double? GetMeanKineticTemprature(IEnumerable<HOBOChartDataPoint> dataPoints)
        {
            //Mean Kinetic Temperature Definitions
            double R = 83.14472;
            // This is R * 0.0001, so R / deltaHOverR is always 10000 K, the activation energy of
            // 83.144 kJ/mol over the gas constant. Both the exponent and the final quotient
            // depend only on that ratio, not on the size of R.
            double deltaHOverR = R * 0.0001;
            // Adding 273.15 turns Celsius readings into kelvin, and the same offset is taken off
            // the final result.
            double absoluteZero = 273.15;

            // Counts only valid readings, so NaN entries change neither the sum nor the divisor.
            int noOfDataPoints = 0;
            double totalValue = 0f;

            foreach (var dataPoint in dataPoints)
            {
                if (Double.IsNaN(dataPoint.value))
                    continue;

                double temp = dataPoint.value + absoluteZero;
                // calculate an intermediate value for each point
                var y = Math.Exp(-R / (deltaHOverR * temp));
                // Sums the exponential terms. Their average, yBar, goes into the logarithm below.
                totalValue += y;

                //Creates a summation of all the y values
                noOfDataPoints++;
            }

            // Take Average of the y values.
            var yBar = (noOfDataPoints == 0) ? 0 : totalValue / noOfDataPoints;

            // Calculate MKT and return the final result. Remember to remove the absolute zero offset.
            var result = (R / deltaHOverR) / (Math.Log(yBar) * -1);
            // Callers pass only non-empty sets. With zero valid points, yBar is 0, the logarithm
            // is negative infinity, and the result comes out as -273.15.
            return result - absoluteZero;
        }

        /// <summary>
        /// Combines the formatted duration with the IN_ALARM or SINGLE text. 900 seconds with a
        /// cumulative alarm gives "15m" followed by the IN_ALARM text. A duration of 0 returns the
        /// OUT_OF_RANGE text instead.
        /// </summary>
        private string GetAlarmDuration(long duration, bool isCumulative)
        {

            if (duration == 0)
            {
                return _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_OUT_OF_RANGE.ToString());
            }
            var isCumulativeDisplay = (isCumulative) ? _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_IN_ALARM.ToString())
                        : _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_SINGLE.ToString());
            var alarmDuration = GetFormatedTime(duration);
            string result = $"{alarmDuration} {isCumulativeDisplay}";

            return result;
        }

        /// <summary>
        /// Splits seconds into days, hours, minutes and seconds and omits zero parts, so 93784
        /// gives "1d2h3m4s", 3600 gives "1h" and 0 gives "0s". Negative input has no positive part
        /// and also gives "0s".
        /// </summary>
        private string GetFormatedTime(long totalSeconds)
        {
            string message = string.Empty;
            long remainingDays = totalSeconds / (24 * 60 * 60);
            long remainingHours = (totalSeconds % (24 * 60 * 60)) / (60 * 60);
            long remainingMinutes = (totalSeconds % (60 * 60)) / 60;
            long remainingSeconds = (totalSeconds % (60));
            if (remainingDays > 0)
                message = $"{remainingDays}d";
            if (remainingHours > 0)
                message += $"{remainingHours}h";
            if (remainingMinutes > 0)
                message += $"{remainingMinutes}m";
            if (remainingSeconds > 0)
                message += $"{remainingSeconds}s";

            return string.IsNullOrEmpty(message) ? "0s" : message;
        }

        /// <summary>
        /// Converts a period type to its label. None and any other unlisted type show "--".
        /// </summary>
        private String GetAlarmString(AlarmType alarmType)
        {
            string defaultValue = "--";
            switch (alarmType)
            {
                case AlarmType.High:
                    return _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_HIGH.ToString());
                case AlarmType.Low:
                    return _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_LOW.ToString());
                case AlarmType.LowHigh:
                    return _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_LOW_HIGH.ToString());

                case AlarmType.ProbePull:
                    return _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_PROBE_PULL.ToString());
                default:
                    return defaultValue;
            }
        }

        /// <summary>
        /// Location values equal to the two AudibleLocationStatus constants show their resource
        /// text instead of a number. Other values get three decimals, so 12.3456 shows as "12.346"
        /// and 0.5 as ".500".
        /// </summary>
        private String GetLocationString(double locationValue)
        {

            switch (locationValue)
            {
                case AudibleLocationStatus.NSW:
                    return _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_NAN_NSW.ToString());
                case AudibleLocationStatus.ACQUIRING:
                    return _resourceService.GetResourceString(ZenreMex.PDFFILEGENERATOR_NAN_ASCQ.ToString());
            }

            return locationValue.ToString("##.000");
        }

        /// <summary>
        /// Picks which peak to show: the maximum for High, the minimum for Low and both as
        /// "max/min" for LowHigh, so 9.25 and 1.5 give "9.25/1.50". ProbePull and None show "--".
        /// </summary>
        private String FormatMaxMin(AlarmType alarmType, double max, double min)
        {
            var defaultValue = "--";
            switch (alarmType)
            {
                case AlarmType.High:
                    return max.ToString("##.00");
                case AlarmType.Low:
                    return min.ToString("##.00");
                case AlarmType.LowHigh:
                    return max.ToString("##.00") + "/" + min.ToString("##.00");
                case AlarmType.ProbePull:
                    return defaultValue;
                default:
                    return defaultValue;
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// The page writing progress callback.
        /// </summary>
        public delegate void PageWritingProgressCallback(int pageNumber, float percentage);
    }
}
