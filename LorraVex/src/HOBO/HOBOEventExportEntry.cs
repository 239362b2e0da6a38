/*
 * Carries one event for export: when it happened, the channel ordinal and sensor it belongs to,
 * its raw and text values, and its event code and subcode. The longer constructor also records SI
 * and US values, unit strings and a display pattern. Those have private setters, so they can only
 * be set there.
 */
using LorraVex.Sensors;
using System;

namespace LorraVex.HOBO
{
    public class HOBOEventExportEntry
    {
        public HOBOEventExportEntry(DateTime time_, int ordinal_,
            DeviceSensors sensor_, double dataValue_, string stringValue_, uint eventCode_, uint subCode_)
        {
            Time = time_;
            Ordinal = ordinal_;
            Sensor = sensor_;
            DataValue = dataValue_;
            StringValue = stringValue_;
            EventCode = eventCode_;
            SubCode = subCode_;
        }

        public HOBOEventExportEntry(DateTime time_, int ordinal_,
            DeviceSensors sensor_, double dataValue_, string stringValue_, uint eventCode_, uint subCode_,
            double valueInSi_, double valueInUs_, string siUnit_, string usUnit_, string displayPattern)
            : this(time_, ordinal_, sensor_, dataValue_, stringValue_, eventCode_, subCode_)
        {
            ValueInSi = valueInSi_;
            ValueInUs = valueInUs_;
            SiUnit = siUnit_;
            UsUnit = usUnit_;
            StringValue = stringValue_;

            DisplayPatteren = displayPattern;
        }

        public DateTime Time { get; set; }

        public int Ordinal { get; set; }

        public DeviceSensors Sensor { get; set;  }

        public double DataValue { get; set; }

        public string StringValue { get; set; }

        public uint EventCode { get; set; }

        public uint SubCode { get; set; }

        /// <summary>
        /// ChannelParser writes this SI value, and converts it through the matching channel's
        /// sensor when US units are selected.
        /// </summary>
        public double ValueInSi { get; private set; }

        public double ValueInUs { get; private set; }

        public string UsUnit { get; private set; }

        public string SiUnit { get; private set; }

        public string DisplayPatteren { get; private set; }
    }
}
