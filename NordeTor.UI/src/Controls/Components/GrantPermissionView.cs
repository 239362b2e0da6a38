/*
 * Builds a permission prompt in code: a title, a message label and two buttons stacked vertically,
 * where ShowRationale decides which message is shown and which button is visible. The buttons'
 * commands are bound to the view's own command properties, so the host supplies the behaviour by
 * setting or binding GrantPermissionCommand and OpenPermissionsCommand. UpdateState maps the state
 * properties onto the children in one place. It runs at construction, on ShowRationale changes
 * through the property callback, and on message changes through the PropertyChanged handler.
 */
using System.Windows.Input;
using NordeTor.UI.Resources;
using Xamarin.Forms;

namespace NordeTor.UI.Controls.Components
{
    /// <summary>
    /// Asks for a permission: the message and a grant button, or, once the user has refused and the
    /// platform wants a rationale (ShowRationale), the rationale and a button that opens the app's
    /// permission settings.
    /// </summary>
    public class GrantPermissionView : ContentView
    {
        public static readonly BindableProperty GrantPermissionCommandProperty = BindableProperty.Create(nameof(GrantPermissionCommand), typeof(ICommand), typeof(GrantPermissionView), null);
        public static readonly BindableProperty OpenPermissionsCommandProperty = BindableProperty.Create(nameof(OpenPermissionsCommand), typeof(ICommand), typeof(GrantPermissionView), null);
        public static readonly BindableProperty GrantPermissionMessageProperty = BindableProperty.Create(nameof(GrantPermissionMessage), typeof(string), typeof(GrantPermissionView), string.Empty);
        public static readonly BindableProperty RationaleMessageProperty = BindableProperty.Create(nameof(RationaleMessage), typeof(string), typeof(GrantPermissionView), string.Empty);
        /// <summary>
        /// This is the only property here with a change callback; the two message properties are
        /// followed by the PropertyChanged handler in the constructor instead.
        /// </summary>
        public static readonly BindableProperty ShowRationaleProperty = BindableProperty.Create(nameof(ShowRationale), typeof(bool), typeof(GrantPermissionView), false, propertyChanged: OnShowRationaleChanged);

        /// <summary>
        /// One label serves both modes; UpdateState swaps its text rather than switching between
        /// two labels.
        /// </summary>
        private readonly Label _message;
        private readonly Button _grantButton;
        private readonly Button _settingsButton;

        public GrantPermissionView()
        {
            Padding = new Thickness(20);
            var title = new Label { Text = AppResources.TitlePermissionRequired, FontAttributes = FontAttributes.Bold, HorizontalTextAlignment = TextAlignment.Center };
            // Dynamic resources follow the application resource dictionary, so a change of theme
            // recolours the text without rebuilding the view.
            title.SetDynamicResource(Label.TextColorProperty, "ColorTitleText");
            _message = new Label { HorizontalTextAlignment = TextAlignment.Center };
            _message.SetDynamicResource(Label.TextColorProperty, "ColorInfo");
            _grantButton = new Button { Text = AppResources.ButtonTextGrantPermission, AutomationId = "GrantPermissionButton" };
            // The source is this view, not the BindingContext, so the button tracks whatever
            // command is assigned to GrantPermissionCommand, even one set after construction.
            _grantButton.SetBinding(Button.CommandProperty, new Binding(nameof(GrantPermissionCommand), source: this));
            _grantButton.SetDynamicResource(StyleProperty, "ActionButtonStyle");
            _settingsButton = new Button { Text = AppResources.ButtonOpenSettings };
            _settingsButton.SetBinding(Button.CommandProperty, new Binding(nameof(OpenPermissionsCommand), source: this));
            _settingsButton.SetDynamicResource(StyleProperty, "ActionButtonStyle");

            var layout = new StackLayout { Spacing = 10 };
            layout.Children.Add(title);
            layout.Children.Add(_message);
            layout.Children.Add(_grantButton);
            layout.Children.Add(_settingsButton);
            Content = layout;
            // The message properties carry no change callback, so this handler is what carries
            // their changes to the label. Without it, a message set after construction would stay
            // hidden until ShowRationale changed.
            PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(GrantPermissionMessage) || e.PropertyName == nameof(RationaleMessage))
                    UpdateState();
            };
            // Default values raise no change callbacks, so this call sets the starting state:
            // grant mode, an empty message, the grant button shown and the settings button hidden.
            UpdateState();
        }

        public ICommand GrantPermissionCommand { get => (ICommand)GetValue(GrantPermissionCommandProperty); set => SetValue(GrantPermissionCommandProperty, value); }
        public ICommand OpenPermissionsCommand { get => (ICommand)GetValue(OpenPermissionsCommandProperty); set => SetValue(OpenPermissionsCommandProperty, value); }
        public string GrantPermissionMessage { get => (string)GetValue(GrantPermissionMessageProperty); set => SetValue(GrantPermissionMessageProperty, value); }
        public string RationaleMessage { get => (string)GetValue(RationaleMessageProperty); set => SetValue(RationaleMessageProperty, value); }
        public bool ShowRationale { get => (bool)GetValue(ShowRationaleProperty); set => SetValue(ShowRationaleProperty, value); }

        private static void OnShowRationaleChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((GrantPermissionView)bindable).UpdateState();
        }

        private void UpdateState()
        {
            // Example: with ShowRationale true the label shows RationaleMessage and only the
            // settings button is visible; the two buttons are never visible together.
            _message.Text = ShowRationale ? RationaleMessage : GrantPermissionMessage;
            _grantButton.IsVisible = !ShowRationale;
            _settingsButton.IsVisible = ShowRationale;
        }
    }
}
