/*
 * Shows a popup that pages a carousel through three water level pictures, each paired with a
 * localized caption, and hides itself when OK is clicked.
 */
using System;
using System.Collections.Generic;

using NordeTor.UI.Models.Options;
using NordeTor.UI.Resources;
using NordeTor.UI.Utilities;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WaterParameterInfoPopup : BasePopupPage
    {
        public WaterParameterInfoPopup()
        {
            // Must run before the ItemsSource assignment, since carouselView is created here from
            // the XAML.
            InitializeComponent();

            // Android images use a bare file name and other platforms an Assets path; Option
            // carries the image path and OptionKey the caption.
            var waterLevels = new List<OptionItem>
            {
                new OptionItem { Option = Device.RuntimePlatform == "Android" ? "waterlevel1.jpg" : "Assets/waterlevel1.jpg", OptionKey = AppResources.MessageWaterLevelBelowReferencePoint },
                new OptionItem { Option = Device.RuntimePlatform == "Android" ? "waterlevel2.jpg" : "Assets/waterlevel2.jpg", OptionKey = AppResources.MessageWaterLevelAboveReferencePoint },
                new OptionItem { Option = Device.RuntimePlatform == "Android" ? "waterlevel3.jpg" : "Assets/waterlevel3.jpg", OptionKey = AppResources.MessageHeightOfWaterAboveSensor }
            };

            carouselView.ItemsSource = waterLevels;
        }

        private void OnOkButtonClicked(object sender, EventArgs e)
        {
            CommandUtility.SafeFireAndForget(HideCurrentDialog(), null, true);
        }
    }
}
