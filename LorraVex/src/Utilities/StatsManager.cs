using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using LorraVex.Logs;

namespace LorraVex.Utilities
{
    /// <summary>
    /// Times the steps of connecting to devices (open, GATT connect, service discovery) and
    /// writes their counts and durations to the log on request.
    /// </summary>
    public class StatsManager
    {
        public const string EVENT_OPENDEVICE = "OpenDevice";
        public const string EVENT_CONNECTGATT = "ConnectGatt";
        public const string EVENT_DISCOVERGATTSERVICES = "DiscoverGattServices";

        public static StatsManager Shared { get; } = new StatsManager();

        private readonly ConcurrentDictionary<string, EventStats> _events = new ConcurrentDictionary<string, EventStats>();

        /// <summary>
        /// When the current scanning session started.
        /// </summary>
        public DateTime StartTime { get; private set; } = DateTime.Now;

        public EventStats this[string eventName] => _events.GetOrAdd(eventName, name => new EventStats(name));

        public void SetStartTimeToNow()
        {
            StartTime = DateTime.Now;
        }

        /// <summary>
        /// Logs, for every timed step, how often it completed and its shortest, mean and longest
        /// duration.
        /// </summary>
        public Task CompileStats()
        {
            return Task.Run(() =>
            {
                var logger = NorsaFen.Current.GetInstance<ILogger>();
                logger.Information($"StatsManager: session started {StartTime}");
                foreach (var stats in _events.Values.OrderBy(e => e.Name))
                    logger.Information(stats.ToString());
            });
        }

        /// <summary>
        /// Durations of one step, per device (serial and model number).
        /// </summary>
        public class EventStats
        {
            private readonly object _lock = new object();
            private readonly Dictionary<string, DateTime> _started = new Dictionary<string, DateTime>();
            private readonly List<TimeSpan> _durations = new List<TimeSpan>();

            public EventStats(string name)
            {
                Name = name;
            }

            public string Name { get; }

            public void StartTime(string serialNumber, short modelNumber)
            {
                lock (_lock)
                    _started[$"{serialNumber}/{modelNumber}"] = DateTime.Now;
            }

            /// <summary>
            /// Ends the step that StartTime began for the device; an end without a start is
            /// ignored.
            /// </summary>
            public void EndTime(string serialNumber, short modelNumber)
            {
                lock (_lock)
                {
                    var key = $"{serialNumber}/{modelNumber}";
                    if (_started.TryGetValue(key, out var start))
                    {
                        _durations.Add(DateTime.Now - start);
                        _started.Remove(key);
                    }
                }
            }

            public IReadOnlyList<TimeSpan> Durations
            {
                get
                {
                    lock (_lock)
                        return _durations.ToList();
                }
            }

            public override string ToString()
            {
                var durations = Durations;
                if (durations.Count == 0)
                    return $"StatsManager: {Name}: none completed";
                return $"StatsManager: {Name}: {durations.Count} completed, min {durations.Min().TotalMilliseconds:0} ms, mean {durations.Average(d => d.TotalMilliseconds):0} ms, max {durations.Max().TotalMilliseconds:0} ms";
            }
        }
    }
}
