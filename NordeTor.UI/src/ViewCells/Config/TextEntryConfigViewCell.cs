/*
 * Edits a text setting in place. The Entry shows ConfigurationValue, is capped at the view model's
 * MaxLength, and passes each change to TextEntryConfigViewCellViewModel.TextValueChanged.
 */
using System.Collections.Generic;
using LorraVex.Devices.Properties;
using NordeTor.UI.Popups;
using NordeTor.UI.ViewModels;
using NordeTor.UI.ViewModels.ConfigViewModels.MultipleLoggingIntervals;
using Xamarin.Forms;

namespace NordeTor.UI.ViewCells.Config
{
    /// <summary>A text setting edited in place; each edit is written to the logger.</summary>
    public class TextEntryConfigViewCell : BaseConfigViewCell
    {
        public TextEntryConfigViewCell(Dictionary<string, object> config, List<PropertyEntry> property) : base(config, property)
        {
        }

        protected override View CreateValueView()
        {
            var entry = new Entry { WidthRequest = 180, HorizontalTextAlignment = TextAlignment.End };
            entry.SetBinding(Entry.TextProperty, nameof(ConfigViewCellViewModel.ConfigurationValue));
            entry.SetBinding(InputView.MaxLengthProperty, nameof(TextEntryConfigViewCellViewModel.MaxLength));
            entry.TextChanged += (s, e) =>
            {
                // TextChanged also fires when a new view model's value arrives through the
                // binding. UpdateConfigAndPropertyEntry keeps IsActive false while it swaps the
                // BindingContext, so that text is not sent back as an edit. Null text is skipped
                // too.
                if (IsActive && e.NewTextValue != null)
                    (ViewModel as TextEntryConfigViewCellViewModel)?.TextValueChanged(e.NewTextValue);
            };
            return entry;
        }

        protected override ConfigViewCellViewModel CreateViewModel(Dictionary<string, object> config, List<PropertyEntry> property)
            => new TextEntryConfigViewCellViewModel(config, property);
    }
}
