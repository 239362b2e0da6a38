using LorraVex.Common;

namespace NordeTor.UI.ViewModels.ConnectedServices
{
    /// <summary>
    /// One tile of a calibration popup: a point (buffer) with its latest reading, or the summary
    /// tile shown before the calibration is saved.
    /// </summary>
    public class CalibrationInfo : ObservableObject
    {
        private string _title;
        private string _value;
        private string _milliVolts;
        private string _temperature;

        public bool IsCalibrationSummary { get; set; }

        public string Title { get => _title; set => SetProperty(ref _title, value); }

        /// <summary>The reading shown on a conductivity tile.</summary>
        public string Value { get => _value; set => SetProperty(ref _value, value); }

        public string MilliVolts { get => _milliVolts; set => SetProperty(ref _milliVolts, value); }

        public string Temperature { get => _temperature; set => SetProperty(ref _temperature, value); }
    }
}
