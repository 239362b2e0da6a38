using System.Windows.Input;
using LightInject;
using LorraVex;
using LorraVex.Common;
using NordeTor.BL.Interfaces;
using NordeTor.UI.Utilities;

namespace NordeTor.UI.ViewModels
{
    /// <summary>The about page that the settings open: the app's name and version, and the ways to the contact and supported devices pages.</summary>
    public class HelpAboutViewModel : BaseViewModel
    {
        public HelpAboutViewModel()
        {
            var appVersion = Bootstrapper.Container.GetInstance<IAppVersion>();
            Version = $"{appVersion.GetVersion()} ({appVersion.GetBuild()})";
            ApplicationName = NorsaFen.Current.GetInstance<INordeTorService>().ApplicationName;
            ContactInformationCommand = new Command(obj => NavigationService.NavigateToAsync<ContactInformationViewModel>());
            SupportedDevicesCommand = new Command(obj => NavigationService.NavigateToAsync<SupportedDevicesViewModel>());
        }

        public string ApplicationName { get; }

        public string Version { get; }

        public ICommand ContactInformationCommand { get; }

        public ICommand SupportedDevicesCommand { get; }
    }
}
