using System.Linq;
using Xamarin.Forms;

namespace NordeTor.UI.Behaviors
{
    /// <summary>Characters an EntryValidationBehavior lets into its entry.</summary>
    public enum EntryType
    {
        None,
        Numeric,
        AlphaNumeric
    }

    /// <summary>
    /// Keeps an entry within MaxLength characters and, for a restricted EntryType, rejects text with
    /// characters that type does not allow (the previous text stays).
    /// </summary>
    public class EntryValidationBehavior : EntryLengthValidatorBehavior
    {
        public EntryType EntryType { get; set; }

        protected override void OnEntryTextChanged(object sender, TextChangedEventArgs e)
        {
            var entry = (Entry)sender;
            var text = e.NewTextValue ?? string.Empty;
            bool allowed = EntryType == EntryType.Numeric ? text.All(c => char.IsDigit(c) || c == '.' || c == '-')
                : EntryType == EntryType.AlphaNumeric ? text.All(char.IsLetterOrDigit)
                : true;
            if (!allowed)
            {
                entry.Text = e.OldTextValue;
                return;
            }
            base.OnEntryTextChanged(sender, e);
        }
    }
}
