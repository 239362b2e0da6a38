/*
 * Base popup for bottom-sheet style dialogs. The constructor sets a slide-from-bottom animation
 * and the iOS safe area, and stops a background tap from closing the popup. Each appearance
 * applies a resource style to the content layout and, on iOS, bottom padding. Subclasses pick the
 * style through ConfigurePopupStyle and can opt out of the padding through SkipBottomPadding. The
 * back button is deferred to the current page of the main navigation stack.
 */
using System;
using System.Threading.Tasks;
using LightInject;
using NordeTor.UI.Pages.DeploymentFiles;
using NordeTor.UI.Services.DialogService;
using NordeTor.UI.Services.NavigationService;
using NordeTor.UI.Utilities;
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Animations.Base;
using Rg.Plugins.Popup.Enums;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Application = Xamarin.Forms.Application;
using NavigationPage = Xamarin.Forms.NavigationPage;

namespace NordeTor.UI.Popups
{
    public class BasePopupPage: PopupPage
    {

        private Style _style;

        private bool _skipBottomPadding = false;

        public BasePopupPage()
        {
            _skipBottomPadding = false;

            Animation = new MoveAnimation
            {
                DurationIn = 400,
                DurationOut = 300,
                EasingIn = Easing.SinOut,
                EasingOut = Easing.SinIn,
                HasBackgroundAnimation = true,
                PositionIn = MoveAnimationOptions.Bottom,
                PositionOut = MoveAnimationOptions.Bottom
            };

            On<iOS>().SetUseSafeArea(true);

            if (Device.RuntimePlatform == Device.iOS)
            {
                HasSystemPadding = true;   
            }

            //Set CloseWhenBackgroundIsClicked to can deactivate with button
            CloseWhenBackgroundIsClicked = false;
        }

        /// <summary>
        /// An empty name falls back to the shared bottom-popup style. OnAppearing calls this with
        /// no argument, so only an override can pick another resource key.
        /// </summary>
        protected virtual void ConfigurePopupStyle(string styleName = "")
        {
            _style = string.IsNullOrEmpty(styleName) ?
                (Style)Application.Current.Resources["BottomPopupRootLayoutStyle"] :
                (Style)Application.Current.Resources[styleName];
        }

        /// <summary>
        /// Subclasses return true to keep iOS from overwriting their bottom padding.
        /// </summary>
        protected virtual bool SkipBottomPadding()
        {
            return false;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Runs on every appearance, so the style and padding are reapplied each time. Content
            // must be a Layout or the cast throws.
            ConfigurePopupStyle();
            var contentLayout = (Layout) Content;
            contentLayout.Style = _style;
            
            if (Device.RuntimePlatform == Device.iOS && !SkipBottomPadding())
            {
                // For example, a top inset of 44 gives 20 of bottom padding, and an inset of 20 or
                // less gives none. The new Thickness replaces any padding the style set.
                var bottomPadding = this.SystemPadding.Top > 20 ? 20d : 0;
                contentLayout.Padding =
                    new Thickness(0, 0, 0, bottomPadding);
            }
        }

        protected virtual async Task HideCurrentDialog()
        {
            var dialogService = Bootstrapper.Container.GetInstance<IDialogService>();
            await dialogService.Hide();
        }

        /// <summary>
        /// If the navigation page's current page implements IBackButtonNavigationAwarePage, its
        /// ShouldNaivgateBack result is returned unchanged. Otherwise the popup's default handling
        /// applies.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            var mainPage = Xamarin.Forms.Application.Current.MainPage as NavigationPage;

            if (mainPage.CurrentPage is IBackButtonNavigationAwarePage)
            {

                return (mainPage.CurrentPage as IBackButtonNavigationAwarePage).ShouldNaivgateBack();
            }

            return base.OnBackButtonPressed();
        }
    }
}
