/*
 * One plotted reading with its timestamp, value and alarm flag; the flag is false unless passed.
 * ChannelParser matches points across channels by exact time.
 */
using System;

namespace LorraVex.HOBO
{
    public class HOBOChartDataPoint
    {
        public HOBOChartDataPoint(DateTime time_, double value_, bool isAlarmed_ = false)
        {
            time = time_;
            value = value_;
            isAlarmed = isAlarmed_;
        }

        public DateTime time { get; set; }
        public double value { get; set; }
        public bool isAlarmed { get; set; }
    }
}
