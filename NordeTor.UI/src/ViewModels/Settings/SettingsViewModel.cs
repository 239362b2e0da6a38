/*
 * Backs a settings screen where most setters write straight to Preferences and pass upload option
 * changes to the upload file service held by UploadReadoutService. The cloud account is handled
 * through HobolinkLoginService and the account service. The constructor only wires commands and
 * message subscriptions and leaves isInitalising true, so guarded setters ignore bindings until
 * UpdateValues clears the flag and reloads every value from Preferences; CancelTapped reuses that
 * reload. Login, logout and environment switches go through the login service, and account changes
 * from elsewhere arrive as CloudConnectionStatusChangeMessage. Logging, diagnostics and log
 * sharing combine confirmation dialogs, storage-permission checks and the shared logger, with
 * ShouldEnableShareWithTelnotro acting as a re-entry guard for sharing.
 */
using LightInject;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

using LorraVex;
using LorraVex.Cloud;
using LorraVex.Cloud.HOBOlink;
using LorraVex.Cloud.Services;
using LorraVex.Cloud.Upload;
using LorraVex.Common;
using LorraVex.Logs;
using LorraVex.Platform;
using LorraVex.Platform.Network;

using PubSub;
using Xamarin.Forms;
using NordeTor.UI.Resources;
using NordeTor.UI.Services.LoginService;
using NordeTor.UI.Utilities;
using System.IO;
using NordeTor.UI.ViewModels.DeviceDetails;
using NordeTor.UI.Services.AnalyticsService;
using NordeTor.UI.Services.PermissionService;
using NordeTor.UI.Interfaces;
using NordeTor.UI.Services.FileService;
using NordeTor.BL.Messages;
using NordeTor.UI.ViewModels.BulkConfiguration;
using NordeTor.BL.Helpers;
using NordeTor.UI.Services.NavigationService;
using Command = NordeTor.UI.Utilities.Command;

namespace NordeTor.UI.ViewModels.Settings
{
    public class SettingsViewModel : BaseViewModel
    {
        private readonly TelnotroAnalyticService _analyticService;
        /// <summary>
        /// Resolved from the container in the constructor; its ReadoutUploadFileService receives
        /// upload and Wi-Fi changes, and Logout resets its upload and timer flags.
        /// </summary>
        private readonly UploadReadoutService _uploadReadoutService;
        /// <summary>
        /// Reused for every log-sharing run: ShareLogsTapped stores the indeterminate dialog's ID
        /// in it, changes its text fields and publishes it on GalraLio.AppMessenger.
        /// </summary>
        private DialogStateChangedMessage _shareLogsWithTelnotroDialog = new DialogStateChangedMessage();
        /// <summary>
        /// Public and true from construction. Every setter that checks it returns without storing
        /// anything until UpdateValues sets it to false, so values pushed before UpdateValues runs
        /// cannot overwrite Preferences.
        /// </summary>
        public bool isInitalising = true;
        private bool myDevicesAvailable;
        private UPLOAD_TYPE uploadType;
        private string username;
        private string password;
        /// <summary>
        /// Holds the last upload flag set through the setter and is used to detect a change and
        /// read in TryLogin; the UploadData getter reads Preferences instead.
        /// </summary>
        private bool uploadData;
        /// <summary>
        /// This and the three fields after it are updated by their setters, but their getters read
        /// Preferences, so they serve only the SetProperty call.
        /// </summary>
        private bool _compressUploadData = true;
        private bool _filterOutDupliateData = true;
        private bool _uploadInChunks = false;
        private int _uploadDataChunkSize;
        private bool wifiOnly;
        private int units;
        private bool isUs;
        /// <summary>
        /// Kept in memory only and starts false, so the tap unlock in DeveloperModeTapped has to be
        /// repeated for each new instance.
        /// </summary>
        private bool _isDeveloperModeEnabled = false;
        /// <summary>
        /// This field, the two after it and isShareLogsWithTelnotroButtonOn are read from
        /// Preferences when the instance is created, unlike most fields, which wait for
        /// UpdateValues.
        /// </summary>
        private bool _isDeveloperModeOn = Preferences.IsDeveloperModeOn;
        private bool _useMockBleImplementation = Preferences.UseMockImplementation;
        /// <summary>
        /// Kept as text for the entry field; the setter parses it into the stored integer.
        /// </summary>
        private string _numberOfMockDevices = Preferences.NumberOfMockDevices.ToString();
        private bool _shareDiagnosticsWithTelnotro;
        private string _currentAccount;
        /// <summary>
        /// Set when the user declines a logging dialog, or when storage access is Unknown or
        /// Restricted.
        /// </summary>
        private bool isAnswerNegative = false;
        private bool isShareLogsWithTelnotroButtonOn = Preferences.EnableLogging;
        private bool shouldEnableLogsSwitch = true;
        private bool shouldEnableShareWithTelnotro = true;
        private bool _isUserAuthenticated;
        /// <summary>
        /// Last result carried by a CloudConnectionStatusChangeMessage, set in
        /// AuthenticationChanged.
        /// </summary>
        private CloudResult _authenticationStatus;
        private HobolinkLoginService loginService;
        private readonly INetworkService _networkService;
        private readonly IPermissionService _permissionService;
        private readonly IAccountService _accountService;
        private readonly IPlatformService _platformService;
        private readonly IShareFileService _shareFileService;
        private readonly IPlatformInfo _platformInfo;
        private readonly BL.Interfaces.IFileService _fileService;
        private readonly ILogger _logger;

        public ICommand DeveloperModeCommand { get; set; }
        public ICommand ResetMyDevicesCommand { get; set; }
        public ICommand CompileStatsCommand { get; set; }
        public ICommand CancelLoginCommand { get; private set; }
        public ICommand RetryLoginCommand { get; private set; }
        public ICommand EditTimeSavingCommand { get; private set; }
        public bool MyDevicesAvailable
        {
            get { return myDevicesAvailable; }
            set { SetProperty(ref myDevicesAvailable, value); }
        }

        public UPLOAD_TYPE UploadType
        {
            get { return uploadType; }
            set
            {
                // Not guarded by isInitalising, so it writes Preferences even before UpdateValues;
                // the enum is stored as its int value and cast back in UpdateValues.
                SetProperty(ref uploadType, value);
                Preferences.UploadType = (int)value;
            }
        }

        public string Username
        {
            get { return username; }
            set { SetProperty(ref username, value); }
        }

        public string Password
        {
            get { return password; }
            set { SetProperty(ref password, value); }
        }

        /// <summary>
        /// Bound through LoginCommand. A null or empty user name or password only shows a message
        /// and leaves the popup open. Otherwise the dialog is hidden, the credentials are stored,
        /// and the login service is tried with the view model's fields.
        /// </summary>
        public async void TryLogin(object obj)
        {
            if (String.IsNullOrEmpty(Username) || string.IsNullOrEmpty(Password))
            {
                await DialogService.ShowMessage(AppResources.TitleHoboAccountVerificationFailed,
                    AppResources.MessageUserNamePasswordBlank, string.Empty, AppResources.ButtonOK);
            }
            else
            {
                try
                {
                    await NavigationService.HideDialog();
                    // Stored before calling the service, so they persist whatever the outcome and
                    // RetryLoginCommand, which reads Preferences, uses these same values after a
                    // failure.
                    Preferences.Password = Password;
                    Preferences.Username = Username;
                    CloudConnectionStatus authResult = await LoginService.TryLoginToHobolinkAsync(username, password);
                    // On success uploads are switched on. That write is dropped if UpdateValues
                    // has not run yet.
                    // With uploads already on the switch does not change, so the stored read-outs
                    // are queued again here, for the account now signed in.
                    if (authResult == CloudConnectionStatus.Ok)
                    {
                        if (uploadData)
                            _uploadReadoutService?.ReadoutUploadFileService?.OnUploadDataChanged(true);
                        UploadData = true;
                        SetHoboLinkAccountStatusAndLogoutVisibility();
                    }
                    else if (authResult == CloudConnectionStatus.Error ||
                        authResult == CloudConnectionStatus.ConnectionFailure ||
                        authResult == CloudConnectionStatus.ServerUnreachable)
                    {
                        // Only these three statuses show the service-down message and stop here;
                        // any other status that is not Ok falls through to the second HideDialog
                        // with no message.
                        await DialogService.ShowMessage(AppResources.TitleHoboAccountVerificationFailed,
                            AppResources.ErrorWebServicesDown, string.Empty, AppResources.ButtonOK);
                        return;
                    }
                    // Reached on success and on unlisted statuses, so HideDialog is called a
                    // second time on these paths.
                    await NavigationService.HideDialog();
                }
                catch (System.Exception e)
                {
                    // Resolves the logger locally from NorsaFen, shadowing the _logger field.
                    ILogger _logger = NorsaFen.Current.Logger;
                    _logger.Error("SettingsViewModel.TryLogin: failed to Login  " + e.ToString());
                    // Hides any dialog left open by the failing step before showing the error
                    // message.
                    await NavigationService.HideDialog();
                    await DialogService.ShowMessage(AppResources.TitleHoboAccountVerificationFailed,
                        AppResources.ErrorWebServicesDown, string.Empty, AppResources.ButtonOK);
                }
            }
        }

        /// <summary>
        /// The getter reports the stored preference, not the uploadData field.
        /// </summary>
        public bool UploadData
        {
            get
            {
                return Preferences.UploadData;
            }
            set
            {
                // Ignored until UpdateValues has run: nothing is stored, no event is recorded and
                // the upload service is not told.
                if( isInitalising )
                    return;

                Preferences.UploadData = value;
                bool changed = SetProperty(ref uploadData, value);
                var uploadEvent = AnalyticsConstants.HOBOlink_Share_On;
                RecordEvent(uploadEvent);
                // Null-conditional, so the change is still stored when no upload file service
                // exists. Only a change reaches it: setting the value it holds queues nothing again.
                if (changed)
                    _uploadReadoutService?.ReadoutUploadFileService?.OnUploadDataChanged(value);
            }
        }

        /// <summary>
        /// Like the three upload options after it, the getter reads Preferences and the setter is
        /// ignored until UpdateValues has run.
        /// </summary>
        public bool CompressUploadData
        {
            get
            {
                return Preferences.CompressUploadData;
            }
            set
            {
                if( isInitalising )
                    return;

                Preferences.CompressUploadData = value;
                SetProperty(ref _compressUploadData, value);
            }
        }

        public bool FilterOutDuplicateData
        {
            get
            {
                return Preferences.FilterOutDuplicateData;
            }
            set
            {
                if( isInitalising )
                    return;

                Preferences.FilterOutDuplicateData = value;
                SetProperty(ref _filterOutDupliateData, value);
            }
        }

        public bool UploadInChunks
        {
            get
            {
                return Preferences.UploadInChunks;
            }
            set
            {
                if( isInitalising )
                    return;

                Preferences.UploadInChunks = value;
                SetProperty(ref _uploadInChunks, value);
            }
        }

        /// <summary>
        /// No range check: any int, including zero or a negative value, is stored as given.
        /// </summary>
        public int UploadDataChunkSize
        {
            get
            {
                return Preferences.UploadDataChunkSize;
            }
            set
            {
                if( isInitalising )
                    return;

                Preferences.UploadDataChunkSize = value;
                SetProperty(ref _uploadDataChunkSize, value);
            }
        }

        /// <summary>
        /// Unlike UploadData, the getter reads the field, and the upload service is told on every
        /// assignment after initialisation, changed or not, for example when UpdateValues passes
        /// the stored value.
        /// </summary>
        public bool WifiOnly
        {
            get { return wifiOnly; }
            set
            {
                if (isInitalising)
                    return;

                SetProperty(ref wifiOnly, value);
                Preferences.WifiOnly = wifiOnly;
                _uploadReadoutService?.ReadoutUploadFileService?.OnWiFiOnlyChanged(value);                
            }
        }

        /// <summary>
        /// Not guarded and not stored; DeveloperModeTapped sets it once enough taps have been
        /// counted.
        /// </summary>
        public bool IsDeveloperModeEnabled
        {
            get => _isDeveloperModeEnabled;
            set
            {
                SetProperty(ref _isDeveloperModeEnabled, value);
                
            }
        }

        /// <summary>
        /// Persisted, unlike IsDeveloperModeEnabled; the preference is written from the property
        /// after SetProperty.
        /// </summary>
        public bool IsDeveloperModeOn
        {
            get => _isDeveloperModeOn;
            set
            {
                if( isInitalising )
                    return;

                SetProperty(ref _isDeveloperModeOn, value);
                Preferences.IsDeveloperModeOn = IsDeveloperModeOn;
            }
        }

        /// <summary>
        /// The restart message compares against the stored preference before it is overwritten, so
        /// it appears only when the choice differs from what is saved. For example, a saved false
        /// set to true shows the message with "Mock", and setting true again shows nothing.
        /// </summary>
        public bool UseMockBleImplementation
        {
            get => _useMockBleImplementation;
            set
            {
                if( isInitalising )
                    return;

                SetProperty(ref _useMockBleImplementation, value);
                if (Preferences.UseMockImplementation != _useMockBleImplementation)
                {
                    DialogService.ShowMessage(
                              AppResources.TitleSettings,
                              string.Format( 
                                  AppResources.MessageRestartAppToUseMockBleImplementation,
                                  UseMockBleImplementation ? "Mock":"Native"),
                              string.Empty,
                              AppResources.ButtonNameOk);
                }
                Preferences.UseMockImplementation = UseMockBleImplementation;
            }
        }

        /// <summary>
        /// Not written to Preferences; the stored unit comes from IsUs, so Units only mirrors
        /// Preferences.Units as loaded by UpdateValues.
        /// </summary>
        public int Units
        {
            get { return units; }
            set
            {
                if (isInitalising)
                    return;

                SetProperty(ref units, value);
            }
        }

        public bool IsUs
        {
            get { return isUs; }
            set
            {
                if (isInitalising)
                    return;

                SetProperty(ref isUs, value);
                // Stored as 0 for US and 1 otherwise: true stores 0 and false stores 1. This runs
                // whether or not SetProperty saw a change.
                Preferences.Units = IsUs ? 0 : 1;
            }
        }

        /// <summary>
        /// Not guarded by isInitalising and notifies on every set, changed or not;
        /// ChangeShareDiagnosticsWithTelnotro is the path that asks for confirmation before turning
        /// it off.
        /// </summary>
        public bool ShareDiagnosticsWithTelnotro
        {
            get { return _shareDiagnosticsWithTelnotro; }
            set
            {
                _shareDiagnosticsWithTelnotro = value;
                Preferences.ShareDiagnosticsWithTelnotro = _shareDiagnosticsWithTelnotro;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The private setter is used only by SetHoboLinkAccountStatusAndLogoutVisibility.
        /// </summary>
        public string CurrentAccount
        {
            get => _currentAccount;
            private set => SetProperty(ref _currentAccount, value);
        }

        public string NumberOfMockDevices
        {
            get => _numberOfMockDevices;
            set
            {
                if( isInitalising )
                    return;

                SetProperty(ref _numberOfMockDevices, value);
                // TryParse sets the out value to 0 on failure, so text such as "abc" or an empty
                // entry stores 0, while "12" stores 12; the field keeps the text as typed.
                int.TryParse(_numberOfMockDevices, out int numberOfDevicesToMock);
                Preferences.NumberOfMockDevices = numberOfDevicesToMock;
            }
        }

        public ICommand SaveCommand { get; set; }
        public ICommand CancelCommand { get; set; }

        /// <summary>
        /// Turning sharing on is applied at once. Turning it off asks first: Yes stores false, No
        /// keeps true, and in both cases OnDisableDignostic receives false.
        /// </summary>
        public async void ChangeShareDiagnosticsWithTelnotro(bool value,Action<bool> OnDisableDignostic)
        {
            if (value)
            {
                ShareDiagnosticsWithTelnotro = true;
            }
            else
            {
                await DialogService.ShowMessage(AppResources.LabelShareDiagnosticswithTelnotro, AppResources.MessageSharingDiagnosticsUserExperience, string.Empty, AppResources.ButtonYes,
                    AppResources.ButtonNo, (choice) =>
                {
                    if (choice)
                    {
                        OnDisableDignostic(false);
                        ShareDiagnosticsWithTelnotro = false;
                    }
                    else
                    {
                        OnDisableDignostic(false);
                        ShareDiagnosticsWithTelnotro = true;
                    }
                });
            }
        }

        /// <summary>
        /// Returns true only when storage access is already Granted. Otherwise it runs the prompt
        /// flow and returns false; the outcome of that flow arrives later through
        /// onPermissionResult, not through the return value.
        /// </summary>
        public async Task<bool> ManageStoragePermissionSatus(Action<bool> onPermissionResult)
        {
            AppPermissionStatus storagePermissioStatus = await _permissionService.CurrentPermissionStatus(AppPermission.Storage);
            if (storagePermissioStatus != AppPermissionStatus.Granted)
            {
                await ManageStoragePermissionMessages(onPermissionResult);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Both directions ask for confirmation, and the answer decides the outcome. Enabling with
        /// Yes stores the preference, starts the logger and re-enables sharing; No stores false,
        /// stops the logger, clears logs and disables sharing. Disabling with Yes does the same
        /// stop and clear; No keeps logging on, starting the logger only if it is not running. Each
        /// callback gets true when the requested change was applied.
        /// </summary>
        public async Task ChangeEnableLogging(bool value, Action<bool> OnEnableLoggingResult, 
            Action<bool> OnDisbleLoggingResult)
        {
            if (value)
            {
                await DialogService.ShowMessage(AppResources.LabelEnableLoggingQuestion, 
                                                AppResources.MessageEnableLoggingMesssage,
                                                string.Empty,
                                                AppResources.ButtonYes,
                                                AppResources.ButtonNo,
                                                (choice) =>
                                                {
                                                    if (choice)
                                                    {
                                                        EnableLogging = true;
                                                        NorsaFen.Current.Logger.StartLogging();
                                                        IsShareLogsWithTelnotroButtonOn = true;
                                                        ShouldEnableShareWithTelnotro = true;
                                                        OnEnableLoggingResult(true);
                                                    }
                                                    else
                                                    {
                                                        
                                                        isAnswerNegative = true;
                                                        EnableLogging = false;
                                                        NorsaFen.Current.Logger.StopLogging();
                                                        NorsaFen.Current.Logger.ClearLogs();
                                                        IsShareLogsWithTelnotroButtonOn = false;
                                                        ShouldEnableShareWithTelnotro = false;
                                                        OnEnableLoggingResult(false);
                                                    } 
                                                });
            }
            else
            {
                await DialogService.ShowMessage(AppResources.LabelDisableLoggingQuestion, 
                                                 AppResources.MessageShareWithTechnicalSupport,
                                                 string.Empty,
                                                 AppResources.ButtonYes,
                                                 AppResources.ButtonNo,
                                                 (choice) =>
                                                 {
                                                     if (choice)
                                                     {
                                                         EnableLogging = false;
                                                         NorsaFen.Current.Logger.StopLogging();
                                                         NorsaFen.Current.Logger.ClearLogs();
                                                         IsShareLogsWithTelnotroButtonOn = false;
                                                         ShouldEnableShareWithTelnotro = false;
                                                         OnDisbleLoggingResult(true);
                                                     }
                                                     else
                                                     {
                                                         isAnswerNegative = true;
                                                         EnableLogging = true;
                                                         if( !NorsaFen.Current.Logger.IsLoggingEnabled )
                                                            NorsaFen.Current.Logger.StartLogging();
                                                         IsShareLogsWithTelnotroButtonOn = true;
                                                         ShouldEnableShareWithTelnotro = true;
                                                         OnDisbleLoggingResult(false);
                                                     }
                                                 });
                // Runs after ShowMessage returns and reads EnableLogging as it stands then; only
                // the disabling path records an event.
                string eventName = EnableLogging ? AnalyticsConstants.Logging_On : AnalyticsConstants.Logging_Off;
                RecordEvent(eventName);
            }
        }

        /// <summary>
        /// Backed only by Preferences. The setter writes and notifies on every assignment but does
        /// not start or stop the logger; its callers do that.
        /// </summary>
        public bool EnableLogging
        {
            get
            {
                return Preferences.EnableLogging;
            }
            set
            {
                Preferences.EnableLogging = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Drives the share-logs button state and is set together with
        /// ShouldEnableShareWithTelnotro by the logging flows and the storage check.
        /// </summary>
        public bool IsShareLogsWithTelnotroButtonOn
        {
            get
            {
                return isShareLogsWithTelnotroButtonOn;
            }
            set
            {
                SetProperty(ref isShareLogsWithTelnotroButtonOn, value);
            }
        }

        public bool ShouldEnableLogsSwitch
        {
            get
            {
                return shouldEnableLogsSwitch;
            }
            set
            {
                SetProperty(ref shouldEnableLogsSwitch, value);
            }
        }


        public bool ShouldEnableShareWithTelnotro
        {
            get
            {
                return shouldEnableShareWithTelnotro;
            }
            set
            {
                SetProperty(ref shouldEnableShareWithTelnotro, value);
            }
        }

        /// <summary>
        /// The getter asks the account service each time, so it is true only while the account
        /// status is Ok. The setter, used by AuthenticationChanged, updates a field through
        /// SetProperty that the getter does not read.
        /// </summary>
        public bool IsUserAuthenticated 
        {
            get
            {
                return LorraVex.NorsaFen.Current.CloudManager.HOBOlink.Account?.Status == CloudConnectionStatus.Ok;
            }
            set
            {
                SetProperty(ref _isUserAuthenticated, value);
            } 
        }

        public CloudResult AuthenticationStatus
        {
            get => _authenticationStatus;
            set => SetProperty(ref _authenticationStatus, value);
        }

        /// <summary>
        /// The setter notifies on every assignment; the constructor sets it once from the
        /// container.
        /// </summary>
        public HobolinkLoginService LoginService
        {
            get => loginService;
            private set 
            {
                loginService = value;
                OnPropertyChanged();
            } 
        }
        public ICommand LoginCommand { get; private set; }
        public ICommand ShowHoboAcountSetupCommand { get; private set; }
        public ICommand CreateNewHLAccountCommand { get; private set; }
        public ICommand LogoutCommand { get; private set; }
        public ICommand ClearDataCommand { get; private set; }
        public ICommand ShareWithTelnotro { get; set; }

        public ICommand AboutCommand { get; set; }

        public UploadDataStatusViewModel UploadDataStatusViewModel { get; }

        /// <summary>
        /// Counts developer-mode taps for the life of the instance and is never reset.
        /// </summary>
        private int _taps = 0;
        private int _requiredTapsForDeveloperMode = 5;
        private bool _isDevelopment = false;

        /// <summary>
        /// The three environment flags follow one pattern: setting one to true when it was false
        /// writes that environment to Preferences and calls UpdateHobolinkEnvironment. Setting
        /// false writes nothing, and a setter does not change the other two flags.
        /// </summary>
        public bool IsDevelopment
        {
            get => _isDevelopment;
            set
            {
                var setProperty = SetProperty(ref _isDevelopment, value);

                if (setProperty && value)
                {
                    Preferences.CurrentEnvironment = (int)CloudEnvironment.Development;
                    UpdateHobolinkEnvironment();
                }
            }
        }

        /// <summary>
        /// Reads and writes Preferences and passes the same value to the shared logger; no change
        /// notification is raised.
        /// </summary>
        public bool IsVerboseLoggingMode
        {
            get => Preferences.IsVerboseLoggingMode;
            set
            {
                Preferences.IsVerboseLoggingMode = value;
                NorsaFen.Current.Logger.EnableVerboseLogging = value;
            }
        }

        private bool _isDevelopmentReleaseCandidate = false;

        public bool IsDevelopmentReleaseCandidate
        {
            get => _isDevelopmentReleaseCandidate;
            set
            {
                var setProperty = SetProperty(ref _isDevelopmentReleaseCandidate, value);

                if (setProperty && value)
                {
                    Preferences.CurrentEnvironment = (int)CloudEnvironment.DevelopmentRC;
                    UpdateHobolinkEnvironment();
                }
            }
        }


        private bool _isProduction = false;
        public bool IsProduction
        {
            get => _isProduction;
            set
            {
                var setProperty = SetProperty(ref _isProduction, value);

                if (setProperty && value)
                {
                    Preferences.CurrentEnvironment = (int)CloudEnvironment.Production;
                    UpdateHobolinkEnvironment();
                }
            }
        }

        /// <summary>
        /// Reads the environment back from Preferences, so the caller must store it first. It
        /// switches NorsaFen to that environment with the stored base URL, then refreshes the login
        /// only when the login service is not mid-validation and an account exists; a signed-out
        /// user switching to Production gets no refresh.
        /// </summary>
        private async Task UpdateHobolinkEnvironment()
        {
            var environment = (CloudEnvironment)Preferences.CurrentEnvironment;
            NorsaFen.Current.ChangeTelnotroEnvironmentAsync(environment, Preferences.CurrentEnvironmentBaseUrl);
            if (loginService.IsValidating || _accountService.Account == null)
                return;

            await loginService.RefreshLogin();
        }

        /// <summary>
        /// Most dependencies are resolved from NorsaFen and Bootstrapper.Container rather
        /// than taken as parameters. isInitalising stays true, so UpdateValues must run before any
        /// guarded setter takes effect.
        /// </summary>
        public SettingsViewModel(IPermissionService permissionService,
            IPlatformService platformService,
            IShareFileService shareFileService,
            BL.Interfaces.IFileService fileService)
        {
            isInitalising = true;
      
            _shareFileService = shareFileService;
            _fileService = fileService;
            _platformInfo = LorraVex.NorsaFen.Current.GetInstance<LorraVex.Platform.IPlatformInfo>();
            _accountService = LorraVex.NorsaFen.Current.CloudManager.HOBOlink;
            DeveloperModeCommand = new Command(DeveloperModeTapped);
            ResetMyDevicesCommand = new Command(ResetMyDevicesTapped);
            SaveCommand = new Command(SaveTapped);
            CancelCommand = new Command(CancelTapped);
            CompileStatsCommand = new Command(CompileStats);
            ShareWithTelnotro = new Command(ShareLogsTapped);
            LoginCommand = new Command(TryLogin);
            CancelLoginCommand = new Command(CancelLogin);
            ShowHoboAcountSetupCommand = new Command(ShowHoboAcountSetup);
            CreateNewHLAccountCommand = new Command(CreateNewHLAccount);
            LogoutCommand = new Command(Logout);
            ClearDataCommand = new Command(ClearBackgroundQueues);
            EditTimeSavingCommand = new Command((args) =>
            {
                NavigationService.NavigateToAsync<BulkConfigurationSetupViewModel>();
            });

            _analyticService = Bootstrapper.Container.GetInstance<TelnotroAnalyticService>();
            // Runs before LoginService is assigned; it needs only _accountService, which is set
            // above.
            SetHoboLinkAccountStatusAndLogoutVisibility();

            AboutCommand = new Command(AboutTapped);

            // Account status changes published from anywhere in the app update
            // AuthenticationStatus and IsUserAuthenticated through AuthenticationChanged.
            Messenger.Current.Subscribe<CloudConnectionStatusChangeMessage>(AuthenticationChanged);
            LoginService = Bootstrapper.Container.GetInstance<HobolinkLoginService>();
            // Does nothing while a login is validating or has already succeeded; otherwise it
            // retries with the credentials stored in Preferences, not the text currently in
            // Username and Password.
            RetryLoginCommand = new Command(async (obj) =>
            {
                if (LoginService.IsValidating || LoginService.AuthStatus == CloudConnectionStatus.Ok)
                    return;

                await LoginService.TryLoginToHobolinkAsync(Preferences.Username, Preferences.Password);
            });
            _uploadReadoutService = Bootstrapper.Container.GetInstance<UploadReadoutService>();
            // Receives the permission and platform services from the parameters, before the fields
            // for them are assigned below.
            UploadDataStatusViewModel = new UploadDataStatusViewModel(_uploadReadoutService,
                                                                      permissionService,
                                                                      platformService);
            _networkService = LorraVex.NorsaFen.Current.GetInstance<INetworkService>();
            _permissionService = permissionService;
            _platformService = platformService;
            _logger = LorraVex.NorsaFen.Current.GetInstance<ILogger>();
            // Permission results published on GalraLio.AppMessenger reach
            // PermissionStateChanged_Handler, which forwards storage changes to
            // UploadDataStatusViewModel.
            GalraLio.AppMessenger.Subscribe<PermissionStateChangedMessage>(PermissionStateChanged_Handler);
        }

        internal void PermissionStateChanged_Handler(PermissionStateChangedMessage obj)
        {
            // Acts whenever the message includes a Storage entry, whatever its result; messages
            // about other permissions alone are ignored.
            if (obj.PermissionResult.ContainsKey(AppPermission.Storage))
            {
                 // Runs on a thread-pool task that is not awaited, so the handler returns before
                 // ManageStoragePermission finishes and its exceptions are not observed here.
                 Task.Run(async () => 
                 {
                    await UploadDataStatusViewModel.ManageStoragePermission();
                    
                });
            }
        }

        /// <summary>
        /// With _requiredTapsForDeveloperMode at 5, taps one to four only count, the fifth sets
        /// IsDeveloperModeEnabled, and later taps return at once.
        /// </summary>
        private void DeveloperModeTapped(object obj)
        {
            if (IsDeveloperModeEnabled)
                return;

            _taps++;
            if(_taps >= _requiredTapsForDeveloperMode)
            {
                 IsDeveloperModeEnabled = true;
            }
        }
 
        private void AuthenticationChanged(CloudConnectionStatusChangeMessage message)
        {
            AuthenticationStatus = message.AuthResult;
            IsUserAuthenticated = (message.AuthResult.Result == CloudConnectionStatus.Ok);
        }

        /// <summary>
        /// Shows the signed-in account's user name, or the inactive label when the account service
        /// has no account.
        /// </summary>
        private void SetHoboLinkAccountStatusAndLogoutVisibility()
        {
            CurrentAccount = _accountService.Account != null ? _accountService.Account.Username : AppResources.LabelInactive;
        }

        public void CompileStats(object obj)
        {
            // Runs on a thread-pool task. Failures are logged and the progress dialog is hidden.
            Task.Run( async () =>
            {
                try
                {
                    await DialogService.ShowInderminate(string.Empty, AppResources.MessageCompilingStats, string.Empty);
                    await LorraVex.NorsaFen.Current.CompileStats();
                    await NavigationService.HideDialog();
                    await DialogService.ShowMessage(AppResources.TitleStatistics, AppResources.MessageStatistics, string.Empty, AppResources.ButtonOK);
                }
                catch (System.Exception e)
                {
                    _logger.Error("SettingsViewModel.CompileStats: failed to CompileStats  " + e.ToString());
                    await NavigationService.HideDialog();
                }
            });
        }

        /// <summary>
        /// ShouldEnableShareWithTelnotro doubles as a re-entry guard. It is cleared at the start so
        /// a second tap returns early, and it is set again after the email is sent, when zipping
        /// fails and in both catch blocks. On iOS it is restored only when the user dismisses the
        /// confirmation message.
        /// </summary>
        public async void ShareLogsTapped(object obj)
        {
            if (!shouldEnableShareWithTelnotro)
                return;

            ShouldEnableShareWithTelnotro = false;
            bool isZippingSuccessful = false;
            try
            {
                // Logging stays stopped while the folder is read and zipped; the finally block
                // restarts it on every path, including early failures.
                LorraVex.NorsaFen.Current.Logger.StopLogging();
                // The returned dialog ID is kept in the shared message that is published below
                // with new text.
                _shareLogsWithTelnotroDialog.ID = await DialogService.ShowInderminate(AppResources.MessageTelnoTroLogs, AppResources.MessageGettingLogsToShare, string.Empty);

                var defaultLogsFolder = LorraVex.NorsaFen.Current.GetLogsPath();
                // Throws FileNotFoundException when the folder is missing, and the outer catch
                // turns that into the no-logs message.
                CheckIfLogFolderExists(defaultLogsFolder);

                // On iOS the name carries the local time as yyyy-MM-dd HH_mm_ss, with underscores
                // in the time and the format's leading space trimmed, so runs a second or more
                // apart get distinct files; other platforms reuse one fixed name.
                string zipFileName = _platformInfo.CurrentPlatform == LorraVex.Platform.Platform.iOS ?
                    "HOBOconnectLogs-" + DateTime.Now.ToString(" yyyy-MM-dd HH_mm_ss").Trim() + ".zip"
                :   "HOBOconnectLogs.zip"; 

                // Written to the parent of the logs folder, outside the folder being zipped.
                var filename = System.IO.Path.Combine(System.IO.Directory.GetParent(defaultLogsFolder).FullName, zipFileName);
                
                // Notify that we are zipping the logs.
                _shareLogsWithTelnotroDialog.Message = AppResources.MessageCompressingLogs;
                _shareLogsWithTelnotroDialog.IsInderminate = true;
                _shareLogsWithTelnotroDialog.Description = string.Empty;
                GalraLio.AppMessenger.Publish(_shareLogsWithTelnotroDialog);

                // A false result, not an exception, leads to the error-logs message in the inner
                // else.
                isZippingSuccessful = await Bootstrapper.Container.GetInstance<IZipFileService>().ZipFileAsync(defaultLogsFolder, filename);
                await NavigationService.HideDialog();
                
                // Failures in this inner block reset the guard and are only logged, with no
                // message and no HideDialog, since the progress dialog was already hidden above.
                try
                {
                    if (isZippingSuccessful)
                    {

                        if (_platformInfo.CurrentPlatform == LorraVex.Platform.Platform.iOS)
                        {
                            INordeTorService ioAppService = LorraVex.NorsaFen.Current.GetInstance<INordeTorService>();
                            // Drops the first character of LogFolderName before creating that
                            // folder under the file service root.
                            var logFolderName = ioAppService.LogFolderName.Remove(0, 1);
                            _fileService.CreateFolder(logFolderName);
                            var destinationPath = Path.Combine(_fileService.GetRootFolderPath(), logFolderName);
                            // Copies the zip into that folder, overwriting a file with the same
                            // name.
                            _fileService.CopyFile(filename, destinationPath, true);
                            await DialogService.ShowMessage(AppResources.MessageTelnoTroLogs, 
                                string.Format(AppResources.MessageShareLogsWithTelnotro, zipFileName),
                                string.Empty,
                                AppResources.ButtonNameOk,
                                () => 
                                {
                                    ShouldEnableShareWithTelnotro = true;
                                });
                        }
                        else
                        {
                            // On other platforms the zip goes to the email service as an
                            // attachment to a fixed recipient, and the guard is reset once that
                            // call returns.
                            await Bootstrapper.Container.GetInstance<UI.Services.EmailService.IEmailService>().ComposeAndSendEmailWithAttachment("Telnotro log files",
                                "Hello,\n I am attaching the log files. \n Thanks.", 
                                filename, 
                                new string[] { "support@vendor.example" });
                            ShouldEnableShareWithTelnotro = true;
                        }
                    }
                    else
                    {
                        await DialogService.ShowMessage(AppResources.MessageTelnoTroLogs,
                                                    AppResources.MessageErrorLogs,
                                                    string.Empty,
                                                    AppResources.ButtonNameOk);
                        ShouldEnableShareWithTelnotro = true;
                    }
                }
                catch(System.Exception e)
                {
                    ShouldEnableShareWithTelnotro = true;
                    _logger.Error("SettingsViewModel.ShareLogsTapped: Failed to Share Logs  " + e.ToString());
                }
            }
            catch (System.Exception e)
            {
                // Reached for failures before or during zipping, including a missing folder; the
                // progress dialog is hidden before the message.
                _logger.Error("SettingsViewModel.ShareLogsTapped: Failed to Share Logs  " + e.ToString());
                await NavigationService.HideDialog();

                // A FileNotFoundException, such as the one CheckIfLogFolderExists throws, shows
                // the no-logs message; any other exception shows the generic error.
                if (e is FileNotFoundException)
                {
                    await DialogService.ShowMessage(AppResources.MessageTelnoTroLogs,
                                                AppResources.MessageNoLogsPresent,
                                                string.Empty,
                                                AppResources.ButtonNameOk);
                }
                else
                {
                    await DialogService.ShowMessage(AppResources.MessageTelnoTroLogs,
                                                AppResources.MessageErrorLogs,
                                                string.Empty,
                                                AppResources.ButtonNameOk);
                }
                ShouldEnableShareWithTelnotro = true;
            }
            finally
            {
                LorraVex.NorsaFen.Current.Logger.StartLogging();
            }
        }

        /// <summary>
        /// Only checks that the folder exists; an existing empty folder passes and is left to the
        /// zip service.
        /// </summary>
        private void CheckIfLogFolderExists(string logDirectory)
        {
            if (!Directory.Exists(logDirectory))
            {
                throw new FileNotFoundException("The source file for zipping was not found");
            }
        }
        
        /// <summary>
        /// Replaces the stored device list with an empty one and hides the my-devices entry;
        /// UpdateValues recomputes MyDevicesAvailable from that list.
        /// </summary>
        public void ResetMyDevicesTapped(object obj)
        {
            Preferences.ConnectedDevices = new List<Models.KnownDevice>();
            MyDevicesAvailable = false;
        }

        public void UpdateValues()
        {
            ApplicationLogger._LogInfo(this, "OnAppearing UpdateValues Called", "UpdateValues");
            // This must be cleared before the assignments below, or every guarded setter would
            // return and the view model would keep its defaults. Each assignment runs the full
            // setter, so UploadData records an analytics event, and notifies the upload service
            // when the value differs from the one the view model holds (the first call).
            isInitalising = false;
            Username = Preferences.Username;
            Password = Preferences.Password;
            UploadData = Preferences.UploadData;
            UploadInChunks = Preferences.UploadInChunks;
            UploadDataChunkSize = Preferences.UploadDataChunkSize;
            UploadType = (UPLOAD_TYPE)Preferences.UploadType; 
            WifiOnly = Preferences.WifiOnly;
            Units = Preferences.Units;

            // Each flag is assigned from a comparison, so only the one matching the stored
            // environment becomes true; for example, a stored DevelopmentRC makes
            // IsDevelopmentReleaseCandidate true and the other two false. On the first call that
            // change writes the same environment back and calls UpdateHobolinkEnvironment; later
            // calls with an unchanged flag do nothing.
            IsDevelopment = Preferences.CurrentEnvironment == (int)CloudEnvironment.Development;
            IsDevelopmentReleaseCandidate = Preferences.CurrentEnvironment == (int)CloudEnvironment.DevelopmentRC;
            IsProduction = Preferences.CurrentEnvironment == (int)CloudEnvironment.Production;

            // Set after Units, and its setter writes Preferences.Units back as 0 or 1, so a stored
            // value of 2 reads as not US and is stored again as 1.
            IsUs = Preferences.Units == 0;

            ShareDiagnosticsWithTelnotro = Preferences.ShareDiagnosticsWithTelnotro;

            // True when the stored device list has at least one entry.
            MyDevicesAvailable = Preferences.ConnectedDevices.Any();
            SetHoboLinkAccountStatusAndLogoutVisibility();
            // The check is async void, so UpdateValues returns before it completes.
            CheckPermissionStatusAndManageEnableLoggingSwitch();
        }

        /// <summary>
        /// Only Unknown and Restricted turn logging off here, stopping the logger without clearing
        /// logs; every other status leaves the logging settings as they are.
        /// </summary>
        private async void CheckPermissionStatusAndManageEnableLoggingSwitch()
        {
            // Resolves the permission service from the container rather than using
            // _permissionService.
            IPermissionService permissionService = Bootstrapper.Container.GetInstance<IPermissionService>();
            AppPermissionStatus storagePermission  = await permissionService.CurrentPermissionStatus(AppPermission.Storage);
           
            if (storagePermission == AppPermissionStatus.Unknown || storagePermission == AppPermissionStatus.Restricted)
            {
                isAnswerNegative = true;
                EnableLogging = false;
                NorsaFen.Current.Logger.StopLogging();
                IsShareLogsWithTelnotroButtonOn = false;
                ShouldEnableShareWithTelnotro = false;
            }
        }

        void AboutTapped(object obj)
        {
            NavigationService.NavigateToAsync<HelpAboutViewModel>();
        }

        /// <summary>
        /// Reloads from Preferences, so fields whose setters do not store, such as Username,
        /// Password and Units, return to stored values, while options already written by their
        /// setters keep their new values.
        /// </summary>
        void CancelTapped(object obj)
        {
            UpdateValues();
        }

        /// <summary>
        /// Only confirms; nothing is written here, because the setters store their own values.
        /// </summary>
        void SaveTapped(object obj)
        {
            DialogService.ShowMessage(AppResources.TitleApplicationSettings, AppResources.MessageSettingsSaved, string.Empty, AppResources.ButtonOK);
        }
        
        /// <summary>
        /// Each event is tagged with the settings page as its scene; nothing is recorded when the
        /// analytics service is null.
        /// </summary>
        void RecordEvent( string eventName)
        {
            _analyticService?.RecordEvent(eventName, new Dictionary<string, string> { { AnalyticsConstants.Scene, AnalyticsConstants.SettingsPageName } });
        }

        void ShowHoboAcountSetup(object obj)
        {
            // Passes this view model to the popup as its parameter.
            NavigationService.NavigateToAsync("HobolinkAccountPopup",DisplayType.Popup,this);
        }

        void CreateNewHLAccount(object obj)
        {
            string createURI = "https://www.cloudportal.example/new";
            // Opens the account-creation page in the device's browser.
            Device.OpenUri(new Uri(createURI));
        }

        /// <summary>
        /// Restores the stored credentials, discarding what was typed in the popup, then closes it.
        /// </summary>
        private async void CancelLogin(object obj)
        {
            Password = Preferences.Password;
            Username = Preferences.Username;
            await HideDialog();
        }

        /// <summary>
        /// Acts only on Yes. The upload and Wi-Fi preferences are cleared directly before the
        /// property setters run, because those setters return without storing while isInitalising
        /// is true; the stored and shown credentials are both emptied.
        /// </summary>
        async void Logout(object obj)
        {
            await DialogService.ShowMessage(AppResources.TitleLogout, AppResources.MessageLogout, string.Empty, AppResources.ButtonYes,
                      AppResources.ButtonNo, (choice) =>
                      {
                          if (choice)
                          {
                              LoginService.Logout();
                              _uploadReadoutService.ReadoutUploadFileService.IsUploadInProgress = false;
                              _uploadReadoutService.ReadoutUploadFileService.IsTimerRunning = false;
                              Preferences.Password = string.Empty;
                              Preferences.Username = string.Empty;
                              Username = string.Empty;
                              Password = string.Empty;
                              Preferences.UploadData = false;
                              Preferences.WifiOnly = false;
                              // If the uploadData field held true, this also tells the upload
                              // service that uploads are off.
                              UploadData = false;
                              WifiOnly = false;
                              SetHoboLinkAccountStatusAndLogoutVisibility();
                              LoginService.CurrentAccountStatus = AccountStatus.Inactive;
                              LoginService.HasLoggedIn = false;
                          }
                      });
        }

        /// <summary>
        /// Resolves UploadReadoutService from the container again rather than using the field, then
        /// calls ClearQueue on it.
        /// </summary>
        public void ClearBackgroundQueues(object parameter)
        {
            UploadReadoutService readoutFileService = Bootstrapper.Container.GetInstance<UploadReadoutService>();
            readoutFileService.ClearQueue();
        }

        /// <summary>
        /// Two paths. When the platform says a rationale should be shown, the user can only be sent
        /// to system settings, and onPermissionResult gets false. Otherwise the user can request
        /// access, and onPermissionResult gets true only when that request is granted, and false on
        /// Cancel or refusal.
        /// </summary>
        private async Task ManageStoragePermissionMessages(Action<bool> onPermissionResult)
        {
            bool shouldShowRationale = await _permissionService.ShouldShowRationale(AppPermission.Storage);
            if (shouldShowRationale)
            {
                await DialogService.ShowMessage(AppResources.LabelEnableLoggingQuestion, 
                                                       AppResources.MessageLoggingRationaleStoragePermissions,
                                                       string.Empty,
                                                       AppResources.ButtonOpenSettings,
                                                       AppResources.ButtonNameCancel,
                                                       (result) =>
                                                       {
                                                           if (result)
                                                                _platformService.OpenPermissionsSettings();
                                                       });
                // Called once the dialog call returns, whether or not settings were opened; a
                // permission granted there is not seen by this method.
                onPermissionResult(false);
                return;
            }
            await DialogService.ShowMessage(
                                    AppResources.LabelEnableLoggingQuestion, 
                                    AppResources.MessageLoggingGrantStoragePermissions, 
                                    string.Empty, 
                                    AppResources.ButtonTextGrantPermission,
                                    AppResources.ButtonNameCancel,
                                    async (result) =>
                                    {
                                        if (result)
                                        {
                                            // Awaited inside the dialog callback, so the result
                                            // reaches onPermissionResult only after the system
                                            // prompt closes.
                                            bool hasPermissionGiven = await _permissionService.RequestPermissionAsync(AppPermission.Storage);
                                            if (hasPermissionGiven)
                                            {
                                                onPermissionResult(hasPermissionGiven);
                                                return;
                                            }
                                        }
                                        onPermissionResult(false);
                                    });
        }
    }
}
