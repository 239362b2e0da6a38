using System.Threading.Tasks;
using System.Windows.Input;
using NordeTor.UI.Interfaces;
using NordeTor.UI.Resources;
using NordeTor.UI.Utilities;

namespace NordeTor.UI.ViewModels
{
    /// <summary>
    /// Contact information viewmodel.
    /// </summary>
    public class ContactInformationViewModel : BaseViewModel
    {

        #region Fields

        private readonly IPhoneDialerService _phoneDialerService;
        private readonly IPlatformService _platformService;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the phone number to open the phone dialer with.
        /// </summary>
        /// <value>The open phone dialer.</value>
        public ICommand OpenPhoneDialer { get; set; }

        /// <summary>
        /// Gets or sets the company URL.
        /// </summary>
        /// <value>The open company website.</value>
        public ICommand OpenCompanyWebsite { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="T:NordeTor.UI.ViewModels.ContactInformationViewModel"/> class.
        /// </summary>
        /// <param name="phoneDialerService">Phone dialer service.</param>
        /// <param name="platformService">Platform service.</param>
        public ContactInformationViewModel(IPhoneDialerService phoneDialerService, IPlatformService platformService)
        {
            _phoneDialerService = phoneDialerService;
            _platformService = platformService;
            // The command parameter is ignored. The number is always AppResources.LabelCallNumber.
            OpenPhoneDialer = new Command(ExecutePhoneDialer);
            // Opening the website is asynchronous, so it uses AsyncCommand and the platform call
            // is awaited.
            OpenCompanyWebsite = new AsyncCommand(ExecuteOpenWebsite);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Executes the open website.
        /// </summary>
        /// <returns>The open website.</returns>
        private async Task ExecuteOpenWebsite()
        {
            // The localized LabelWebsite string is passed unchanged as the URI, so its value
            // follows the current resources.
            await _platformService.OpenUriAsync(AppResources.LabelWebsite);
        }

        /// <summary>
        /// Executes the phone dialer.
        /// </summary>
        /// <param name="obj">Object.</param>
        private void ExecutePhoneDialer(object obj)
        {
            _phoneDialerService.DialNumber(AppResources.LabelCallNumber);
        }

        #endregion

    }
}
