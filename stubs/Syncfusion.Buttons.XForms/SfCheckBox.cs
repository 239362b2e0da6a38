// Stand-in for Syncfusion's XForms buttons (not served): a check box with a text, made of a Forms
// CheckBox and Label, that raises StateChanged when its state changes.
using System;
using Xamarin.Forms;

namespace Syncfusion.XForms.Buttons
{
    public class StateChangedEventArgs : EventArgs
    {
        public StateChangedEventArgs(bool? isChecked)
        {
            IsChecked = isChecked;
        }

        public bool? IsChecked { get; }
    }

    public class SfCheckBox : ContentView
    {
        public static readonly BindableProperty IsCheckedProperty = BindableProperty.Create(nameof(IsChecked), typeof(bool?), typeof(SfCheckBox), false, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((SfCheckBox)b).OnStateChanged((bool?)n));

        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(SfCheckBox), null,
            propertyChanged: (b, o, n) => ((SfCheckBox)b)._label.Text = (string)n);

        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(SfCheckBox), Color.Default,
            propertyChanged: (b, o, n) => ((SfCheckBox)b)._label.TextColor = (Color)n);

        public static readonly BindableProperty CheckedColorProperty = BindableProperty.Create(nameof(CheckedColor), typeof(Color), typeof(SfCheckBox), Color.Default,
            propertyChanged: (b, o, n) => ((SfCheckBox)b).UpdateColor());

        public static readonly BindableProperty UncheckedColorProperty = BindableProperty.Create(nameof(UncheckedColor), typeof(Color), typeof(SfCheckBox), Color.Default,
            propertyChanged: (b, o, n) => ((SfCheckBox)b).UpdateColor());

        private readonly CheckBox _box = new CheckBox { VerticalOptions = LayoutOptions.Center };
        private readonly Label _label = new Label { VerticalOptions = LayoutOptions.Center };

        public event EventHandler<StateChangedEventArgs> StateChanged;

        public SfCheckBox()
        {
            // A tap writes only true or false back into IsChecked, so the box reaches null only
            // from code; Syncfusion's check box with IsThreeState set also reaches it by tapping.
            _box.CheckedChanged += (s, e) => IsChecked = e.Value;
            Content = new StackLayout { Orientation = StackOrientation.Horizontal, Children = { _box, _label } };
        }

        /// <summary>Null is the third, undetermined state; the box shows it unchecked.</summary>
        public bool? IsChecked
        {
            get => (bool?)GetValue(IsCheckedProperty);
            set => SetValue(IsCheckedProperty, value);
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }

        public Color CheckedColor
        {
            get => (Color)GetValue(CheckedColorProperty);
            set => SetValue(CheckedColorProperty, value);
        }

        public Color UncheckedColor
        {
            get => (Color)GetValue(UncheckedColorProperty);
            set => SetValue(UncheckedColorProperty, value);
        }

        private void OnStateChanged(bool? isChecked)
        {
            _box.IsChecked = isChecked == true;
            UpdateColor();
            StateChanged?.Invoke(this, new StateChangedEventArgs(isChecked));
        }

        private void UpdateColor()
        {
            _box.Color = IsChecked == true ? CheckedColor : UncheckedColor;
        }
    }
}
