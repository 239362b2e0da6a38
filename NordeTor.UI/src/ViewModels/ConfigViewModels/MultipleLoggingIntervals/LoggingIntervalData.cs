using System;
using LorraVex.Common;
using NordeTor.UI.Resources;

namespace NordeTor.UI.ViewModels.ConfigViewModels.MultipleLoggingIntervals
{
    /// <summary>
    /// One segment of a logger's interval plan: it logs every TimeInterval for NumberOfSamples
    /// samples. The last segment shows no sample count: it runs until the memory is full.
    /// </summary>
    public class LoggingIntervalData : ObservableObject
    {
        private int _index;
        private TimeSpan _timeInterval;
        private double _numberOfSamples;
        private bool _isNumberOfSamplesVisible;
        private bool _isDeleteCommandVisible;
        private string _loggingDuration;

        public int Index
        {
            get => _index;
            set
            {
                SetProperty(ref _index, value);
                OnPropertyChanged(nameof(Title));
            }
        }

        public string Title => $"{Index}.";

        public TimeSpan TimeInterval { get => _timeInterval; set => SetProperty(ref _timeInterval, value); }

        public double NumberOfSamples { get => _numberOfSamples; set => SetProperty(ref _numberOfSamples, value); }

        public bool IsNumberOfSamplesVisible { get => _isNumberOfSamplesVisible; set => SetProperty(ref _isNumberOfSamplesVisible, value); }

        public bool IsDeleteCommandVisible { get => _isDeleteCommandVisible; set => SetProperty(ref _isDeleteCommandVisible, value); }

        public string LoggingDuration { get => _loggingDuration; set => SetProperty(ref _loggingDuration, value); }

        /// <summary>
        /// The time the segment logs for: its own samples, or, for the last segment (no count
        /// shown), the samples left in memory.
        /// </summary>
        public void UpdateLoggingDuration(double maximumNumberOfSamples)
        {
            var samples = IsNumberOfSamplesVisible ? NumberOfSamples : maximumNumberOfSamples;
            var time = TimeSpan.FromSeconds(TimeInterval.TotalSeconds * Math.Max(samples, 0));
            if (time.TotalDays >= 1)
                LoggingDuration = string.Format("~{0:0.0} " + (time.TotalDays > 1 ? AppResources.LabelDays : AppResources.LabelDay), time.TotalDays);
            else if (time.TotalHours >= 1)
                LoggingDuration = string.Format("~{0:0.0} " + (time.TotalHours > 1 ? AppResources.LabelHours : AppResources.LabelHour), time.TotalHours);
            else
                LoggingDuration = string.Format("~{0:0} " + (time.TotalMinutes > 1 ? AppResources.LabelMinutes : AppResources.LabelMinute), time.TotalMinutes);
        }
    }
}
