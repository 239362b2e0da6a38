/*
 * Truncates the text on every change. Setting Text raises TextChanged again, but the cut text is
 * within the limit, so that second pass leaves it alone.
 */
using Xamarin.Forms;

namespace NordeTor.UI.Behaviors
{
    /// <summary>
    /// Cuts the entry's text back to MaxLength characters whenever it grows longer.
    /// </summary>
    public class EntryLengthValidatorBehavior : Behavior<Entry>
    {
        public int MaxLength { get; set; }

        protected override void OnAttachedTo(Entry bindable)
        {
            base.OnAttachedTo(bindable);
            bindable.TextChanged += OnEntryTextChanged;
        }

        protected override void OnDetachingFrom(Entry bindable)
        {
            bindable.TextChanged -= OnEntryTextChanged;
            base.OnDetachingFrom(bindable);
        }

        /// <summary>
        /// Virtual so that subclasses can check the text first and then call this for the cut.
        /// </summary>
        protected virtual void OnEntryTextChanged(object sender, TextChangedEventArgs e)
        {
            var entry = (Entry)sender;
            // A MaxLength of 0 or below means no limit; with MaxLength 5, pasting "abcdefgh"
            // leaves "abcde".
            if (MaxLength > 0 && e.NewTextValue != null && e.NewTextValue.Length > MaxLength)
            {
                entry.Text = e.NewTextValue.Substring(0, MaxLength);
            }
        }
    }
}
