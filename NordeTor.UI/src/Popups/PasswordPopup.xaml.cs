using System;
using System.Threading.Tasks;
using NordeTor.UI.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PasswordPopup
    {
        public PasswordPopup()
        {
            InitializeComponent();
        }

        /// <summary>Each opening starts from an empty field and the logger's current lock state.</summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            (BindingContext as PasswordViewModel)?.OnAppearing();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // Only a PasswordViewModel gets the focus hook; any other binding context leaves the
            // entry without automatic focus.
            if (BindingContext is PasswordViewModel passwordViewModel)
            {
                passwordViewModel.EntryKeyboardDelegate += () =>
                {
                    // If not on UI thread, will not do anything
                    Task.Run(async () =>
                    {
                        // The 0.5 s wait runs on a thread-pool thread, so the UI thread is not
                        // blocked meanwhile.
                        await Task.Delay(TimeSpan.FromSeconds(0.5));

                        // MUST go back to UI thread now
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            passwordEntry.Focus();
                        });
                    });
                };
            }
        }
    }
}
