using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using LorraVex.Devices.Properties;
using NordeTor.BL.Helpers;
using NordeTor.BL.Messages;
using Command = NordeTor.UI.Utilities.Command;

namespace NordeTor.UI.ViewModels.ConfigViewModels.MultipleLoggingIntervals
{
    /// <summary>
    /// The logger's interval plan (property "LoggingIntervals", a list of dynamic entries with
    /// Interval in seconds and Points, the sample count; 0 Points on the last entry means "until
    /// the memory is full"). All segments share MaximumSamples of memory (config "MaximumSamples",
    /// 35592 by default); each counted segment takes at least 2 samples. Save writes the plan and
    /// the first segment's interval as the logging interval.
    /// </summary>
    public class MultipleLoggingIntervalConfigViewCellViewModel : ConfigViewCellViewModel
    {
        private const int MinimumNumberOfSamples = 2;
        private double _maximumNumberOfSamples;
        private bool _isAddButtonVisible;
        private bool _isError;

        public MultipleLoggingIntervalConfigViewCellViewModel(Dictionary<string, object> config, List<PropertyEntry> propertyEntry)
            : base(config, propertyEntry)
        {
            TotalSamples = Config.TryGetValue("MaximumSamples", out var max) ? Convert.ToDouble(max) : 35592d;
            TimeIntervals = new ObservableCollection<LoggingIntervalData>();
            // A changed interval changes the durations and may clear or raise the zero-interval error.
            TimeIntervals.CollectionChanged += (s, e) =>
            {
                foreach (LoggingIntervalData item in e.NewItems ?? new LoggingIntervalData[0])
                    item.PropertyChanged += (o, args) =>
                    {
                        if (args.PropertyName == nameof(LoggingIntervalData.TimeInterval))
                            UpdateMaximumNumberOfSamples();
                    };
            };
            AddLoggingIntervalCommand = new Command(AddLoggingInterval);
            DeleteLoggingIntervalCommand = new Command(item => DeleteLoggingInterval(item as LoggingIntervalData));
            SaveCommand = new Command(async () => await Save());
            CancelCommand = new Command(async () =>
            {
                UpdateValues();
                await NavigationService.HideDialog();
            });
            UpdateValues();
        }

        public double TotalSamples { get; }

        public ObservableCollection<LoggingIntervalData> TimeIntervals { get; }

        /// <summary>Samples left for the last segment.</summary>
        public double MaximumNumberOfSamples { get => _maximumNumberOfSamples; private set => SetProperty(ref _maximumNumberOfSamples, value); }

        public string MaximumNumberOfSamplesMessage => MaximumNumberOfSamples.ToString("0");

        /// <summary>Sample counts only matter with more than one segment.</summary>
        public bool IsIntervalSectionVisible => TimeIntervals.Count > 1;

        /// <summary>Another segment fits while the last one keeps its minimum after giving the new one its minimum.</summary>
        public bool IsAddButtonVisible { get => _isAddButtonVisible; private set => SetProperty(ref _isAddButtonVisible, value); }

        /// <summary>A zero interval, or a plan that leaves the last segment fewer than the minimum samples.</summary>
        public bool IsError { get => _isError; private set => SetProperty(ref _isError, value); }

        /// <summary>
        /// The interval of a logger with one interval (property "LoggingInterval"); a new whole
        /// number of seconds is written to it and told to the other settings.
        /// </summary>
        public TimeSpan Interval
        {
            get => TimeIntervals.FirstOrDefault()?.TimeInterval ?? TimeSpan.Zero;
            set
            {
                if (value == Interval || value.TotalSeconds < 1 || PropertyEntry.FirstOrDefault()?.PropertyName != "LoggingInterval")
                    return;
                ConfiguredDevice?.SetProperty("LoggingInterval", new PropertyValue(TAG_TYPEID.TYPEIDInt32, (int)value.TotalSeconds));
                UpdateValues();
                GalraLio.AppMessenger.Publish(new DeviceConfigurationValuesUpdatedMessage("LoggingInterval", null));
            }
        }

        public ICommand AddLoggingIntervalCommand { get; }

        public ICommand DeleteLoggingIntervalCommand { get; }

        public ICommand SaveCommand { get; }

        public ICommand CancelCommand { get; }

        public override void UpdateValues(DeviceConfigurationValuesUpdatedMessage message = null)
        {
            base.UpdateValues(message);
            if (TimeIntervals == null)
                return;
            TimeIntervals.Clear();
            if (PropertyEntry.FirstOrDefault()?.GetPropertyValue()?.Value is List<DynamicProperty> intervals)
            {
                foreach (dynamic interval in intervals)
                    TimeIntervals.Add(new LoggingIntervalData
                    {
                        TimeInterval = TimeSpan.FromSeconds((int)interval.Interval),
                        NumberOfSamples = Math.Max((int)interval.Points, MinimumNumberOfSamples),
                    });
            }
            if (!TimeIntervals.Any())
            {
                var interval = ConfiguredDevice?.GetProperty("LoggingInterval")?.GetPropertyValue()?.AsInteger32 ?? 60;
                TimeIntervals.Add(new LoggingIntervalData { TimeInterval = TimeSpan.FromSeconds(interval), NumberOfSamples = MinimumNumberOfSamples });
            }
            ConfigurationValue = string.Join(", ", TimeIntervals.Select(t => t.TimeInterval.ToString()));
            OnPropertyChanged(nameof(Interval));
            Renumber();
        }

        /// <summary>Recomputes the samples left for the last segment and every segment's duration.</summary>
        public void UpdateMaximumNumberOfSamples()
        {
            MaximumNumberOfSamples = TotalSamples - TimeIntervals.Where(t => t.IsNumberOfSamplesVisible).Sum(t => t.NumberOfSamples);
            OnPropertyChanged(nameof(MaximumNumberOfSamplesMessage));
            foreach (var interval in TimeIntervals)
                interval.UpdateLoggingDuration(MaximumNumberOfSamples);
            IsAddButtonVisible = MaximumNumberOfSamples >= 2 * MinimumNumberOfSamples;
            IsError = MaximumNumberOfSamples < MinimumNumberOfSamples || TimeIntervals.Any(t => t.TimeInterval.TotalSeconds < 1);
        }

        private void AddLoggingInterval()
        {
            var last = TimeIntervals.LastOrDefault();
            TimeIntervals.Add(new LoggingIntervalData { TimeInterval = last?.TimeInterval ?? TimeSpan.FromMinutes(1), NumberOfSamples = MinimumNumberOfSamples });
            if (last != null)
                last.NumberOfSamples = MinimumNumberOfSamples;
            Renumber();
        }

        private void DeleteLoggingInterval(LoggingIntervalData interval)
        {
            if (interval == null || TimeIntervals.Count < 2)
                return;
            TimeIntervals.Remove(interval);
            Renumber();
        }

        private void Renumber()
        {
            for (int i = 0; i < TimeIntervals.Count; i++)
            {
                TimeIntervals[i].Index = i + 1;
                TimeIntervals[i].IsNumberOfSamplesVisible = i < TimeIntervals.Count - 1;
                TimeIntervals[i].IsDeleteCommandVisible = TimeIntervals.Count > 1;
            }
            OnPropertyChanged(nameof(IsIntervalSectionVisible));
            UpdateMaximumNumberOfSamples();
        }

        private async Task Save()
        {
            UpdateMaximumNumberOfSamples();
            var entry = PropertyEntry.FirstOrDefault();
            if (IsError || entry == null)
                return;
            var intervals = new List<DynamicProperty>();
            foreach (var data in TimeIntervals)
            {
                dynamic interval = new DynamicProperty();
                interval.Interval = (int)data.TimeInterval.TotalSeconds;
                interval.Points = data.IsNumberOfSamplesVisible ? (int)data.NumberOfSamples : 0;
                intervals.Add(interval);
            }
            ConfiguredDevice?.SetProperty(entry.PropertyName, new PropertyValue(TAG_TYPEID.TYPEIDDynamic_Intervals, intervals));
            if (ConfiguredDevice?.GetProperty("LoggingInterval") != null)
                ConfiguredDevice?.SetProperty("LoggingInterval", new PropertyValue(TAG_TYPEID.TYPEIDInt32, (int)TimeIntervals[0].TimeInterval.TotalSeconds));
            UpdateValues();
            GalraLio.AppMessenger.Publish(new DeviceConfigurationValuesUpdatedMessage(entry.PropertyName));
            await NavigationService.HideDialog();
        }
    }
}
