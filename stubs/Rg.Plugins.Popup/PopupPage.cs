// Stand-in for Rg.Plugins.Popup (not served): the popup page. It is a ContentPage that
// PopupNavigation shows as a modal page over the running app's main page.
using System.Threading.Tasks;
using Rg.Plugins.Popup.Interfaces.Animations;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Pages
{
    public class PopupPage : ContentPage
    {
        /// <summary>Played by PopupNavigation when the page is shown and closed; null shows it at once.</summary>
        public IPopupAnimation Animation { get; set; }

        /// <summary>A tap on the background (SendBackgroundClick) closes the popup when true.</summary>
        public bool CloseWhenBackgroundIsClicked { get; set; } = true;

        public bool HasSystemPadding { get; set; } = true;

        /// <summary>Insets of the system bars; this machine has none.</summary>
        public Thickness SystemPadding { get; internal set; }

        public bool BackgroundInputTransparent { get; set; }

        public PopupPage()
        {
            BackgroundColor = Color.FromHex("#80000000");
        }

        protected virtual void OnAppearingAnimationEnd()
        {
        }

        protected virtual Task OnAppearingAnimationEndAsync()
        {
            return Task.CompletedTask;
        }

        internal async Task AppearingAnimationEnd()
        {
            OnAppearingAnimationEnd();
            await OnAppearingAnimationEndAsync();
        }

        /// <summary>Returning false lets the caller of SendBackButtonPressed close the popup.</summary>
        protected override bool OnBackButtonPressed()
        {
            return false;
        }

        protected virtual bool OnBackgroundClicked()
        {
            return CloseWhenBackgroundIsClicked;
        }

        /// <summary>Called by the platform when the area around the content is tapped.</summary>
        public async Task SendBackgroundClick()
        {
            if (!BackgroundInputTransparent && OnBackgroundClicked())
                await PopupNavigation.Instance.RemovePageAsync(this);
        }
    }
}
