using System.Windows.Input;
using Xamarin.Forms;

namespace NordeTor.UI.Views.Devices
{
    /// <summary>
    /// The device tile's part in bulk configuration: whether the list is in that mode, and the
    /// command a long press runs (it switches the list into the mode).
    /// </summary>
    public partial class DeviceInfoView
    {
        public static readonly BindableProperty IsInBulkConfigurationModeProperty = BindableProperty.Create(nameof(IsInBulkConfigurationMode), typeof(bool), typeof(DeviceInfoView), false);
        public static readonly BindableProperty OnLongPressCommandProperty = BindableProperty.Create(nameof(OnLongPressCommand), typeof(ICommand), typeof(DeviceInfoView), null);

        public bool IsInBulkConfigurationMode
        {
            get => (bool)GetValue(IsInBulkConfigurationModeProperty);
            set => SetValue(IsInBulkConfigurationModeProperty, value);
        }

        public ICommand OnLongPressCommand
        {
            get => (ICommand)GetValue(OnLongPressCommandProperty);
            set => SetValue(OnLongPressCommandProperty, value);
        }
    }
}
