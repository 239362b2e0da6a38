using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using LorraVex.Common;
using LorraVex.Devices.Calibration.Conductivity;
using NordeTor.UI.Utilities;
using Command = Xamarin.Forms.Command;

namespace NordeTor.UI.ViewModels.ConnectedServices
{
    /// <summary>
    /// Steps the user through a conductivity calibration of up to five points, each read in a
    /// solution of the reference conductivity the user enters. Next stops the running reading
    /// (saving the point when stable or stale), moves on, adds the next point and reads it; after
    /// the last point a summary tile is shown and Next writes the calibration to the logger.
    /// </summary>
    public class MXCTDCalibrationPopupViewModel : BaseViewModel
    {
        private IConductivityCalibration _calibration;
        private ConductivityCalibrationDataMessage _last;
        private string _title;
        private int _currentStep;
        private double _referenceConductivity;

        public MXCTDCalibrationPopupViewModel()
        {
            Title = ResourceLoader.GetResource("TitleConductivityCalibration");
            Steps = new ObservableCollection<CalibrationInfo>();
            NextCommand = new Command(async () => await Next());
            CancelCommand = new Command(async () => await Cancel());
        }

        public string Title { get => _title; set => SetProperty(ref _title, value); }

        /// <summary>The tile shown; the popup scrolls to it.</summary>
        public int CurrentStep { get => _currentStep; set => SetProperty(ref _currentStep, value); }

        public ObservableCollection<CalibrationInfo> Steps { get; }

        /// <summary>Conductivity of the solution the sensor is in, handed to each reading.</summary>
        public double ReferenceConductivity
        {
            get => _referenceConductivity;
            set
            {
                SetProperty(ref _referenceConductivity, value);
                // A reading already running starts again with the new reference.
                if (_last?.RunState == RunState.Started && _last.CalibrationState <= CalibrationState.Point4)
                    _calibration.Start(value);
            }
        }

        public ICommand NextCommand { get; }

        public ICommand CancelCommand { get; }

        /// <summary>Called by the popup with the calibration it was opened for; adds the first point and reads it.</summary>
        public void Init(IConductivityCalibration calibration)
        {
            if (_calibration != null)
                Messenger.Current.Unsubscribe<ConductivityCalibrationDataMessage>(CalibrationChanged);
            _calibration = calibration;
            _last = null;
            Steps.Clear();
            Messenger.Current.Subscribe<ConductivityCalibrationDataMessage>(CalibrationChanged);
            _calibration.AddNewCalibrationPoint();
            _calibration.Start(ReferenceConductivity);
        }

        void CalibrationChanged(ConductivityCalibrationDataMessage message)
        {
            _last = message;
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() => Show(message));
        }

        void Show(ConductivityCalibrationDataMessage message)
        {
            var points = message.Calibration.CalPoints;
            int shown;
            while ((shown = Steps.Count(s => !s.IsCalibrationSummary)) < points.Count)
                Steps.Insert(shown, new CalibrationInfo { Title = string.Format(ResourceLoader.GetResource("TitleCalibrationPoint"), shown + 1) });
            foreach (var point in points)
            {
                var reading = point.Reading;
                if (message.RunState == RunState.Started && (int)point.Type == (int)message.CalibrationState)
                    reading = message.CurrentReading;
                Steps[(int)point.Type].Value = reading.ConductivityFactoryCal.ToString("0.0", CultureInfo.CurrentCulture) + " µS/cm";
            }
            if (message.CalibrationState >= CalibrationState.ReviewAndSave && !Steps.Any(s => s.IsCalibrationSummary))
                Steps.Add(new CalibrationInfo { IsCalibrationSummary = true, Title = ResourceLoader.GetResource("TitleReviewAndSave") });
            if (message.CalibrationState < CalibrationState.ReviewAndSave)
                CurrentStep = (int)message.CalibrationState;
            else
                CurrentStep = Steps.Count - 1;
        }

        async Task Next()
        {
            if (_calibration == null)
                return;
            if (_last?.CalibrationState == CalibrationState.CalDone)
            {
                await Close();
                return;
            }
            if (_last?.RunState == RunState.Started)
                await _calibration.Stop();
            await _calibration.Next();
            var state = _last?.CalibrationState ?? CalibrationState.Empty;
            if (state > CalibrationState.Point4)
                return;
            // A new step gets its point before it is read; a step that stays reads anew.
            if (_last.Calibration.CalPoints.All(p => (int)p.Type != (int)state))
                _calibration.AddNewCalibrationPoint();
            await _calibration.Start(ReferenceConductivity);
        }

        async Task Cancel()
        {
            if (_calibration != null)
                await _calibration.Cancel();
            await Close();
        }

        async Task Close()
        {
            Messenger.Current.Unsubscribe<ConductivityCalibrationDataMessage>(CalibrationChanged);
            await NavigationService.NavigateBack();
        }
    }
}
