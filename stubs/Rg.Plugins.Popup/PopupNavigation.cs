// Stand-in for Rg.Plugins.Popup (not served): keeps the stack of open popups and shows each one
// as a modal page on the navigation of Application.Current.MainPage.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Services
{
    public class PopupNavigation
    {
        private static readonly Lazy<PopupNavigation> _instance = new Lazy<PopupNavigation>(() => new PopupNavigation());

        private readonly List<PopupPage> _popupStack = new List<PopupPage>();

        public static PopupNavigation Instance => _instance.Value;

        /// <summary>The open popups, the most recent last.</summary>
        public IReadOnlyList<PopupPage> PopupStack { get { Prune(); return _popupStack.ToList(); } }

        /// <summary>A popup closed as a modal page (Back) leaves the stack too.</summary>
        private void Prune()
        {
            var modals = Application.Current?.MainPage?.Navigation.ModalStack;
            if (modals != null)
                _popupStack.RemoveAll(p => !modals.Contains(p));
        }

        private static INavigation AppNavigation
        {
            get
            {
                var mainPage = Application.Current?.MainPage
                    ?? throw new InvalidOperationException("A popup needs Application.Current.MainPage.");
                return mainPage.Navigation;
            }
        }

        public async Task PushAsync(PopupPage page, bool animate = true)
        {
            Prune();
            if (_popupStack.Contains(page))
                throw new InvalidOperationException("The page is already open as a popup.");

            _popupStack.Add(page);
            // The package draws a popup in its own platform layer, outside Forms navigation. This
            // stub pushes the popup without animation onto the main page's modal stack, so it
            // shows up in Navigation.ModalStack, and Prune relies on that stack to notice popups
            // closed some other way.
            await AppNavigation.PushModalAsync(page, false);
            ((IPageController)page).SendAppearing();
            if (animate && page.Animation != null)
                await page.Animation.Appearing(page.Content, page);
            await page.AppearingAnimationEnd();
        }

        public Task PopAsync(bool animate = true)
        {
            Prune();
            if (_popupStack.Count == 0)
                throw new IndexOutOfRangeException("No popup page is open.");
            return RemovePageAsync(_popupStack[_popupStack.Count - 1], animate);
        }

        public async Task PopAllAsync(bool animate = true)
        {
            while (_popupStack.Count > 0)
                await PopAsync(animate);
        }

        public async Task RemovePageAsync(PopupPage page, bool animate = true)
        {
            if (!_popupStack.Remove(page))
                return;

            if (animate && page.Animation != null)
                await page.Animation.Disappearing(page.Content, page);

            var navigation = AppNavigation;
            if (navigation.ModalStack.LastOrDefault() == page)
                await navigation.PopModalAsync(false);
            ((IPageController)page).SendDisappearing();
        }
    }
}
