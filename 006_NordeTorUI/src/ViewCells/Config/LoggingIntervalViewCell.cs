using System.Collections.Generic;
using LorraVex.Devices.Properties;
using NordeTor.UI.Popups;
using NordeTor.UI.ViewModels;
using NordeTor.UI.ViewModels.ConfigViewModels.MultipleLoggingIntervals;
using Xamarin.Forms;

namespace NordeTor.UI.ViewCells.Config
{
    /// <summary>
    /// The logging interval row. It holds the elements UICustomization.UpdateVisibilityOfControls
    /// looks up by name: the single interval, the list of intervals and the edit button; a tap
    /// on the row or the button opens the logging intervals popup.
    /// </summary>
    public class LoggingIntervalViewCell : BaseConfigViewCell
    {
        public LoggingIntervalViewCell(Dictionary<string, object> config, List<PropertyEntry> property) : base(config, property)
        {
            OpenPopupOnTap(OpenPopup);
        }

        static BasePopupPage OpenPopup(ConfigViewCellViewModel vm) => new MultipleLoggingIntervalPopup(vm);

        protected override View CreateValueView()
        {
            var single = new ContentView { Content = CreateValueLabel() };
            var multiple = CreateValueLabel();
            multiple.IsVisible = false;
            var edit = new Button { Text = "..." };
            edit.Clicked += async (s, e) =>
            {
                if (IsActive && ViewModel != null)
                    await Rg.Plugins.Popup.Extensions.NavigationExtension.PushPopupAsync(BaseViewModel.NavigationService.GetMainPage().Navigation, OpenPopup(ViewModel));
            };
            var editContainer = new ContentView { Content = edit, IsVisible = false };

            var container = new StackLayout { Orientation = StackOrientation.Horizontal, Children = { single, multiple, editContainer } };
            Xamarin.Forms.Internals.INameScope names = new Xamarin.Forms.Internals.NameScope();
            Xamarin.Forms.Internals.NameScope.SetNameScope(container, names);
            names.RegisterName("singleLoggingIntervalContainer", single);
            names.RegisterName("multipleLoggingIntervalConfigurationValue", multiple);
            names.RegisterName("editButtonContainer", editContainer);
            return container;
        }

        protected override ConfigViewCellViewModel CreateViewModel(Dictionary<string, object> config, List<PropertyEntry> property)
            => new MultipleLoggingIntervalConfigViewCellViewModel(config, property);
    }
}
