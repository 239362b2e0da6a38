/*
 * Decodes a logger readout buffer into a Device and a list of ChannelData series. ParseHeader
 * fills instance fields from header tags, and Parse builds channels from the sensor properties.
 * Parse then walks a bit cursor through the data area: a run of EventFlagSize one-bits marks an
 * event, and anything else is one sample record, read field by field in channel-list order.
 * Wrapped logs are read block by block in the order InitializeForWrap sets. Events reach event
 * channels through SaveCurrentEvent, then AddExportEntry. Cursor and clock state live in shared
 * instance fields, so one instance should run one Parse at a time.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using LorraVex.Common;
using LorraVex.Devices;
using LorraVex.Devices.Connection;
using LorraVex.Devices.Properties;
using LorraVex.Logs;
using LorraVex.Platform;
using LorraVex.Sensors;
using LorraVex.Utilities;
using static LorraVex.Utilities.Units;
using Newtonsoft.Json;
using N = LorraVex.Sensors.DeviceSensors;

namespace LorraVex.HOBO
{
    /// <summary>
    /// Parses logger readout buffers into channel data and events.
    /// </summary>
    public class HOBOBufferParser
    {
        /// <summary>
        /// One message object is shared by every instance and changed in place before each publish,
        /// so subscribers always receive the same reference carrying the latest status and
        /// percentage.
        /// </summary>
        private static ReadFileStatusMessage _readFileStatusMessage = new ReadFileStatusMessage();

        /// <summary>
        /// Static, so it is shared by all instances. Parse resets it to 0 and raises it toward
        /// MAX_PERCENTAGE as the cursor moves, and the timer callback reads it from another thread.
        /// </summary>
        public static float CurrentPercentage = 0f;

        /// <summary>
        /// Needed to prevent log file spam
        /// </summary>
        private const int NEXT_RUN_DELAY_MILLIS = 3000;

        /// <summary>
        /// Needed to prevent from reaching 100% untill rest of the data gets proccessed
        /// </summary>
        private const int MAX_PERCENTAGE = 30;

        /// <summary>
        /// Size in bytes of each block of a wrapped readout. InitializeForWrap starts at offset
        /// BLOCK_SIZE, skipping the first block, and reads an 8-byte block header at each multiple
        /// of this size.
        /// </summary>
        private const int BLOCK_SIZE = 4096;

        // new for version 2 start types
        private const int START_TYPE_IMMEDIATE = 0;
        /// <summary>
        /// These values are compared with StartType, which ParseHeader reads from TAG_START_TYPE.
        /// Only IMMEDIATE, ON_INTERVAL, BUTTON_PUSH and BUTTON_PUSH_AFTER_DELAY change behaviour in
        /// this class.
        /// </summary>
        private const int START_TYPE_ON_INTERVAL = 1;
        private const int START_TYPE_BUTTON_PUSH = 2;

        // added 9/21/2016
        private const int START_TYPE_AFTER_ELAPSED_TIME = 3;
        private const int START_TYPE_ON_DATE_TIME = 4;
        private const int START_TYPE_BUTTON_PUSH_AFTER_DELAY = 5;
        private const int START_TYPE_START_OVERRIDE_NOW = 6;

        public const int EventCodeSize = 4;
        public const int EventSubCodeSize = 8;
        public const int EventTemporalLength = 4;

        /// <summary>
        /// event value always in 4 byte word
        /// </summary>
        public const int EventDataLength = 4;

        /// <summary>
        /// Header-derived identity. LoggerPID selects the uber-logger, CO2 and start-time branches
        /// in Parse, and ParseHeaderAndPopulateDevice copies these values onto the Device.
        /// </summary>
        private int LoggerPID;
        private int LoggerSerialNumber;
        private string LoggerName;
        private int LoggerSensorCount;
        /// <summary>
        /// TAG_START_TIME value. It is the base of every start-time calculation; the wrap branch
        /// adds block-header offsets to it with AddSeconds.
        /// </summary>
        private DateTime ConfigurationTime;
        /// <summary>
        /// ConfigurationTime plus TAG_DELAY seconds after ParseHeader. For wrapped logs Parse may
        /// replace it; for unwrapped non-uber logs it becomes the first sample time.
        /// </summary>
        private DateTime StartTime;
        private int HeaderStartDelay;
        /// <summary>
        /// Stays 0, which matches START_TYPE_IMMEDIATE, on a new instance whose header has no
        /// TAG_START_TYPE tag.
        /// </summary>
        private int StartType;
        /// <summary>
        /// Seconds between sample records. Starts as TAG_INTERVAL, is replaced by the first block
        /// header's interval for wrapped logs, and is replaced by the data value of a 14/16 event
        /// mid-log.
        /// </summary>
        private uint LoggingInterval;
        private bool LogChannelMin;
        private bool LogChannelMax;
        private bool LogChannelAvg;
        private bool LogChannelStdDev;
        /// <summary>
        /// When true, enabled sensors get no ACTUAL channel, so each record holds only the
        /// statistics fields chosen by TAG_MIN_MAX_AVG_STDDEV.
        /// </summary>
        private bool LogChannelStatsOnly;
        private List<HOBOHeaderTag> TagList;

        /// <summary>
        /// All-ones pattern of EventFlagSize bits, set by GetSensorInformation. A 12-bit first
        /// sensor gives 4095. A record position whose first EventFlagSize bits equal this value is
        /// parsed as an event instead of a sample.
        /// </summary>
        private uint EventFlag;
        private int EventFlagSize;

        /// <summary>
        /// Timestamp given to the next sample. The data branch advances it by LoggingInterval per
        /// record after the first, and events 14/7, 14/16, 14/1 and the burst events move it to the
        /// event time.
        /// </summary>
        private DateTime CurrentTime;

        /// <summary>
        /// Stores event timestamps as they are parsed
        /// </summary>
        private DateTime EventTime;

        /// <summary>
        /// Read cursor. CurrentBitOfArray is the position actually used; CurrentByteOfArray is
        /// recomputed from it as bit / 8. LastByteOfArray bounds the current block when wrapping,
        /// or the whole buffer otherwise.
        /// </summary>
        private int CurrentByteOfArray;
        private int CurrentBitOfArray;
        private int LastByteOfArray;
        /// <summary>
        /// Set from TAG_WRAP. LoggerHasWrapped is set only by InitializeForWrap, when the first
        /// used block's count is not 1.
        /// </summary>
        private bool LoggerSetForWrap = false;
        private bool LoggerHasWrapped = false;
        /// <summary>
        /// Index into behHeaderList of the block being read. IsTrueEOF and IsEndOfDatafile advance
        /// it and move the cursor to that block's start of data.
        /// </summary>
        private int CurrentWrapBlockIndex = 0;
        private int LastBlockToParse;
        private bool DataHasWrapped = false;
        /// <summary>
        /// LastEvent is the event parsed on the previous event iteration. The 14/35 handling and
        /// CreateExportEntry read its subcode to know which alarm-clear event an alarm value
        /// belongs to.
        /// </summary>
        private HOBOEvent CurrentEvent;
        private HOBOEvent LastEvent;
        /// <summary>
        /// Sample channels in record order, followed by event channels that SaveCurrentEvent
        /// appends while parsing. Parse returns this same list inside HOBOParsedFile.
        /// </summary>
        private List<ChannelData> ChannelDataList;
        /// <summary>
        /// Optional callback receiving the data channel ordinal and each point as it is added or
        /// rewritten, so a caller can plot while parsing continues.
        /// </summary>
        private Action<int, HOBOChartDataPoint> _dataPointAdded;

        protected ILogger _logger;
        private readonly IPlatformInfo _platformInfo;

        private Device hoboDevice;
        private List<PropertyEntry> dataSensors;
        private List<TimeZoneInfo.AdjustmentRule> _timezoneAdjustmentRules;
        /// <summary>
        /// Valid block headers of a wrapped log, rotated by InitializeForWrap into count order.
        /// Index 0 supplies the start cursor, offsets, interval and calibration.
        /// </summary>
        private List<BlockEventHeader> behHeaderList;
        private ReadoutFileStatus _readFilestatus = ReadoutFileStatus.Read;

        private ushort PICFirmwareVersion;
        private ushort RadioFirmwareVersion;
        /// <summary>
        /// Copy of Parse's stdDevUnits, read by CreateExportEntry for alarm values: 0 shows US
        /// units, and 1 keeps the sensor's own SI values.
        /// </summary>
        private int outputUnits = 1;

        public HOBOBufferParser(Action<int, HOBOChartDataPoint> dataPointAdded = null)
        {
            _dataPointAdded = dataPointAdded;

            // Resolved once here because the data branch of Parse checks the current platform on
            // every sample after the first.
            _platformInfo = NorsaFen.Current.GetInstance<IPlatformInfo>();
        }

        /// <summary>
        /// Parse Buffer
        /// </summary>
        /// <param name="f">file buffer</param>
        /// <returns></returns>
        public async Task<HOBOParsedFile> Parse(FileStream f)
        {
            // Convert.ToInt32 throws OverflowException for streams longer than int.MaxValue bytes.
            // The buffer is filled by a single Read from the stream's current position.
            var length = Convert.ToInt32(f.Length);

            var data = new byte[length];

            f.Read(data, 0, length);

            // Uses the byte-array overload's defaults: stdDevUnits 1 and no time-zone conversion.
            return await Parse(data);
        }

        private string GetChannelName(byte sid)
        {
            // Four sensor numbers get fixed labels. Every other SID is looked up in SensorTable,
            // and First throws InvalidOperationException when no entry matches.
            switch (sid)
            {
                case (byte)SENSOR_NUMBERS.WATERDEPTH_PERCEPTION:
                    return SENSOR_LABELS.STRING[(int)SENSOR_TYPEID.TYPE_WaterDepth];
                case (byte)SENSOR_NUMBERS.TEMP_EXTERNAL_CX:
                    return SENSOR_LABELS.STRING[(int)SENSOR_TYPEID.TYPE_TempExternal];
                case (byte)SENSOR_NUMBERS.WATERDENSITY:
                    return SENSOR_LABELS.STRING[(int)SENSOR_TYPEID.TYPE_WaterDensity];
                case (byte)SENSOR_NUMBERS.INCHES_OF_WATER:
                    return SENSOR_LABELS.STRING[(int)SENSOR_TYPEID.TYPE_IFW];
                default:
                    var sensorType = SensorDefProperties.SensorTable.First(s => s.SID == sid).SensorType;
                    return SENSOR_LABELS.STRING[(int)sensorType];
            }
        }

        /// <summary>
        /// Construct Channel Data.
        /// </summary>
        /// <param name="sensorProp">Updated Sensor PropertyEntry</param>
        /// <param name="typeLabel">Channel Label to display along the channel name</param>
        /// <param name="dataChannelOrdinalNumber">The ordinal number of the channel being constructed</param>
        /// <param name="channelType">The channel data type</param>
        /// <returns></returns>
        private ChannelData ConstructChannelData(PropertyEntry sensorProp, string typeLabel, int dataChannelOrdinalNumber, CHANNEL_DATA_TYPE channelType)
        {
            // Every value comes from the updated sensor properties, so a channel reflects sensor
            // changes committed during the connection operation rather than stale copies.
            var sensor = sensorProp.GetUpdatedSensorProperties().DeviceSensor;
            string units = sensorProp.GetUpdatedSensorProperties().DeviceSensor.SIUnits;
            string sensorName = sensorProp.GetUpdatedSensorProperties().DeviceSensor.SensorName;
            string channelName = sensorProp.GetUpdatedSensorProperties().PropSensorName?.AsString ?? "";
            var channelNumber = sensorProp.GetUpdatedSensorProperties().PropSensorOrdinal.AsInteger32;
            var sid = sensorProp.GetUpdatedSensorProperties().DeviceSensor.SID;
            var sensorInfo = SensorDefProperties.SensorInfo.FromSID(sid);
            // This width is how many bits the channel consumes in every sample record, so
            // statistics channels use the statistics width. A wrong width here would shift every
            // later field of the record and the event detection after it.
            int channelStatBitSize = channelType == CHANNEL_DATA_TYPE.ACTUAL ? sensorProp.GetUpdatedSensorProperties().PropBitsize.AsInteger32
                : sensorProp.GetUpdatedSensorProperties().PropStatsBitsize.AsInteger32;

            // An empty or missing property name falls back to the sensor-number label from
            // GetChannelName.
            channelName = string.IsNullOrEmpty(channelName) ? GetChannelName(sid) : channelName;

            // For CX devices the name comes from a resource keyed "SensorName" plus the connection
            // type. Probe and Ambient prefix that text to the channel name; any other type
            // replaces the name entirely, or with "" when the lookup returns null.
            if (hoboDevice.DeviceType == DeviceType.CX)
            {
                if (sensorProp.GetUpdatedSensorProperties().Type == "Probe" ||  sensorProp.GetUpdatedSensorProperties().Type == "Ambient")
                    channelName = GetResourceString("SensorName" + sensorProp.GetUpdatedSensorProperties().Type) + " " + channelName;
                else
                    channelName = GetResourceString("SensorName"+ sensorProp.GetUpdatedSensorProperties().Type) ?? ""; 
            }

            // Input channels, and derived channels that allow configurable stats, get their
            // ordinal prefixed. For example, ordinal 2 named Temp becomes "Ch: 2 - Temp".
            if (hoboDevice.DeviceType == DeviceType.TELNOTRO && (!sensorProp.GetUpdatedSensorProperties().IsDerived || sensorProp.GetUpdatedSensorProperties().IsConfigurable))
                channelName = "Ch: " + channelNumber.ToString() + " - " + channelName;

            // For SID 46 the sensor type comes from SensorInfo for that SID; every other sensor
            // uses the type stored in its properties.
            var channelData = (sid == 46) ? new ChannelData(sensorInfo.SensorType,sid) : new ChannelData(sensorProp.GetUpdatedSensorProperties().PropSensorType.AsSensorTypeID, sid);

            channelData.SetOrdinal(channelNumber);
            channelData.SetDataChannelOrdinal(dataChannelOrdinalNumber);
            channelData.SetChannelProperty(sensorName);
            channelData.SetChannelUnits(units);
            channelData.SetChannelName(channelName);
            channelData.SetReadingType(typeLabel);
            channelData.SetSensor(sensor);
            channelData.SetChannelFormat(sensorProp.GetUpdatedSensorProperties().DeviceSensor.DisplayPattern);
            channelData.SetChannelTypeId(channelType);
            channelData.SetBitSize(channelStatBitSize);
            channelData.SetAssociatedDeviceSensor(sensorProp.GetUpdatedSensorProperties().DeviceSensor);
            // Only ACTUAL channels can be derived. Statistics channels of a derived sensor are
            // marked not derived, so Parse reads them from the record bits like any input channel.
            channelData.SetIsDerived(channelType == CHANNEL_DATA_TYPE.ACTUAL ? sensorProp.GetUpdatedSensorProperties().IsDerived : false);
            channelData.SetSensorConnectionType(sensorProp.GetUpdatedSensorProperties().Type);

            return channelData;
        }

        /// <summary>
        /// Called only for uber loggers in the wrap branch, and both paths overwrite the
        /// DateTime.Now placeholder. The first block header's offsets are added to
        /// ConfigurationTime as seconds. Button-push starts add the button offset plus the time
        /// offset; other start types add the time offset plus TAG_DELAY.
        /// </summary>
        private DateTime GetLoggingStartTime()
        {
            var startTime = DateTime.Now;

            // Button start, offset equals # of ms after the CONFIGURATION_TIME occurred
            long buttonStartOffset = behHeaderList[0].GetButtonStartOffset();

            // Number of ms samples might have to get burst (at end 0f 1 hour burst)
            long burstSampleCorrection = behHeaderList[0].GetBurstSampleCorrection();

            // Number of ms programmed has a delay (Start Time+Delay), or button start has (Start Time + Button Timestamp - Start Time Timestamp)
            long timeOffset = behHeaderList[0].GetTimeOffset();

            // Only add the button start delay.
            if (StartType == START_TYPE_BUTTON_PUSH)
                startTime = ConfigurationTime.AddSeconds(buttonStartOffset + timeOffset);
            else
                // For all other logging start types, offset just reflects a programmed delay.
                startTime = ConfigurationTime.AddSeconds(timeOffset + HeaderStartDelay);

            return startTime;
        }

        /// <summary>
        /// Parses Header and returns basic device information.
        /// </summary>
        /// <param name="loggerData">Data of logger</param>
        public Task<Device> ParseHeaderAndPopulateDevice(byte[] loggerData)
        {
            // Runs on the thread pool. ParseHeader fills this instance's header fields and resets
            // the read cursor to TAG_START_OF_DATA, so Parse relies on this running first, on the
            // same instance and the same buffer.
            return Task.Run(async () =>
            {
                _logger = NorsaFen.Current.GetInstance<ILogger>();

                ParseHeader(loggerData);

                // The sensor dictionary must be populated before property population, because the
                // header tags are turned into sensor properties through it.
                SensorDefProperties.Instance.PopulateSensorDictionary();

                DevicePropertiesOperation propertiesOperation = new DevicePropertiesOperation(_logger);

                Device device = new Device(_logger, true);

                device.DeviceName = LoggerName;
                device.ModelNumber = (short)LoggerPID;
                device.SerialNumber = LoggerSerialNumber.ToString();
                // The device type is derived from the model number, so the CX and TELNOTRO naming
                // rules later in Parse depend on TAG_USB_PID.
                device.DeviceType = UtilityMethods.GetDeviceType(device.ModelNumber);

                //Populate of properties and sensors based on the tags and other data.
                propertiesOperation.PopulateDeviceWithPropertiesAndHeaderTags(device, loggerData, System.Threading.CancellationToken.None);
                // Both firmware versions come from ParseHeader's tag reads rather than from the
                // property population step.
                device.RadioFirmwareVersion = RadioFirmwareVersion;
                device.PICFirmwareVersion = PICFirmwareVersion;

                return device;
            });
        }


        /// <summary>
        /// Parse HOBO Logger Data.
        /// </summary>
        /// <param name="loggerData">Data of logger</param>
        /// <param name="stdDevUnits">Units of the StdDev sensor -- 0 = US, other = default/original value</param>
        /// <param name="timeZoneConversionInfo">Information on the timezone that the logger was running in compared to the timezone it will be displayed in. Can be null for no conversion.</param>
        public async Task<HOBOParsedFile> Parse(byte[] loggerData, int stdDevUnits = 1, TimeZoneConversionInfo timeZoneConversionInfo = null)
        {
            // Declared outside the try so the finally block can dispose it on every exit path,
            // including the early returns.
            System.Threading.Timer timer = null;
            try
            {
                // Stored in a field because CreateExportEntry needs the same unit choice while
                // formatting alarm values.
                outputUnits = stdDevUnits;
                // The static progress value is reset, because a previous parse may have left it at
                // its final value.
                CurrentPercentage = 0;
                // Maps a channel ordinal to the ACTUAL channels its sensor depends on. It is
                // filled once the channel list exists and is read by the derived, burst 57 and
                // MX2001 calculations.
                Dictionary<int, List<ChannelData>> dependentChannels = new Dictionary<int, List<ChannelData>>();
                _logger = NorsaFen.Current.GetInstance<ILogger>();
                //Get basic device information
                hoboDevice = await ParseHeaderAndPopulateDevice(loggerData);
                
                // derived channels should come after input channels in sensor list
                var alarmedEvents = new List<int>();

                //Get updated Sensors -- in device connection operation, the properties are commited and then updated properties are created. So if there are updated properties, we should
                //prefer that over dupicated properties. This ensures that when a device is being updated with new enabled sensors, they will be read properly using the updated properties.
                dataSensors = UtilityMethods.GetSensorPropertiesOrdered(hoboDevice.GetProperties(PROPERTY_CATEGORY.SENSOR));

                // Counts every sensor property, enabled or not.
                LoggerSensorCount = dataSensors.Count;
                // Must run before the read loop: it sets EventFlag and EventFlagSize from the
                // first enabled sensor, and IsEvent compares every record start against them.
                GetSensorInformation(dataSensors);

                //Get Time Zone Information. Note that we use either the project name for the target, or we alternatively may be given a different timezone.
                var timeZoneId = hoboDevice.GetProperty("StartTZString").GetPropertyValue().AsString;
                // The logger's start time zone is used as the DST reference when no conversion is
                // requested, and as the source zone when one is.
                var timeZoneInfo = NorsaFen.Current.GetInstance<ITimeZoneService>().GetTimeZoneInfoById(timeZoneId);

                ChannelDataList = new List<ChannelData>();

                //offset from 0
                var dataChannelOrdinalPosition = 1;

                // Channels are appended in the order their fields appear in each record: per
                // sensor, ACTUAL, then Max, Min, Avg and Std Dev, numbered from 1 by
                // dataChannelOrdinalPosition. The read loop consumes bits in this list order, so
                // reordering these Adds would misalign every record.
                foreach (var sensorProp in dataSensors)
                {
                    // The enabled check uses the original sensor properties, while everything
                    // after it uses the updated ones.
                    if (!sensorProp.GetSensorProperties().ChannelEnabled) continue;

                    //add ACTUAL Channel and following STATS channels (if not marked for deletion)
                    
                    if (sensorProp.GetUpdatedSensorProperties().PropSensorEnabled.AsBoolean && sensorProp.GetUpdatedSensorProperties().PropSensorType.AsSensorTypeID != SENSOR_TYPEID.TYPE_Battery)
                    {
                        // In stats-only mode an enabled sensor contributes only its statistics
                        // fields, so no ACTUAL channel is created for it.
                        if (!LogChannelStatsOnly)
                        {
                            ChannelDataList.Add(ConstructChannelData(sensorProp, "" , dataChannelOrdinalPosition++, CHANNEL_DATA_TYPE.ACTUAL));
                        }

                        // Derived sensors without configurable stats stop after their ACTUAL
                        // channel and get no statistics channels.
                        if (sensorProp.GetUpdatedSensorProperties().IsDerived && !sensorProp.GetUpdatedSensorProperties().IsConfigurable)
                            continue;

                        if (LogChannelMax)
                            ChannelDataList.Add(ConstructChannelData(sensorProp, "Max", dataChannelOrdinalPosition++, CHANNEL_DATA_TYPE.MAXIMUM));

                        if (LogChannelMin)
                            ChannelDataList.Add(ConstructChannelData(sensorProp, "Min", dataChannelOrdinalPosition++, CHANNEL_DATA_TYPE.MINIMUM));

                        if (LogChannelAvg) 
                            ChannelDataList.Add(ConstructChannelData(sensorProp, "Avg", dataChannelOrdinalPosition++, CHANNEL_DATA_TYPE.AVERAGE));

                        // Std Dev comes after Avg, and the Std Dev read step takes the latest
                        // value of the Avg channel with the same ordinal. The Avg field is
                        // therefore always decoded earlier in the same record.
                        if (LogChannelStdDev)
                            ChannelDataList.Add(ConstructChannelData(sensorProp, "Std Dev", dataChannelOrdinalPosition++, CHANNEL_DATA_TYPE.STEDV));
                    }
                    else if (sensorProp.GetUpdatedSensorProperties().IsDerived) //derived sensors can only have actual channels
                    {  
                        // Reached for derived sensors whose enabled flag is false, and for battery
                        // sensors, which are derived. Their ACTUAL channel exists only in
                        // LoggingMode.FixedInterval.Normal, and only when no dependency is
                        // disabled. For a WATERDENSITY sensor, only a disabled
                        // WATERDEPTH_PERCEPTION dependency blocks it.
                        if (hoboDevice.GetProperty("LoggingMode.FixedInterval.Normal").GetPropertyValue().AsBoolean)
                        {
                            int[] dependantOnSensors = sensorProp.GetUpdatedSensorProperties().DependantOn;

                            //if derived sensor is water depth then dependants is external sensor else water depth
                            if (sensorProp.GetUpdatedSensorProperties().PropSelected.AsInteger32 == (int)SENSOR_NUMBERS.WATERDENSITY)
                            {
                                if (dataSensors.Any(d => dependantOnSensors.Contains(d.GetUpdatedSensorProperties().PropSensorOrdinal.AsInteger32) && d.GetUpdatedSensorProperties().PropSensorEnabled.AsBoolean == false && d.GetUpdatedSensorProperties().PropSelected.AsInteger32 == (int)SENSOR_NUMBERS.WATERDEPTH_PERCEPTION))
                                    continue;
                            }
                            else
                            {
                                if (dataSensors.Any(d => dependantOnSensors.Contains(d.GetUpdatedSensorProperties().PropSensorOrdinal.AsInteger32) && d.GetUpdatedSensorProperties().PropSensorEnabled.AsBoolean == false))
                                    continue;
                            }

                            ChannelDataList.Add(ConstructChannelData(sensorProp, "", dataChannelOrdinalPosition++, CHANNEL_DATA_TYPE.ACTUAL));
                        }

                        //if derived sensor does not allow for configurable stats
                        if (sensorProp.GetUpdatedSensorProperties().IsConfigurable)
                        {
                            if (LogChannelMax)
                                ChannelDataList.Add(ConstructChannelData(sensorProp, "Max", dataChannelOrdinalPosition++, CHANNEL_DATA_TYPE.MAXIMUM));

                            if (LogChannelMin)
                                ChannelDataList.Add(ConstructChannelData(sensorProp, "Min", dataChannelOrdinalPosition++, CHANNEL_DATA_TYPE.MINIMUM));

                            if (LogChannelAvg)
                                ChannelDataList.Add(ConstructChannelData(sensorProp, "Avg", dataChannelOrdinalPosition++, CHANNEL_DATA_TYPE.AVERAGE));

                            if (LogChannelStdDev)
                                ChannelDataList.Add(ConstructChannelData(sensorProp, "Std Dev", dataChannelOrdinalPosition++, CHANNEL_DATA_TYPE.STEDV));
                        }
                    }
                }
                //Depandant Sensors for current channel
                foreach (var chanData in ChannelDataList)
                {
                    // First throws if a channel's ordinal has no sensor property. Statistics
                    // channels share their sensor's ordinal, so the ContainsKey check builds each
                    // ordinal's entry only once. Only ACTUAL channels are collected, and
                    // dependencies without a channel are left out, so an entry can be shorter than
                    // DependantOn.
                    var updatedChannelProperty = hoboDevice.GetSensorPropertiesOrdered().First(s => s.GetUpdatedSensorProperties().PropSensorOrdinal.AsInteger32 == chanData.GetOrdinal());

                    int[] dependantOnSensors = updatedChannelProperty.GetUpdatedSensorProperties().DependantOn;

                    if (dependantOnSensors.Any() && !dependentChannels.ContainsKey(chanData.GetOrdinal()))
                    {
                        List<ChannelData> dependentChannelList = new List<ChannelData>();
                        foreach (int dependentOnOrdinal in dependantOnSensors)
                        {
                            var dependentOn = ChannelDataList.FirstOrDefault(c => c.GetOrdinal() == dependentOnOrdinal && c.GetChannelTypeId()== CHANNEL_DATA_TYPE.ACTUAL);
                            if (dependentOn != null)
                                dependentChannelList.Add(dependentOn);
                        }
                        dependentChannels.Add(chanData.GetOrdinal(), dependentChannelList);
                    }
                }

                DateTime startTime;

                // Set indices and check if the log is wrapped
                if (LoggerSetForWrap)
                {
                    // determine if this is a wrapped Multi-Part Datafile
                    if (InitializeForWrap(loggerData, EventFlagSize, UtilityMethods.IsUberLogger(LoggerPID)))
                        return null;

                    // After InitializeForWrap's rotation, index 0 is the earliest block. Its
                    // start-of-data bit replaces the TAG_START_OF_DATA cursor set by ParseHeader.
                    CurrentBitOfArray = behHeaderList[0].GetStartOfDataBit();
                    CurrentByteOfArray = CurrentBitOfArray / 8;
                    LastByteOfArray = behHeaderList[0].GetEndOfDataByte();
                    CurrentWrapBlockIndex = 0;
                    LastBlockToParse = behHeaderList[behHeaderList.Count - 1].GetBlockCount();
                    
                    long buttonStartOffset = behHeaderList[0].GetButtonStartOffset();// Button start, offset equals # of ms after the CONFIGURATION_TIME occurred
                    long burstSampleCorrection = behHeaderList[0].GetBurstSampleCorrection();// Number of ms samples might have to get burst (at end 0f 1 hour burst)
                    long timeOffset = behHeaderList[0].GetTimeOffset(); // Number of ms programmed has a delay (Start Time+Delay), or button start has (Start Time + Button Timestamp - Start Time Timestamp)
                    int sampleIntervalInMilliseconds = behHeaderList[0].GetSampleInterval();

                    // devices that don't have a DeviceProperty called "LoggingMode.FixedInterval.DifferentialUser" use the start type and wrap history event subcodes to adjust their Start Time
                    if (UtilityMethods.IsUberLogger(LoggerPID))
                    {
                        // Start time selection: uber loggers use GetLoggingStartTime, and an
                        // unwrapped button-push log keeps the header StartTime. CO2 loggers keep
                        // it when HasDelayAddedForCo2Logger is true, that is, for immediate or
                        // on-interval starts that have not wrapped. Every other case uses
                        // ConfigurationTime plus the block time offset in seconds.
                        StartTime = GetLoggingStartTime();
                    }
                    else if (!UtilityMethods.IsUberLogger(LoggerPID) && StartType == START_TYPE_BUTTON_PUSH && LoggerSetForWrap && !LoggerHasWrapped)
                    {
                        // no changes needed here.
                    }//Co2
                    else if((Int16)LoggerPID == (Int16)UtilityMethods.HoboPIDs.CO2_LOGGER)
                    {
                        if (!HasDelayAddedForCo2Logger(StartType, LoggerHasWrapped)) StartTime = ConfigurationTime.AddSeconds(timeOffset);
                    }
                    else
                    {
                        StartTime = ConfigurationTime.AddSeconds(timeOffset);
                    }
                    
                    // For wrapped logs, the block header's sample interval supersedes
                    // TAG_INTERVAL.
                    LoggingInterval = (uint)behHeaderList[0].GetSampleInterval();

                    // Initialization for wrapped Exported readouts
                    if (UtilityMethods.IsUberLogger(LoggerPID) && behHeaderList[0].GetBlockCount() == 1 && behHeaderList[0].ContainedEventList.Any(a => a.GetEventCode() == 14 && a.GetSubCode() == 1))
                    {
                        // For an uber logger whose first block is block count 1 and holds a 14/1
                        // event, the events before that 14/1 are replayed with cumulative temporal
                        // offsets from ConfigurationTime and exported. They therefore appear
                        // before the first sample. The read loop later resets EventTime to the
                        // start time.
                        EventTime = ConfigurationTime;
                        foreach (var lEvent in behHeaderList[0].ContainedEventList)
                        {
                            if (lEvent.GetEventCode() == 14 && lEvent.GetSubCode() == 1)
                            {
                                break;
                            }
                            EventTime = EventTime.AddSeconds(lEvent.GetTemporalOffset());
                            var exportEntry = new HOBOEventExportEntry(EventTime, -1, null, 0, GetResourceString(TelnotroResources.StringUnknownState), lEvent.GetEventCode(), lEvent.GetSubCode());
                            SaveCurrentEvent(lEvent);
                            AddExportEntry(exportEntry);
                        }
                    }

                    startTime = StartTime;

                    // add the calibration stored with the data when it is not known yet
                    if (behHeaderList[0].GetCalibration() != null)
                    {
                        // A calibration stored in the first block header is appended to
                        // PHCalibrations and committed only when no entry has the same date. A
                        // device without that property is left unchanged.
                        var calibrationPropertyEntry = hoboDevice.GetProperty("PHCalibrations");
                        if (calibrationPropertyEntry != null)
                        {
                            var calibrationPropertyValue = calibrationPropertyEntry.GetPropertyValue();
                            var calibrationList = (List<DynamicProperty>)calibrationPropertyValue.Value;
                            bool isNewCalibration = true;
                            foreach (dynamic calibration in calibrationList)
                            {
                                if (calibration.date == behHeaderList[0].GetCalibration().Date)
                                {
                                    isNewCalibration = false;
                                    break;
                                }
                            }

                            if (isNewCalibration)
                            {
                                calibrationList.Add(behHeaderList[0].GetCalibration());
                                hoboDevice.DeviceProperties.SetProperty("PHCalibrations", new PropertyValue(calibrationList));
                                calibrationPropertyEntry = hoboDevice.GetProperty("PHCalibrations");
                                calibrationPropertyEntry.Commit();
                            }
                        }
                    }
                }
                else
                {
                    // Unwrapped logs read until the end of the buffer, starting at the cursor
                    // ParseHeader took from TAG_START_OF_DATA.
                    LastByteOfArray = loggerData.Length;

                    // devices don't have "LoggingMode.FixedInterval.DifferentialUser"
                    startTime = UtilityMethods.IsUberLogger(LoggerPID) ? ConfigurationTime : StartTime;
                }

                // Converted into the target zone when conversion info is given. The next step
                // drops sub-second ticks, so 08:15:30.750 becomes 08:15:30 and every sample lands
                // on whole seconds.
                CurrentTime = timeZoneConversionInfo == null ? startTime : UtilityMethods.ConvertFromSourceToTarget(startTime, timeZoneId, timeZoneConversionInfo.TargetTimeZone);
                // drop the fraction of a second
                CurrentTime = CurrentTime.AddTicks(-(CurrentTime.Ticks % TimeSpan.TicksPerSecond));

                // Event temporal offsets accumulate onto EventTime, which starts at the first
                // sample time and is reset to each new sample time in the data branch.
                EventTime = CurrentTime;

                //used for calculating daylight savings
                bool isFirstLine = true;
                bool resetChannelIndex = true;

                // Fires after 1 ms and then every NEXT_RUN_DELAY_MILLIS on a thread-pool thread,
                // publishing whatever status and percentage the loop last wrote.
                timer = new System.Threading.Timer(HandleTimerFired, 0, 1, NEXT_RUN_DELAY_MILLIS);
                // Lets the loop publish one status message right after its first iteration,
                // without waiting for the timer.
                bool firstPass = false;

                //Logger Platform advises fix to CAL100007051. This property will update if we should prefer the local Time or Starting TZ on time change.
                TimeZoneInfo startTimeSetLocalTZ = timeZoneConversionInfo == null ? timeZoneInfo : timeZoneConversionInfo.TargetTimeZoneInfo;

                // The DST baseline is taken in the zone the times are shown in: the start zone
                // without conversion, otherwise the target zone.
                var isDSTNow = startTimeSetLocalTZ.IsDaylightSavingTime(CurrentTime);
                // Starting true means the second record can never shift time. After any shift the
                // flag is true again, so the record after a shift cannot shift again.
                bool dstTimeChanged = true;
                //calculate the last byte of array by converting most significant bits into most significant bytes
                double lastBitOfArray = LastByteOfArray * 8;

                // Each iteration consumes either one event or one complete sample record at
                // CurrentBitOfArray. Wrapped logs switch blocks inside IsTrueEOF or
                // IsEndOfDatafile, which move the cursor and LastByteOfArray.
                while (CurrentByteOfArray < LastByteOfArray)
                {
                    // is next available chunk an event?
                    if (IsEvent(loggerData, CurrentBitOfArray))
                    {

                        // Read by the timer callback, so progress messages show whether an event
                        // or a data record was handled last.
                        _readFilestatus = ReadoutFileStatus.Event;
                        // parse the event and add it to the eventList for later filtering
                        var hoboEvent = new HOBOEvent();
                        // The event is parsed at the cursor, and the cursor then skips its full
                        // bit length, flag included, so the next iteration starts at the following
                        // record.
                        CurrentEvent = hoboEvent.ParseHOBOEvent(loggerData, EventFlagSize, CurrentBitOfArray);

                        // move bit index past event to next data chunk
                        CurrentBitOfArray = CurrentBitOfArray + CurrentEvent.GetEventBitLength();

                        if (CurrentEvent.GetEventCode() == 14 && CurrentEvent.GetSubCode() == 24)
                        {
                            // Code 14 subcodes 24, 26, 28 and 30 put channel ordinals 1 to 4 into
                            // alarm, and 25, 27, 29 and 31 take them out. SetAlarmStatusForChannel
                            // flags the latest sample, and alarmedEvents flags later samples. This
                            // chain does not end event handling, so the same event also goes
                            // through the chain below.
                            alarmedEvents.Add(1);
                            SetAlarmStatusForChannel(1, true);
                        }
                        else if (CurrentEvent.GetEventCode() == 14 && CurrentEvent.GetSubCode() == 26)
                        {
                            alarmedEvents.Add(2);
                            SetAlarmStatusForChannel(2, true);
                        }
                        else if (CurrentEvent.GetEventCode() == 14 && CurrentEvent.GetSubCode() == 28)
                        {
                            alarmedEvents.Add(3);
                            SetAlarmStatusForChannel(3, true);
                        }
                        else if (CurrentEvent.GetEventCode() == 14 && CurrentEvent.GetSubCode() == 30)
                        {
                            alarmedEvents.Add(4);
                            SetAlarmStatusForChannel(4, true);
                        }
                        else if (CurrentEvent.GetEventCode() == 14 && CurrentEvent.GetSubCode() == 25)
                        {
                            alarmedEvents.Remove(1);
                            SetAlarmStatusForChannel(1, false);
                        }
                        else if (CurrentEvent.GetEventCode() == 14 && CurrentEvent.GetSubCode() == 27)
                        {
                            alarmedEvents.Remove(2);
                            SetAlarmStatusForChannel(2, false);
                        }
                        else if (CurrentEvent.GetEventCode() == 14 && CurrentEvent.GetSubCode() == 29)
                        {
                            alarmedEvents.Remove(3);
                            SetAlarmStatusForChannel(3, false);
                        }
                        else if (CurrentEvent.GetEventCode() == 14 && CurrentEvent.GetSubCode() == 31)
                        {
                            alarmedEvents.Remove(4);
                            SetAlarmStatusForChannel(4, false);
                        }

                        // true EOF event
                        if (IsTrueEOF())
                        {
                            // No temporal offset is added here, so the final event is stamped at
                            // the last sample or event time. The loop ends without reading
                            // further.
                            var exportEntry = new HOBOEventExportEntry(EventTime, -1, null, 0,
                                  GetResourceString(TelnotroResources.StringUnknownState), CurrentEvent.GetEventCode(),
                                   CurrentEvent.GetSubCode());
                            // Last stop event - keep the time frame intact
                            SaveCurrentEvent(CurrentEvent);
                            AddExportEntry(exportEntry); //End datalog event
                            break; // searching for events cannot continue after EOF event
                        }
                        else if (CurrentEvent.GetEventCode() == 14 && CurrentEvent.GetSubCode() == 7)//start datalog
                        {
                            // parse the event time
                            EventTime = EventTime.AddSeconds(CurrentEvent.GetTemporalOffset());
                            // Event 14/7 moves both clocks to the event time and exports itself.
                            // It then synthesizes 14/2 and 15/0 events at the same instant and
                            // stops parsing, so nothing after this event is read.
                            CurrentTime = EventTime;

                            var exportEntry1 = new HOBOEventExportEntry(EventTime, -1, null, 0,
                                  GetResourceString(TelnotroResources.StringUnknownState), CurrentEvent.GetEventCode(),
                                   CurrentEvent.GetSubCode());
                            SaveCurrentEvent(CurrentEvent);
                            AddExportEntry(exportEntry1);

                            CurrentEvent = new HOBOEvent(14, 2);
                            exportEntry1 = new HOBOEventExportEntry(EventTime, -1, null, 0,
                                  GetResourceString(TelnotroResources.StringUnknownState), CurrentEvent.GetEventCode(),
                                   CurrentEvent.GetSubCode());
                            SaveCurrentEvent(CurrentEvent);
                            AddExportEntry(exportEntry1);

                            CurrentEvent = new HOBOEvent(15, 0);
                            exportEntry1 = new HOBOEventExportEntry(EventTime, -1, null, 0,
                                 GetResourceString(TelnotroResources.StringUnknownState), CurrentEvent.GetEventCode(),
                                  CurrentEvent.GetSubCode());
                            SaveCurrentEvent(CurrentEvent);
                            AddExportEntry(exportEntry1);
                            break;
                        }
                        else if (CurrentEvent.GetEventCode() == 14 && CurrentEvent.GetSubCode() == 43)//probe1 disconnected
                        {
                            // parse the event time
                            EventTime = EventTime.AddSeconds(CurrentEvent.GetTemporalOffset());
                            // Probe events advance EventTime by their offset and are exported with
                            // a connect or disconnect label instead of a value.
                            SaveCurrentEvent(CurrentEvent);
                            var exportProbeEntry = new HOBOEventExportEntry(EventTime, -1, null, 0,
                                GetResourceString(TelnotroResources.ProbeDisconnectEventExportLabel),
                                CurrentEvent.GetEventCode(), CurrentEvent.GetSubCode());
                            AddExportEntry(exportProbeEntry);
                            // After this, samples of the affected channels become NaN until a
                            // 14/44 event, but only for the two model numbers
                            // UpdateProbeStatusOnLogger handles.
                            UpdateProbeStatusOnLogger(ChannelDataList, false);
                        }
                        else if (CurrentEvent.GetEventCode() == 14 && CurrentEvent.GetSubCode() == 44)//probe1 connected
                        {
                            // parse the event time
                            EventTime = EventTime.AddSeconds(CurrentEvent.GetTemporalOffset());
                            SaveCurrentEvent(CurrentEvent);
                            var exportProbeEntry = new HOBOEventExportEntry(EventTime, -1, null, 0,
                                GetResourceString(TelnotroResources.ProbeConnectEventExportLabel),
                                CurrentEvent.GetEventCode(), CurrentEvent.GetSubCode());
                            AddExportEntry(exportProbeEntry);
                            UpdateProbeStatusOnLogger(ChannelDataList, true);
                        }
                        else if (CurrentEvent.GetEventCode() == 14 && CurrentEvent.GetSubCode() == 238)
                        {
                            // Event 14/238 carries its own UTC timestamp, which is converted into
                            // the display zone for the export entry. The running EventTime is not
                            // advanced, and SaveCurrentEvent still stamps the event-channel point
                            // with it.
                            var cxEvent = new CXUserHOBOEvent(CurrentEvent);
                            cxEvent.DecodeData();

                            var loggerEventTime = UtilityMethods.ConvertFromSourceToTarget(cxEvent.EventTime, TimeZoneInfo.Utc.Id,
                                timeZoneConversionInfo == null ? timeZoneInfo.Id : timeZoneConversionInfo.TargetTimeZone);
                            var exportEntry = new CXUserHOBOEventExportEntry(loggerEventTime, -1, null, 0,
                                 cxEvent.EmailAddress,
                                  cxEvent.GetEventCode(), cxEvent.GetSubCode(), cxEvent.EmailAddress, cxEvent.EventType, loggerEventTime, cxEvent.Latitude, cxEvent.Longitude);
                            SaveCurrentEvent(cxEvent);
                            AddExportEntry(exportEntry);

                        }
                        else if (CurrentEvent.GetSubCode() == 40 || CurrentEvent.GetSubCode() == 41)
                        {
                            // Subcodes 40 and 41 are matched under any event code and attached to
                            // channel ordinal 1. CreateExportEntry decodes their float payload,
                            // and no temporal offset is applied.
                            SaveCurrentEvent(CurrentEvent);
                            var channel = ChannelDataList.First(c => c.GetOrdinal() == 1);
                            AddExportEntry(CreateExportEntry(channel, CurrentEvent, LastEvent, null));
                        }
                        else if (CurrentEvent.GetEventCode() == 14 && CurrentEvent.GetSubCode() == 1) //High temp alarm - on signals start button hit for CO2
                        {

                            // On CX devices, 14/1 always becomes a logged-started export entry.
                            // Only button-push start types move the clocks to the event time.
                            if (hoboDevice.DeviceType == DeviceType.CX)
                            {
                                if (StartType == START_TYPE_BUTTON_PUSH || StartType == START_TYPE_BUTTON_PUSH_AFTER_DELAY)
                                {
                                    // parse the event time
                                    EventTime = EventTime.AddSeconds(CurrentEvent.GetTemporalOffset());
                                    CurrentTime = EventTime;
                                }

                                SaveCurrentEvent(CurrentEvent);
                                var exportEntry = new HOBOEventExportEntry(EventTime, -1, null, 0,
                                    GetResourceString(TelnotroResources.StringLoggerStarted),
                                    CurrentEvent.GetEventCode(), CurrentEvent.GetSubCode());
                                AddExportEntry(exportEntry);
                            }
                            else
                            {
                                // On non-CX devices, 14/1 only repositions the clocks, for uber
                                // loggers or button-push starts, and is neither saved nor
                                // exported.
                                if (UtilityMethods.IsUberLogger(LoggerPID) || StartType == START_TYPE_BUTTON_PUSH)
                                {
                                    // parse the event time
                                    EventTime = EventTime.AddSeconds(CurrentEvent.GetTemporalOffset());
                                    CurrentTime = EventTime;
                                }
                                
                            }
                        }
                        else if (CurrentEvent.GetEventCode() == 14 && CurrentEvent.GetSubCode() == 16)
                        {
                            // parse the event time
                            EventTime = EventTime.AddSeconds(CurrentEvent.GetTemporalOffset());
                            //Changes should take effect from current event
                            LoggingInterval = (uint)CurrentEvent.GetDataValue();
                            // Example: with the interval changed to 60 by an event at 10:00:00,
                            // the next record is stamped 10:01:00, because the data branch adds
                            // the interval before stamping.
                            CurrentTime = EventTime;

                            SaveCurrentEvent(CurrentEvent);
                            var exportEntry = new HOBOEventExportEntry(EventTime, -1, null, 0,
                              GetResourceString(TelnotroResources.StringUnknownState), CurrentEvent.GetEventCode(),
                              CurrentEvent.GetSubCode());

                            AddExportEntry(exportEntry);
                        }
                        else if (CurrentEvent.GetEventCode() == 14 && CurrentEvent.GetSubCode() == 35)
                        {
                            // parse the event time
                            EventTime = EventTime.AddSeconds(CurrentEvent.GetTemporalOffset());

                            // A 14/35 event carries the alarm value for the clear event parsed
                            // just before it. The clear event (LastEvent) is what gets saved, at
                            // the time after this event's offset. CreateExportEntry tags the entry
                            // with the clear's codes, so it attaches to that clear event's
                            // channel.
                            if (LastEvent?.GetSubCode() == 25)
                            {
                                SaveCurrentEvent(LastEvent);
                                var channel = ChannelDataList.First(c => c.GetOrdinal() == 1);
                                AddExportEntry(CreateExportEntry(channel, CurrentEvent, LastEvent, null));
                            }
                            else if (LastEvent?.GetSubCode() == 27)
                            {
                                SaveCurrentEvent(LastEvent);
                                var channel = ChannelDataList.First(c => c.GetOrdinal() == 2);
                                AddExportEntry(CreateExportEntry(channel, CurrentEvent, LastEvent, null));
                            }
                            else if (LastEvent?.GetSubCode() == 29)
                            {
                                SaveCurrentEvent(LastEvent);
                                var channel = ChannelDataList.First(c => c.GetOrdinal() == 3);
                                AddExportEntry(CreateExportEntry(channel, CurrentEvent, LastEvent, null));
                            }
                            else if (LastEvent?.GetSubCode() == 31)
                            {
                                SaveCurrentEvent(LastEvent);
                                var channel = ChannelDataList.First(c => c.GetOrdinal() == 4);
                                AddExportEntry(CreateExportEntry(channel, CurrentEvent, LastEvent, null));
                            }
                        }
                        else if (isCurrentEventBurst())
                        {
                            // parse the event time
                            EventTime = EventTime.AddSeconds(CurrentEvent.GetTemporalOffset());

                            // Subcodes 53 to 56 carry one burst sample for channel ordinals 1 to
                            // 4. ParseBurstEvent adds it at EventTime unless the channel's last
                            // point already has that time.
                            if (CurrentEvent.GetSubCode() == 53)
                            {
                                ParseBurstEvent(1);
                            }
                            else if (CurrentEvent.GetSubCode() == 54)
                            {
                                ParseBurstEvent(2);
                            }
                            else if (CurrentEvent.GetSubCode() == 55)
                            {
                                ParseBurstEvent(3);
                            }
                            else if (CurrentEvent.GetSubCode() == 56)
                            {
                                ParseBurstEvent(4);
                            }
                            else if (CurrentEvent.GetSubCode() == 57) //Set pH buffer event, which contains the last pH sampled before the event. Fill that back in
                            {
                                // For subcode 57, every derived channel whose last point is not at
                                // EventTime gets a new point there. It is computed from the latest
                                // dependency values and the newest pH calibration, and CurrentTime
                                // moves to the event time.
                                foreach (ChannelData chanData in ChannelDataList)
                                {
                                    if (chanData.GetAssociatedDeviceSensor() == null)
                                        continue;
                                    double dataValue = 0;
                                    if (!chanData.IsDerived)
                                    {
                                        continue;
                                    }

                                    if (chanData.GetData().Last().time != EventTime)
                                    {
                                        CurrentTime = EventTime;

                                        DynamicProperty pHCalibrationProperty = null;
                                        var pHCalibrationPropertyEntry = hoboDevice.GetProperty("PHCalibrations");
                                        if (pHCalibrationPropertyEntry != null)
                                        {
                                            var pHCalProperty = pHCalibrationPropertyEntry.GetPropertyValue();
                                            var pHCalibrationPropertyList = (List<DynamicProperty>)pHCalProperty.Value;
                                            pHCalibrationProperty = pHCalibrationPropertyList.Last();
                                        }
                                        var currentScalarValues = (dependentChannels[chanData.GetOrdinal()].Select(c => c.GetData().Last().value)).ToArray();
                                        dataValue = chanData.GetAssociatedDeviceSensor().Xfer(currentScalarValues, pHCalibrationProperty);
                                        var dataPoint = new HOBOChartDataPoint(CurrentTime, dataValue, false);
                                        chanData.AddData(dataPoint);
                                        _dataPointAdded?.Invoke(chanData.GetDataChannelOrdinal(), dataPoint);
                                    }
                                }
                            }
                        }
                        else if (isCurrentEventPHCalibration())
                        {
                            // parse the event time
                            EventTime = EventTime.AddSeconds(CurrentEvent.GetTemporalOffset());

                            // All four calibration subcodes work on the newest entry in
                            // PHCalibrations and are skipped entirely when the device has no such
                            // property.
                            var calProperty = hoboDevice.GetProperty("PHCalibrations");

                            if (calProperty != null)
                            {
                                var propValue = calProperty.GetPropertyValue();
                                var phCalibrationList = (List<DynamicProperty>)propValue.Value;

                                if (CurrentEvent.GetSubCode() == 51)
                                {
                                    dynamic currentProperty = phCalibrationList.Last();
                                    //only add new buffers if the last buffer is older than the new buffer
                                    if (((List<DynamicProperty>)currentProperty.buffers).Count > 0 && (int)currentProperty.date != -1)
                                    {
                                        // A new calibration entry starts only when the newest one
                                        // already has buffers and a real date. Its date stays -1
                                        // until a 74 event sets it, and its buffers start empty.
                                        currentProperty = new DynamicProperty();
                                        currentProperty.date = -1;
                                        currentProperty.buffers = new List<DynamicProperty>();
                                        // The low 16 bits are a signed value divided by -1000, and
                                        // the high 16 bits an unsigned value divided by 10000. For
                                        // example, data 0x267AFFF6 gives offset -10 / -1000 = 0.01
                                        // and slope 9850 / 10000 = 0.985.
                                        double offset = ((short)(CurrentEvent.GetDataValue() & 0xFFFF)) / -1000.0;
                                        double slope = ((ushort)((CurrentEvent.GetDataValue() >> 16) & 0xFFFF)) / 10000.0;
                                        currentProperty.slope = slope;
                                        currentProperty.offset = offset;
                                        phCalibrationList.Add(currentProperty);
                                        SaveCurrentEvent(CurrentEvent);
                                        AddExportEntry(CreateExportEntry(null, CurrentEvent, LastEvent, currentProperty));
                                    }
                                }
                                else if (CurrentEvent.GetSubCode() == 75)
                                {
                                    dynamic activeCalProperty = phCalibrationList.Last();
                                    List<DynamicProperty> buffers = activeCalProperty.buffers;

                                    // Bits 15 to 31 form a sign-and-magnitude millivolt value in
                                    // hundredths, with bit 16 of that field as the sign. Bits 0 to
                                    // 14 hold the temperature in hundredths, with bit 14 as its
                                    // sign. For example, (17700 << 15) | 2500 decodes to 177.00 mV
                                    // and 25.00.
                                    uint rawValue = (((uint)CurrentEvent.GetDataValue()) & 0xFFFF8000) >> 15;
                                    uint negativeFlag = (rawValue & 0x00010000) >> 16;
                                    uint whole = rawValue & 0x0000FFFF;
                                    double mvBuffer = negativeFlag == 1 ? (whole / 100.0) * -1.0 : whole / 100.0;

                                    uint tempRawValue = ((uint)CurrentEvent.GetDataValue()) & 0x00007FFF;
                                    uint negativeFlagTemp = (tempRawValue & 0x00004000) >> 14;
                                    uint wholeTemp = tempRawValue & 0x00003FFF;
                                    double tempBuffer = negativeFlagTemp == 1 ? (wholeTemp / 100.0) * -1.0 : wholeTemp / 100.0;

                                    double pHValue = LoggerUtilities.bufferpH(mvBuffer, tempBuffer);

                                    dynamic bufferProp = new DynamicProperty();
                                    bufferProp.type = LoggerUtilities.bufferTypeForPH(pHValue);
                                    bufferProp.temp = tempBuffer;
                                    bufferProp.mv = mvBuffer;
                                    bufferProp.pH = pHValue;
                                    bufferProp.isEnabled = pHValue != 0;//put in it to prevent !=0 in a view.
                                    buffers.Add(bufferProp);
                                    activeCalProperty.buffers = buffers;
                                    SaveCurrentEvent(CurrentEvent);
                                    AddExportEntry(CreateExportEntry(null, CurrentEvent, LastEvent, activeCalProperty));
                                }
                                else if (CurrentEvent.GetSubCode() == 74)
                                {
                                    // only apply first pH buffer event
                                    dynamic activeCalProperty = phCalibrationList.Last();
                                    // Only the first 74 event after a calibration starts sets its
                                    // date; later ones leave it untouched.
                                    if ((int)activeCalProperty.date == -1)
                                    {
                                        activeCalProperty.date = CurrentEvent.GetDataValue();
                                    }
                                }
                                else if (CurrentEvent.GetSubCode() == 49)
                                {
                                    SaveCurrentEvent(CurrentEvent);
                                    var exportEntry = new HOBOEventExportEntry(EventTime, -1, null, 0,
                                        GetResourceString(TelnotroResources.StringUnknownState),
                                        CurrentEvent.GetEventCode(), CurrentEvent.GetSubCode());
                                    AddExportEntry(exportEntry);
                                }

                                // The list is written back and committed after any of the four
                                // subcodes, even when nothing in it changed.
                                hoboDevice.DeviceProperties.SetProperty("PHCalibrations", new PropertyValue(phCalibrationList));

                                var pHCalibrationPropertyEntry = hoboDevice.GetProperty("PHCalibrations");
                                pHCalibrationPropertyEntry.Commit();
                            }
                        }
                        else if (CurrentEvent.GetEventCode() == 14 && CurrentEvent.GetSubCode() == 46) // specific RS AC/DC GFI event
                        {
                            // parse the event time
                            EventTime = EventTime.AddSeconds(CurrentEvent.GetTemporalOffset());
                            SaveCurrentEvent(CurrentEvent);

                            // A data value of 0 selects the tripped text and any other value the
                            // reset text. The same string is logged and exported.
                            var stateString = (CurrentEvent.GetDataValue() == 0) ?
                                GetResourceString(TelnotroResources.HOBO_RS_AC_DC_GFI_DATA_STRING_TRIPPED) : GetResourceString(TelnotroResources.HOBO_RS_AC_DC_GFI_DATA_STRING_RESET);

                            _logger.Information(String.Format("Event Information: {0}, {1}, {2} {3}",
                                CurrentEvent.GetEventName(), CurrentEvent.GetEventCode(), CurrentEvent.GetSubCode(), stateString));

                            var exportEntry = new HOBOEventExportEntry(EventTime, -1, null, 0,
                                stateString,
                                CurrentEvent.GetEventCode(), CurrentEvent.GetSubCode());

                            AddExportEntry(exportEntry);
                        }
                        else if (CurrentEvent.GetSubCode() == 32) //Button Push
                        {
                            // parse the event time
                            EventTime = EventTime.AddSeconds(CurrentEvent.GetTemporalOffset());
                            SaveCurrentEvent(CurrentEvent);
                            // The event's data value is exported as is. A value of 0 is shown as
                            // the unknown-state text instead of a number.
                            var dataValue = CurrentEvent.GetDataValue();
                            var exportValue = dataValue == 0 ? GetResourceString(TelnotroResources.StringUnknownState) : dataValue.ToString();
                            var exportEntry = new HOBOEventExportEntry(EventTime, -1, null, dataValue, exportValue,
                                CurrentEvent.GetEventCode(), CurrentEvent.GetSubCode());
                            AddExportEntry(exportEntry);
                        }
                        else if (!IsIgnoredEvent())
                        {
                            // parse the event time
                            EventTime = EventTime.AddSeconds(CurrentEvent.GetTemporalOffset());
                            // Every event not handled above, except code 15, subcode 42 and the
                            // alarm clears, is saved and exported through CreateExportEntry. The
                            // alarm-on subcodes 24 to 30 land here.
                            SaveCurrentEvent(CurrentEvent);
                            AddExportEntry(CreateExportEntry(null, CurrentEvent, LastEvent, null));
                        }

                        // The just-consumed event is parsed again from where it began, so the next
                        // iteration can look back at it as LastEvent.
                        LastEvent = hoboEvent.ParseHOBOEvent(loggerData, EventFlagSize, CurrentBitOfArray - CurrentEvent.GetEventBitLength());
                    } // end event processing
                    else // otherwise must be data chunk. parse and add the chunk to the sensor's channel list
                    {
                        // The first record keeps the start time exactly. Every later record adds
                        // LoggingInterval and then checks whether a daylight-saving transition has
                        // been crossed.
                        _readFilestatus = ReadoutFileStatus.Data;
                        if (isFirstLine)
                            isFirstLine = false;
                        else
                        {
                            //add log interval after the first record in the readout, so the first record is exactly at start date time.
                            CurrentTime = CurrentTime.AddSeconds(LoggingInterval);
                            //this will identify whether Daylight Savings is applicable at this logging sample - as soon as the date gets past the time
                            // when DST starts, we detect it and arrange to change time accordingly.

                            //The logger platform does not convert the first sample to millisecond, in which case for daylight savings time it has
                            //to be converted to millisecond because we get variance of -1. Windows platform seems to work when converted to milliseconds as the precedent daylight
                            //saving time is exactly when the date and time something and iOS platform seems to work when subtracting one millisecond
                            var isAmbibuousTime = (_platformInfo.CurrentPlatform == Platform.Platform.iOS) ?
                                startTimeSetLocalTZ.IsAmbiguousTime(CurrentTime) : startTimeSetLocalTZ.IsAmbiguousTime(CurrentTime.AddMilliseconds(1));
                            // The clock shifts only when DST status changed or the time falls in a
                            // skipped hour, the previous record did not shift, and the time is not
                            // ambiguous. Example: with 30-minute samples and a zone that skips
                            // from 02:00 to 03:00, a computed 02:00 is invalid, so it becomes
                            // 03:00 and later samples follow on from there.
                            if ((startTimeSetLocalTZ.IsDaylightSavingTime(CurrentTime) != isDSTNow || startTimeSetLocalTZ.IsInvalidTime(CurrentTime))
                                && dstTimeChanged != true && isAmbibuousTime != true)
                            {
                                // An invalid time counts as daylight time, so landing inside a
                                // skipped hour moves the clock forward.
                                isDSTNow = startTimeSetLocalTZ.IsInvalidTime(CurrentTime) || startTimeSetLocalTZ.IsDaylightSavingTime(CurrentTime);
                                if (isDSTNow)
                                {
                                    CurrentTime = CurrentTime.AddHours(1);
                                    dstTimeChanged = true;
                                }
                                else
                                {
                                    CurrentTime = CurrentTime.Subtract(TimeSpan.FromHours(1));
                                    dstTimeChanged = true;
                                }
                            }
                            else
                                dstTimeChanged = false;

                            // Events that follow this record take their offsets from this sample's
                            // time.
                            EventTime = CurrentTime;
                        }

                        // Fields are read in channel-list order, each consuming GetBitSize bits.
                        // Channels without an associated sensor consume none, and SaveCurrentEvent
                        // appends event channels to this list without setting one.
                        foreach (var chanData in ChannelDataList.Where(c => !c.IsDerived))
                        {
                            if (chanData.GetAssociatedDeviceSensor() == null)
                                continue;
                            double dataValue = 0.0;
                            // The callback is raised here only for ordinals without a dependency
                            // entry. For MX2001 channels with dependencies, the later pass
                            // rewrites the point and raises it then.
                            var resetValue = ((!dependentChannels.ContainsKey(chanData.GetOrdinal())));
                            int bitLen = chanData.GetBitSize();
                            var dataChunk = GetXBits(bitLen, loggerData, CurrentBitOfArray);
                            // increment index by bit length of data just read
                            CurrentBitOfArray = CurrentBitOfArray + bitLen;
                            chanData.LastRawValue = (int)dataChunk;
                            if (chanData.GetChannelTypeId() == CHANNEL_DATA_TYPE.STEDV)
                            {
                                // A raw standard deviation equal to 0x7fffffff is replaced by 0,
                                // and LastRawValue is updated to match.
                                if (dataChunk == 0x7fffffff)
                                {
                                    dataChunk = 0;
                                    chanData.LastRawValue = (int)dataChunk;
                                }
                                // Uses the newest point of the Avg channel with the same ordinal.
                                // That value is converted to US units first when stdDevUnits is 0,
                                // before Xfer receives it.
                                var avgChannels = ChannelDataList.First(c => c.GetChannelTypeId() == CHANNEL_DATA_TYPE.AVERAGE && c.GetOrdinal() == chanData.GetOrdinal());
                                var rtcMillivolts = (avgChannels.GetData().Last()).value;
                                if (stdDevUnits == 0)
                                {
                                     rtcMillivolts = chanData.GetAssociatedDeviceSensor().ConvertToUSUnits(rtcMillivolts);
                                }
                                if (hoboDevice.ModelNumber == NoEventsModelNumbers.HOBOTempRHPlus2In || hoboDevice.ModelNumber == NoEventsModelNumbers.HOBOTempRHPlus2Ext)
                                    dataValue = chanData.GetAssociatedDeviceSensor().Xfer((int)dataChunk);
                                else
                                    dataValue = chanData.GetAssociatedDeviceSensor().Xfer((int)dataChunk,rtcMillivolts);

                                if (stdDevUnits == 0 && hoboDevice.ModelNumber.Equals(NoEventsModelNumbers.HOBOTempLight) && chanData.GetAssociatedDeviceSensor().SensorName == SensorName.LightSensor30_Analog)
                                {
                                    dataValue = chanData.GetAssociatedDeviceSensor().ConvertToUSUnits(dataValue);
                                }
                            }
                            else//Xfer IFW sensor expect data bits as-is as input and nothing else
                            {
                                // Non-ACTUAL LightSensor30 fields are raw IEEE single-precision
                                // bits, so they are reinterpreted rather than scaled: 0x41200000
                                // becomes 10.0.
                                if (chanData.GetChannelTypeId() != CHANNEL_DATA_TYPE.ACTUAL && chanData.GetAssociatedDeviceSensor().SensorName == SensorName.LightSensor30)
                                {
                                    var dataChunkBytes = BitConverter.GetBytes(dataChunk);
                                    dataValue = BitConverter.ToSingle(dataChunkBytes, 0);
                                }
                                else
                                {
                                    // A disconnected probe yields NaN, while its bits are still
                                    // consumed, so the rest of the record stays aligned.
                                    dataValue = chanData.IsProbeConnected ? chanData.GetAssociatedDeviceSensor().Xfer((int) dataChunk) : double.NaN;
                                }
                            }
                            // return a bool if the data is part of the alarmed event group
                            bool isAlarmedChannel = chanData.GetChannelTypeId() == CHANNEL_DATA_TYPE.ACTUAL && alarmedEvents.Contains(chanData.GetOrdinal());
                            // Only ACTUAL channels carry the alarm flag, taken from the alarm-on
                            // and alarm-off events seen so far.
                            var dataPoint = new HOBOChartDataPoint(CurrentTime, dataValue, isAlarmedChannel);
                            chanData.AddData(dataPoint);
                            if (resetValue) //first channel of computed channels always comes before following channels,so reset is needed only for fist channel
                            {
                                _dataPointAdded?.Invoke(chanData.GetDataChannelOrdinal(), dataPoint);
                            }
                        }
                        //Water density data byte values must be read before water depth from the binary
                        if (UtilityMethods.IsMX2001(hoboDevice.ModelNumber))
                        {
                            // On MX2001 devices, TEMP_EXTERNAL_CX channels are recomputed after
                            // the raw read. ACTUAL uses its first dependency's latest value plus
                            // ChannelCalibration. Std Dev also uses the raw value of its Avg and
                            // the Avg of ordinal 3. Other statistics use ordinal 3's Avg and are
                            // skipped when it is absent.
                            var waterDensityChannels = ChannelDataList.Where(s => s.SID == (int)SENSOR_NUMBERS.TEMP_EXTERNAL_CX);

                            foreach (var chanData in waterDensityChannels)
                            {
                                if (chanData.GetAssociatedDeviceSensor() == null)
                                    continue;
                                //ACTUAL CHANNEL
                                if ((int) chanData.GetData()[chanData.GetData().Count - 1].value != Int32.MaxValue)
                                {
                                    // The stored raw-converted value is the input to the second
                                    // Xfer, so this pass must run after the read loop for the same
                                    // record.
                                    double dataValue = chanData.GetData()[chanData.GetData().Count - 1].value;
                                    if (chanData.GetChannelTypeId() == CHANNEL_DATA_TYPE.ACTUAL)
                                    {
                                        var channelCalibration = hoboDevice.GetProperty("ChannelCalibration").GetPropertyValue().AsFloatArray;
                                        var currentScalarValues = dependentChannels[chanData.GetOrdinal()].Select(c => c.GetData().Last().value).First();
                                        dataValue = chanData.GetAssociatedDeviceSensor().Xfer((int)(chanData.GetData().Last().value), currentScalarValues, channelCalibration);
                                    }//StdDev CHANNEL
                                    else if (chanData.GetChannelTypeId() == CHANNEL_DATA_TYPE.STEDV)
                                    {
                                        int rawStdDevValue = (ChannelDataList.First(c => c.GetChannelTypeId() == CHANNEL_DATA_TYPE.AVERAGE
                                     && c.GetOrdinal() == chanData.GetOrdinal())).LastRawValue;
                                        var channelCalibration = hoboDevice.GetProperty("ChannelCalibration").GetPropertyValue().AsFloatArray;
                                        var currentScalarValues = ChannelDataList.First(c => c.GetChannelTypeId() == CHANNEL_DATA_TYPE.AVERAGE && c.GetOrdinal() == 3).GetData().Last().value;
                                        dataValue = chanData.GetAssociatedDeviceSensor().Xfer((int)(chanData.GetData().Last().value), currentScalarValues, channelCalibration, rawStdDevValue);
                                    }//Min - Max CHANNELS
                                    else
                                    {
                                        var channelCalibration = hoboDevice.GetProperty("ChannelCalibration").GetPropertyValue().AsFloatArray;
                                        var actualChannelInfo = ChannelDataList.FirstOrDefault(c => c.GetChannelTypeId() == CHANNEL_DATA_TYPE.AVERAGE && c.GetOrdinal() == 3);
                                        if (actualChannelInfo == null)
                                        {
                                            continue;
                                        }
                                        else
                                        {
                                            var currentScalarValues = actualChannelInfo.GetData().Last().value;
                                            dataValue = chanData.GetAssociatedDeviceSensor().Xfer((int)(chanData.GetData().Last().value), currentScalarValues, channelCalibration);
                                        }
                                    }
                                    bool isAlarmedChannel = chanData.GetChannelTypeId() == CHANNEL_DATA_TYPE.ACTUAL && alarmedEvents.Contains(chanData.GetOrdinal());
                                    var dataPoint = new HOBOChartDataPoint(CurrentTime, dataValue, false);

                                    //Overwrite dependent value chunk value
                                    var newData = chanData.GetData();
                                    // The point is replaced, not appended, so the channel keeps
                                    // exactly one point per record.
                                    newData[chanData.GetData().Count - 1] = dataPoint;

                                    _dataPointAdded?.Invoke(chanData.GetDataChannelOrdinal(), dataPoint);
                                }
                            }
                        }

                        //Calculate Derived values like waterdepth 
                        var derivedSensorChannels = ChannelDataList.Where(s => s.IsDerived);

                        // Derived values are computed last, once every input channel of this
                        // record has its newest point.
                        foreach (var chanData in derivedSensorChannels)
                        {
                            if (chanData.GetAssociatedDeviceSensor() == null)
                                continue;

                            double dataValue = 0;

                            //Get Current Calibrations
                            DynamicProperty pHCalibrationProperty = null;
                            // The newest calibration in PHCalibrations is passed to every derived
                            // Xfer; devices without the property pass null.
                            var calProp = hoboDevice.GetProperty("PHCalibrations");
                            if (calProp != null)
                            {
                                var propValue = calProp.GetPropertyValue();
                                var calibratinList = (List<DynamicProperty>)propValue.Value;
                                pHCalibrationProperty = calibratinList.Last();
                            }

                            // Dependency values are passed in the order of that channel's entry in
                            // dependentChannels, which follows DependantOn.
                            var currentScalarValues = (dependentChannels[chanData.GetOrdinal()].Select(c => c.GetData().Last().value))
                                                        .ToList();
                            //If WaterDepth sensor Xfer second scalr value for density.
                            if (chanData.SID == (int)SENSOR_NUMBERS.WATERDENSITY)
                            {
                                // The configured WaterDensity property is appended as an extra
                                // scalar after the dependency values.
                                currentScalarValues.Add(Convert.ToDouble(hoboDevice.GetProperty("WaterDensity").GetPropertyValue().AsFloat));
                                dataValue = chanData.GetAssociatedDeviceSensor().Xfer(currentScalarValues.ToArray(), pHCalibrationProperty);

                                if (dataValue == -888.888)
                                {
                                    dataValue = -888.888;
                                }
                                else
                                {
                                    var refWaterLevel = hoboDevice.GetProperty("ReferenceWaterLevel").GetPropertyValue().AsDouble;
                                    var calculatedWaterLevel = hoboDevice.GetProperty("CalculateWaterLevel").GetPropertyValue().AsDouble;
                                    var refOrigMeasUnits = hoboDevice.GetProperty("ReferenceWaterLevelUnits").GetPropertyValue().AsDouble;

                                    //Calculate water level default on very first change
                                    if (calculatedWaterLevel == float.MaxValue)
                                    {
                                        // The first computed value becomes the stored
                                        // CalculateWaterLevel while it still holds float.MaxValue,
                                        // so the first sample equals the reference level.
                                        calculatedWaterLevel = dataValue;
                                        hoboDevice.SetProperty("CalculateWaterLevel", new PropertyValue(dataValue));
                                    }

                                    // Example: reference 2.0 and first computed 1.5 give an offset
                                    // of 0.5, so a later computed 1.7 is stored as 2.2.
                                    var offSet = refWaterLevel - calculatedWaterLevel;
                                    dataValue += offSet;
                                }
                            }
                            else
                                dataValue = chanData.GetAssociatedDeviceSensor().Xfer(currentScalarValues.ToArray(), pHCalibrationProperty);

                            bool isAlarmedChannel = chanData.GetChannelTypeId() == CHANNEL_DATA_TYPE.ACTUAL && alarmedEvents.Contains(chanData.GetOrdinal());
                            var dataPoint = new HOBOChartDataPoint(CurrentTime, dataValue, false);
                            chanData.AddData(dataPoint);
                            _dataPointAdded?.Invoke(chanData.GetDataChannelOrdinal(), dataPoint);
                        }
                    }

                    // determine how far through the file we are
                    CurrentByteOfArray = CurrentBitOfArray / 8;

                    // With LastByteOfArray 8192 and the cursor at byte 4096 this gives 15.
                    // MAX_PERCENTAGE keeps the parse phase at or below 30 percent.
                    CurrentPercentage = (MAX_PERCENTAGE * CurrentByteOfArray) / (float)LastByteOfArray;

                    // Stops at the end of the last block. Otherwise it may move the cursor to the
                    // next wrap block.
                    if (IsEndOfDatafile())
                        break;

                    if (!firstPass)
                    {
                        firstPass = true;
                        PublishReadFileStatusMessage(_readFilestatus, CurrentPercentage);
                    }
                }

                // A final publish reports the position where parsing stopped, since the timer may
                // not fire again before disposal.
                PublishReadFileStatusMessage(_readFilestatus, CurrentPercentage);

                return new HOBOParsedFile(hoboDevice, ChannelDataList);
            }
            catch (Exception e)
            {
                // Any exception during parsing yields null rather than propagating, and the timer
                // is still disposed.
                return null;
            }
            finally
            {
                timer?.Dispose();
            }
        }

        /// <summary>
        /// Only the two CXO_PEN_GTH model numbers react. All their channels with ordinal 1 take the
        /// new connection state, and other models are unchanged.
        /// </summary>
        private void UpdateProbeStatusOnLogger(List<ChannelData> channelDataList, bool connected)
        {
            switch (hoboDevice.ModelNumber)
            {
                case (short)((ushort)UtilityMethods.HoboPIDs.CXO_PEN_GTH):
                case (short)((ushort)UtilityMethods.HoboPIDs.CXO_PEN_GTH_SS):
                    channelDataList.FindAll(c =>
                    {
                        return c.GetOrdinal() == 1;
                    }).ForEach(c => c.IsProbeConnected = connected);
                    break;
            }
        }

        /// <summary>
        /// Flags the newest point of the ACTUAL channel with that ordinal, which is the sample
        /// recorded just before the event.
        /// </summary>
        private void SetAlarmStatusForChannel(int ordinal, bool isAlarmed)
        {
            var channel = ChannelDataList.First(x => x.GetOrdinal() == ordinal && x.GetChannelTypeId() == CHANNEL_DATA_TYPE.ACTUAL);
            channel.GetData()[channel.GetData().Count - 1].isAlarmed = isAlarmed;
        }

        /// <summary>
        /// Returns null when the pointer is past the end or the reference lies outside the
        /// supplemental range. Otherwise it walks forward to the first point at or after the
        /// reference. Example: times 10, 20, 30 and reference 25 give (20, 30, 3); reference 10
        /// gives (null, 10, 1).
        /// </summary>
        private Tuple<HOBOChartDataPoint, HOBOChartDataPoint, int> GetPointsBeforeAfter(HOBOChartDataPoint reference, ObservableCollection<HOBOChartDataPoint> supplData, int nextPointer)
        {
            if (nextPointer >= supplData.Count || reference.time < supplData[nextPointer].time 
                || reference.time > supplData.Last().time )
            {
                return null;
            }

            var ptr = nextPointer;
            HOBOChartDataPoint before = null;

            HOBOChartDataPoint after;
            do
            {
                after = supplData[ptr++];
            } while (after.time < reference.time);

            // The point just before "after". When "after" is the first element, there is none and
            // before stays null.
            int pIdx = ptr - 2;
            if (pIdx >= 0)
                before = supplData[pIdx];

            return new Tuple<HOBOChartDataPoint, HOBOChartDataPoint, int>(before, after, ptr);
        }

        /// <summary>
        /// Linear interpolation by time. Example: before 10 and after 16 sixty seconds apart, with
        /// the reference twenty seconds after before, give 10 + 6 * 20000 / 60000 = 12. A missing
        /// neighbour yields a value only on an exact time match, and NaN otherwise.
        /// </summary>
        private double InterpolateData(HOBOChartDataPoint reference, HOBOChartDataPoint before, HOBOChartDataPoint after)
        {
            if(before == null && after == null)
            {
                return double.NaN;
            }

            if(before == null)
            {
                return after.time.Equals(reference.time) ? after.value : double.NaN;
            }

            if (after == null)
            {
                return before.time.Equals(reference.time) ? before.value : double.NaN;
            }

            if(before.time > after.time 
            || reference.time < before.time || reference.time > after.time)
            {
                return double.NaN;
            }

            if (before.value == after.value) return before.value;

            // Two points at the same time with different values average to their midpoint.
            if (before.time.Equals(after.time)) return (before.value + after.value) / 2.0;

            if (reference.time.Equals(before.time)) return before.value;

            if (reference.time.Equals(after.time)) return after.value;

            var tspan = (after.time - before.time).TotalMilliseconds;
            var currspan = (reference.time - before.time).TotalMilliseconds;

            var dval = after.value - before.value;

            var dvalInterp = dval * currspan / tspan;


            var newVal = before.value + dvalInterp;

            return newVal;
        }

        /// <summary>
        /// Resamples the supplemental series onto the timestamps of data, one output point per
        /// input point. It returns null when the two time ranges do not overlap at all.
        /// </summary>
        private ObservableCollection<HOBOChartDataPoint> CreateInterpolatedData(ObservableCollection<HOBOChartDataPoint> data, ObservableCollection<HOBOChartDataPoint> supplementalData)
        {
            var startTime = data.First().time;
            var endTime = data.Last().time;
            var supplTime1 = supplementalData.First().time;
            var supplTime2 = supplementalData.Last().time;
            if (endTime < supplTime1 || startTime > supplTime2)
            {
                return null;
            }

            var interpolatedDataPoints = new ObservableCollection<HOBOChartDataPoint>();

            var supplDataLocalPointer = 0;

            foreach (var dataPoint in data)
            {
                // Every lookup scans from the start of the supplemental series.
                var before_after = GetPointsBeforeAfter(dataPoint, supplementalData, 0);
                if (before_after == null)
                {
                    // Timestamps outside the supplemental range get NaN, so output indices still
                    // line up with data.
                    interpolatedDataPoints.Add(new HOBOChartDataPoint(dataPoint.time, double.NaN, false));
                    continue;
                }

                var before = before_after.Item1;
                var after = before_after.Item2;
                supplDataLocalPointer = before_after.Item3;

                var iVal = InterpolateData(dataPoint, before, after);

                interpolatedDataPoints.Add(new HOBOChartDataPoint(dataPoint.time, iVal, false));
            }

            return interpolatedDataPoints;
        }

        /// <summary>
        /// Computes depth point by point from pressure, the temperature at the same index and the
        /// WaterDensity property. Temperature must therefore have at least as many points as
        /// pressure, and NaN pressures stay NaN.
        /// </summary>
        private ObservableCollection<HOBOChartDataPoint> CalculateWaterDepth(DeviceSensors deviceSensor, Device hoboDevice,
        ObservableCollection<HOBOChartDataPoint> diffPressure, ObservableCollection<HOBOChartDataPoint> temp)
        {
            var depthData = new ObservableCollection<HOBOChartDataPoint>();
            for (int i = 0; i < diffPressure.Count; i++)
            {
                if (double.IsNaN(diffPressure[i].value))
                    depthData.Add(new HOBOChartDataPoint(diffPressure[i].time, double.NaN, false));
                else
                {
                    var values = new double[3];
                    values[0] = diffPressure[i].value;
                    values[1] = temp[i].value;
                    values[2] = hoboDevice.GetProperty("WaterDensity").GetPropertyValue().AsFloat;

                    var depth = deviceSensor.Xfer(values.ToArray(), null);
                    // A result of -888.888 skips the reference-level offset and is stored
                    // unchanged. Other results get the same reference offset as the derived step
                    // in Parse.
                    if (depth != -888.888)
                    {
                        var refWaterLevel = hoboDevice.GetProperty("ReferenceWaterLevel").GetPropertyValue().AsDouble;
                        var calculatedWaterLevel = hoboDevice.GetProperty("CalculateWaterLevel").GetPropertyValue().AsDouble;

                        //Calculate water level default on very first change
                        if (calculatedWaterLevel == float.MaxValue)
                        {
                            calculatedWaterLevel = depth;
                            hoboDevice.SetProperty("CalculateWaterLevel", new PropertyValue(depth));
                        }

                        var offSet = refWaterLevel - calculatedWaterLevel;
                        depth += offSet;
                    }
                    depthData.Add(new HOBOChartDataPoint(diffPressure[i].time, depth, false));
                }
            }
            return depthData;
        }

        /// <summary>
        /// Merge logger files - PLT511 external pressure sensor case
        /// </summary>
        /// <param name="sourceFile"> main logger HOBOParsedFile</param>
        /// <param name="externalFile">external device HOBOParsedFile</param>
        /// <returns>merged HOBOParsedFile or null if the files cannot be merged</returns>
        public Task<HOBOParsedFile> MergeFiles(HOBOParsedFile sourceFile, HOBOParsedFile externalFile)
        {
            // Runs on the thread pool and changes sourceFile in place, adding two channels, before
            // returning it. Returns null when the external series at ordinal 6 does not overlap
            // the source series at ordinal 2.
            return Task.Run(() =>
            {
                var interpolatedSensor = CreateInterpolatedData(sourceFile.ChannelDataList.First(c => c.GetOrdinal() == 2).GetData(),
                                                                 externalFile.ChannelDataList.First(c => c.GetOrdinal() == 6).GetData());
                if (interpolatedSensor == null)
                    return null;

                var sourceBrRelSensor = sourceFile.ChannelDataList.First(c => c.GetOrdinal() == 3).GetData();
                var waterDepth = new ObservableCollection<HOBOChartDataPoint>();

                for (int i = 0; i < sourceBrRelSensor.Count; i++)
                {
                    // Each interpolated point is checked for NaN. When it is NaN, that depth
                    // point is NaN.
                    if (double.IsNaN(interpolatedSensor[i].value)) // no water depth is calculated for a point without external data
                        waterDepth.Add(new HOBOChartDataPoint(sourceBrRelSensor[i].time, double.NaN, false));
                    else
                    {
                        // Each point is the ordinal 3 value minus a tenth of the interpolated
                        // external value. The loop runs over ordinal 3's count and indexes the
                        // interpolated series by the same index, so ordinals 2 and 3 are expected
                        // to have equal lengths.
                        var depth = sourceBrRelSensor[i].value - (interpolatedSensor[i].value / 10);
                        waterDepth.Add(new HOBOChartDataPoint(sourceBrRelSensor[i].time, depth, false));
                    }
                }

                // Depth uses the sensor of channel ordinal 7 and ordinal 2's data as the
                // temperature input.
                var waterDepthSensor = CalculateWaterDepth(sourceFile.ChannelDataList.First(c => c.GetOrdinal() == 7).GetAssociatedDeviceSensor(), sourceFile.Device,
                    waterDepth, sourceFile.ChannelDataList.First(c => c.GetOrdinal() == 2).GetData());

                var sortedSensors = UtilityMethods.GetSensorPropertiesOrdered(sourceFile.Device.GetProperties(PROPERTY_CATEGORY.SENSOR));

                // The WATERDEPTH_PERCEPTION sensor property names the channel that holds the
                // difference series; First throws if the device has none.
                var sensorProp = sortedSensors.First(s => s.GetUpdatedSensorProperties().PropSelected.AsInteger8 == (int)SENSOR_NUMBERS.WATERDEPTH_PERCEPTION);
                //Add channel 
                var channel = ConstructChannelData(sensorProp, "External", sourceFile.ChannelDataList.Count + 1, CHANNEL_DATA_TYPE.ACTUAL);
                channel.SetData(waterDepth);
                sourceFile.ChannelDataList.Add(channel);

                //add the water depth channel
                sensorProp = sortedSensors.First(s => s.GetUpdatedSensorProperties().PropSelected.AsInteger8 == (int)SENSOR_NUMBERS.WATERDENSITY);
                //Add channel 
                var waterChannel = ConstructChannelData(sensorProp, "External", sourceFile.ChannelDataList.Count + 2, CHANNEL_DATA_TYPE.ACTUAL);
                waterChannel.SetData(waterDepthSensor);
                sourceFile.ChannelDataList.Add(waterChannel);

                return sourceFile;
            });
        }

        /// <summary>
        /// Adds one burst sample to the first channel with that ordinal, the ACTUAL channel unless
        /// stats-only. Nothing happens when the channel's last point already sits at EventTime.
        /// </summary>
        private void ParseBurstEvent(int ordinal)
        {
            var channel = ChannelDataList.First(c => c.GetOrdinal() == ordinal);
            if (channel.GetData().Last().time != EventTime)
            {
                double dataValue = 0.0d;
                ulong dataChunk = CurrentEvent.GetDataValue();
                var sensorBitlength = channel.GetBitSize();
                // 32-bit channels store a float, so the low four bytes of the payload are
                // reinterpreted. Narrower channels go through the sensor's Xfer.
                if (sensorBitlength == 32)
                {
                    byte[] dataChunkBytes = BitConverter.GetBytes(dataChunk);
                    dataValue = BitConverter.ToSingle(dataChunkBytes, 0);
                }
                else
                {
                    dataValue = channel.GetAssociatedDeviceSensor().Xfer((int)dataChunk);
                }
                CurrentTime = EventTime;
                var dataPoint = new HOBOChartDataPoint(CurrentTime, dataValue, false);
                channel.AddData(dataPoint);
                _dataPointAdded?.Invoke(channel.GetDataChannelOrdinal(), dataPoint);
            }

        }
        /// <summary>
        /// timerfired will put message always and UI will already pick up new status if it was changed
        /// </summary>
        /// <param name="data">IGNORED</param>
        private void HandleTimerFired(object data)
        {
            // Runs on the timer thread and reads fields the parse thread writes, so the values
            // reported may lag by one iteration.
            _logger.Information(String.Format("HOBOBufferParser.HandleTimerFired: {0}, {1}", _readFilestatus, CurrentPercentage));
            PublishReadFileStatusMessage(_readFilestatus, CurrentPercentage);
        }

        /// <summary>
        /// Selects the high-alarm texts instead of the low-alarm texts for CX devices in
        /// CreateExportEntry.
        /// </summary>
        private bool isCX400(short modelNumber)
        {
            if ((modelNumber == NoEventsModelNumbers.HOBOTempLength1M) || (modelNumber == NoEventsModelNumbers.HOBOTempLength2M) ||
                    modelNumber == NoEventsModelNumbers.HOBOTempLength5M)
                return true;
            else
                return false;
        }
        private bool isCX450(short modelNumber)
        {
            if ((modelNumber == NoEventsModelNumbers.HOBOProWaterDepth))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Builds the export entry for an event, stamped at EventTime. Subcodes 40 and 41 decode
        /// float payloads with unit conversions. The alarm subcodes produce labels, 35 formats the
        /// alarm value, 51 and 75 format pH calibration data, and anything else gets the
        /// unknown-state text.
        /// </summary>
        private HOBOEventExportEntry CreateExportEntry(ChannelData channel, HOBOEvent currentEvent, HOBOEvent lastEvent, object metaData)
        {
            double doubleMeasured = 0.0;
            string displayedEventValue = "";
            if (currentEvent.GetSubCode() == 40)
            {
                uint measuredValue = (uint)currentEvent.GetDataValue();
                byte[] bytes = BitConverter.GetBytes(measuredValue);
                doubleMeasured = BitConverter.ToSingle(bytes, 0);
                // The displayed value and its unit label depend on ReferenceWaterLevelUnits. The
                // entry also carries the raw float, its ToUS conversion and both unit names, so
                // exports can switch units later.
                var isReferenceWaterLevelinUS = hoboDevice.GetProperty("ReferenceWaterLevelUnits").GetPropertyValue().AsInteger32 == 0;
                var doubleOrig = doubleMeasured;
                var doubleConvUS = WaterDepth.ToUS(doubleMeasured);

                doubleMeasured = isReferenceWaterLevelinUS
                ? doubleMeasured : WaterDepth.ToUS(doubleMeasured);

                String unitDescSIConv = WaterDepth.SIUnit;
                String unitDescOrig = WaterDepth.USUnit;
                var unitDescUSConv = isReferenceWaterLevelinUS ? WaterDepth.SIUnit : WaterDepth.USUnit;
                displayedEventValue = N.FormatReading(doubleMeasured, WaterDepth.DisplayPattern) + " " + unitDescUSConv;


                return new HOBOEventExportEntry(EventTime, channel.GetOrdinal(), channel.GetSensor(), doubleMeasured,
                     displayedEventValue, currentEvent.GetEventCode(), currentEvent.GetSubCode(), doubleOrig, doubleConvUS, unitDescSIConv, unitDescOrig,
                          WaterDepth.DisplayPattern);
            }
            else if (currentEvent.GetSubCode() == 41)
            {
                uint measuredValue = (uint)currentEvent.GetDataValue();
                byte[] bytes = BitConverter.GetBytes(measuredValue);
                doubleMeasured = BitConverter.ToSingle(bytes, 0);
                var isWaterDensityinUS = hoboDevice.GetProperty("WaterDensityUnits").GetPropertyValue().AsInteger32 == 0;
                double doubleOrig = 0;
                double doubleConv = 0;
                var unitDescSIConv = string.Empty;
                var unitDescOrig = string.Empty;
                // A density of exactly 0.0 shows fixed text and leaves the original and converted
                // values at 0.
                if (doubleMeasured == 0.0)
                {
                    displayedEventValue = "Fresh Water adjusted for Temp";
                }
                else
                {
                    doubleOrig = doubleMeasured;
                    doubleConv = WaterDensity.ToUS(doubleMeasured);
                    doubleMeasured = isWaterDensityinUS
                    ? doubleMeasured : WaterDensity.ToUS(doubleMeasured);
                    unitDescSIConv = WaterDensity.SIUnit;
                    unitDescOrig = WaterDensity.USUnit;
                    var unitDescUSConv = isWaterDensityinUS ? WaterDensity.SIUnit : WaterDensity.USUnit;
                    displayedEventValue = N.FormatReading(doubleMeasured, WaterDensity.DisplayPattern) + " " + unitDescUSConv;
                }
                return new HOBOEventExportEntry(EventTime, channel.GetOrdinal(), channel.GetSensor(), doubleMeasured,
                                displayedEventValue, currentEvent.GetEventCode(), currentEvent.GetSubCode(), doubleOrig, doubleConv, unitDescSIConv, unitDescOrig,
                                     WaterDensity.DisplayPattern);


            }
            else if (currentEvent.GetSubCode() == 24 || currentEvent.GetSubCode() == 26 || currentEvent.GetSubCode() == 28 || currentEvent.GetSubCode() == 30)
            {
                // The ordinal comes from the CurrentEvent field rather than the parameter, which
                // is the same event when called from Parse.
                var ordinal = 0;
                if (CurrentEvent.GetSubCode() == 24)
                    ordinal = 1;
                else if (CurrentEvent.GetSubCode() == 26)
                    ordinal = 2;
                else if (CurrentEvent.GetSubCode() == 28)
                    ordinal = 3;
                else if (CurrentEvent.GetSubCode() == 30)
                    ordinal = 4;

                // The sensor's connection type picks a "Label..." resource. First throws if no
                // sensor has that ordinal.
                var nameResource = hoboDevice.GetSensorPropertiesOrdered().First(x => x.GetSensorProperties().PropSensorOrdinal.AsInteger32 == ordinal).GetSensorProperties().Type;

                if (!string.IsNullOrEmpty(nameResource))
                    nameResource = GetResourceString("Label" + nameResource);

                if (hoboDevice.DeviceType == DeviceType.CX)
                {
                    if(isCX400(hoboDevice.ModelNumber))
                        displayedEventValue = nameResource + " " + GetResourceString(TelnotroResources.StringHighAlarm);
                    else
                        displayedEventValue = nameResource + " " + GetResourceString(TelnotroResources.StringLowAlarm);
                    
                }

                else
                    displayedEventValue = GetResourceString(TelnotroResources.StringUnknownState); 
                    
                return new HOBOEventExportEntry(EventTime, -1, null, -1, displayedEventValue, currentEvent.GetEventCode(), currentEvent.GetSubCode());
            }
            else if (currentEvent.GetSubCode() == 35)
            {
                // AlarmsUseReal on the channel's sensor decides whether the payload is a raw float
                // or a raw count for Xfer.
                bool useReal = hoboDevice.GetSensorPropertiesOrdered().First(x => x.GetSensorProperties().PropSensorOrdinal.AsInteger32 == channel.GetOrdinal())
                                   .GetSensorProperties()
                                   .AlarmsUseReal
                                   .AsBoolean;

                double doubleOrig = 0;
                double doubleConv = 0;
                var unitDescSIConv = string.Empty;
                var unitDescOrig = string.Empty;
                var dpOfUsedUnits = "";
                if (useReal)
                {
                    uint rawValue = (uint)CurrentEvent.GetDataValue();
                    byte[] chunkBytes = BitConverter.GetBytes(rawValue);
                    doubleMeasured = BitConverter.ToSingle(chunkBytes, 0);

                    // MX2001 water-depth alarms are shown as depth with the reference offset
                    // added, followed by the pressure in brackets, each in the units outputUnits
                    // selects.
                    if (channel.SID == (int)SENSOR_NUMBERS.WATERDEPTH_PERCEPTION && UtilityMethods.IsMX2001(hoboDevice.ModelNumber))
                    {
                        var refWaterLevel = hoboDevice.GetProperty("ReferenceWaterLevel").GetPropertyValue().AsDouble;
                        var calculatedWaterLevel = hoboDevice.GetProperty("CalculateWaterLevel").GetPropertyValue().AsDouble;
                        var waterDensity = hoboDevice.GetProperty("WaterDensity").GetPropertyValue().AsDouble;
                        var offSet = refWaterLevel - calculatedWaterLevel;
                        var waterLevelMeasured = LoggerUtilities.WaterDepth(doubleMeasured, waterDensity);
                        waterLevelMeasured += offSet;
                        waterLevelMeasured = (outputUnits == 0 ? WaterDepth.ToUS(waterLevelMeasured) : waterLevelMeasured);
                        unitDescSIConv = WaterDepth.SIUnit;
                        unitDescOrig = WaterDepth.USUnit;
                        var unitDescUSConv = outputUnits == 0 ? WaterDepth.USUnit : WaterDepth.SIUnit;

                        doubleOrig = Pressure.ToSI(doubleMeasured);
                        doubleConv = doubleMeasured;
                        doubleMeasured = (outputUnits == 0 ? doubleMeasured : Pressure.ToSI(doubleMeasured));

                        var unitDescUSConvPrepo = outputUnits == 0 ? Pressure.USUnit : Pressure.SIUnit;
                        displayedEventValue = N.FormatReading(waterLevelMeasured, WaterDepth.DisplayPattern) + unitDescUSConv + 
                            " (" + N.FormatReading(doubleMeasured, Pressure.DisplayPattern) + unitDescUSConvPrepo + ")";
                        dpOfUsedUnits = WaterDepth.DisplayPattern;
                    }
                    else
                    {
                        doubleOrig = doubleMeasured;
                        doubleConv = channel.GetAssociatedDeviceSensor().ConvertToUSUnits(doubleMeasured);
                        unitDescSIConv = channel.GetAssociatedDeviceSensor().SIUnits;
                        unitDescOrig = channel.GetAssociatedDeviceSensor().USUnits;
                        doubleMeasured = (outputUnits == 1 ? doubleMeasured : channel.GetAssociatedDeviceSensor().ConvertToUSUnits(doubleMeasured));

                        var unitDescUSConv = outputUnits == 1 ? channel.GetAssociatedDeviceSensor().SIUnits : channel.GetAssociatedDeviceSensor().USUnits;
                        var ordinal = 0;
                        // The clear event preceding 35 (LastEvent) picks the sensor whose type
                        // names the alarm text.
                        if (LastEvent.GetSubCode() == 25)
                            ordinal = 1;
                        else if (LastEvent.GetSubCode() == 27)
                            ordinal = 2;
                        else if (LastEvent.GetSubCode() == 29)
                            ordinal = 3;
                        else if (LastEvent.GetSubCode() == 31)
                            ordinal = 4;

                        var nameResource = hoboDevice.GetSensorPropertiesOrdered().First(x => x.GetSensorProperties().PropSensorOrdinal.AsInteger32 == ordinal)
                                        .GetSensorProperties()
                                        .Type;

                        if (!string.IsNullOrEmpty(nameResource))
                            nameResource = GetResourceString("Label" + nameResource);

                        if (hoboDevice.DeviceType == DeviceType.CX)
                        {
                            if (isCX400(hoboDevice.ModelNumber))
                                displayedEventValue = nameResource + " " + GetResourceString(TelnotroResources.StringHighAlarmTripped);
                            else
                                displayedEventValue = nameResource + " " + GetResourceString(TelnotroResources.StringLowAlarmTripped);
                        }
                        else
                        {
                            displayedEventValue = GetResourceString(TelnotroResources.StringUnknownState) + ", " + N.FormatReading(doubleMeasured, channel.GetAssociatedDeviceSensor().DisplayPattern) + unitDescUSConv;
                        }
                        dpOfUsedUnits = channel.GetAssociatedDeviceSensor().DisplayPattern;
                    }
                }
                else
                {
                    // Non-real alarm values pass the raw count through the sensor's Xfer, so they
                    // are shown in the same scale as samples.
                    doubleMeasured = channel.GetAssociatedDeviceSensor().Xfer(new int[] { (int)currentEvent.GetDataValue() }, false); // both raw return value and displayed should be same.
                    doubleOrig = doubleMeasured;
                    doubleConv = channel.GetAssociatedDeviceSensor().ConvertToUSUnits(doubleMeasured);
                    doubleMeasured = (outputUnits == 1 ? doubleMeasured : channel.GetAssociatedDeviceSensor().ConvertToUSUnits(doubleMeasured));
                    unitDescSIConv = channel.GetAssociatedDeviceSensor().SIUnits;
                    unitDescOrig = channel.GetAssociatedDeviceSensor().USUnits;
                    var unitDescUSConv = outputUnits == 1 ? channel.GetAssociatedDeviceSensor().SIUnits : channel.GetAssociatedDeviceSensor().USUnits;
                    dpOfUsedUnits = channel.GetAssociatedDeviceSensor().DisplayPattern;
                    var ordinal = 0;
                    if (LastEvent.GetSubCode() == 25)
                        ordinal = 1;
                    else if (LastEvent.GetSubCode() == 27)
                        ordinal = 2;
                    else if (LastEvent.GetSubCode() == 29)
                        ordinal = 3;
                    else if (LastEvent.GetSubCode() == 31)
                        ordinal = 4;

                    var nameResource = hoboDevice.GetSensorPropertiesOrdered().First(x => x.GetSensorProperties().PropSensorOrdinal.AsInteger32 == ordinal)
                                            .GetSensorProperties()
                                            .Type;

                    if (!string.IsNullOrEmpty(nameResource))
                        nameResource = GetResourceString("Label" + nameResource);

                    if (hoboDevice.DeviceType == DeviceType.CX)
                    {
                        if (isCX400(hoboDevice.ModelNumber))
                            displayedEventValue = nameResource + " " + GetResourceString(TelnotroResources.StringHighAlarmTripped);
                        else
                            displayedEventValue = nameResource + " " + GetResourceString(TelnotroResources.StringLowAlarmTripped);
                    }
                    else
                    {
                        displayedEventValue = GetResourceString(TelnotroResources.StringUnknownState) + ", " + N.FormatReading(doubleMeasured, channel.GetAssociatedDeviceSensor().DisplayPattern) + unitDescUSConv;
                    }
                }
                // Tagged with lastEvent's codes, so AddExportEntry attaches it to the alarm-clear
                // event channel saved just before.
                return new HOBOEventExportEntry(EventTime, channel.GetOrdinal(), channel.GetSensor(), doubleMeasured, displayedEventValue, lastEvent.GetEventCode(), lastEvent.GetSubCode(),
                     doubleOrig, doubleConv, unitDescSIConv, unitDescOrig, dpOfUsedUnits);
            }
            else if (currentEvent.GetSubCode() == 51) // Set last pH buffer event, which contains the last date set
            {
                var dynamicMetaData = (dynamic)metaData;
                // Example: slope 0.985 and offset 0.01 are shown as "S: 98.5% O: 0.01 mV".
                return new HOBOEventExportEntry(EventTime, -1, null, -1, String.Format("S: {0:0.##}% O: {1:0.##} mV", dynamicMetaData.slope * 100, dynamicMetaData.offset), currentEvent.GetEventCode(), currentEvent.GetSubCode());
            }
            else if (currentEvent.GetSubCode() == 75) // pH Calibrated
            {
                var dynamicMetaData = (dynamic)metaData;
                List<DynamicProperty> phBuffers = dynamicMetaData.buffers;
                dynamic pHData = phBuffers.Last();
                // Shows the pH of the buffer just added to the calibration.
                return new HOBOEventExportEntry(EventTime, -1, null, -1, String.Format("{0:0.##} pH", pHData.pH), currentEvent.GetEventCode(), currentEvent.GetSubCode());
            }
            else
            {
                // The fallback for every other subcode, which includes the generic events Parse
                // exports.
                var str = GetResourceString(TelnotroResources.StringUnknownState);
                return new HOBOEventExportEntry(EventTime, -1, null, -1, str, currentEvent.GetEventCode(), currentEvent.GetSubCode());
            }
        }

        /// <summary>
        /// EOF event can occur prior to End of the data (due to internal errors, etc.,)
        /// if it is the case - data should still be used.
        /// </summary>
        /// <returns></returns>
        private bool IsTrueEOF()
        {
            // For wrapped logs, an end event moves to the next block and returns false while
            // blocks remain. This side effect means it must be called exactly once per event.
            if (CurrentEvent.GetEventCode() == 15) //EOF or End Of File
            {
                if (LoggerSetForWrap)
                {
                    // if wrap is set for the logger and this is not the last block 
                    //  move to the next block so we can continue parsing more data
                    CurrentWrapBlockIndex++;

                    // Both the cursor and LastByteOfArray switch to the next block, so reading
                    // continues there on the next iteration.
                    if (CurrentWrapBlockIndex < behHeaderList.Count)
                    {
                        //Set bit and byte indices to start of next block of data
                        CurrentBitOfArray = behHeaderList[CurrentWrapBlockIndex].GetStartOfDataBit();
                        CurrentByteOfArray = CurrentBitOfArray / 8;
                        LastByteOfArray = behHeaderList[CurrentWrapBlockIndex].GetEndOfDataByte();
                        return false;
                    } //else fall out of the if and return true

                }
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// determine if we have processed all the data in the readout. Move
        /// to the next block if there is more of the same data to parse.
        /// </summary>
        /// <returns></returns>
        private bool IsEndOfDatafile()
        {
            // Returns false while the cursor is inside the block. For wrapped logs it also moves
            // to the next block, the same way IsTrueEOF does.
            if (CurrentByteOfArray < LastByteOfArray)
                return false;
            else if (LoggerSetForWrap)
            {
                // if wrap is set for the logger and this is not the last block 
                //  move to the next block so we can continue parsing more data
                CurrentWrapBlockIndex++;

                if (CurrentWrapBlockIndex < behHeaderList.Count)
                {
                    //Set bit and byte indices to start of next block of data
                    CurrentBitOfArray = behHeaderList[CurrentWrapBlockIndex].GetStartOfDataBit();
                    CurrentByteOfArray = CurrentBitOfArray / 8;
                    LastByteOfArray = behHeaderList[CurrentWrapBlockIndex].GetEndOfDataByte();
                    return false;

                } //else fall out of the if and return true
            }
            return true;
        }

        /// <summary>
        /// Keeps one event channel per (event code, subcode) pair. A point is added only when none
        /// exists at EventTime, so repeated events at the same instant collapse into one point.
        /// </summary>
        private void SaveCurrentEvent(HOBOEvent currentEvent)
        {
            // save all event to list
            foreach (var channelData in ChannelDataList)
            {
                if (channelData.GetSensorType() == SENSOR_TYPEID.TYPE_Event)
                {
                    if (channelData.GetEventCode() == currentEvent.GetEventCode() && channelData.GetEventSubCode() == currentEvent.GetSubCode())
                    {
                        if (channelData.GetEventSubCode() == 75) //pH calibration, combine multiple (57,75) events at the same time
                        {
                            if (!channelData.GetData().Any(c => c.time == EventTime))
                                channelData.AddData(new HOBOChartDataPoint(EventTime, currentEvent.GetDataValue()));
                        }
                        else
                        {
                            var points = channelData.GetData();
                            if (!points.Any(c => c.time == EventTime))
                                channelData.AddData(new HOBOChartDataPoint(EventTime, currentEvent.GetDataValue()));
                        }

                        return;
                    }
                }
            }

            // otherwise index new event data
            var chanData = new ChannelData(SENSOR_TYPEID.TYPE_Event, -1);
            chanData.SetEventCode((int)currentEvent.GetEventCode());
            chanData.SetEventSubCode((int)currentEvent.GetSubCode());
            chanData.AddData(new HOBOChartDataPoint(EventTime, currentEvent.GetDataValue()));

            // only index events that are defined
            var eventIndex = HOBOEventTable.FindEventInfo(currentEvent.GetEventCode(), currentEvent.GetSubCode());

            // Events missing from HOBOEventTable get no channel. Because AddExportEntry only
            // writes to existing event channels, their export entries are dropped too, which is
            // why every caller saves before exporting.
            if (eventIndex == null)
                return;

            chanData.SetEventIcon(eventIndex.GetEventIcon());
            chanData.SetEventPlotPercent((int)eventIndex.GetEventPlotPercent());
            chanData.SetReadingType(eventIndex.GetEventDescription());
            ChannelDataList.Add(chanData);
        }

        private bool ShouldEventBeSaved(bool awaitingFirstSample)
        {
            if (CurrentEvent.GetEventCode() == 15)//stop logging event is redundantly written in CX loggers.
            {
                if (LoggerSetForWrap && CurrentWrapBlockIndex + 1 < behHeaderList.Count)//first 'End of data' event would also result in writing a second event - skipping that!
                    return false;
                else
                    return true;
            }
            else if ((UtilityMethods.IsUberLogger(LoggerPID) && StartType == START_TYPE_BUTTON_PUSH) && awaitingFirstSample)//special case should not appear in a graph awaiting for the first sample.
            {
                return false;
            }
            else if (CurrentEvent.GetEventCode() == 14 && CurrentEvent.GetSubCode() == 35)//special case - as the alarm doesn't indicate a specific current state
            {
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Reads the header tags starting at offset 4. Each required tag is dereferenced directly;
        /// TAG_START_TYPE, TAG_MIN_MAX_AVG_STDDEV and TAG_LOG_STATS_ONLY are optional.
        /// </summary>
        private void ParseHeader(byte[] raw)
        {
            TagList = HOBOHeaderTag.GetHeaderTagList(raw, 4);
            var tag = HOBOHeaderTag.FindTagInList("TAG_USB_PRODUCT", TagList);
            LoggerName = tag.GetBytesAsString();

            var tagP = HOBOHeaderTag.FindTagInList("TAG_USB_PID", TagList);
            LoggerPID = tagP.GetBytesAsUnsignedInt16();

            var tagPS = HOBOHeaderTag.FindTagInList("TAG_USB_SERIAL", TagList);
            // The serial number tag is text; int.Parse throws FormatException if it is not a plain
            // integer.
            LoggerSerialNumber = int.Parse(tagPS.GetBytesAsString());

            var tagDate = HOBOHeaderTag.FindTagInList("TAG_START_TIME", TagList);
            ConfigurationTime = tagDate.GetBytesAsDateTime();
            StartTime = ConfigurationTime;

            var tagDelay = HOBOHeaderTag.FindTagInList("TAG_DELAY", TagList);
            HeaderStartDelay = (int)tagDelay.GetBytesAsUnsignedInt32();
            // StartTime is ConfigurationTime plus the header delay, the default start for
            // unwrapped logs.
            StartTime = StartTime.AddSeconds(HeaderStartDelay);

            // Logger is running 1.x firmware
            var tagStartTy = HOBOHeaderTag.FindTagInList("TAG_START_TYPE", TagList);
            if (tagStartTy != null)
            {
                StartType = tagStartTy.GetBytesAsSignedInt32();
            }

            var tagInter = HOBOHeaderTag.FindTagInList("TAG_INTERVAL", TagList);
            LoggingInterval = tagInter.GetBytesAsUnsignedInt32();

            var startOfData = HOBOHeaderTag.FindTagInList("TAG_START_OF_DATA", TagList);
            // The start-of-data tag is a byte offset, and it becomes the bit cursor the
            // non-wrapped read loop starts from.
            CurrentByteOfArray = (int)startOfData.GetBytesAsUnsignedInt32();
            CurrentBitOfArray = CurrentByteOfArray * 8;

            var tagWrap = HOBOHeaderTag.FindTagInList("TAG_WRAP", TagList);
            LoggerSetForWrap = tagWrap.GetBytesAsBoolean();

            // Channel logging options
            var tagStats = HOBOHeaderTag.FindTagInList("TAG_MIN_MAX_AVG_STDDEV", TagList);

            if (tagStats != null)
            {
                // The low four bits of the mask choose the statistics: 8 for min, 4 for max, 2 for
                // avg and 1 for std dev. A mask of 0x6 enables Max and Avg.
                uint channelMask = tagStats.GetBytesAsUnsignedInt8();
                LogChannelMin = (channelMask & 0x8) != 0;
                LogChannelMax = (channelMask & 0x4) != 0;
                LogChannelAvg = (channelMask & 0x2) != 0;
                LogChannelStdDev = (channelMask & 0x1) != 0;
            }
            else
            {
                LogChannelMin = false;
                LogChannelMax = false;
                LogChannelAvg = false;
                LogChannelStdDev = false;
                LogChannelStatsOnly = false;
            }

            // Statistics only
            var tagStatsOnly = HOBOHeaderTag.FindTagInList("TAG_LOG_STATS_ONLY", TagList);

            if (tagStatsOnly != null)
            {
                LogChannelStatsOnly = tagStatsOnly.GetBytesAsBoolean();
            }
            else
            {
                LogChannelStatsOnly = false;
            }

            // Firmware Versions
            var tagPicFw = HOBOHeaderTag.FindTagInList("TAG_INTERFACE_FW_VERSION", TagList);
            PICFirmwareVersion = tagPicFw.GetBytesAsUnsignedInt16();

            var radioFw = HOBOHeaderTag.FindTagInList("TAG_USB_VERSION", TagList);
            RadioFirmwareVersion = radioFw.GetBytesAsUnsignedInt16();

        }

        /// <summary>
        /// Determines the event flag from the bit size of the first enabled sensor.
        /// </summary>
        /// <param name="sensors">Updated Sensor Entries. So that any assumptions made creates stats and other properties are enabled as prferred by the user.</param> 
        private void GetSensorInformation(List<PropertyEntry> sensors)
        {
            // Only the first enabled sensor in the ordered list counts. Its data width is also the
            // width of the event flag, so IsEvent reads exactly that many bits.
            bool eventFlagFound = false;
            foreach (var sensorEntry in sensors)
            {
                var sensorName = sensorEntry.PropertyName;

                var bit_length = sensorEntry.GetUpdatedSensorProperties().PropBitsize.AsInteger32;
                var sensorEnabled = sensorEntry.GetUpdatedSensorProperties().PropSensorEnabled.AsBoolean;

                if (!eventFlagFound & sensorEnabled)
                {
                    eventFlagFound = true;
                    // Example: a 12-bit first sensor gives 2^12 - 1 = 4095 and EventFlagSize 12.
                    EventFlag = (uint)IntPower(2, bit_length) - 1;
                    EventFlagSize = bit_length;
                    break;
                }
            }
        }

        /// <summary>
        /// Repeated multiplication; a power of 0 or below returns 1.
        /// </summary>
        private int IntPower(int value, int power)
        {
            var result = 1;
            while (power > 0)
            {
                result *= value;
                power--;
            }
            return result;
        }

        /// <summary>
        /// When we hit 2^(EventFlagSize) - 1, we know we have an event, skip 
        /// number of bits defined by the sensors sum(n_m* bit_length_m(k_m))
        /// is bit[n] an event.
        /// </summary>
        /// <param name="data">Data</param>
        /// <param name="currentBitIndex">Index in the data array</param>
        /// <returns></returns>
        private bool IsEvent(byte[] data, int currentBitIndex)
        {
            // Reads EventFlagSize bits at the cursor without moving it, so the data branch can
            // then read the same bits as the first sample field.
            uint bits = GetXBits(EventFlagSize, data, currentBitIndex);

            if (bits == EventFlag)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Reads bitCount bits starting at bitIndex, most significant bit first.
        /// </summary>
        /// <param name="bitCount">number of bits to read</param>
        /// <param name="data">data buffer</param>
        /// <param name="bitIndex">bit position to start reading at</param>
        /// <returns></returns>
        private uint GetXBits(int bitCount, byte[] data, int bitIndex)
        {
            // Reads bits MSB-first across byte boundaries. Example: bitIndex 13 and bitCount 12
            // give chunksize 3, so bytes 1 to 3 are assembled big-endian into 24 bits, shifted
            // right by 7 and masked to 12 bits.
            ulong mask = (1ul << bitCount) - 1ul;

            int chunksize = ((((bitIndex % 8) + bitCount) / 8) + 1);
            int sBit = bitIndex / 8;
            int unusedBits = (chunksize * 8 - ((bitIndex % 8) + bitCount));

            ulong data_chunk = 0;

            ulong significance = 1;
            int end_index = sBit + chunksize - 1;
            for (int index = end_index; index >= sBit; index--)
            {
                // Bytes are combined from the last to the first, so the earlier byte ends up more
                // significant.
                data_chunk += data[index] * significance;
                significance *= 256;
            }

            data_chunk >>= unusedBits;
            data_chunk &= mask;

            return (uint)data_chunk;
        }

        /// <summary>
        /// Reads the header of each used block and orders the blocks so that the wrapped ones come last.
        /// </summary>
        /// <param name="datafile">Byte array of the file</param>
        /// <param name="eventFlagSize">EventFlagSize in bits to find events.</param>
        /// <param name="cxStyleLogger">boolean for if device is a CX style logger</param>
        private bool InitializeForWrap(byte[] datafile, int eventFlagSize, bool cxStyleLogger)
        {
            // Scans every block after the first, skipping erased ones, and keeps the headers that
            // report themselves valid. The 1-based block number j is passed to each header.
            behHeaderList = new List<BlockEventHeader>();
            for (int i = BLOCK_SIZE, j = 1; i < datafile.Length; i += BLOCK_SIZE, j++)
            {
                byte[] parseBlock = new byte[8];
                Array.Copy(datafile, i, parseBlock, 0, 8);
                if (BlockIsUsed(parseBlock))//Block is not empty
                {
                    var behHeader = new BlockEventHeader(datafile, i, eventFlagSize, j, cxStyleLogger);
                    if (behHeader != null && behHeader.isValid())
                        behHeaderList.Add(behHeader);

                }
            }
            if (behHeaderList.Count == 0)//Log has no valid data!
            {
                return false;
            }
            else if (behHeaderList[0].GetBlockCount() == 1)
            {
                LoggerHasWrapped = false;
            }
            else
            {
                // A first block count other than 1 means the log has wrapped, so the blocks are
                // rotated into count order.
                LoggerHasWrapped = true;

                //move wrapped block elements to the front of list
                int lastIndex = behHeaderList.Count - 1;
                int movedElements = 0;
                int firstBlockCount = behHeaderList[0].GetBlockCount();
                int lastBlockCount = behHeaderList[lastIndex].GetBlockCount();
                // Rotation moves the head to the end while it outranks the tail. Example: counts
                // [7, 8, 3, 4, 5, 6] become [3, 4, 5, 6, 7, 8].
                while (behHeaderList[0].GetBlockCount() > behHeaderList[lastIndex].GetBlockCount())
                {
                    behHeaderList.Add(behHeaderList[0]);
                    behHeaderList.RemoveAt(0);
                    ++movedElements;
                }
            }
            return false;
        }


        /// <summary>
        /// Find out if a block is empty.
        /// non-empty blocks have at least one byte in their header not set to 255.
        /// </summary>
        /// <param name="checkBlockUsed">byte of 8, the header of an 4096 block</param>
        /// <returns></returns>
        private bool BlockIsUsed(byte[] checkBlockUsed)
        {
            // An erased block header reads all 0xFF, so any other byte marks the block as used.
            for (int i = 0; i < 8; i++)
            {
                if (checkBlockUsed[i] != 0xFF)
                {
                    return true;
                }
            }
            return false;
        }

        private bool IsIgnoredEvent()
        {
            // These events are neither saved nor exported by the generic branch. Alarm clears are
            // still saved through the 14/35 handling, and code 15 through the end-of-file path.
            if (CurrentEvent.GetEventCode() == 15 || CurrentEvent.GetSubCode() == 42 || IsCurrentEventAlarmClear())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Code 14 subcodes 25, 27, 29 and 31 are the counterparts of the alarm-on subcodes that
        /// Parse uses to clear channel ordinals 1 to 4.
        /// </summary>
        private bool IsCurrentEventAlarmClear()
        {
            // ignore alarm clear events
            if ((CurrentEvent.GetEventCode() == 14) &&
                (CurrentEvent.GetSubCode() == 25 || CurrentEvent.GetSubCode() == 27 ||
                CurrentEvent.GetSubCode() == 29 || CurrentEvent.GetSubCode() == 31))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Matches burst subcodes 53 to 56 and the pH buffer subcode 57, all handled in the same
        /// branch of Parse.
        /// </summary>
        private bool isCurrentEventBurst()
        {
            if (CurrentEvent.GetEventCode() == 14 &&
                (CurrentEvent.GetSubCode() == 53 || CurrentEvent.GetSubCode() == 54 || CurrentEvent.GetSubCode() == 55
                || CurrentEvent.GetSubCode() == 56 || CurrentEvent.GetSubCode() == 57))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The four calibration subcodes that Parse routes into PHCalibrations updates.
        /// </summary>
        private bool isCurrentEventPHCalibration()
        {
            if (CurrentEvent.GetEventCode() == 14 &&
                (CurrentEvent.GetSubCode() == 51 || CurrentEvent.GetSubCode() == 75 || CurrentEvent.GetSubCode() == 74 || CurrentEvent.GetSubCode() == 49))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Adds the entry to the event channel with matching codes; nothing happens when no such
        /// channel exists. For most events, a second entry with the same time is ignored.
        /// </summary>
        private void AddExportEntry(HOBOEventExportEntry exportEntry)
        {
            foreach (var channelData in ChannelDataList)
            {
                if (channelData.GetSensorType() == SENSOR_TYPEID.TYPE_Event)
                {
                    if (channelData.GetEventCode() == exportEntry.EventCode && channelData.GetEventSubCode() == exportEntry.SubCode)
                    {
                        if (channelData.GetEventSubCode() == 75) //pH calibration, combine multiple (57,75) events at the same time
                        {
                            // For subcode 75, the entry's position follows the data point at
                            // EventTime. Example: two 75 events at one instant give one entry, "7
                            // pH", then " 4.01 pH" appended to it.
                            var firstIndex = channelData.GetData().IndexOf(channelData.GetData().Where(d => d.time == EventTime).FirstOrDefault());
                            if (channelData.GetEventExportData().ElementAtOrDefault(firstIndex) == null)
                                channelData.AddExportEntry(exportEntry);
                            else
                            {
                                var previousEvent = channelData.GetEventExportData()[firstIndex];
                                previousEvent.StringValue = previousEvent.StringValue + " " + exportEntry.StringValue;
                            }
                        }
                        else
                            if (!channelData.GetEventExportData().Any(c => c.Time == exportEntry.Time))
                            channelData.AddExportEntry(exportEntry);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Static, and it reuses the shared message, so it can be called from the timer thread and
        /// the parse thread.
        /// </summary>
        public static void PublishReadFileStatusMessage(ReadoutFileStatus exportStatus, float percentage)
        {
            _readFileStatusMessage.ReadFilestatus = exportStatus;
            _readFileStatusMessage.Percentage = percentage;
            Messenger.Current.Publish(_readFileStatusMessage);
        }

        /// <summary>
        /// Returns true if start time of passed instance needs to be delayed on historical data by a second
        /// </summary>
        /// <param name="startType">saved start type drom HOBO object</param>
        ///  <param name="hasLoggerWrapped">determines if the logger has wrapped</param>
        /// <returns></returns>
        private bool HasDelayAddedForCo2Logger(int startType, bool hasLoggerWrapped)
        {
            //For simulated data and for the CO2 logger's csv readout.
            return (startType == START_TYPE_IMMEDIATE || startType == START_TYPE_ON_INTERVAL) && !hasLoggerWrapped;
        }

        /// <summary>
        /// Runs on the thread pool and writes the device's water-level, density and
        /// calculated-level properties back into their header tags. The differential-pressure alarm
        /// tags are written only when that alarm is enabled. The WATERDEPTH_PERCEPTION sensor must
        /// exist, since First throws otherwise.
        /// </summary>
        public Task<byte[]> EditHOBOFile(Device updatedDevice, byte[] loggerData)
        {
            return Task.Run(async () =>
            {
                //ReferenceWaterLevel Tag
                var refWaterLevelData = UtilityMethods.ConvertFloatToBytes((float)updatedDevice.GetProperty("ReferenceWaterLevel").GetPropertyValue().AsFloat);
                // The buffer is passed by ref, so the method returns whichever array
                // ReplaceHeaderTagValue leaves in loggerData.
                HOBOHeaderTag.ReplaceHeaderTagValue(ref loggerData, (uint)HeaderTag.ReferenceWaterLevel, refWaterLevelData);

                //ReferenceWaterLevel Units Tag
                var refWaterLevelUnitsData = UtilityMethods.ConvertByteToBytes(updatedDevice.GetProperty("ReferenceWaterLevelUnits").GetPropertyValue().AsInteger8);
                HOBOHeaderTag.ReplaceHeaderTagValue(ref loggerData, (uint)HeaderTag.ReferenceWaterLevelUnits, refWaterLevelUnitsData);

                //ReferenceWaterLevel Time Tag
                var refWaterLevelTimeData = UtilityMethods.ConvertIntegerToBytes(updatedDevice.GetProperty("ReferenceWaterLevelTime").GetPropertyValue().AsInteger32);
                HOBOHeaderTag.ReplaceHeaderTagValue(ref loggerData, (uint)HeaderTag.ReferenceWaterLevelTime, refWaterLevelTimeData);

                //Water Density Tag
                var densityData = UtilityMethods.ConvertFloatToBytes((float)updatedDevice.GetProperty("WaterDensity").GetPropertyValue().AsFloat);
                HOBOHeaderTag.ReplaceHeaderTagValue(ref loggerData, (uint)HeaderTag.WaterDensity, densityData);

                // Water Density Units Tag
                var densityUnitsData = UtilityMethods.ConvertByteToBytes(updatedDevice.GetProperty("WaterDensityUnits").GetPropertyValue().AsInteger8);
                HOBOHeaderTag.ReplaceHeaderTagValue(ref loggerData, (uint)HeaderTag.WaterDensityUnits, densityUnitsData);

                // Calculated Water Level Tag
                var calculatedWaterLevelData = UtilityMethods.ConvertFloatToBytes((float)updatedDevice.GetProperty("CalculateWaterLevel").GetPropertyValue().AsFloat);
                HOBOHeaderTag.ReplaceHeaderTagValue(ref loggerData, (uint)HeaderTag.CalculatedWaterLevel, calculatedWaterLevelData);

                // Update DPress alarm values the same as watchpoints
                PropertyEntry dpressProp = updatedDevice.GetSensorPropertiesOrdered().First(s => s.GetUpdatedSensorProperties().PropSelected.AsInteger32 == (int)SENSOR_NUMBERS.WATERDEPTH_PERCEPTION);
                // Alarm deltas come from the sensor's updated properties.
                if (dpressProp.GetUpdatedSensorProperties().AlarmHighEnabled.AsBoolean)
                {
                    var data = UtilityMethods.ConvertFloatToBytes(dpressProp.GetUpdatedSensorProperties().AlarmHighDeltaValue.AsFloat);
                    HOBOHeaderTag.ReplaceHeaderTagValue(ref loggerData, (uint)HeaderTag.DiffAlrmHi, data);
                }

                if (dpressProp.GetUpdatedSensorProperties().AlarmLowEnabled.AsBoolean)
                {
                    var data = UtilityMethods.ConvertFloatToBytes(dpressProp.GetUpdatedSensorProperties().AlarmLowDeltaValue.AsFloat);
                    HOBOHeaderTag.ReplaceHeaderTagValue(ref loggerData, (uint)HeaderTag.DiffAlrmLo, data);
                }

                return loggerData;
            });
        }

        /// <summary>
        /// The resource service is resolved on every call. The enum member's name is used as the
        /// resource key.
        /// </summary>
        string GetResourceString(TelnotroResources telnotroResources)
        {
            var _resourceService = NorsaFen.Current.GetInstance<IResourceService>();
            return _resourceService.GetResourceString(telnotroResources.ToString());
        }

        string GetResourceString(String resource)
        {
            var _resourceService = NorsaFen.Current.GetInstance<IResourceService>();
            return _resourceService.GetResourceString(resource);
        }
        DateTime ResolveAmbiguousTime(DateTime ambiguousTime, TimeZoneInfo timeZoneInfo)
        {
            TimeSpan offset = timeZoneInfo.GetAmbiguousTimeOffsets(ambiguousTime).Max();
            DateTime utcDateTime = DateTime.SpecifyKind(ambiguousTime - offset, DateTimeKind.Utc);
            return utcDateTime;
        }

        /// <summary>
        /// Converts values in place to US units when usUnits is true; false leaves everything
        /// unchanged. Event and Std Dev channels are skipped. ToList copies only the list, not the
        /// points, so calling it twice converts twice.
        /// </summary>
        public void ConvertUnits(HOBOParsedFile parsedFile, bool usUnits)
        {
            parsedFile.ChannelDataList.ForEach(x =>
            {
                // Don't change the units for an event channel!
                if(x.GetSensorType() != SENSOR_TYPEID.TYPE_Event && x.GetChannelTypeId() != CHANNEL_DATA_TYPE.STEDV)
                    x.GetData().ToList().ForEach(d => {
                        if(usUnits)
                            d.value = x.GetAssociatedDeviceSensor().ConvertToUSUnits(d.value);
                    });
            });
        }
    }
}
