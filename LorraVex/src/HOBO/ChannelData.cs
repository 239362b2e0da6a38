/*
 * Holds one logging channel for export and charting. Its descriptive settings go through paired
 * Set and Get methods, and it keeps a list of chart points alongside a parallel list of event
 * export entries. ChannelParser reads the sensor type, names, units and precision from it, and
 * walks the point list with a per-channel cursor. Precision comes from the SensorTable row whose
 * SID matches this channel, and that row is looked up again on each call. For event channels, the
 * point and the export entry at the same index describe the same event, and both DataAndEventsPair
 * and ChannelParser rely on this.
 */
using LorraVex.Sensors;
using static LorraVex.Sensors.SensorDefProperties;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace LorraVex.HOBO
{
    public class ChannelData
    {
        private int bitSize;
        private DeviceSensors associatedSensor;

        public int LastRawValue;

        /// <summary>
        /// Fixed at construction. ChannelParser compares it with TYPE_Event to choose between
        /// numeric output and event output.
        /// </summary>
        private readonly SENSOR_TYPEID SensorType;

        private int Ordinal;

        private int DataChannelOrdinal;

        private string ChannelReadingType;

        private string ChannelProperty;

        private string ChannelFormat;

        private string ChannelUnits;

        private string ChannelName;

        private string SensorConnectionType;

        private DeviceSensors ChannelSensor;

        private int EventCode;

        private int EventSubCode;

        private int EventPlotPercent;

        private string EventIcon;

        public bool IsDerived { get; private set; }

        /// <summary>
        /// Key into SensorTable for the precision lookups below.
        /// </summary>
        public int SID { get; private set; }

        public bool IsProbeConnected { get; set; } = true;

        private ObservableCollection<HOBOChartDataPoint> Data;
        private List<HOBOEventExportEntry> EventExportData;
        private CHANNEL_DATA_TYPE ChannelTypeId;

        /// <summary>
        /// Both collections start empty, so AddData and AddExportEntry work without an earlier call
        /// to SetData or SetEventExportData.
        /// </summary>
        public ChannelData(SENSOR_TYPEID SensorType, int SID)
        {
            this.SensorType = SensorType;
            this.SID = SID;
            Data = new ObservableCollection<HOBOChartDataPoint>();
            EventExportData = new List<HOBOEventExportEntry>();
        }

        /// <summary>
        /// Builds a .NET custom numeric format. Precision 2 gives "#0.00", while 0 or any negative
        /// value gives "#0", so at least one integer digit is always shown.
        /// </summary>
        private string GetPrecisionStringFormat(int precision)
        {
            var format = "#0";

            if (precision > 0)
            {
                format += ".";
                for (int t = 0; t < precision; t++)
                {
                    format += "0";
                }
            }

            return format;
        }

        /// <summary>
        /// Enumerable.First throws InvalidOperationException when no SensorTable row has this SID.
        /// </summary>
        public int GetUsPrecision()
        {
            SensorInfo record = SensorTable.First<SensorInfo>(s => s.SID == SID);
            return record.UsPrecision;
        }

        public string GetUsPrecisionStringFormat()
        {
            return GetPrecisionStringFormat(GetUsPrecision());
        }

        public int GetSiPrecision()
        {
            SensorInfo record = SensorTable.First<SensorInfo>(s => s.SID == SID);
            return record.SiPrecision;
        }

        public string GetSiPrecisionStringFormat()
        {
            return GetPrecisionStringFormat(GetSiPrecision());
        }

        public SENSOR_TYPEID GetSensorType()
        {
            return SensorType;
        }

        public void SetOrdinal(int value)
        {
            Ordinal = value;
        }

        public void SetChannelName(string value)
        {
            ChannelName = value;
        }

        public string GetChannelName()
        {
            return ChannelName;
        }

        public void SetSensorConnectionType(string value)
        {
            SensorConnectionType = value;
        }

        public string GetSensorConnectionType()
        {
            return SensorConnectionType;
        }

        public int GetOrdinal()
        {
            return Ordinal;
        }

        public void SetDataChannelOrdinal(int value)
        {
            DataChannelOrdinal = value;
        }

        public int GetDataChannelOrdinal()
        {
            return DataChannelOrdinal;
        }

        public void SetReadingType(string name)
        {
            ChannelReadingType = name;
        }

        public string GetReadingType()
        {
            return ChannelReadingType;
        }

        public void SetChannelProperty(string property)
        {
            ChannelProperty = property;
        }

        public string GetChannelProperty()
        {
            return ChannelProperty;
        }

        public void SetChannelFormat(string format)
        {
            ChannelFormat = format;
        }

        public string GetChannelFormat()
        {
            return ChannelFormat;
        }

        public void SetChannelUnits(string units)
        {
            ChannelUnits = units;
        }

        public string GetChannelUnits()
        {
            return ChannelUnits;
        }

        public void SetSensor(DeviceSensors sensor)
        {
            ChannelSensor = sensor;
        }

        public DeviceSensors GetSensor()
        {
            return ChannelSensor;
        }

        public void SetEventCode(int code)
        {
            EventCode = code;
        }

        public int GetEventCode()
        {
            return EventCode;
        }

        public void SetEventSubCode(int subcode)
        {
            EventSubCode = subcode;
        }

        public int GetEventSubCode()
        {
            return EventSubCode;
        }

        public void SetEventPlotPercent(int percent)
        {
            EventPlotPercent = percent;
        }

        public int GetEventPlotPercent()
        {
            return EventPlotPercent;
        }

        public void SetEventIcon(string pathToIcon)
        {
            EventIcon = pathToIcon;
        }

        public string GetEventIcon()
        {
            return EventIcon;
        }

        public void SetIsDerived(bool isDerived)
        {
            IsDerived = isDerived;
        }

        public bool GetIsDerived()
        {
            return IsDerived;
        }

        public void SetBitSize(int bitSize)
        {
            this.bitSize = bitSize;
        }

        public int GetBitSize()
        {
            return bitSize;
        }

        public void SetAssociatedDeviceSensor(DeviceSensors sensor)
        {
            associatedSensor = sensor;
        }

        public DeviceSensors GetAssociatedDeviceSensor()
        {
            return associatedSensor;
        }

        /// <summary>
        /// Appends to the end of the list. ChannelParser merges channels by their next pending
        /// timestamp, so points appended out of time order come out in that same order in exported
        /// rows.
        /// </summary>
        public void AddData(HOBOChartDataPoint data)
        {
            Data.Add(data);
        }

        /// <summary>
        /// Replaces the collection with a new copy. A reference obtained earlier from GetData keeps
        /// the old points and raises no change events for the new ones.
        /// </summary>
        public void SetData(IEnumerable<HOBOChartDataPoint> data)
        {
            Data = new ObservableCollection<HOBOChartDataPoint>(data);
        }

        /// <summary>
        /// Returns the live collection, not a copy; ChannelParser indexes it directly by its
        /// cursor.
        /// </summary>
        public ObservableCollection<HOBOChartDataPoint> GetData()
        {
            return Data;
        }

        public void AddExportEntry(HOBOEventExportEntry entry)
        {
            EventExportData.Add(entry);
        }

        /// <summary>
        /// Like SetData, this copies the data into a new list and drops the old one.
        /// </summary>
        public void SetEventExportData(IEnumerable<HOBOEventExportEntry> data)
        {
            EventExportData = new List<HOBOEventExportEntry>(data);
        }

        public List<HOBOEventExportEntry> GetEventExportData()
        {
            return EventExportData;
        }

        public void SetChannelTypeId(CHANNEL_DATA_TYPE datatype)
        {
            ChannelTypeId = datatype;
        }

        public CHANNEL_DATA_TYPE GetChannelTypeId()
        {
            return ChannelTypeId;
        }

        /// <summary>
        /// Pairs items by position across the length of Data, so EventExportData needs at least as
        /// many entries as Data. A shorter list makes the indexer throw
        /// ArgumentOutOfRangeException, and any extra export entries are left out.
        /// </summary>
        public List<(HOBOChartDataPoint chartPoint, HOBOEventExportEntry eventEntry)> DataAndEventsPair()
        {
            var pairedList = new List<(HOBOChartDataPoint chartPoint, HOBOEventExportEntry eventEntry)>();
            for(int i = 0; i < Data.Count(); i++)
            {
                pairedList.Add((Data[i], EventExportData[i]));
            }

            return pairedList;
        }
    }
}
