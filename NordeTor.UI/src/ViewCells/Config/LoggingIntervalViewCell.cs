using System.Collections.Generic;
using LorraVex.Devices.Properties;
using NordeTor.UI.Controls.Components;
using NordeTor.UI.Popups;
using NordeTor.UI.ViewModels;
using NordeTor.UI.ViewModels.ConfigViewModels.MultipleLoggingIntervals;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;

namespace NordeTor.UI.ViewCells.Config
{
    /// <summary>
    /// The logging interval row. It holds the elements UICustomization.UpdateVisibilityOfControls
    /// looks up by name: the single interval (edited in place), the list of intervals and the edit
    /// button; the button, shown only for a list of intervals, opens the logging intervals popup.
    /// </summary>
    public class LoggingIntervalViewCell : BaseConfigViewCell
    {
        private View _single, _multiple, _editContainer;

        public LoggingIntervalViewCell(Dictionary<string, object> config, List<PropertyEntry> property) : base(config, property)
        {
            // UICustomization looks the elements up from the cell's Content.
            Xamarin.Forms.Internals.INameScope names = new Xamarin.Forms.Internals.NameScope();
            Xamarin.Forms.Internals.NameScope.SetNameScope(Content, names);
            names.RegisterName("singleLoggingIntervalContainer", _single);
            names.RegisterName("multipleLoggingIntervalConfigurationValue", _multiple);
            names.RegisterName("editButtonContainer", _editContainer);
        }

        protected override View CreateValueView()
        {
            // A logger with one interval has it edited in place.
            var picker = new TelnotroTimePicker { IsDaysVisible = false };
            picker.SetBinding(TelnotroTimePicker.TimeProperty, nameof(MultipleLoggingIntervalConfigViewCellViewModel.Interval));
            var single = new ContentView { Content = picker };
            var multiple = CreateValueLabel();
            multiple.IsVisible = false;
            var edit = new Button { Text = "..." };
            edit.Clicked += async (s, e) =>
            {
                if (IsActive && ViewModel != null)
                    await BaseViewModel.NavigationService.GetMainPage().Navigation.PushPopupAsync(new MultipleLoggingIntervalPopup(ViewModel));
            };
            var editContainer = new ContentView { Content = edit, IsVisible = false };

            _single = single;
            _multiple = multiple;
            _editContainer = editContainer;
            return new StackLayout { Orientation = StackOrientation.Horizontal, Children = { single, multiple, editContainer } };
        }

        protected override ConfigViewCellViewModel CreateViewModel(Dictionary<string, object> config, List<PropertyEntry> property)
            => new MultipleLoggingIntervalConfigViewCellViewModel(config, property);
    }
}
