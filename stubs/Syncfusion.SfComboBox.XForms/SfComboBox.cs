// Stand-in for Syncfusion's XForms combo box (not served): SfComboBox on the Forms Picker, listing
// DataSource and showing each item by its DisplayMemberPath property.
using System.Collections;
using Xamarin.Forms;

namespace Syncfusion.XForms.ComboBox
{
    /// <summary>
    /// Unlike Syncfusion's combo box, which can take typed text and filter, this Forms Picker only
    /// lets the user pick an item.
    /// </summary>
    public class SfComboBox : Picker
    {
        public static readonly BindableProperty DataSourceProperty = BindableProperty.Create(nameof(DataSource), typeof(IEnumerable), typeof(SfComboBox), null,
            propertyChanged: (b, o, n) => ((SfComboBox)b).ItemsSource = n as IList ?? (n == null ? null : new System.Collections.Generic.List<object>(System.Linq.Enumerable.Cast<object>((IEnumerable)n))));

        public static readonly BindableProperty DisplayMemberPathProperty = BindableProperty.Create(nameof(DisplayMemberPath), typeof(string), typeof(SfComboBox), null,
            propertyChanged: (b, o, n) => ((SfComboBox)b).ItemDisplayBinding = string.IsNullOrEmpty((string)n) ? null : new Binding((string)n));

        public IEnumerable DataSource
        {
            get => (IEnumerable)GetValue(DataSourceProperty);
            set => SetValue(DataSourceProperty, value);
        }

        public string DisplayMemberPath
        {
            get => (string)GetValue(DisplayMemberPathProperty);
            set => SetValue(DisplayMemberPathProperty, value);
        }
    }
}
