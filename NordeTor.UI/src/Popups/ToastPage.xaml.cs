/*
 * Shows a coloured toast with a message and an icon that slides in from the top or bottom and
 * closes itself when a timer runs out. The constructor stores the position first because the move
 * animation depends on it. It then sets the colour and icon from the toast type and starts the
 * timer, whose elapsed handler stops it and hides the dialog.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using NordeTor.UI.Enums;
using NordeTor.UI.Services.DialogService;
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Enums;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Popups
{
    public partial class ToastPage : BasePopupPage
    {
        private readonly ToastPosition _toastPosition;

        /// <summary>
        /// Stopped on its first tick by OnTimerElapsed, so each toast hides once rather than on
        /// every interval.
        /// </summary>
        private readonly Timer _timer = new Timer();

        /// <summary>
        /// Default glyph and font resource key for each toast type, keyed by the enum name and used
        /// only when no explicit icon is passed.
        /// </summary>
        private Dictionary<string, (string Icon, string IconType)> _mapping = new Dictionary<string, (string Icon, string IconType)>()
        {
            { ToastType.Success.ToString(), ("\uF058", IconType.FontAwesome.ToString()) },
            { ToastType.Error.ToString(), ("\uF057", IconType.FontAwesome.ToString()) },
            { ToastType.Warning.ToString(), ("\uE951", IconType.Onset.ToString()) },
            { ToastType.Info.ToString(), ("\uF05A", IconType.FontAwesome.ToString()) }
        };

    public ToastPage(string message, 
            ToastType toastType, 
            ToastDuration toastDuration = ToastDuration.Medium, 
            string icon = "", 
            IconType iconType = IconType.FontAwesome,
            ToastPosition toastPosition = ToastPosition.Bottom) 
        {
            InitializeComponent();

            _toastPosition = toastPosition;
            ConfigureAnimation();
            container.CornerRadius = Device.RuntimePlatform == "iOS" ? 25 : 50;
            // Together with the non-transparent background set below, a tap outside the toast is
            // caught by the popup and dismisses it early.
            CloseWhenBackgroundIsClicked = true;
            labelMsg.Text = message;
            SetToastBackgroundColor(toastType);
            SetIcon(icon, iconType, toastType);

            _timer.Elapsed += OnTimerElapsed;
            // The duration's numeric value is read as seconds, so a value of 3 gives a 3000 ms
            // interval.
            _timer.Interval = (int)toastDuration * 1000;
            _timer.Start();
            BackgroundInputTransparent = false;
        }

        /// <summary>
        /// A non-empty icon uses the caller's glyph and the font resource named after iconType;
        /// otherwise both come from _mapping. The resource must be an OnPlatform&lt;string&gt;, or
        /// the cast throws.
        /// </summary>
        private void SetIcon(string icon, IconType iconType, ToastType toastType)
        {
            labelIcon.FontFamily = !string.IsNullOrEmpty(icon)
                ? (OnPlatform<string>) Application.Current.Resources[$"{iconType}"]
                : (OnPlatform<string>) Application.Current.Resources[$"{_mapping[toastType.ToString()].IconType}"];

            labelIcon.Text = !string.IsNullOrEmpty(icon) ? icon : _mapping[toastType.ToString()].Icon;
        }

        protected void ConfigureAnimation()
        {
            BackgroundColor = Color.Transparent;
            // The same edge is used for entering and leaving, so the toast slides back out where
            // it came in.
            MoveAnimationOptions options = _toastPosition == ToastPosition.Bottom
                ? MoveAnimationOptions.Bottom
                : MoveAnimationOptions.Top;

            Animation = new MoveAnimation
            {
                DurationIn = 400,
                DurationOut = 300,
                EasingIn = Easing.SinOut,
                EasingOut = Easing.SinIn,
                HasBackgroundAnimation = true,
                PositionIn = options,
                PositionOut = options
            };
        }

        /// <summary>
        /// Ignores the passed style name and chooses the root layout style from the toast position.
        /// </summary>
        protected override void ConfigurePopupStyle(string styleName = "")
        {
            base.ConfigurePopupStyle(_toastPosition == ToastPosition.Top
                ? "ToastTopPopupRootLayoutStyle"
                : "ToastBottomPopupRootLayoutStyle");
        }

        protected override bool SkipBottomPadding()
        {
            return true;
        }

        /// <summary>
        /// A type outside these four cases leaves the container colour as it was.
        /// </summary>
        private void SetToastBackgroundColor(ToastType toastType)
        {
            switch (toastType)
            {
                case ToastType.Success:
                    container.BackgroundColor = Color.FromHex("#51a351");
                    break;
                case ToastType.Error:
                    container.BackgroundColor = Color.FromHex("#bd362f");
                    break;
                case ToastType.Info:
                    container.BackgroundColor = Color.FromHex("#2f96b4");
                    break;
                case ToastType.Warning:
                    container.BackgroundColor = Color.FromHex("#f89406");
                    break;
            }
        }

        /// <summary>
        /// The timer raises this off the UI thread; async void lets it await the hide without
        /// blocking the timer.
        /// </summary>
        private async void OnTimerElapsed(object sender, ElapsedEventArgs e)
        {
            _timer.Stop();
            await HideCurrentDialog();
        }
    }
}
