// Stand-in for Syncfusion's data source library (not served): the ForEach extension the app calls
// on dictionaries and lists.
using System;
using System.Collections.Generic;

namespace Syncfusion.DataSource.Extensions
{
    public static class EnumerableExtensions
    {
        /// <summary>Runs the action on each item in order.</summary>
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (var item in source)
                action(item);
        }
    }
}
