using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using LorraVex.Common;
using LorraVex.Devices.Calibration;
using LorraVex.Devices.Calibration.pH;
using NordeTor.UI.Converters.CalibrationConverters;
using NordeTor.UI.Utilities;
using Command = Xamarin.Forms.Command;

namespace NordeTor.UI.ViewModels.ConnectedServices
{
    /// <summary>
    /// Steps the user through a pH calibration: one tile per buffer (pH 7, 4, 10). Next stops the
    /// running reading (saving the point when it is stable or stale), moves the calibration on and
    /// starts reading the next buffer; from the review step Next writes the calibration to the
    /// logger, and once that is done it closes the popup.
    /// </summary>
    public class PHCalibrationPopupViewModel : BaseViewModel
    {
        private ICalibration _calibration;
        private PHCalibrationDataMessage _last;
        private string _title;
        private int _currentStep;
        private string _statusMessage;

        public PHCalibrationPopupViewModel()
        {
            Title = ResourceLoader.GetResource("TitlePHCalibration");
            Buffers = new ObservableCollection<CalibrationInfo>(new[] { CalibrationPointType.Ph7, CalibrationPointType.Ph4, CalibrationPointType.Calibration10 }
                .Select(t => new CalibrationInfo { Title = (string)new BufferToTitleConverter().Convert(t, typeof(string), null, CultureInfo.CurrentCulture) }));
            NextCommand = new Command(async () => await Next());
            CancelCommand = new Command(async () => await Cancel());
        }

        public string Title { get => _title; set => SetProperty(ref _title, value); }

        /// <summary>The buffer tile shown; the popup scrolls to it.</summary>
        public int CurrentStep { get => _currentStep; set => SetProperty(ref _currentStep, value); }

        public ObservableCollection<CalibrationInfo> Buffers { get; }

        public string StatusMessage { get => _statusMessage; set => SetProperty(ref _statusMessage, value); }

        public ICommand NextCommand { get; }

        public ICommand CancelCommand { get; }

        /// <summary>Called by the popup with the calibration it was opened for; starts reading the first buffer.</summary>
        public void Init(ICalibration calibration)
        {
            if (_calibration != null)
                Messenger.Current.Unsubscribe<PHCalibrationDataMessage>(CalibrationChanged);
            _calibration = calibration;
            _last = null;
            Messenger.Current.Subscribe<PHCalibrationDataMessage>(CalibrationChanged);
            _calibration.Start();
        }

        void CalibrationChanged(PHCalibrationDataMessage message)
        {
            _last = message;
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() => Show(message));
        }

        void Show(PHCalibrationDataMessage message)
        {
            if (message.CalibrationState <= CalibrationState.Point2)
                CurrentStep = (int)message.CalibrationState;
            foreach (var point in message.Calibration.CalPoints)
            {
                var reading = point.Reading;
                // The tile being measured shows the live reading, the others their saved one.
                if (message.RunState == RunState.Started && (int)point.Type == (int)message.CalibrationState)
                    reading = message.CurrentReading;
                var tile = Buffers[(int)point.Type];
                tile.MilliVolts = reading.Mv.ToString("0.0", CultureInfo.CurrentCulture) + " mV";
                tile.Temperature = reading.TempC.ToString("0.0", CultureInfo.CurrentCulture) + " °C";
            }
            StatusMessage = (string)new ReadingStatusToMessageConverter().Convert(message.ReadingStatus, typeof(string), null, CultureInfo.CurrentCulture);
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
            // A buffer step that stays (its reading not yet usable) or the next one reads anew.
            if ((_last?.CalibrationState ?? CalibrationState.Empty) <= CalibrationState.Point2)
                await _calibration.Start();
        }

        async Task Cancel()
        {
            if (_calibration != null)
                await _calibration.Cancel();
            await Close();
        }

        async Task Close()
        {
            Messenger.Current.Unsubscribe<PHCalibrationDataMessage>(CalibrationChanged);
            await NavigationService.NavigateBack();
        }
    }
}
