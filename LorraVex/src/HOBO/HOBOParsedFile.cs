/*
 * Pairs a parsed device with its channel list and works out the logging interval once, at
 * construction.
 */
using LorraVex.Devices;
using LorraVex.Sensors;
using LorraVex.Utilities;
using System.Collections.Generic;

namespace LorraVex.HOBO
{
    public class HOBOParsedFile
    {
        public Device Device { get; internal set; }

        public List<ChannelData> ChannelDataList { get; internal set; }


        public int LoggingInterval { get; private set; }

        internal HOBOParsedFile(Device device, List<ChannelData> channelData)
        {
            Device = device;
            ChannelDataList = channelData;

            // A LoggingIntervals list takes precedence: the Interval of its first element is read
            // through dynamic at run time, and an empty list throws ArgumentOutOfRangeException.
            // Otherwise the single LoggingInterval value is used, or 0 when the device has
            // neither.
            if(device.DeviceProperties.ContainsKey("LoggingIntervals"))
            {
                dynamic currentLogInterval = ((List<LorraVex.Devices.Properties.DynamicProperty>)device.GetProperty("LoggingIntervals").GetPropertyValue().Value)[0];

                //extract the interval within the log
                LoggingInterval = currentLogInterval.Interval;
            }
            else
            {
                LoggingInterval = Device.DeviceProperties.ContainsKey("LoggingInterval") ? Device.DeviceProperties["LoggingInterval"].GetPropertyValue().AsInteger32 : 0;
            }
        }
    }
}
