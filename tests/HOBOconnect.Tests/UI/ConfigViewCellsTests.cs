/*
 * Checks that UIFactory builds the configuration page's logging-interval row from a config
 * dictionary and a property list. A LoggingIntervals entry holding an empty list of
 * DynamicProperty gives a LoggingIntervalViewCell bound to the multiple-interval view model. On
 * that cell the single-interval container is hidden, while the list value and its edit button
 * show.
 */
using System.Collections.Generic;
using LorraVex.Devices.Properties;
using NordeTor.UI.Utilities.DynamicUI;
using NordeTor.UI.ViewCells.Config;
using NordeTor.UI.ViewModels.ConfigViewModels.MultipleLoggingIntervals;
using Xamarin.Forms;
using Xunit;

namespace HOBOconnect.Tests.UI
{
    /// <summary>
    /// Tests in the same xUnit collection never run in parallel with each other.
    /// </summary>
    [Collection("Test collection for HOBOconnect.Tests.LorraVex.MockLoggerTests")]
    public class ConfigViewCellsTests
    {
        /// <summary>
        /// The configuration page's logging interval row is built by UIFactory and customised by
        /// name: for a list of intervals the list and its edit button show, the single interval
        /// does not.
        /// </summary>
        [Fact]
        public void A_logging_intervals_setting_gets_a_row_showing_the_list_and_its_edit_button()
        {
            UISession.Start();
            // Type picks the row to build, and CustomizationMethod names the method that sets
            // which controls are visible.
            var config = new Dictionary<string, object> { { "Type", "LoggingInterval" }, { "CustomizationMethod", "UpdateVisibilityOfControls" } };
            var entries = new List<PropertyEntry> { new PropertyEntry("LoggingIntervals", PROPERTY_CATEGORY.CONFIGURABLE, new PropertyValue(new List<DynamicProperty>())) };

            var row = Assert.IsType<LoggingIntervalViewCell>(UIFactory.GetView(config, entries));
            try
            {
                Assert.IsType<MultipleLoggingIntervalConfigViewCellViewModel>(row.BindingContext);
                // FindByName returns an object, so each control is cast to VisualElement before
                // IsVisible is read.
                Assert.False(((VisualElement)row.Content.FindByName("singleLoggingIntervalContainer")).IsVisible);
                Assert.True(((VisualElement)row.Content.FindByName("multipleLoggingIntervalConfigurationValue")).IsVisible);
                Assert.True(((VisualElement)row.Content.FindByName("editButtonContainer")).IsVisible);
            }
            finally
            {
                // The factory's cache is cleared in finally, so later tests build fresh cells even
                // after a failure here.
                UIFactory.InvalidateCache();
            }
        }
    }
}
