/*
 * Switches the logging-interval controls of a ContentView between a single-interval layout and a
 * multiple-interval layout, based on the first property entry passed in.
 */
using LorraVex.Devices.Properties;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace NordeTor.UI.Utilities.DynamicUI
{
    public class UICustomization
    {
        public void UploadConfigurationCustomization(View view, List<PropertyEntry> propertyEntry)
        {
        }


        public void UpdateVisibilityOfControls(View view, List<PropertyEntry> propertyEntry)
        {
            // The view must be a ContentView, because any other View makes this cast throw before
            // the entry list is checked.
            var v = (Xamarin.Forms.ContentView)view;
            var content = v.Content;

            if (propertyEntry == null || !propertyEntry.Any()) return;


            // Only the first entry decides the layout. A name of LoggingInterval shows the single
            // container and hides the other two, and any other name does the reverse.
            var isSingleLoggingInterval = propertyEntry[0].PropertyName == "LoggingInterval";

            // The content must define all three names, since the results are used below without a
            // null check.
            var singleLoggingIntervalContainer = (Xamarin.Forms.VisualElement)content.FindByName("singleLoggingIntervalContainer");
            var multipleLoggingIntervalConfigurationValue = (Xamarin.Forms.VisualElement)content.FindByName("multipleLoggingIntervalConfigurationValue");
            var editButtonContainer = (Xamarin.Forms.VisualElement)content.FindByName("editButtonContainer");

            singleLoggingIntervalContainer.IsVisible = isSingleLoggingInterval;
            multipleLoggingIntervalConfigurationValue.IsVisible = !isSingleLoggingInterval;
            editButtonContainer.IsVisible = !isSingleLoggingInterval;

           
        }
    }
}
