/*
 * Wraps a checkbox with an error display and drives a bound IValidatable context from the checked
 * state. Checking the box marks the context valid and empties its error list. Unchecking it runs
 * the context's own validation. The bindable properties carry the automation ids, the label text,
 * the context and three styles, all two-way, so a page can bind them. The context is the shared
 * state that the checked-changed handler writes to.
 */
using Xamarin.Forms;

namespace NordeTor.UI.Validation.Controls
{
    public partial class ValidatableCheckbox : ContentView
    {

        public static readonly BindableProperty CheckboxAutomationIdProperty = BindableProperty.Create(nameof(CheckboxAutomationId), typeof(string), typeof(ValidatableEntry), string.Empty, BindingMode.TwoWay);

        public static readonly BindableProperty ErrorLabelAutomationIdProperty = BindableProperty.Create(nameof(ErrorLabelAutomationId), typeof(string), typeof(ValidatableEntry), string.Empty, BindingMode.TwoWay);

        public static readonly BindableProperty CheckboxTextProperty = BindableProperty.Create(nameof(CheckboxText), typeof(string), typeof(ValidatableCheckbox), string.Empty, BindingMode.TwoWay);

        /// <summary>
        /// Null by default; with no context the box still toggles, but no validation state changes.
        /// </summary>
        public static readonly BindableProperty ContextProperty = BindableProperty.Create(nameof(Context), typeof(IValidatable), typeof(ValidatableCheckbox), null, BindingMode.TwoWay);

        /// <summary>
        /// The default style is looked up once, when the type's static fields are initialized, so
        /// Application.Current must exist and its resources must already hold an ErrorTextStyle
        /// entry before the first ValidatableCheckbox is created.
        /// </summary>
        public static readonly BindableProperty ErrorStyleProperty = BindableProperty.Create(nameof(ErrorStyle), typeof(Style), typeof(ValidatableCheckbox), (Style)Application.Current.Resources["ErrorTextStyle"], BindingMode.TwoWay);

        public static readonly BindableProperty CheckboxStyleProperty = BindableProperty.Create(nameof(CheckboxStyle), typeof(Style), typeof(ValidatableCheckbox), default(Style), BindingMode.TwoWay);

        public static readonly BindableProperty CheckboxTextStyleProperty = BindableProperty.Create(nameof(CheckboxTextStyle), typeof(Style), typeof(ValidatableCheckbox), default(Style), BindingMode.TwoWay);

        public string CheckboxAutomationId
        {
            set { SetValue(CheckboxAutomationIdProperty, value); }
            get { return (string)GetValue(CheckboxAutomationIdProperty); }
        }

        public string ErrorLabelAutomationId
        {
            set { SetValue(ErrorLabelAutomationIdProperty, value); }
            get { return (string)GetValue(ErrorLabelAutomationIdProperty); }
        }

        public string CheckboxText
        {
            set { SetValue(CheckboxTextProperty, value); }
            get { return (string)GetValue(CheckboxTextProperty); }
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

        public Style CheckboxStyle
        {
            get { return (Style)GetValue(CheckboxStyleProperty); }
            set { SetValue(CheckboxStyleProperty, value); }
        }

        public Style CheckboxTextStyle
        {
            get { return (Style)GetValue(CheckboxTextStyleProperty); }
            set { SetValue(CheckboxTextStyleProperty, value); }
        }

        public ValidatableCheckbox()
        {
            InitializeComponent();
        }

        void CheckBox_CheckedChanged(object sender, CheckedChangedEventArgs e)
        {
            // The sender is cast directly, so this handler must only be attached to a CheckBox's
            // CheckedChanged event.
            CheckBox box = (CheckBox)sender;
            // When checked, the requirement is treated as met without calling Validate: IsValid is
            // set and Errors cleared directly.
            if (box.IsChecked)
            {
                if (Context != null)
                {
                    Context.IsValid = true;
                    Context.Errors.Clear();
                }
            }
            else
            {
                // When unchecked, the context's own Validate decides the outcome, rather than
                // IsValid being forced to false here.
                if (Context != null)
                    Context.Validate();
            }
        }

    }
}
