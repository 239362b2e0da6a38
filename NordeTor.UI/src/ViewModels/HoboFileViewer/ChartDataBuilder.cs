/*
 * Turns a parsed HOBO file into a Chart. Event channels become timed markers, and every other
 * channel that CreateChartData accepts becomes a series: AddPointsToChartData fills it, and
 * BuildChartData then sets its axis side and group. Progress goes out through HOBOBufferParser's
 * static percentage after each channel. GenerateChannelDataSource then builds the legend list from
 * the collected series entries plus a closing events entry. _deviceType is set at the start of
 * each BuildChartData call and read by GetLegendTitle, so the legend helper relies on
 * BuildChartData running first.
 */
#define TRACE
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using NordeTor.UI.Models.Chart;
using NordeTor.UI.Resources;
using LorraVex.Devices;
using LorraVex.HOBO;
using LorraVex.Sensors;
using NordeTor.UI.Constants;
using Xamarin.Forms;
using NordeTor.BL.Extensions;

namespace NordeTor.UI.ViewModels.HoboFileViewer
{
    public class ChartDataBuilder
    {
        /// <summary>
        /// Holds the device type of the current BuildChartData call and is overwritten by each
        /// later call; GetLegendTitle reads it.
        /// </summary>
        DeviceType _deviceType;
        /// <summary>
        /// Share of the progress bar spread over the channels; BuildChartData sets the rest to 100
        /// at the end.
        /// </summary>
        const int MAX_PERCENTAGE = 70;
        public Chart BuildChartData(string chartName, HOBOParsedFile parsedFile, bool showAllChannels = true, int channelOrdinal = 1,DeviceType deviceType=DeviceType.Inferior)
        {
            _deviceType = deviceType;
            var hoboDataViewModel = new Chart(-1)
            {
                ParsedFile = parsedFile,
                ChartName = chartName,
                ChartDataSource = new ObservableCollection<ChartData>(),
                ChannelDataSource = new ObservableCollection<EventAndChannelInformation>(),
                Events = new ObservableCollection<Event>(),
            };

            List<int> ordinals = new List<int>();
            List<EventAndChannelInformation> eventAndChannels = new List<EventAndChannelInformation>();
            // Each channel adds an equal slice, e.g. 7 channels give 10 each. With no channels the
            // float division yields infinity, but the loop never adds it.
            float percentage = (float)MAX_PERCENTAGE / parsedFile.ChannelDataList.Count;
            foreach (ChannelData channel in parsedFile.ChannelDataList)
            {
                
                if (channel.GetSensorType() == SENSOR_TYPEID.EVENT)
                {
                    // One marker per data point. Icon, location and code are per channel, so only
                    // the time differs between markers.
                    foreach (var point in channel.GetData())
                    {
                        var eventIcon = channel.GetEventIcon();
                        // A channel without an icon produces no markers, though it still advances
                        // progress.
                        if (eventIcon == null) continue;
                        // Puts the event code in the high byte and the sub code in the low byte,
                        // e.g. code 3 and sub code 2 give 0x0302 = 770.
                        var eventCode = (short)((channel.GetEventCode()<< 8) | channel.GetEventSubCode());
                        var trigEvent = new Event
                        {
                            Location = channel.GetEventPlotPercent(),
                            Time = point.time,
                            Source = eventIcon,
                            IsVisible = false,
                            EventCode =eventCode
                        };
                        hoboDataViewModel.Events.Add(trigEvent);
                    }
                    HOBOBufferParser.CurrentPercentage += percentage;
                    HOBOBufferParser.PublishReadFileStatusMessage(ReadoutFileStatus.CollectingEvents, HOBOBufferParser.CurrentPercentage);
                    // Event channels skip the series path and are never added to ordinals.
                    continue;
                }

                // Returns null when the channel is filtered out or its data channel ordinal is
                // below the current series count.
                ChartData chartData = CreateChartData(channel, showAllChannels, channelOrdinal, parsedFile.Device.ModelNumber, parsedFile, hoboDataViewModel, ordinals);
                if (chartData != null)
                {
                    var points = channel.GetData();
                    AddPointsToChartData(chartData, points, parsedFile);

                    if (hoboDataViewModel.ChartDataSource.Count > 0)
                    {
                        // Puts each new series on the opposite side from the last visible one, so
                        // sides alternate; with no visible series yet it goes to the default side.
                        var lastVisible = hoboDataViewModel.ChartDataSource.LastOrDefault(c => c.Visible);
                        chartData.OppositePosition = lastVisible != null && !lastVisible.OppositePosition;
                    }
                    if (hoboDataViewModel.ChartDataSource.Count > 0)
                    {
                        ChartData sameTypeChartData = hoboDataViewModel.ChartDataSource
                                            .Where(x => x.ChannelType == chartData.ChannelType)
                                            .FirstOrDefault();
                        if (sameTypeChartData != null)
                        {
                            // Replaces the GroupId from CreateChartData with that of the first
                            // series of the same sensor type, so same-type channels share one
                            // group.
                            chartData.GroupId = sameTypeChartData.GroupId;
                        }
                    }
                    hoboDataViewModel.ChartDataSource.Add(chartData);

                    eventAndChannels.Add(new EventAndChannelInformation
                    {
                        Visible = chartData.Visible,
                        Color = chartData.Color,
                        Title = chartData.LegendDisplayText,
                        Tag = chartData.Tag
                    });
                }
                // Recorded even when no series was built, so a later channel with the same ordinal
                // is created hidden.
                ordinals.Add(channel.GetOrdinal());

                HOBOBufferParser.CurrentPercentage += percentage;
                HOBOBufferParser.PublishReadFileStatusMessage(ReadoutFileStatus.ChartChannelValueBuilding, HOBOBufferParser.CurrentPercentage);
            }
            // Forces the bar to 100 whatever the slices summed to.
            HOBOBufferParser.CurrentPercentage = 100f;
            HOBOBufferParser.PublishReadFileStatusMessage(ReadoutFileStatus.ChartGenerateChannelDataSource, HOBOBufferParser.CurrentPercentage);

            // Must run after the loop, since it copies the collected legend entries.
            GenerateChannelDataSource(hoboDataViewModel, eventAndChannels);

            HOBOBufferParser.PublishReadFileStatusMessage(ReadoutFileStatus.ChartReady, HOBOBufferParser.CurrentPercentage);
            return hoboDataViewModel;
        }
        /// <summary>
        /// Builds the legend text as name, optional reading type and the unit string for the
        /// current unit preference (0 selects US units).
        /// </summary>
        private string GetLegendTitle(DeviceSensors deviceSensor, ChannelData channel, short modelNumber)
        {
            string channelName = channel.GetChannelName() + " ";
            string readingType = string.IsNullOrEmpty(channel.GetReadingType()) ? "" : channel.GetReadingType() + " ";
            switch (_deviceType)
            {
                case DeviceType.HID:
                    switch (modelNumber)
                    {
                        case 9233:
                        case 9235:
                        case 9239:
                            // For these HID models the connection type replaces the channel name;
                            // unlike the name, no space is appended after it.
                            return channel.GetSensorConnectionType() + readingType + (Utilities.Preferences.Units == 0 ? deviceSensor.USUnits : deviceSensor.SIUnits);
                    }
                    break;
                case DeviceType.Inferior:
                    break;
            }
            return channelName + readingType + (Utilities.Preferences.Units == 0 ? deviceSensor.USUnits : deviceSensor.SIUnits);
        }

        /// <summary>
        /// Copies a channel's points into the series and converts values to US units when that
        /// preference is active.
        /// </summary>
        private void AddPointsToChartData(ChartData chartData, ObservableCollection<HOBOChartDataPoint> points, HOBOParsedFile parsedFile)
        {
            if (Utilities.Preferences.Units == 0)
            {
                // Tag holds the data channel ordinal written by CreateChartData; it is parsed back
                // here to find the channel and its sensor.
                int dataChannelOrdinal = int.Parse(chartData.Tag);
                var channel = parsedFile.ChannelDataList.FirstOrDefault(c => c.GetDataChannelOrdinal().Equals(dataChannelOrdinal));
                // Matches the sensor whose ordinal equals the channel's ordinal to get the
                // converter.
                var entry = parsedFile.Device.GetSensorPropertiesOrdered().FirstOrDefault(s => s.GetUpdatedSensorProperties().PropSensorOrdinal.AsInteger32 == channel.GetOrdinal());
                var deviceSensor = entry.GetUpdatedSensorProperties().DeviceSensor;

                foreach (var junk in points)
                {
                    // Button channels keep their raw values; every other value is converted in
                    // place on the point object before it is added.
                    if (channel.GetChannelTypeId() != CHANNEL_DATA_TYPE.BUTTON)
                        junk.value = deviceSensor.ConvertToUSUnits(junk.value); //convert back to US, default is metric
                    chartData.ChartDataPoint.Add(junk);
                }
            }
            else
            {
                // In SI mode the points are added unchanged.
                foreach (var junk in points)
                {
                    chartData.ChartDataPoint.Add(junk);
                }
            }
        }

        /// <summary>
        /// Rebuilds the legend list: one entry per series in build order, then a hidden events
        /// entry. Its hidden state matches EventsVisible being false.
        /// </summary>
        private void GenerateChannelDataSource(Chart hoboDataViewModel, List<EventAndChannelInformation> eventAndChannels)
        {
            hoboDataViewModel.EventsVisible = false;
            hoboDataViewModel.ChannelDataSource.Clear();
            foreach (var eventChannel in eventAndChannels)
            {
                hoboDataViewModel.ChannelDataSource.Add(eventChannel);
            }
            hoboDataViewModel.ChannelDataSource.Add(new EventAndChannelInformation
            {
                Title = AppResources.TitleEvents,
                Color = (Color)Application.Current.Resources["ChannelSelectionDefaultTextColor"],
                Visible = false,
                Tag = AppResources.TitleEvents
            });
        }

    /// <summary>
    /// Makes a series for one channel or returns null. It reads ordinals to decide whether the
    /// series is visible.
    /// </summary>
    private ChartData CreateChartData(ChannelData channel, bool showAllChannels, int channelOrdinal, Int16 modelNumber, HOBOParsedFile parsedFile, Chart hoboDataViewModel, List<int> ordinals)
    {
        int dataChannelOrdinal = channel.GetDataChannelOrdinal();
        var channelDatachannel = dataChannelOrdinal;

        // In single-channel mode only the requested data channel ordinal gets a series.
        if (!showAllChannels && channelOrdinal != dataChannelOrdinal)
            return null;

        int ord = channel.GetOrdinal();
        // First throws when no sensor property entry has this ordinal, so every charted channel
        // needs one.
        var entry = parsedFile.Device.GetSensorPropertiesOrdered().First(s => s.GetUpdatedSensorProperties().PropSensorOrdinal.AsInteger32 == ord);
        var deviceSensor = entry.GetUpdatedSensorProperties().DeviceSensor;

        var sensorReading = parsedFile.Device.SensorReadings.FirstOrDefault(d => d.Ordinal.Equals(ord));
        // Builds only while the series count is at most the data channel ordinal, e.g. ordinal 2
        // with 3 series already present returns null.
        if (!(hoboDataViewModel.ChartDataSource.Count() > channelDatachannel))
        {
                string channelName = channel.GetChannelName() + " ";
                string readingType = string.IsNullOrEmpty(channel.GetReadingType()) ? "" : channel.GetReadingType() + " ";
                string legendTitle = GetLegendTitle(deviceSensor, channel, modelNumber);

                var sensorBitSize = entry?.GetUpdatedSensorProperties().PropAdvertBitSize;
                int bitsize = sensorBitSize == null ? 0 : sensorBitSize.AsInteger8;

                bool isVisible = false;
                // A reading that opts out of default visibility stays hidden. Otherwise the series
                // is visible only when its ordinal is new and the advertised bit size is nonzero.
                if (sensorReading != null && !sensorReading.DefaultVisible)
                {
                    isVisible = false;
                }
                else
                {
                    isVisible = !ordinals.Contains(channel.GetOrdinal()) && bitsize != 0;
                }

                // Any non-diagnostic channel, or a derived one, counts as statistical data.
                bool isStat = (channel.GetChannelTypeId() != CHANNEL_DATA_TYPE.DIAGNOSTIC || channel.IsDerived);
                int parentChannel = channel.GetOrdinal();
                // Derived sensors that are not configurable are grouped under their first
                // dependency. Sensor id 46 is the exception and keeps its own ordinal.
                if (entry.GetSensorProperties().IsDerived && !entry.GetSensorProperties().IsConfigurable)
                {
                    if (deviceSensor.SID == 46)
                        parentChannel = channel.GetOrdinal();
                    else
                        parentChannel = entry.GetSensorProperties().DependantOn[0];
                }
                SENSOR_TYPEID chartSensorType = channel.GetSensorType();
                // Multivariate channels take their chart type from the dynamic sensor when one is
                // present.
                if (channel.GetSensorType() == SENSOR_TYPEID.MULTIVARIATE)
                {
                    var sensor = channel.GetSensor();
                    if (sensor is DynamicSensor)
                    {
                        var dynamicSensor = sensor as DynamicSensor;
                        chartSensorType = dynamicSensor.SensorType;
                    }
                }
                // The axis title is built from the label table indexed by sensor type, then the
                // reading type and the unit string.
                string title = SENSOR_LABELS.STRING[(int)chartSensorType] + " " + readingType + (Utilities.Preferences.Units == 0 ? deviceSensor.USUnits : deviceSensor.SIUnits);               
                Trace.WriteLine($"=============================Groud Id {parentChannel}=====================");
                Trace.WriteLine($"=============================Groud Id {title}=====================");
                var hoboChartData = new ChartData
                {
                    ChartDataPoint = new CircularObservableCollection<HOBOChartDataPoint>(-1),
                    Title = title,
                    LegendDisplayText = legendTitle,
                    Color = TelnotroConstants.GetColor(channelDatachannel),
                    IsYAxisVisible = isVisible,
                    IsStatisticalData = isStat,
                    Tag = channelDatachannel.ToString(),
                    GroupId = parentChannel,
                    ChannelType = chartSensorType,
                    Visible = isVisible
                };

                return hoboChartData;
            }
            return null;
        }
    }
}
