using System;
using System.Threading.Tasks;
using LorraVex;
using LorraVex.Cloud;
using LorraVex.Cloud.HOBOlink;
using LorraVex.Cloud.Services;
using LorraVex.Common;
using LorraVex.Platform.Network;
using NordeTor.UI.Resources;

namespace NordeTor.UI.Services.LoginService
{
    /// <summary>
    /// Whether the signed-in cloud account is in use.
    /// </summary>
    public enum AccountStatus
    {
        Inactive,
        Active
    }

    /// <summary>
    /// Signs the user in to the HOBOlink cloud through the SDK's account service and keeps the
    /// outcome for the settings screen and the app start: whether a sign-in is running, its last
    /// status, and a message to show when there is no network.
    /// </summary>
    public class HobolinkLoginService : ObservableObject
    {
        private bool _isValidating;
        private bool _hasLoggedIn;
        private CloudConnectionStatus _authStatus = CloudConnectionStatus.Unknown;
        private AccountStatus _currentAccountStatus = AccountStatus.Inactive;
        private string _warningMessage;

        private static IAccountService AccountService => NorsaFen.Current.CloudManager.HOBOlink;

        public bool IsValidating { get => _isValidating; private set => SetProperty(ref _isValidating, value); }

        public bool HasLoggedIn { get => _hasLoggedIn; set => SetProperty(ref _hasLoggedIn, value); }

        public CloudConnectionStatus AuthStatus { get => _authStatus; private set => SetProperty(ref _authStatus, value); }

        public AccountStatus CurrentAccountStatus { get => _currentAccountStatus; set => SetProperty(ref _currentAccountStatus, value); }

        public string WarningMessage { get => _warningMessage; private set => SetProperty(ref _warningMessage, value); }

        /// <summary>
        /// Signs in with the given credentials. Without network access no request is made and
        /// NoInternetConnection comes back with WarningMessage set.
        /// </summary>
        public async Task<CloudConnectionStatus> TryLoginToHobolinkAsync(string username, string password)
        {
            if (!HasNetworkAccess())
            {
                WarningMessage = AppResources.LabelStatusNoInternet;
                return SetResult(CloudConnectionStatus.NoInternetConnection);
            }

            WarningMessage = string.Empty;
            IsValidating = true;
            try
            {
                CloudResult result = await AccountService.Login(username, password);
                return SetResult(result?.Result ?? CloudConnectionStatus.Error);
            }
            finally
            {
                IsValidating = false;
            }
        }

        /// <summary>
        /// Signs in again with the stored account (after an environment change); does nothing
        /// when no account is signed in.
        /// </summary>
        public async Task RefreshLogin()
        {
            if (AccountService.Account == null)
                return;

            IsValidating = true;
            try
            {
                CloudResult result = await AccountService.RefreshToken();
                SetResult(result?.Result ?? CloudConnectionStatus.Error);
            }
            finally
            {
                IsValidating = false;
            }
        }

        public void Logout()
        {
            if (AccountService.Account != null)
                AccountService.Logout();
            AuthStatus = CloudConnectionStatus.Disconnected;
            // The account service reports sign-ins; a sign-out is reported here, so the settings
            // stop showing the account as signed in.
            Messenger.Current.Publish(new CloudConnectionStatusChangeMessage(new CloudResult(CloudConnectionStatus.Disconnected, CloudType.HOBOlink, string.Empty)));
        }

        private CloudConnectionStatus SetResult(CloudConnectionStatus status)
        {
            AuthStatus = status;
            if (status == CloudConnectionStatus.Ok)
            {
                HasLoggedIn = true;
                CurrentAccountStatus = AccountStatus.Active;
            }
            return status;
        }

        private static bool HasNetworkAccess()
        {
            return NorsaFen.Current.GetInstance<INetworkService>().HasNetworkAccess();
        }
    }
}
