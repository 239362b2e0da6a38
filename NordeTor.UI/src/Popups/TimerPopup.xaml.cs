/*
 * Declares a popup page derived from BasePopupPage whose constructors only build its layout from
 * the paired XAML.
 */
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using Xamarin.Forms.Xaml;


namespace NordeTor.UI.Popups
{
    public partial class TimerPopup : BasePopupPage
    {
        public TimerPopup()
        {
            // InitializeComponent loads the XAML-defined layout, so named elements exist only
            // after it runs.
            InitializeComponent();
        }

        public TimerPopup(Dictionary<string, Object> param)
        {
            InitializeComponent();
        }
    }
}
