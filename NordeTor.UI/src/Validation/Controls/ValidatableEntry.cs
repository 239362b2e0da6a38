/*
 * Wraps an Entry and a Label in a vertical StackLayout and ties the Entry's focus to the
 * validation state of the bound IValidatable. Focusing resets Context to valid with no errors, so
 * the message vanishes while the user types, and leaving the entry runs Validate. Only UpdateError
 * sets the label's visibility and text. It runs at construction and after each focus change, not
 * when Context or its errors change some other way.
 */
using Xamarin.Forms;

namespace NordeTor.UI.Validation.Controls
{
    /// <summary>
    /// Entry with its validation message below: focusing clears the errors of Context, leaving the
    /// entry validates it again; the first error is shown in ErrorStyle while Context is invalid.
    /// </summary>
    public class ValidatableEntry : ContentView
    {
        public static readonly BindableProperty ContextProperty = BindableProperty.Create(nameof(Context), typeof(IValidatable), typeof(ValidatableEntry), null, BindingMode.TwoWay);
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(ValidatableEntry), string.Empty, BindingMode.TwoWay);
        public static readonly BindableProperty ErrorStyleProperty = BindableProperty.Create(nameof(ErrorStyle), typeof(Style), typeof(ValidatableEntry), null);

        private readonly Label _errorLabel;

        public ValidatableEntry()
        {
            var entry = new Entry();
            // The binding's source is this control, not the BindingContext, so typed text flows
            // into Text and on through whatever Text is bound to.
            entry.SetBinding(Entry.TextProperty, new Binding(nameof(Text), BindingMode.TwoWay, source: this));
            entry.Focused += (sender, e) =>
            {
                if (Context == null)
                    return;
                Context.IsValid = true;
                Context.Errors.Clear();
                UpdateError();
            };
            entry.Unfocused += (sender, e) =>
            {
                Context?.Validate();
                UpdateError();
            };
            _errorLabel = new Label();
            _errorLabel.SetBinding(StyleProperty, new Binding(nameof(ErrorStyle), source: this));
            var layout = new StackLayout { Spacing = 2 };
            layout.Children.Add(entry);
            layout.Children.Add(_errorLabel);
            Content = layout;
            // Context is still null at this point, so the label starts hidden.
            UpdateError();
        }

        public IValidatable Context { get => (IValidatable)GetValue(ContextProperty); set => SetValue(ContextProperty, value); }
        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public Style ErrorStyle { get => (Style)GetValue(ErrorStyleProperty); set => SetValue(ErrorStyleProperty, value); }

        private void UpdateError()
        {
            // All four conditions must hold: an invalid Context with a null or empty Errors list
            // still leaves the label hidden.
            var hasError = Context != null && !Context.IsValid && Context.Errors != null && Context.Errors.Count > 0;
            _errorLabel.IsVisible = hasError;
            _errorLabel.Text = hasError ? Context.Errors[0] : string.Empty;
        }
    }
}
