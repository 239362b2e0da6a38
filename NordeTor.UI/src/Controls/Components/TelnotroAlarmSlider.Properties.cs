/*
 * Declares the bindable properties of an alarm slider with a low and a high threshold: an update
 * command, an enabled and an editable flag for each threshold, a range with four description
 * strings, and the two threshold values. Only LowValue and HighValue register change callbacks;
 * every other property is stored with no callback.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Controls.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TelnotroAlarmSlider : ContentView
    {
        /// <summary>
        /// Holds an ICommand that defaults to null. It is one-way, so the control reads it from the
        /// binding source and never writes it back.
        /// </summary>
        public static readonly BindableProperty ValueUpdatedProperty = BindableProperty.Create(propertyName: "ValueUpdated", returnType: typeof(System.Windows.Input.ICommand), declaringType: typeof(TelnotroAlarmSlider), defaultValue: default(System.Windows.Input.ICommand), propertyChanged: null, defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// Two-way, so a change to this flag made on the control is pushed back to the bound
        /// source. The editable flag below is one-way, and both default to true.
        /// </summary>
        public static readonly BindableProperty IsLowEnabledProperty = BindableProperty.Create(propertyName: "IsLowEnabled", returnType: typeof(bool), declaringType: typeof(TelnotroAlarmSlider), defaultValue: true, propertyChanged: null, defaultBindingMode: BindingMode.TwoWay);
        public static readonly BindableProperty IsLowEditableProperty = BindableProperty.Create(propertyName: "IsLowEditable", returnType: typeof(bool), declaringType: typeof(TelnotroAlarmSlider), defaultValue: true, propertyChanged: null, defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// Follows the same pattern as the low pair: the enabled flag is two-way, the editable flag
        /// is one-way, and both are true by default.
        /// </summary>
        public static readonly BindableProperty IsHighEnabledProperty = BindableProperty.Create(propertyName: "IsHighEnabled", returnType: typeof(bool), declaringType: typeof(TelnotroAlarmSlider), defaultValue: true, propertyChanged: null, defaultBindingMode: BindingMode.TwoWay);
        public static readonly BindableProperty IsHighEditableProperty = BindableProperty.Create(propertyName: "IsHighEditable", returnType: typeof(bool), declaringType: typeof(TelnotroAlarmSlider), defaultValue: true, propertyChanged: null, defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// The range limits default to negative and positive infinity, so a slider with nothing
        /// bound has an unbounded range rather than zero to zero.
        /// </summary>
        public static readonly BindableProperty MinProperty = BindableProperty.Create(propertyName: "Min", returnType: typeof(double), declaringType: typeof(TelnotroAlarmSlider), defaultValue: double.NegativeInfinity, propertyChanged: null, defaultBindingMode: BindingMode.OneWay);
        public static readonly BindableProperty MaxProperty = BindableProperty.Create(propertyName: "Max", returnType: typeof(double), declaringType: typeof(TelnotroAlarmSlider), defaultValue: double.PositiveInfinity, propertyChanged: null, defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// The four description strings default to an empty string rather than null.
        /// </summary>
        public static readonly BindableProperty MinDescProperty = BindableProperty.Create(propertyName: "MinDesc", returnType: typeof(string), declaringType: typeof(TelnotroAlarmSlider), defaultValue: "", propertyChanged: null, defaultBindingMode: BindingMode.OneWay);
        public static readonly BindableProperty MaxDescProperty = BindableProperty.Create(propertyName: "MaxDesc", returnType: typeof(string), declaringType: typeof(TelnotroAlarmSlider), defaultValue: "", propertyChanged: null, defaultBindingMode: BindingMode.OneWay);
        public static readonly BindableProperty SecondaryMinDescProperty = BindableProperty.Create(propertyName: "SecondaryMinDesc", returnType: typeof(string), declaringType: typeof(TelnotroAlarmSlider), defaultValue: "", propertyChanged: null, defaultBindingMode: BindingMode.OneWay);
        public static readonly BindableProperty SecondaryMaxDescProperty = BindableProperty.Create(propertyName: "SecondaryMaxDesc", returnType: typeof(string), declaringType: typeof(TelnotroAlarmSlider), defaultValue: "", propertyChanged: null, defaultBindingMode: BindingMode.OneWay);
        
        /// <summary>
        /// Starts at negative infinity and is two-way, so a threshold set on the control reaches
        /// the bound source. LowAlarmValueChanged runs when this value changes.
        /// </summary>
        public static readonly BindableProperty LowValueProperty = BindableProperty.Create(propertyName: "LowValue", returnType: typeof(double), declaringType: typeof(TelnotroAlarmSlider), defaultValue: double.NegativeInfinity, propertyChanged: LowAlarmValueChanged, defaultBindingMode: BindingMode.TwoWay);
        /// <summary>
        /// Mirrors LowValue at the positive end. HighAlarmValueChanged runs when this value
        /// changes.
        /// </summary>
        public static readonly BindableProperty HighValueProperty = BindableProperty.Create(propertyName: "HighValue", returnType: typeof(double), declaringType: typeof(TelnotroAlarmSlider), defaultValue: double.PositiveInfinity, propertyChanged: HighAlarmValueChanged, defaultBindingMode: BindingMode.TwoWay);
    }

}
