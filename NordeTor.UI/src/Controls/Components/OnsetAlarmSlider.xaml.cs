/*
 * Holds an alarm range as a low and a high value that must sit inside Min..Max, edited through two
 * text entries, two checkboxes and a range slider. Both values are kept in bindable properties.
 * Their getters replace out-of-range values with the nearer bound's side, and their setters accept
 * new values only when that side is enabled or editable. Each pass through either setter, and each
 * run of the two static change handlers, executes ValueUpdated with a (low, high) tuple. Entry
 * text is checked when the entry loses focus or is completed, and checkbox changes park a value at
 * its bound and restore it later.
 */
using System;
using System.Windows.Input;
using NordeTor.UI.Resources;
using Syncfusion.XForms.Buttons;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Controls.Components
{
    public partial class TelnotroAlarmSlider : ContentView
    {
        // The named parts of the view that InitializeComponent builds.
        private TelnotroAlarmSlider Self;
        private CheckBox lowcheckbox;
        private CheckBox highcheckbox;
        private Entry AlarmLowEntry;
        private Entry AlarmHighEntry;
        private TelnotroRangeSlider rangeslider;

        /// <summary>
        /// The values that the checkboxes remember while a side is switched off; both start at 0.
        /// </summary>
        private double _oldLowValue;
        private double _oldHighValue;

        public ICommand ValueUpdated
        {
            get { return (ICommand)GetValue(ValueUpdatedProperty); }
            set { SetValue(ValueUpdatedProperty, value); }
        }

        public bool IsLowEnabled
        {
            get { return (bool)GetValue(IsLowEnabledProperty); }
            set { SetValue(IsLowEnabledProperty, value); }
        }

        public bool IsLowEditable
        {
            get { return (bool)GetValue(IsLowEditableProperty); }
            set { SetValue(IsLowEditableProperty, value); }
        }

        public bool IsHighEnabled
        {
            get { return (bool)GetValue(IsHighEnabledProperty); }
            set { SetValue(IsHighEnabledProperty, value); }
        }
        
        public bool IsHighEditable
        {
            get { return (bool)GetValue(IsHighEditableProperty); }
            set { SetValue(IsHighEditableProperty, value); }
        }

        public double Min
        {
            get
            {
                return (double)GetValue(MinProperty);
            }
            set
            {
                SetValue(MinProperty, value);
                OnPropertyChanged("Min");
            }
        }

        public double Max
        {
            get
            {
                return (double)GetValue(MaxProperty);
            }
            set
            {
                SetValue(MaxProperty, value);
                OnPropertyChanged("Max");
            }
        }

        public string MinDesc
        {
            get
            {
                return (string)GetValue(MinDescProperty);
            }
            set
            {
                SetValue(MinDescProperty, value);
                OnPropertyChanged("MinDesc");
            }
        }

        public string MaxDesc
        {
            get
            {
                return (string)GetValue(MaxDescProperty);
            }
            set
            {
                SetValue(MaxDescProperty, value);
                OnPropertyChanged("MaxDesc");
            }
        }

        public string SecondaryMinDesc
        {
            get
            {
                return (string)GetValue(SecondaryMinDescProperty);
            }
            set
            {
                SetValue(SecondaryMinDescProperty, value);
                OnPropertyChanged("SecondaryMinDesc");
            }
        }

        public string SecondaryMaxDesc
        {
            get
            {
                return (string)GetValue(SecondaryMaxDescProperty);
            }
            set
            {
                SetValue(SecondaryMaxDescProperty, value);
                OnPropertyChanged("SecondaryMaxDesc");
            }
        }

        /// <summary>
        /// Sends the incoming low value together with the current HighValue, so a command always
        /// receives both ends of the range.
        /// </summary>
        private static void LowAlarmValueChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as TelnotroAlarmSlider).ValueUpdated?.Execute(new Tuple<double, double>((double)newValue, (bindable as TelnotroAlarmSlider).HighValue));
        }
        /// <summary>
        /// Reads through the clamp: with Min 0 and Max 100, a stored 150 or -5 is returned as 0
        /// (Min), while 40 is returned unchanged.
        /// </summary>
        public double LowValue
        {
            get
            {
                var a = (double)GetValue(LowValueProperty);
                if (a < Min || a > Max) return Min;
                else return a;
            }
            set
            {
                // When neither flag is set, the current clamped value is stored again and a change
                // is raised, so bound views show the old value instead of the rejected one.
                if (IsLowEnabled || IsLowEditable)
                    SetValue(LowValueProperty, value);
                else
                {
                    SetValue(LowValueProperty, LowValue);
                    OnPropertyChanged("LowValue");
                }
                // Runs on both branches, so ValueUpdated fires even when the new value was
                // refused.
                ValueUpdated?.Execute(new Tuple<double, double>(LowValue,HighValue));
            }
        }

        /// <summary>
        /// Mirror of LowAlarmValueChanged: the new high value is paired with the current LowValue.
        /// </summary>
        private static void HighAlarmValueChanged(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as TelnotroAlarmSlider).ValueUpdated?.Execute(new Tuple<double, double>((bindable as TelnotroAlarmSlider).LowValue, (double)newValue));
        }
        public double HighValue
        {
            get
            {
                var a = (double)GetValue(HighValueProperty);
                // Out-of-range stored values read as Max, the opposite bound from LowValue.
                if (a < Min || a > Max) return Max;
                else return a;
            }
            set
            {
                // Same acceptance rule as LowValue, using the high-side flags.
                if (IsHighEnabled || IsHighEditable)
                    SetValue(HighValueProperty, value);
                else {
                    SetValue(HighValueProperty, HighValue);
                    OnPropertyChanged("HighValue");
                }
                ValueUpdated?.Execute(new Tuple<double, double>(LowValue, HighValue));
            }
        }

        public bool IsSyncFusionSupported { get; set; }

        public TelnotroAlarmSlider()
        {
            // False on macOS and true on every other platform; set before InitializeComponent so
            // the value is already in place while the XAML is loaded.
            IsSyncFusionSupported = Device.RuntimePlatform == "macOS" ? false : true;
            InitializeComponent();
        }

        void AlarmLowEntry_Completed(System.Object sender, System.EventArgs e)
        {
            // Pressing Return commits the entry through the same checks as leaving the field.
            AlarmLowEntry_Unfocused(this, null);
        }

        void AlarmHighEntry_Completed(System.Object sender, System.EventArgs e)
        {
            AlarmHighEntry_Unfocused(this, null);
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
        }

        void AlarmLowEntry_Unfocused(object sender, FocusEventArgs e)
        {
            float lowValue;
            // Captured before any assignment so a rejected entry can restore it.
            var oldLowValue = LowValue; 
            bool isNumber = float.TryParse(AlarmLowEntry.Text, out lowValue);
            LowValue = lowValue;

            if (isNumber)
            {
                // With Min 0, Max 100 and HighValue 60: text "75" gives LowValue 60, "120" keeps
                // the old value, "30" is taken as 30, and unparsable text keeps the old value.
                if (lowValue < Min || lowValue > Max)
                    LowValue = oldLowValue;
                else if (!Double.IsNaN(HighValue) && lowValue > HighValue)
                    LowValue = HighValue;
                else
                    LowValue = lowValue;
            }
            else LowValue = oldLowValue;
        }

        void AlarmHighEntry_Unfocused(object sender, FocusEventArgs e)
        {
            float highValue;
            // Same steps as the low entry, except a value below LowValue is raised to LowValue.
            var oldHighValue = HighValue;
            bool isNumber = float.TryParse(AlarmHighEntry.Text, out highValue);
            HighValue = highValue;

            if (isNumber)
            {
                // With Min 0, Max 100 and LowValue 20: "10" gives HighValue 20, "150" keeps the
                // old value, "80" is taken as 80.
                if (highValue < Min || highValue > Max)
                    HighValue = oldHighValue;
                else if (!Double.IsNaN(LowValue) && highValue < LowValue)
                    HighValue = LowValue;
                else
                    HighValue = highValue;
            }
            else HighValue = oldHighValue;
        }

        void lowcheckbox_StateChanged(System.Object sender, System.EventArgs e)
        {
            // Reads the bound enabled flag, not the sender, so that flag must already reflect the
            // new checkbox state.
            var isEnable = IsLowEnabled;

            if (!isEnable)
            {
                // Not overwritten when the value already equals Min, so unchecking twice keeps the
                // earlier remembered value.
                if (!Min.Equals(LowValue))
                    _oldLowValue = LowValue;
                LowValue = Min;
            }
            else
            {
                // A remembered 0, which is also the field's starting value, is not restored, so
                // LowValue stays at Min.
                if (!_oldLowValue.Equals(0))
                    LowValue = _oldLowValue;
            }
        }

        void highcheckbox_StateChanged(System.Object sender, System.EventArgs e)
        {
            var isEnable = IsHighEnabled;

            // Unchecking parks HighValue at Max and remembers the previous value unless it already
            // equalled Max.
            if (!isEnable)
            {
                if (!Max.Equals(HighValue))
                    _oldHighValue = HighValue;
                HighValue = Max;
            }
            else
            {
                // As on the low side, a remembered 0 is skipped and HighValue stays where it is.
                if (!_oldHighValue.Equals(0))
                    HighValue = _oldHighValue;
            }
        }
    }
}
