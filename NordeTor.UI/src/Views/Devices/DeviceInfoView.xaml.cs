/*
 * Code-behind for a rounded-corner view that builds its compiled XAML content and exposes one
 * bindable boolean, IsInList, which defaults to false.
 */
using System.Runtime.CompilerServices;
using LightInject;
using NordeTor.UI.Controls;
using NordeTor.UI.Controls.Components;
using NordeTor.UI.ViewModels.Devices;
using PubSub;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace NordeTor.UI.Views.Devices
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeviceInfoView : TelnotroRoundedCornerView
    {
        public DeviceInfoView()
        {
            // Builds the XAML-defined children, so named elements exist only after this call.
            InitializeComponent();
        }

        /// <summary>
        /// Registering it as a BindableProperty lets XAML styles or data bindings set IsInList, and
        /// an unset view reads false.
        /// </summary>
        public static readonly BindableProperty IsInListProperty = BindableProperty.Create(nameof(IsInList), typeof(bool), typeof(DeviceInfoView), false);
        public bool IsInList
        {
            get => (bool)GetValue(IsInListProperty);
            set => SetValue(IsInListProperty, value);
        }
	}
}
