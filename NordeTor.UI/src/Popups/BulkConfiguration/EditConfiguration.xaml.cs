using NordeTor.UI.Models.BulkConfiguration;
using NordeTor.UI.ViewModels.BulkConfiguration;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Popups.BulkConfiguration
{
    /// <summary>
    /// Edits one logger's configuration in a group. The navigation hands in an object with the
    /// DeviceSummary and Group properties; they reach the view model once it is bound.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditConfiguration : BasePopupPage
    {
        private readonly DeviceSummary _deviceSummary;
        private readonly ConfigurationGroup _group;

        public EditConfiguration(object parameter)
        {
            InitializeComponent();
            var type = parameter.GetType();
            _deviceSummary = type.GetProperty(nameof(DeviceSummary))?.GetValue(parameter) as DeviceSummary;
            _group = type.GetProperty("Group")?.GetValue(parameter) as ConfigurationGroup;
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            (BindingContext as EditConfigurationViewModel)?.Setup(_deviceSummary, _group);
        }
    }
}
