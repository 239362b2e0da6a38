using System.Collections.Generic;
using LorraVex.Devices.Properties;
using NordeTor.UI.Popups;
using NordeTor.UI.ViewModels;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;

namespace NordeTor.UI.ViewCells.Config
{
    /// <summary>
    /// One row of the configuration page that UIFactory builds from a setting's config: a title
    /// on the left and the setting's value (or its editor) on the right. Its BindingContext is the
    /// setting's view model, made again from each new config and property entry when the row is
    /// reused. While the row is taken down or its view model is being replaced, edits in its
    /// controls are not passed on, so a reused row never writes the old setting's value.
    /// </summary>
    public abstract class BaseConfigViewCell : ContentView
    {
        protected BaseConfigViewCell(Dictionary<string, object> config, List<PropertyEntry> property)
        {
            var title = new Label { VerticalTextAlignment = TextAlignment.Center };
            title.SetDynamicResource(StyleProperty, "LabelConfigurationCellTitle");
            title.SetBinding(Label.TextProperty, nameof(ConfigViewCellViewModel.Title));

            var row = new Grid { Padding = new Thickness(15, 10), ColumnSpacing = 10 };
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            row.SetBinding(IsEnabledProperty, nameof(ConfigViewCellViewModel.IsEnabled));
            row.Children.Add(title, 0, 0);
            row.Children.Add(CreateValueView(), 1, 0);
            Content = row;

            UpdateConfigAndPropertyEntry(config, property);
        }

        /// <summary>False while the row is taken down or its view model is replaced.</summary>
        protected bool IsActive { get; private set; }

        protected ConfigViewCellViewModel ViewModel => BindingContext as ConfigViewCellViewModel;

        /// <summary>The control shown right of the title, bound to the view model.</summary>
        protected abstract View CreateValueView();

        protected abstract ConfigViewCellViewModel CreateViewModel(Dictionary<string, object> config, List<PropertyEntry> property);

        public void UpdateConfigAndPropertyEntry(Dictionary<string, object> config, List<PropertyEntry> property)
        {
            IsActive = false;
            BindingContext = CreateViewModel(config, property);
            IsActive = true;
        }

        public void TakeDown()
        {
            IsActive = false;
        }

        /// <summary>A label showing the view model's ConfigurationValue.</summary>
        protected static Label CreateValueLabel()
        {
            var value = new Label { HorizontalTextAlignment = TextAlignment.End, VerticalTextAlignment = TextAlignment.Center };
            value.SetBinding(Label.TextProperty, nameof(ConfigViewCellViewModel.ConfigurationValue));
            return value;
        }

        /// <summary>Makes a tap on the row open the popup that edits the setting.</summary>
        protected void OpenPopupOnTap(System.Func<ConfigViewCellViewModel, BasePopupPage> createPopup)
        {
            var tap = new TapGestureRecognizer();
            tap.Tapped += async (s, e) =>
            {
                if (IsActive && ViewModel != null)
                    await BaseViewModel.NavigationService.GetMainPage().Navigation.PushPopupAsync(createPopup(ViewModel));
            };
            GestureRecognizers.Add(tap);
        }
    }
}
