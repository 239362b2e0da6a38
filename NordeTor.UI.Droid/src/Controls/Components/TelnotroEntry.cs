/*
 * Entry whose border look is held in four bindable properties, each backed by a static
 * BindableProperty and read and written through GetValue and SetValue, so styles, bindings and the
 * renderer all see one value.
 */
using Xamarin.Forms;

namespace NordeTor.Common
{
    /// <summary>
    /// Entry that can draw its own rounded border: background, border colour and width, and corner radius
    /// (CustomTelnotroEntryRenderer draws it).
    /// </summary>
    public class TelnotroEntry : Entry
    {
        /// <summary>
        /// On by default, so every such entry gets rounded corners unless this is turned off.
        /// </summary>
        public static readonly BindableProperty IsCurvedCornersEnabledProperty =
            BindableProperty.Create(nameof(IsCurvedCornersEnabled), typeof(bool), typeof(TelnotroEntry), true);

        /// <summary>
        /// The width is an int, so fractional border widths cannot be set.
        /// </summary>
        public static readonly BindableProperty BorderWidthProperty =
            BindableProperty.Create(nameof(BorderWidth), typeof(int), typeof(TelnotroEntry), 1);

        public static readonly BindableProperty BorderColorProperty =
            BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(TelnotroEntry), Color.Gray);

        /// <summary>
        /// The default has to be the double literal 6.0: an int 6 would not match typeof(double),
        /// and Create rejects a default of the wrong type.
        /// </summary>
        public static readonly BindableProperty CornerRadiusProperty =
            BindableProperty.Create(nameof(CornerRadius), typeof(double), typeof(TelnotroEntry), 6.0);

        public bool IsCurvedCornersEnabled
        {
            get => (bool)GetValue(IsCurvedCornersEnabledProperty);
            set => SetValue(IsCurvedCornersEnabledProperty, value);
        }

        public int BorderWidth
        {
            get => (int)GetValue(BorderWidthProperty);
            set => SetValue(BorderWidthProperty, value);
        }

        public Color BorderColor
        {
            get => (Color)GetValue(BorderColorProperty);
            set => SetValue(BorderColorProperty, value);
        }

        public double CornerRadius
        {
            get => (double)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }
    }
}
