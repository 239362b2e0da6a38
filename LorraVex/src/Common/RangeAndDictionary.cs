/*
 * Counts how many values fall in each of a set of numeric ranges and reports each range's share of
 * the total. Range is a half-open interval. RangeDictionary keeps an ordered list of ranges, each
 * paired with a count that Add starts at 0 and IncrementRange raises for the first range holding a
 * value. The reporting methods lock the list while reading it and turn the counts into percentages
 * of the sum from Total.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LorraVex.Common
{
    public class Range
    {
        public double Low { get; private set; }
        public double High { get; private set; }

        public Range(double low, double high)
        {
            Low = low;
            High = high;
        }

        public bool InRange(double val)
        {
            // Low is inclusive and High exclusive. For Range(0,10), 0 is in and 10 is not, so
            // adjacent ranges (0,10) and (10,20) share no value.
            return (val >= Low) && (val < High);
        }
    }

    public class RangeDictionary
    {
        private List<Tuple<Range,double>> Ranges = new List<Tuple<Range, double>>();

        public RangeDictionary()
        {
        }

        public void Add(double low,double high)
        {
            Range range = new Range(low, high);
            Ranges.Add(new Tuple<Range, double>(range, 0));
        }

        public double IncrementRange(double val)
        {
            int ind = GetIndex(val);
            var mtuple = Ranges[ind];
            var newval = mtuple.Item2 + 1;
            // Tuple items are read-only, so the entry is replaced by a new tuple holding the
            // raised count.
            Ranges[ind] = new Tuple<Range, double>(mtuple.Item1, newval);
            return newval;
        }

        public int GetIndex(double val)
        {
            // Scans in insertion order, so where ranges overlap the one added first wins; returns
            // -1 when no range holds the value.
            int ind = 0;
            foreach (var r in Ranges)
            {
                if (r.Item1.InRange(val) == true)
                {
                    return ind;
                }
                ind++;
            }
            return -1;
        }

        public double Total()
        {
            return (Ranges.Select(x => x.Item2)).Sum(x => x);
        }

        public List<double[]> GetRangesAndPercentagesAsDoubles()
        {
            List<double[]> PercentagesForRanges = new List<double[]>();
            lock (Ranges)
            {
                // With no counts the total is 0, so each percentage is reported as 0 rather than
                // dividing 0 by 0.
                double total = Total();
                foreach (var r in Ranges)
                {
                    // The percentage is truncated to a whole number. Counts 1 and 2 give 33 and
                    // 66, so the shares can sum to less than 100.
                    double[] percentageDouble = new double[3] { r?.Item1?.Low ?? 0, r?.Item1?.High ?? 0, total == 0 ? 0 : (int)((r?.Item2 ?? 0) / total * 100) };
                    PercentagesForRanges.Add(percentageDouble);
                }
            }
            return PercentagesForRanges;
        }

        public List<string[]> GetRangesAndPercentagesAsStrings()
        {
            List<string[]> PercentagesForRanges = new List<string[]>();
            lock (Ranges)
            {
                double total = Total();
                foreach (var r in Ranges)
                {
                    double rangeTo = r?.Item1?.High ?? 0;
                    double rangeFrom = r?.Item1?.Low ?? 0;
                    double count = r?.Item2 ?? 0;
                    // Labels read like "0-10%", or "50->%" when High is Double.MaxValue. The
                    // percentage uses the same zero-total guard and truncation as the double
                    // version.
                    string[] percentageString = new string[2] { rangeFrom + "-"+(rangeTo==Double.MaxValue ? ">": rangeTo+"") + "%", (total == 0 ? 0 : (int)(count / total * 100)) + "" };
                    PercentagesForRanges.Add(percentageString);
                }
            }
            return PercentagesForRanges;
        }

        public List<string> GetRangesAsStrings()
        {
            List<string> RangesAsString = new List<string>();
            lock (Ranges)
            {
                foreach (var r in Ranges)
                {
                    double rangeTo = r?.Item1?.High ?? 0;
                    double rangeFrom = r?.Item1?.Low ?? 0;
                    // Same labels with seconds suffixes, such as "0s-10s%", or "50s->%" for an
                    // open-ended top range.
                    string rangeAsString = rangeFrom+"s-" + (rangeTo == Double.MaxValue ? ">" : rangeTo + "s") + "%";
                    RangesAsString.Add(rangeAsString);
                }
            }
            return RangesAsString;
        }

        public List<string> GetPercentagesAsStrings()
        {
            List<string> PercentagesAsString = new List<string>();
            lock (Ranges)
            {
                double total = Total();
                foreach (var r in Ranges)
                {
                    double count = r?.Item2 ?? 0;
                    // Keeps the full double value without truncation, so counts 1 and 2 give about
                    // 33.33 and 66.67.
                    string percentageString =(count / total * 100) + "";
                    PercentagesAsString.Add(percentageString);
                }
            }
            return PercentagesAsString;
        }
    }
}
