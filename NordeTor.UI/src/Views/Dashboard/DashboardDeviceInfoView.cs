using LightInject;
using NordeTor.BL.Interfaces;
using NordeTor.UI.Utilities;
using NordeTor.UI.ViewModels.Dashboard;
using Xamarin.Forms;

namespace NordeTor.UI.Views.Dashboard
{
    /// <summary>
    /// A logger in the sensor selector: its name and serial number, and one check box a channel
    /// that puts the channel on the widget being edited or takes it off.
    /// </summary>
    public class DashboardDeviceInfoView : ContentView
    {
        private readonly Label _title = new Label { FontAttributes = FontAttributes.Bold };
        private readonly StackLayout _channels = new StackLayout { Spacing = 2 };

        public DashboardDeviceInfoView()
        {
            Content = new StackLayout { Padding = 5, Children = { _title, _channels } };
        }

        private static SensorSelectorViewModel SelectorViewModel => Bootstrapper.Container.GetInstance<SensorSelectorViewModel>();

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            _channels.Children.Clear();
            if (!(BindingContext is IDeviceInfo deviceInfo) || deviceInfo.Device == null)
            {
                _title.Text = string.Empty;
                return;
            }

            _title.Text = string.IsNullOrEmpty(deviceInfo.DeviceName) ? deviceInfo.SerialNumber : $"{deviceInfo.DeviceName} ({deviceInfo.SerialNumber})";
            var viewModel = SelectorViewModel;
            foreach (var channel in viewModel.GetChannels(deviceInfo.Device))
            {
                var checkBox = new CheckBox { IsChecked = viewModel.IsChannelSelected(channel) };
                checkBox.CheckedChanged += (sender, e) =>
                {
                    // A widget that is full keeps its channels, so the box is cleared again.
                    if (!viewModel.OnChannelToggled(channel, e.Value))
                        checkBox.IsChecked = false;
                };
                _channels.Children.Add(new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Children = { checkBox, new Label { Text = channel.DisplayName, VerticalOptions = LayoutOptions.Center } }
                });
            }
        }
    }
}
