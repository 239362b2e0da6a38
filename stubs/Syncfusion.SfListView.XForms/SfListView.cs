// Stand-in for Syncfusion's XForms list view (not served): SfListView on the Forms ListView. Each
// item is a row of ItemSize height; the grid layout's span count is kept for the platform to use.
using Xamarin.Forms;

namespace Syncfusion.ListView.XForms
{
    public abstract class LayoutBase : BindableObject
    {
    }

    public class GridLayout : LayoutBase
    {
        public static readonly BindableProperty SpanCountProperty = BindableProperty.Create(nameof(SpanCount), typeof(int), typeof(GridLayout), 2);

        /// <summary>Items side by side in one row.</summary>
        public int SpanCount
        {
            get => (int)GetValue(SpanCountProperty);
            set => SetValue(SpanCountProperty, value);
        }
    }

    public class SfListView : Xamarin.Forms.ListView
    {
        public static readonly BindableProperty ItemSizeProperty = BindableProperty.Create(nameof(ItemSize), typeof(double), typeof(SfListView), 40d,
            propertyChanged: (b, o, n) => ((SfListView)b).RowHeight = (int)(double)n);

        public static readonly BindableProperty LayoutManagerProperty = BindableProperty.Create(nameof(LayoutManager), typeof(LayoutBase), typeof(SfListView), null);

        public SfListView()
        {
            RowHeight = (int)ItemSize;
        }

        /// <summary>Height of each item.</summary>
        public double ItemSize
        {
            get => (double)GetValue(ItemSizeProperty);
            set => SetValue(ItemSizeProperty, value);
        }

        public LayoutBase LayoutManager
        {
            get => (LayoutBase)GetValue(LayoutManagerProperty);
            set => SetValue(LayoutManagerProperty, value);
        }
    }
}
