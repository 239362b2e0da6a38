/*
 * Writes channel data into a table through an IFileFormatter and publishes its progress as
 * ExportStatusMessage. FormatData and FormatCXData each call Init and then let the formatter try
 * BulkFill. When BulkFill returns false, they write a header row and merge all channels by time,
 * using ChannelIndex as one read cursor per channel and FindEarliestTime to pick each row's
 * timestamp. Each row gets the value of every channel whose next point has exactly that time, and
 * only those cursors advance. Progress goes out as INITIALISING, WRITING_ROW, SAVING and
 * COMPLETED, and a cancelled run returns null instead of the result of Close.
 */
using LorraVex.Common;
using LorraVex.HOBO.Export;
using LorraVex.Sensors;
using LorraVex.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace LorraVex.HOBO
{
    public class ChannelParser
    {
        private const string DATE_TIME_FORMAT = "yyyy/MM/dd HH:mm:ss";

        private string DateTimeFormat;

        private List<string> OutputData;

        /// <summary>
        /// Holds one read position for each entry of AllChannels, at the same index. It is rebuilt
        /// with zeros before each merge and read by FindEarliestTime, so it must exist and match
        /// AllChannels in length before that call.
        /// </summary>
        private List<int> ChannelIndex;

        private List<ChannelData> AllChannels;

        private bool UseUSUnits;

        /// <summary>
        /// Static, so every parser and every publish share this one instance. Each call overwrites
        /// its fields and then publishes it again.
        /// </summary>
        private static ExportStatusMessage exportStatusMessage = new ExportStatusMessage();
        private readonly IResourceService _resourceService;

        /// <summary>
        /// Leaves AllChannels, DateTimeFormat and ChannelIndex unset. Only the overloads that take
        /// a channel list give FormatData and FormatCXData channels to read.
        /// </summary>
        public ChannelParser()
        {
            _resourceService = NorsaFen.Current.GetInstance<IResourceService>("");
        }

        /// <summary>
        /// Defaults to SI units and the yyyy/MM/dd HH:mm:ss timestamp format.
        /// </summary>
        public ChannelParser(List<ChannelData> channels)
        {
            DateTimeFormat = DATE_TIME_FORMAT;
            UseUSUnits = false;
            AllChannels = channels;
            _resourceService = NorsaFen.Current.GetInstance<IResourceService>("");
        }

        public ChannelParser(List<ChannelData> channels, bool us_units, string format)
        {
            AllChannels = channels;
            UseUSUnits = us_units;
            DateTimeFormat = format;
            _resourceService = NorsaFen.Current.GetInstance<IResourceService>("");
        }

        public static void PublishExportStatusMessage(ExportStatus exportStatus, float percentage, string currentChannel)
        {
            exportStatusMessage.ExportStatus = exportStatus;
            exportStatusMessage.Percentage = percentage;
            exportStatusMessage.CurrentChannel = currentChannel;

            Messenger.Current.Publish(exportStatusMessage);
        }

        /// <summary>
        /// Returns whatever formatter.Close returns, or null when cancellation was requested. When
        /// BulkFill returns false, metadata must contain dateTimeColName, or the indexer throws
        /// KeyNotFoundException.
        /// </summary>
        public object FormatData(IFileFormatter formatter, Dictionary<string, string> metadata, CancellationToken cancellationToken)
        {
            float percentFinished = 0;
            
            // Send Export Initialising Message
            PublishExportStatusMessage(ExportStatus.INITIALISING, 0, "");

            formatter.Init();

            object ret;

            // Allowing original format override to be Bulk Fill and not the orginal Column orientated method
            if (!formatter.BulkFill(AllChannels, metadata, UseUSUnits, cancellationToken))
            {
                // Find the largest of the data sets.  If there are any event data sets,
                // combine the sets contained in each event sub-channel.
                // This allows us to detemrine the number of rows to export.
                int largestDataSet = AllChannels.Where(c => c.GetSensorType() == SENSOR_TYPEID.TYPE_Event).SelectMany(c => c.GetData()).Count();
                // largestDataSet is an estimate used only for progress: all event points, plus the
                // points of the first non-event channel, plus the header. With 3 event points and
                // 100 sensor points it is 104, so each row adds about 0.96 percent. First throws
                // InvalidOperationException if every channel is an event channel.
                largestDataSet += AllChannels.Where(c => c.GetSensorType() != SENSOR_TYPEID.TYPE_Event).First().GetData().Count();

                // Add one for the header row.
                largestDataSet += 1;
                // i counts the rows written, with the header as row 1. row is the number printed
                // in the # column, and it starts at 1 with the first data row.
                var i = 1;
                var numberToStep = 500;
                var percentage = 100f/largestDataSet;

                ChannelIndex = new List<int>();
                List<string> formats = new List<string>();
                List<string> units = new List<string>();

                // The header row has a # column, a date-time column titled from metadata, and then
                // one column per channel in AllChannels order; the data rows use the same order.
                formatter.SetTextCell("#");
                formatter.ColumnRight();
                formatter.SetTextCell(metadata["dateTimeColName"]);

                // Send Exporting Header Progress Message
                PublishExportStatusMessage(ExportStatus.WRITING_ROW, percentFinished, $"{i}/{largestDataSet}");
                foreach (ChannelData cd in AllChannels)
                {
                    ChannelIndex.Add(0);
                    formats.Add(cd.GetChannelFormat());
                    units.Add(cd.GetChannelUnits());
                    formatter.ColumnRight();

                    // If the channel is an event, only the reading type is used for
                    // the column header.
                    if (cd.GetSensorType() == SENSOR_TYPEID.TYPE_Event)
                    {
                        formatter.SetTextCell(cd.GetReadingType());
                    }
                    else
                    {
                        // Falls back to the channel property when no name is set; the reading type
                        // is also appended again after ": " below when present; without one the
                        // units follow the name after a single space.
                        var channelDescriptor = (string.IsNullOrEmpty(cd.GetChannelName()) ? cd.GetChannelProperty() : cd.GetChannelName()) + " ";
                        var readingType = cd.GetReadingType() + " ";
                        // With name "Temp" and reading type "Max", the cell becomes "Temp Max :
                        // Max (" plus the units and ")". With an empty name, property "Temp" and
                        // no reading type, it becomes "Temp (" plus the units and ")".
                        var columnHeader = string.IsNullOrEmpty(cd.GetReadingType()) ? channelDescriptor.TrimEnd() : channelDescriptor + readingType;
                        formatter.SetTextCell(columnHeader);

                        if ((cd.GetReadingType() != null) && (cd.GetReadingType().Length > 0))
                        {
                            formatter.AppendTextCell(": ");
                            formatter.AppendTextCell(cd.GetReadingType());
                        }
                        formatter.AppendTextCell(" (");
                        if (UseUSUnits)
                            formatter.AppendTextCell(cd.GetSensor().USUnits);
                        else
                            formatter.AppendTextCell(cd.GetSensor().SIUnits);
                        formatter.AppendTextCell(")");
                    }
                }
                formatter.RowDownColumnReset();

                i++;
                var row = 1.0;
                var earliestTime = FindEarliestTime();
                // Each pass writes one row for the earliest pending timestamp. If A has points at
                // 10:00 and 10:01 and B has one at 10:00:30, the rows are 10:00 with only A,
                // 10:00:30 with only B, and 10:01 with only A. The loop ends when every cursor is
                // past the end of its channel and FindEarliestTime returns DateTime.MaxValue.
                while (DateTime.Compare(earliestTime, DateTime.MaxValue) < 0)
                {
                    var time = earliestTime.ToString(DateTimeFormat);

                    // if export has been cancelled, stop exporting
                    // Since formatter is usually working with HTML and other files maybe opened,
                    // we need to call close to ensure cleanup.  Currently the return value is not
                    // checked, so even if it returns OK, we don't do anything with the information.

                    percentFinished += percentage;
                    formatter.SetTextCell($"{row}");
                    formatter.ColumnRight();
                    formatter.SetTextCell(time);

                    // Cancellation is checked before each channel cell. A cancelled export
                    // therefore stops mid-row, closes the formatter and returns null without
                    // sending SAVING or COMPLETED messages.
                    for (int i2 = 0; i2 < AllChannels.Count; i2++)
                    {
                        if (cancellationToken.IsCancellationRequested)
                        {
                            formatter.Close();
                            return null;
                        }
                        
                        ChannelData cn = AllChannels[i2];

                        formatter.ColumnRight();
                        // A channel with no point at this exact time, or with no points left,
                        // keeps an empty cell, because ColumnRight has already moved past it.
                        if (ChannelIndex[i2] < cn.GetData().Count)
                        {
                            DateTime test = cn.GetData()[ChannelIndex[i2]].time;
                            if (DateTime.Compare(test, earliestTime) == 0)
                            {
                                // Determine how the output is going to be formatted.
                                if (cn.GetSensorType() == SENSOR_TYPEID.TYPE_Event)
                                {
                                    // The export entry is read at the same index as the chart
                                    // point, so the two lists of an event channel must line up one
                                    // to one.
                                    HOBOEventExportEntry eventEntry = cn.GetEventExportData()[ChannelIndex[i2]];
                                    // Entries whose subcode passes isEventAlarmClear are written
                                    // as numbers; all other entries are written as their
                                    // StringValue text.
                                    if (isEventAlarmClear(eventEntry.SubCode))
                                    {
                                        // ValueInSi is set only by the longer HOBOEventExportEntry
                                        // constructor and is 0 otherwise. The channel whose
                                        // ordinal equals the entry's Ordinal supplies the US
                                        // conversion and the precision; First throws
                                        // InvalidOperationException if no channel matches.
                                        double outputDouble = eventEntry.ValueInSi;
                                        string format;
                                        // The first channel might not be the correct sensor,
                                        // so test them all.
                                        ChannelData sensor = AllChannels
                                            .First<ChannelData>(c => c.GetOrdinal() == eventEntry.Ordinal);
                                        if (UseUSUnits)
                                        {
                                            outputDouble = sensor.GetAssociatedDeviceSensor().ConvertToUSUnits(outputDouble);
                                            format = sensor.GetUsPrecisionStringFormat();
                                        }
                                        else
                                        {
                                            format = sensor.GetSiPrecisionStringFormat();
                                        }

                                        formatter.SetNumberCell(outputDouble, format);
                                    }
                                    else
                                    {
                                        var outputString = eventEntry.StringValue;
                                        formatter.SetTextCell(outputString);
                                    }
                                }
                                else
                                {
                                    var v = cn.GetData()[ChannelIndex[i2]].value;
                                    string format;
                                    if (UseUSUnits)
                                    {
                                        format = cn.GetUsPrecisionStringFormat();
                                    }
                                    else
                                    {
                                        format = cn.GetSiPrecisionStringFormat();
                                    }

                                    formatter.SetNumberCell(v, format);
                                }
                                // The cursor moves only when this channel's point was written,
                                // which keeps any unmatched point for a later row.
                                ChannelIndex[i2] += 1;
                            }
                        }
                    }
                    formatter.RowDownColumnReset();
                    // After the next earliest time is found, a WRITING_ROW message goes out
                    // whenever i, the number of rows written so far including the header, is a
                    // multiple of 500.
                    earliestTime = FindEarliestTime();
                    
                    // Added Progress Messages
                    if (i % numberToStep == 0)
                        PublishExportStatusMessage(ExportStatus.WRITING_ROW, percentFinished, $"{i}/{largestDataSet}");

                    i++;
                    row += 1;
                }
            }

            // This also runs after a BulkFill that returned true. If cancellation was requested by
            // then, null is returned and Close is not called on this path.
            if (cancellationToken.IsCancellationRequested)
            {
                ret = null;
            }
            else
            {
                percentFinished = 100;
                PublishExportStatusMessage(ExportStatus.SAVING, percentFinished, "");

                ret = formatter.Close();

                // Added Completed Progress Message and Formatter Finished
                PublishExportStatusMessage(ExportStatus.COMPLETED, percentFinished, "");
            }

            return ret;
        }

        /// <summary>
        /// Removes event channels from the AllChannels field itself, so later calls on the same
        /// parser also see only non-event channels. The username row from metadata["userId"] is
        /// written before BulkFill is tried, so it appears even when BulkFill handles the rest.
        /// </summary>
        public object FormatCXData(IFileFormatter formatter, Dictionary<string, string> metadata, CancellationToken cancellationToken)
        {
            //remove event data channel as CX reports doesn't support events
            AllChannels = AllChannels.Where(c => c.GetSensorType() != SENSOR_TYPEID.TYPE_Event).ToList();

            float percentFinished = 0;

            //send Export Initialising Message
            PublishExportStatusMessage(ExportStatus.INITIALISING, 0, "");

            formatter.Init();

            //write username

            formatter.SetTextCell(_resourceService.GetResourceString(OnsetResources.FILE_USERNAME.ToString(), null));
            formatter.ColumnRight();
            formatter.SetTextCell(metadata["userId"]);
            formatter.RowDownColumnReset();

            object ret;

            //Allowing Bulk Fill of the orginal file format and not the orginal Column orientated method
            if (!formatter.BulkFill(AllChannels, metadata, UseUSUnits, cancellationToken))
            {
                // Find the largest of the data sets.  If there are any event data sets,
                // combine the sets contained in each event sub-channel.
                // This allows us to detemrine the number of rows to export.
                int largestDataSet = AllChannels.Where(c => c.GetSensorType() == SENSOR_TYPEID.TYPE_Event).SelectMany(c => c.GetData()).Count();
                // Event channels were removed above, so the first sum is 0 and the estimate is the
                // first channel's point count plus the header.
                largestDataSet += AllChannels.Where(c => c.GetSensorType() != SENSOR_TYPEID.TYPE_Event).First().GetData().Count();

                // Add one for the header row.
                largestDataSet += 1;
                var i = 1;
                var numberToStep = 500;
                var progressRange = 100f / largestDataSet;

                ChannelIndex = new List<int>();
                List<string> formats = new List<string>();
                List<string> units = new List<string>();

                formatter.SetTextCell("#");
                formatter.ColumnRight();
                formatter.SetTextCell(_resourceService.GetResourceString(OnsetResources.FILE_DATE.ToString(), null));
                formatter.ColumnRight();
                formatter.SetTextCell(_resourceService.GetResourceString(OnsetResources.FILE_TIME.ToString(), null));
                formatter.ColumnRight();
                // A time zone header is written but no zone value is written in the rows, so that
                // cell is left empty in each row.
                formatter.SetTextCell(_resourceService.GetResourceString(OnsetResources.FILE_TIME_ZONE.ToString(), null));

                // Send Exporting Header Progress Message
                PublishExportStatusMessage(ExportStatus.WRITING_ROW, percentFinished, $"{i}/{largestDataSet}");

                // Every data column gets the same localized channel-name label followed by the
                // reading type and units; the channel's own name and property are not used here.
                foreach (ChannelData cd in AllChannels)
                {
                    formatter.ColumnRight();
                    ChannelIndex.Add(0);
                    formats.Add(cd.GetChannelFormat());
                    units.Add(cd.GetChannelUnits());
                    
                    //channel name
                    formatter.SetTextCell(_resourceService.GetResourceString(OnsetResources.FILE_DATA_CHANNEL_NAME.ToString(), null));

                    if ((cd.GetReadingType() != null) && (cd.GetReadingType().Length > 0))
                    {
                        formatter.AppendTextCell(": ");
                        formatter.AppendTextCell(cd.GetReadingType());
                    }

                    formatter.AppendTextCell(" (");
                    if (UseUSUnits)
                        formatter.AppendTextCell(cd.GetSensor().USUnits);
                    else
                        formatter.AppendTextCell(cd.GetSensor().SIUnits);
                    formatter.AppendTextCell(")");
                }
                formatter.RowDownColumnReset();

                i++;
                var row = 1.0;

                var earliestTime = FindEarliestTime();
                while (DateTime.Compare(earliestTime, DateTime.MaxValue) < 0)
                {
                    var time = earliestTime.ToString(DateTimeFormat);

                    percentFinished += progressRange;
                    formatter.SetTextCell(row + "");
                    formatter.ColumnRight();
                    // Date and time go in separate cells. dd-MMM-yyyy takes its month abbreviation
                    // from the current culture.
                    formatter.SetTextCell(earliestTime.ToString("dd-MMM-yyyy"));
                    formatter.ColumnRight();
                    formatter.SetTextCell(earliestTime.ToString("HH:mm:ss"));
                    formatter.ColumnRight();

                    for (int i2 = 0; i2 < AllChannels.Count; i2++)
                    {
                        if (cancellationToken.IsCancellationRequested)
                        {
                            formatter.Close();
                            return null;
                        }

                        ChannelData cn = AllChannels[i2];

                        formatter.ColumnRight();
                        // As in FormatData, only channels whose next point matches the row's time
                        // get a value and advance their cursor.
                        if (ChannelIndex[i2] < cn.GetData().Count)
                        {
                            DateTime test = cn.GetData()[ChannelIndex[i2]].time;
                            if (DateTime.Compare(test, earliestTime) == 0)
                            {
                                var v = cn.GetData()[ChannelIndex[i2]].value;
                                string format;
                                if (UseUSUnits)
                                {
                                    format = cn.GetUsPrecisionStringFormat();
                                }
                                else
                                {
                                    format = cn.GetSiPrecisionStringFormat();
                                }

                                formatter.SetNumberCell(v, format);
                                ChannelIndex[i2] += 1;
                            }
                        }
                    }
                    formatter.RowDownColumnReset();
                    earliestTime = FindEarliestTime();

                    //Added Progress Messages
                    if (i % numberToStep == 0)
                        PublishExportStatusMessage(ExportStatus.WRITING_ROW, percentFinished, $"{i}/{largestDataSet}");

                    i++;
                    row += 1;
                }
            }

            // Same end check as FormatData: null on cancellation; otherwise SAVING, Close and
            // COMPLETED, in that order.
            if (cancellationToken.IsCancellationRequested)
            {
                ret = null;
            }
            else
            {
                percentFinished = 100;
                PublishExportStatusMessage(ExportStatus.SAVING, percentFinished, "");

                ret = formatter.Close();

                //Added Completed Progress Message and Formatter Finished when completed
                PublishExportStatusMessage(ExportStatus.COMPLETED, percentFinished, "");
            }

            return ret;
        }

        /// <summary>
        /// Returns the smallest timestamp among the points the cursors currently point at, skipping
        /// exhausted channels. Once none remain, it returns DateTime.MaxValue as the end marker.
        /// </summary>
        private DateTime FindEarliestTime()
        {
            // Sometimes not all the data sets are the same length. 
            List<DateTime> Values = new List<DateTime>();
            for (int i = 0; i < AllChannels.Count; i++)
            {
                ChannelData cd = AllChannels[i];
                if (ChannelIndex[i] < cd.GetData().Count)
                {
                    Values.Add(cd.GetData()[ChannelIndex[i]].time);
                }
            }

            // if the collection is empty, don't even attempt to find the min
            if (Values.Count > 0)
                return(Values.Min(p => p));
            else
                return DateTime.MaxValue;
        }

        /// <summary>
        /// Returns true only for subcodes 25, 27, 29 and 31; FormatData writes entries with these
        /// subcodes as numbers.
        /// </summary>
        public static bool isEventAlarmClear(uint subCode)
        {
            if ((subCode == 25) ||
                (subCode == 27) ||
                (subCode == 29) ||
                (subCode == 31))
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Same rule as the private helper in ChannelData: 3 gives "#0.000", and 0 or less gives
        /// "#0".
        /// </summary>
        public static string GetPrecisionStringFormat(int precision)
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
    }
}
