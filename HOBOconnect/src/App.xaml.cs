using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using LightInject;
using NordeTor.UI.Utilities;
using NordeTor.BL.Interfaces;
using NordeTor.BL.Messages;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using NordeTor.BL;
using NordeTor.UI.Resources;
using NordeTor.UI.Interfaces;
using NordeTor.UI.Services.LoginService;
using LorraVex.Cloud;
using NordeTor.UI.Services.PermissionService;
using System.Threading.Tasks;
using NordeTor.UI.Services.NavigationService;
using NordeTor.UI.ViewModels;
using NordeTor.UI.Services.DialogService;
using NordeTor.BL.Helpers;
using System.Collections.Generic;

namespace HOBOconnect
{
    public partial class App : Application
    {
        
        public static Theme AppTheme { get; set; }

        public App()
        {
            
            InitializeComponent();
            if (Preferences.EnableLogging)
                LorraVex.NorsaFen.Current.StartLogging();
            else
                LorraVex.NorsaFen.Current.StopLogging();

            LorraVex.NorsaFen.Current.UpdateAppUnits((LorraVex.SDKUnits)Preferences.Units);

            ApplicationLogger._LogInfo(this, "Application Started, v" + Bootstrapper.Container.GetInstance<IAppVersion>().GetVersion());



            NordeTor.UI.Themes.ThemeManager.LoadTheme();

#if true
            if (Device.RuntimePlatform == Device.iOS || Device.RuntimePlatform == Device.Android || Device.RuntimePlatform == Device.UWP)
            {
                var currentLocalize = Bootstrapper.Container.GetInstance<ILocalize>();
                var currentCultureInfo = currentLocalize.GetCurrentCultureInfo();
                AppResources.Culture = currentCultureInfo;
                currentLocalize.SetLocale(currentCultureInfo);
            }
#endif

            var navigationService = Bootstrapper.Container.GetInstance<INavigationService>();

            if (Device.RuntimePlatform == Device.UWP || Device.RuntimePlatform == "macOS")
            {
                var navigationPages = GetUWPTabPages();
                MainPage = navigationService.InitializeNavigation(navigationPages).GetMainPage();
            }
            else
            {
                var navigationPages = GetTabPages();
                MainPage = navigationService.InitializeNavigation(navigationPages).GetMainPage();
            }

            CommandUtility.SafeFireAndForget(CheckIfSystemWideFileSystemAccessIsRequired(), null, true);

            CommandUtility.SafeFireAndForget(ConnectHBLAccount(), null, true);
            GalraLio.AppMessenger.Subscribe<BluetoothStateChangedMessage>(OnBluetoothStateChanged);
        }

        private async Task CheckIfSystemWideFileSystemAccessIsRequired()
        {
            if (Device.RuntimePlatform == Device.UWP)
            {
                var fileService = Bootstrapper.Container.GetInstance<IFileService>();
                var hasBroadSystesWideAccess = await fileService.HasBroadSystemWideAccess();
                if (!hasBroadSystesWideAccess)
                {
                    try
                    {
                        var platformService = Bootstrapper.Container.GetInstance<IPlatformService>();
                        var rootFolderPath = platformService.GetRootOnsetDirectory();
                        ApplicationLogger._LogInfo(this, $"Root Folder Path : {rootFolderPath} and System Wide File System Access is {hasBroadSystesWideAccess}");
                    }
                    catch (Exception ex)
                    {
                        ApplicationLogger._LogError(this, "Exception Occured When Creating The Root Directory: " + ex.Message);
                        await RequestForSystemWideFileSystemAccess();
                    }

                }

            }
        }

        private async Task RequestForSystemWideFileSystemAccess()
        {
            ApplicationLogger._LogInfo(this, "Requesting System Wide File System Access");
            var platformService = Bootstrapper.Container.GetInstance<IPlatformService>();
            var dialogService = Bootstrapper.Container.GetInstance<IDialogService>();
            await dialogService.ShowMessage(
                AppResources.TitlePermissionRequired,
                AppResources.MessageHoboConnectStoragePermission,
                String.Empty,
                AppResources.ButtonNameOk,
                async () =>
                {
                    await platformService.OpenFileSystemSettings();
                });
        }


        private void OnBluetoothStateChanged(BluetoothStateChangedMessage message)
        {
            if (message.IsBluetoothEnabled)
                return;

            BaseViewModel.NavigationService.JumpToSection(0);
        }

        protected override void OnStart()
        {
            ApplicationLogger._LogInfo(this, "Requesting App Permission");
            AppCenter.Start("android=<android-app-secret>;" +
                  "uwp=<uwp-app-secret>;" +
                  "ios=<ios-app-secret>;",
                  typeof(Analytics), typeof(Crashes));

            var permissionService = Bootstrapper.Container.GetInstance<IPermissionService>();
            CommandUtility.SafeFireAndForget(permissionService.RequestPermissionsAsync(
                                  AppPermission.BACKUP_RESTORE,
                                  AppPermission.MANAGE_EXTERNAL_STORAGE), null, true);

            if (Preferences.IsFirstLaunch)
                Preferences.IsFirstLaunch = false;

            base.OnStart();
        }

        public async Task ConnectHBLAccount()
        {
            var environment = (CloudEnvironment)Preferences.CurrentEnvironment;
            LorraVex.NorsaFen.Current.ChangeTelnotroEnvironmentAsync(environment, Preferences.CurrentEnvironmentBaseUrl);
            if (String.IsNullOrEmpty(Preferences.Username) || String.IsNullOrEmpty(Preferences.Password))
            {
                Preferences.RunCount++;

                return;
            }

            Preferences.RunCount++;
            var loginService = Bootstrapper.Container.GetInstance<HobolinkLoginService>();
            var result = await loginService.TryLoginToHobolinkAsync(Preferences.Username, Preferences.Password);

            if (result == CloudConnectionStatus.InvalidCredentials)
                await BaseViewModel.DialogService.ShowMessage(AppResources.MessageTitleInvalidCredentialsAppStart, AppResources.MessageInvalidCredentialsAppStart, "", AppResources.ButtonOK);

            else if (result == CloudConnectionStatus.NoInternetConnection)
                await BaseViewModel.DialogService.ShowMessage(AppResources.MessageNoInternetTitle, loginService.WarningMessage, "", AppResources.ButtonOK);

            ApplicationLogger._LogInfo(this, $"AuthenticationResult: {result}");
        }

        protected override void OnSleep()
        {
        }

        protected override void OnResume()
        {
        }

        private IList<NavigationTabPage> GetTabPages()
        {


            var fontIdentifier = (OnPlatform<string>)Current.Resources["Onset"];


            return new List<NavigationTabPage>
            {

                new NavigationTabPage()
                {
                    Page = typeof(HOBOconnect.Pages.MainPage),
                    ViewModel = typeof(HOBOconnect.ViewModels.MainViewModel),
                },

              new NavigationTabPage()
               {
                   Title = AppResources.MenuName_Decvices,
                   Page = typeof(NordeTor.UI.Pages.DevicesPage),
                   ViewModel = typeof(NordeTor.UI.ViewModels.Devices.DevicesViewModel),
					    Icon = new FontImageSource
                        {
                            FontFamily = fontIdentifier,
                            Glyph = "\uE937",
                        },

               }, new NavigationTabPage()
               {
                   Title = AppResources.MenuName_HOBOFileViewer,
                   Page = typeof(NordeTor.UI.Pages.HOBOFileViewerPage),
                   ViewModel = typeof(NordeTor.UI.ViewModels.HoboFileViewer.HOBOFileViewerViewModel),
                   Icon = new FontImageSource
                        {
                            FontFamily = fontIdentifier,
                            Glyph = "\uE924",
                       },
               },
                new NavigationTabPage()
               {
                   Title = AppResources.TitleDashboard,
                   Page = typeof(NordeTor.UI.Pages.DashboardsPage),
                   ViewModel = typeof(NordeTor.UI.ViewModels.Dashboard.DashboardViewModel),
					    Icon = new FontImageSource
                        {
                            FontFamily = fontIdentifier,
                            Glyph = "\uE956",
                        },
               },
               new NavigationTabPage()
               {
                   Title = AppResources.MenuName_Settings,
                   Page = typeof(NordeTor.UI.Pages.SettingsPage),
                   ViewModel = typeof(NordeTor.UI.ViewModels.Settings.SettingsViewModel),
					    Icon = new FontImageSource
                        {
                            FontFamily = fontIdentifier,
                            Glyph = "\uE949",
                        },
               },
			};
        }

        private IList<NavigationTabPage> GetUWPTabPages()
        {
            var fontIdentifier = (OnPlatform<string>)Current.Resources["Onset"];

            return new List<NavigationTabPage>
            {
                new NavigationTabPage()
                {
                    Title = AppResources.MenuName_Decvices,
                    Page = typeof(NordeTor.UI.Pages.DevicesPage),
                    ViewModel = typeof(NordeTor.UI.ViewModels.Devices.DevicesViewModel),
                        Icon = new FontImageSource
                        {
                            FontFamily = fontIdentifier,
                            Glyph = "\uE937",
                        },
                  IsSelected = true
                },
              new NavigationTabPage()
               {
                   Title = AppResources.MenuName_HOBOFileViewer,
                   Page = typeof(NordeTor.UI.Pages.HOBOFileViewerPage),
                   ViewModel = typeof(NordeTor.UI.ViewModels.HoboFileViewer.HOBOFileViewerViewModel),
                    Icon = new FontImageSource
                        {
                            FontFamily = fontIdentifier,
                            Glyph = "\uE924",
                        }
               },
                new NavigationTabPage()
               {
                   Title = AppResources.TitleDashboard,
                   Page = typeof(NordeTor.UI.Pages.DashboardsPage),
                   ViewModel = typeof(NordeTor.UI.ViewModels.Dashboard.DashboardViewModel),
                    Icon = new FontImageSource
                        {
                            FontFamily = fontIdentifier,
                            Glyph = "\uE956",
                        },
               },
               new NavigationTabPage()
               {
                   Title = AppResources.MenuName_Settings,
                   Page = typeof(NordeTor.UI.Pages.SettingsPage),
                   ViewModel = typeof(NordeTor.UI.ViewModels.Settings.SettingsViewModel),
                    Icon = new FontImageSource
                        {
                            FontFamily = fontIdentifier,
                            Glyph = "\uE949",
                        },
               },
			};
        }

    }
}
