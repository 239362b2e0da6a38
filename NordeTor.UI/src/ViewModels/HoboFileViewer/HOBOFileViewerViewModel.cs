using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using LorraVex.HOBO;
using LightInject;
using LorraVex.Devices.Properties;
using LorraVex.HOBO.Export;
using NordeTor.BL.Helpers;
using NordeTor.BL.Interfaces;
using NordeTor.BL.Models;
using NordeTor.UI.Enums;
using NordeTor.UI.Models.Chart;
using NordeTor.UI.Resources;
using NordeTor.UI.Services.NavigationService;
using NordeTor.UI.Utilities;
using Command = NordeTor.UI.Utilities.Command;

namespace NordeTor.UI.ViewModels.HoboFileViewer
{
    /// <summary>
    /// The data file tab: reads a logger's data file with the SDK's parser and charts its channels
    /// and events. The chart is built again when the unit system has changed since it was built.
    /// </summary>
    public class HOBOFileViewerViewModel : BaseViewModel
    {
        private readonly IFileService _fileService;
        private readonly FilePickerPopupViewModel _filePicker;
        private Chart _hoboDataViewModel;
        private bool _isHoboFileOpened;
        private bool _isChartRefresing;
        private string _fileName;
        private byte[] _fileData;
        private HOBOParsedFile _parsedFile;
        private int _chartUnits;

        public HOBOFileViewerViewModel(IFileService fileService, FilePickerPopupViewModel filePicker)
        {
            _fileService = fileService;
            _filePicker = filePicker;
            _filePicker.FileSelected += FilePicked;
            OpenDataFileCommand = new Command(obj => NavigationService.NavigateToAsync<FilePickerPopupViewModel>(null, DisplayType.Popup));
            EventsAndAxesCommand = new Command(obj => NavigationService.NavigateToAsync("EventsAndAxesPopup", DisplayType.Popup, this));
            ExportCommand = new Command(obj => NavigationService.NavigateToAsync("ExportTypePopup", DisplayType.Popup, this));
            ExportToExcelCommand = new Command(async obj => await ExportToExcel());
            DeviceDetailsCommand = new Command(obj => NavigationService.NavigateToAsync<HOBOFileDeviceDetailsViewModel>(_parsedFile?.Device, DisplayType.Popup));
        }

        /// <summary>Shows the open file's logger and its configuration.</summary>
        public ICommand DeviceDetailsCommand { get; }

        /// <summary>The export popup's XLSX choice.</summary>
        public ICommand ExportToExcelCommand { get; }

        /// <summary>Shows the data files of the app's folder; the one picked is charted.</summary>
        public ICommand OpenDataFileCommand { get; }

        public ICommand EventsAndAxesCommand { get; }

        public ICommand ExportCommand { get; }

        public Chart HOBODataViewModel
        {
            get => _hoboDataViewModel;
            set => SetProperty(ref _hoboDataViewModel, value);
        }

        public bool IsHoboFileOpened
        {
            get => _isHoboFileOpened;
            set => SetProperty(ref _isHoboFileOpened, value);
        }

        /// <summary>True while a file is read and its chart built.</summary>
        public bool IsChartRefresing
        {
            get => _isChartRefresing;
            set => SetProperty(ref _isChartRefresing, value);
        }

        public string FileName
        {
            get => _fileName;
            set => SetProperty(ref _fileName, value);
        }

        private async void FilePicked(object sender, FilePickerEventArgs e)
        {
            if (e?.FileBytes != null)
                await OpenDataFile(e.FileName, e.FileBytes);
        }

        /// <summary>Opens a data file given by its path relative to the app's root folder.</summary>
        public Task OpenDataFile(string relativePath)
        {
            byte[] data = _fileService.ReadFile(relativePath);
            if (data == null)
                return Task.CompletedTask;

            return OpenDataFile(Path.GetFileName(relativePath), data);
        }

        public async Task OpenDataFile(string fileName, byte[] data)
        {
            _fileData = data;
            FileName = fileName;
            await BuildChart();
        }

        public async Task RefreshChartIfUnitsAreChanged()
        {
            if (_fileData != null && _chartUnits != Preferences.Units)
                await BuildChart();
        }

        /// <summary>Shows or hides a channel's series or, for the events entry, the event markers.</summary>
        public void EventAndChannelVisibilityChanged(EventAndChannelInformation information, bool isVisible)
        {
            if (information == null || HOBODataViewModel == null)
                return;

            information.Visible = isVisible;
            HOBODataViewModel.ChannelStateChangedHandled(information);
        }

        /// <summary>
        /// Writes the open file's channels, in the units the app shows, as an XLSX workbook named
        /// after the file beside the data files, and tells its name.
        /// </summary>
        public async Task<FileData> ExportToExcel()
        {
            if (_parsedFile == null)
                return null;
            var metadata = new Dictionary<string, string>
            {
                { "dateTimeColName", "Date Time" },
                { "deviceName", _parsedFile.Device.DeviceName },
                { "serialNumber", _parsedFile.Device.SerialNumber },
            };
            var device = _parsedFile.Device;
            // The settings sheet is written from the logger's configuration as the SDK reads it from the file.
            var formatter = new XlsxFileFormatter
            {
                DeviceInformation = new PropertyDictonaryToObjectService<DeviceConfiguratioInfo>(LorraVex.NorsaFen.Current.Logger).Convert(device)
                    .GetDeviceInformation(device, _parsedFile.ChannelDataList, new Dictionary<int, string>(), Preferences.GetTimeZoneIdForDevice(device.SerialNumber),
                        Bootstrapper.Container.GetInstance<IAppVersion>().GetVersion(), Preferences.Units == 0)
            };
            var workbook = await Task.Run(() => (byte[])new ChannelParser(_parsedFile.ChannelDataList, Preferences.Units == 0, "yyyy/MM/dd HH:mm:ss")
                .FormatData(formatter, metadata, CancellationToken.None));
            var name = Path.GetFileNameWithoutExtension(FileName) + ".xlsx";
            var file = _fileService.CreateFile(workbook, name, _fileService.DetfaultLocation);
            await DialogService.ShowToast(string.Format(ResourceLoader.GetResource("MessageReadoutSaved"), name), ToastType.Success);
            return file;
        }

        private async Task BuildChart()
        {
            IsChartRefresing = true;
            try
            {
                _chartUnits = Preferences.Units;
                // The parser's statistics units: 0 is US, any other value keeps the logged units.
                HOBOParsedFile parsedFile = _parsedFile = await new HOBOBufferParser().Parse(_fileData, _chartUnits == 0 ? 0 : 1);
                HOBODataViewModel = await Task.Run(() =>
                    new ChartDataBuilder().BuildChartData(Path.GetFileNameWithoutExtension(FileName), parsedFile,
                        deviceType: parsedFile.Device.DeviceType));
                IsHoboFileOpened = true;
            }
            catch (Exception ex)
            {
                ApplicationLogger._LogError(this, ex.ToString(), "", nameof(BuildChart));
                await DialogService.ShowMessage(AppResources.TitleSelectHOBOFile, ex.Message, string.Empty, AppResources.ButtonOK);
            }
            finally
            {
                IsChartRefresing = false;
            }
        }
    }
}
