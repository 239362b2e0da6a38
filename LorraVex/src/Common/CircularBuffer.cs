/*
 * Keeps the latest values in a fixed-size ring that overwrites the oldest entry once full. Each
 * added value is also counted into five numeric ranges and used to track the longest run of zeros.
 * GetList rebuilds chronological order from the oldest index to the newest, the other list methods
 * trim or reverse that result, and the static helpers compute statistics over a sequence of
 * doubles.
 */
using System;

using System.Collections.Generic;
using System.Linq;

namespace LorraVex.Common
{
    internal class CircularBuffer<T>
    {
        public TimeSpan FirstAdvDelay;
        private T[] buffer;
        /// <summary>
        /// Counts every Add since the last Clear, including overwritten items, so it can exceed the
        /// buffer length.
        /// </summary>
        public long TotalAdds { get; private set; }
        /// <summary>
        /// next indexes the newest item and oldest the oldest one, and both are -1 when the buffer
        /// is empty.
        /// </summary>
        private int next;
        private int oldest;

        //Holds the ranges and counts of each range for the data added.
        public RangeDictionary RangeDictionary = null;

        public DateTime FirstAdvTime = DateTime.MinValue; //First advertisement time we received
        public DateTime LastTime = DateTime.MinValue; //Last advertisement time we received
        public String ModelNumber = "";
        public Boolean IsInitial = false;

        public int MaxBurstCount = 1;
        public int RunningBurstCount = 1; //(Which obviously will have to be at least 1)
     
        public CircularBuffer(int length)
        {
            
            this.RangeDictionary = new RangeDictionary();
            // Add increments whichever range matches each parsed value, and the last range runs up
            // to Double.MaxValue.
            this.RangeDictionary.Add(0,5);
            this.RangeDictionary.Add(5, 10);
            this.RangeDictionary.Add(10, 15);
            this.RangeDictionary.Add(15, 20);
            this.RangeDictionary.Add(20, Double.MaxValue);

            // Lengths below 2, including zero and negative values, become 2, so the modulo in Add
            // never divides by zero.
            if (length < 2)
                length = 2;

            buffer = new T[length];
            Clear();
        }

        public void Add(T o)
        {
            // With length 3, adding a, b and c fills indexes 0 to 2 with oldest at 0, then adding
            // d wraps next to 0, which equals oldest, so oldest moves to 1 and d overwrites a.
            next = (next + 1) % buffer.Length;
            if (oldest == next || oldest == -1)
            {
                oldest = (oldest + 1) % buffer.Length;
            }
            buffer[next] = o;
            TotalAdds++;
            // The item's text must parse as a double, and if it does not, the item has already
            // been stored and counted when the exception is thrown.
            var val = Double.Parse(o.ToString());
            this.RangeDictionary.IncrementRange(val);

          // Starting from RunningBurstCount 1, the values 0, 0, 7 take it to 2, 3 and then back to
          // 1, which leaves MaxBurstCount at 3.
          if (val == 0)
            {
                RunningBurstCount++;
                MaxBurstCount = Math.Max(MaxBurstCount, RunningBurstCount);
            }
           else
            {
                RunningBurstCount = 1;
            }
        }

        public bool IsEmpty()
        {
            return next == -1 && oldest == -1;
        }
        public void Clear()
        {
            // Only the positions and TotalAdds are reset; slot contents, range counts and burst
            // counters keep their values.
            next = -1;
            oldest = -1;
            TotalAdds = 0;
            

        }

      

        public List<T> GetList()
        {
          
            var vals = new List<T>();
            if (!IsEmpty())
            {
                // Walking from oldest to one past next reads each stored item once, so after the
                // four adds traced in Add this returns b, c, d.
                var n = oldest;
                do
                {

                    vals.Add(buffer[n]);
                    if (n == 0 && next == 0)
                    {
                        //we are looking for an index '-1' which does not exist so we break
                        //the loop instead of going to the next iteration
                        break;
                    }

                    n = (n + 1) % buffer.Length;
                } while (n != (next + 1) % buffer.Length);
            }

            return vals;
        }

        // Gets the last numToReturn number of elements from the buffer in chronological order
        // (most recent elements).
        public List<T> GetList(int numToReturn)
        {
            // With five items and numToReturn 2, the first three are removed, leaving the two
            // newest.
            var vals = GetList();
            if (vals.Count > numToReturn)
            {
                // This takes all but the last numToReturn elements.
                vals.RemoveRange(0, vals.Count - numToReturn);
            }

            return vals;
        }

        // Gets the elements from the buffer in reverse chronological oder.
        public List<T> GetRevList()
        {
            var vals = GetList();
            vals.Reverse();
            return vals;
        }

        // Gets the last numToReturn number of elements from the buffer in reverse
        // chronological order (most recent elements).
        public List<T> GetRevList(int numToReturn)
        {
            var vals = GetList(numToReturn);
            vals.Reverse();
            return vals;
        }

        public IEnumerable<double> ListSnapshot()
        {
            return (IEnumerable<double>)GetList();
        }

        /// <summary>
        /// Empty input returns 0 here and in the other helpers that test Count, rather than letting
        /// LINQ throw.
        /// </summary>
        public static double Average(IEnumerable<double> list)
        {
            if (list.Count() == 0)
                return 0;

            return list.Select(x => x).Average();
        }

        public static double StandardDeviation(double Average, IEnumerable<double> list)
        {
            if (list.Count() == 0)
                return 0;

            double sum = list.Select(val => (val - Average) * (val - Average)).Sum();
            // Divides by count minus one: for 2 and 4 with an average of 3 the squared deviations
            // sum to 2, which gives sqrt(2), about 1.414.
            return Math.Sqrt(sum / (list.Count() - 1));
        }

        public static double Median(IEnumerable<double> list)
        {
            if (list.Count() == 0)
                return 0;

            var vals = list.Select(x => x).ToArray();


            int count = vals.Count();
            // For 1, 2, 3, 4 halfIndex is 2 and the median is (3 + 2) / 2 = 2.5, while for 1, 3, 5
            // it is the element at index 1, which is 3.
            int halfIndex = vals.Count()/2;
            var sortedVals = vals.OrderBy(n => n);
            double median;
            if ((count %2) == 0)
            {
                median = (sortedVals.ElementAt(halfIndex) + sortedVals.ElementAt(halfIndex - 1))/2;
            }
            else
            {
                median = sortedVals.ElementAt(halfIndex);
            }
            return median;
        }

        public static double Mode(IEnumerable<double> list)
        {
            if (list.Count() == 0)
                return 0;

          
            var vals = list.Select(x => x).ToArray();
            // OrderByDescending is stable, so on a tie the group that appeared first wins, and for
            // 2, 1, 1, 2 the result is 2.
            var mode= vals.GroupBy(n => n).OrderByDescending(g => g.Count()).Select(g => g.Key).FirstOrDefault();

            return mode;
        }

        public static double Max(IEnumerable<double> list)
        {
            if (list.Count() == 0)
                return 0;

            return list.Max(p => p);
        }

        public static double Min(IEnumerable<double> list)
        {
            if (list.Count() == 0)
                return 0;

            return list.Min(p => p);
        }

        public static double Count(IEnumerable<double> list)
        {


            return list.Count();
        }

        public static double Last(IEnumerable<double> list)
        {
            if (list.Count() == 0)
                return 0;

            return list.Last();
        }

       
    }
}
