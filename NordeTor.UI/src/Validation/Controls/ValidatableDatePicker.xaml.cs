/*
 * Wraps a date picker with an error display and ties validation to focus. Gaining focus clears the
 * bound IValidatable's errors and marks it valid, so no stale message shows while the user picks.
 * Losing focus runs the context's Validate to set the result. The bindable properties expose the
 * automation ids, the context and two styles as two-way bindings.
 */
using Xamarin.Forms;

namespace NordeTor.UI.Validation.Controls
{
    public partial class ValidatableDatePicker : ContentView
    {

        public static readonly BindableProperty DatePickerAutomationIdProperty = BindableProperty.Create(nameof(DatePickerAutomationId), typeof(string), typeof(ValidatableEntry), string.Empty, BindingMode.TwoWay);

        public static readonly BindableProperty ErrorLabelAutomationIdProperty = BindableProperty.Create(nameof(ErrorLabelAutomationId), typeof(string), typeof(ValidatableEntry), string.Empty, BindingMode.TwoWay);

        public static readonly BindableProperty ContextProperty = BindableProperty.Create(nameof(Context), typeof(IValidatable), typeof(ValidatableDatePicker), null, BindingMode.TwoWay);

        /// <summary>
        /// The default reads the ErrorTextStyle resource during static initialization, so that
        /// resource must be present before this type is first used.
        /// </summary>
        public static readonly BindableProperty ErrorStyleProperty = BindableProperty.Create(nameof(ErrorStyle), typeof(Style), typeof(ValidatableEntry), (Style)Application.Current.Resources["ErrorTextStyle"], BindingMode.TwoWay);

        public static readonly BindableProperty DatePickerStyleProperty = BindableProperty.Create(nameof(DatePickerStyle), typeof(Style), typeof(ValidatableEntry), default(Style), BindingMode.TwoWay);

        public string DatePickerAutomationId
        {
            set { SetValue(DatePickerAutomationIdProperty, value); }
            get { return (string)GetValue(DatePickerAutomationIdProperty); }
        }

        public string ErrorLabelAutomationId
        {
            set { SetValue(ErrorLabelAutomationIdProperty, value); }
            get { return (string)GetValue(ErrorLabelAutomationIdProperty); }
        }

        public IValidatable Context
        {
            get { return (IValidatable)GetValue(ContextProperty); }
            set { SetValue(ContextProperty, value); }
        }

        public Style ErrorStyle
        {
            get { return (Style)GetValue(ErrorStyleProperty); }
            set { SetValue(ErrorStyleProperty, value); }
        }

        public Style DatePickerStyle
        {
            get { return (Style)GetValue(DatePickerStyleProperty); }
            set { SetValue(DatePickerStyleProperty, value); }
        }

        public ValidatableDatePicker()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Resets state without validating; when the context is null, both focus handlers do
        /// nothing.
        /// </summary>
        void DatePicker_Focused(object sender, FocusEventArgs e)
        {
            if (Context != null)
            {
                Context.IsValid = true;
                Context.Errors.Clear();
            }
        }

        /// <summary>
        /// Validation happens only here, on leaving the picker, so errors appear once the user is
        /// done rather than while the picker is focused.
        /// </summary>
        void DatePicker_Unfocused(object sender, FocusEventArgs e)
        {
            if (Context != null)
                Context.Validate();
        }
    }
}
