using System;
using System.Threading.Tasks;
using System.Windows.Input;
using NordeTor.BL.Interfaces;
using NordeTor.UI.Resources;
using NordeTor.UI.Utilities;

namespace NordeTor.UI.ViewModels
{
    /// <summary>
    /// Password of the connected logger: Set gives the logger the typed password (4 to 10
    /// characters, checked by the entry's validation), Reset removes a password the logger has,
    /// Cancel leaves it. A password stored for the logger's serial number no longer holds after a
    /// change, so the next connection to a locked logger asks for it and keeps what is typed.
    /// </summary>
    public class PasswordViewModel : BaseViewModel
    {
        private readonly IDeviceService _deviceService;
        private string _password = string.Empty;
        private bool _invalidPassword = true;
        private bool _isLocked;

        public PasswordViewModel(IDeviceService deviceService)
        {
            _deviceService = deviceService;
            SetPasswordCommand = new AsyncCommand(SetPassword);
            ResetPasswordCommand = new AsyncCommand(ResetPassword);
            CancelCommand = new AsyncCommand(HideDialog);
        }

        /// <summary>Asks the popup to bring up the keyboard on its entry.</summary>
        public Action EntryKeyboardDelegate { get; set; }

        public string Password { get => _password; set => SetProperty(ref _password, value ?? string.Empty); }

        /// <summary>Set by the entry's validation while the typed password is too short.</summary>
        public bool InvalidPassword { get => _invalidPassword; set => SetProperty(ref _invalidPassword, value); }

        /// <summary>Whether the connected logger has a password now.</summary>
        public bool IsLocked { get => _isLocked; set => SetProperty(ref _isLocked, value); }

        public ICommand SetPasswordCommand { get; }
        public ICommand ResetPasswordCommand { get; }
        public ICommand CancelCommand { get; }

        public override void OnAppearing()
        {
            base.OnAppearing();
            Password = string.Empty;
            IsLocked = _deviceService.ConnectedDevice?.NativeDevice?.Advertisement?.IsPasswordLocked() ?? false;
            EntryKeyboardDelegate?.Invoke();
        }

        private async Task SetPassword()
        {
            if (InvalidPassword || string.IsNullOrEmpty(Password))
            {
                await DialogService.ShowMessage(AppResources.TitlePassword, AppResources.MessageEnterPassword, string.Empty, AppResources.ButtonOK);
                return;
            }
            await ChangePassword(Password);
        }

        private Task ResetPassword() => ChangePassword(string.Empty);

        private async Task ChangePassword(string password)
        {
            var device = _deviceService.ConnectedDevice;
            if (await _deviceService.SetPassword(password) && device != null)
            {
                Preferences.LoggerPassword[device.SerialNumber] = null;
                IsLocked = !string.IsNullOrEmpty(password);
            }
            await HideDialog();
        }
    }
}
