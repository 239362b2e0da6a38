/*
 * Runs the base's length cut on each text change, then recomputes ValidationFailed from the text
 * left in the entry; the flag stays false until the first change.
 */
using Xamarin.Forms;

namespace NordeTor.UI.Behaviors
{
    /// <summary>
    /// Keeps a password entry within MaxLength characters and sets ValidationFailed (bindable, two
    /// way) while the text is shorter than MinLength.
    /// </summary>
    public class PasswordValidationBehavior : EntryLengthValidatorBehavior
    {
        public static readonly BindableProperty ValidationFailedProperty = BindableProperty.Create(nameof(ValidationFailed), typeof(bool),
            typeof(PasswordValidationBehavior), false, BindingMode.TwoWay);

        public int MinLength { get; set; }

        public bool ValidationFailed
        {
            get => (bool)GetValue(ValidationFailedProperty);
            set => SetValue(ValidationFailedProperty, value);
        }

        protected override void OnAttachedTo(Entry bindable)
        {
            base.OnAttachedTo(bindable);
            bindable.BindingContextChanged += OnEntryBindingContextChanged;
        }

        protected override void OnDetachingFrom(Entry bindable)
        {
            bindable.BindingContextChanged -= OnEntryBindingContextChanged;
            base.OnDetachingFrom(bindable);
        }

        private void OnEntryBindingContextChanged(object sender, System.EventArgs e)
        {
            // A behavior does not inherit its entry's binding context, so it is copied here;
            // without it a binding on ValidationFailed would have no source.
            BindingContext = ((Entry)sender).BindingContext;
        }

        protected override void OnEntryTextChanged(object sender, TextChangedEventArgs e)
        {
            base.OnEntryTextChanged(sender, e);
            // Reads the entry rather than e.NewTextValue because the base may have cut the text;
            // null text counts as 0, so with MinLength 8 both "abc" and empty text fail.
            var length = ((Entry)sender).Text?.Length ?? 0;
            ValidationFailed = length < MinLength;
        }
    }
}
