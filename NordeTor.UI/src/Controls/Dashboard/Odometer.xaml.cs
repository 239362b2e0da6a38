/*
 * Displays one sensor channel as an odometer tile: its name, unit and latest value. Setting
 * ChartData copies ChannelName from the legend text, binds ChannelUnit to the chart data's Units
 * and attaches a handler to its ChartDataPoint collection. Each batch of added points then sets
 * ChannelValue on the UI thread from the last point in that batch. Replacing ChartData detaches
 * the stored handler from the previous collection before a new one is attached, so one collection
 * drives the tile at a time.
 */
using System;
using System.Collections.Specialized;
using System.Threading.Tasks;

using NordeTor.BL.Helpers;

using NordeTor.UI.Models;
using NordeTor.UI.Models.Chart;
using NordeTor.UI.Controls.Components;

using LorraVex.Sensors;
using LorraVex.HOBO;


using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NordeTor.UI.Controls.Dashboard
{
    public partial class Odometer : TelnotroRoundedCornerView
    {
        /// <summary>
        /// Assigning ChartData is how the tile gets its name, unit and value feed; see
        /// OnChartDataChanged.
        /// </summary>
        public static BindableProperty ChartDataProperty =
           BindableProperty.Create(
               propertyName: "ChartData",
               returnType: typeof(ChartData),
               declaringType: typeof(Odometer),
               defaultValue: null,
               defaultBindingMode: BindingMode.OneWay,
               propertyChanged: OnChartDataChanged);


        /// <summary>
        /// Shows "__" until a data point arrives; a later change of ChartData does not reset it.
        /// </summary>
        public static BindableProperty ChannelValueProperty =
            BindableProperty.Create(
                propertyName: "ChannelValue",
                returnType: typeof(string),
                declaringType: typeof(Odometer),
                defaultValue: "__",
                defaultBindingMode: BindingMode.OneWay);

        public static BindableProperty ChannelUnitProperty =
            BindableProperty.Create(
                propertyName: "ChannelUnit",
                returnType: typeof(string),
                declaringType: typeof(Odometer),
                defaultValue: null,
                defaultBindingMode: BindingMode.OneWay);

        public static BindableProperty ChannelNameProperty =
            BindableProperty.Create(
                propertyName: "ChannelName",
                returnType: typeof(string),
                declaringType: typeof(Odometer),
                defaultValue: null,
                defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// Holds the exact delegate added to the current collection so it can be removed again when
        /// ChartData changes; null means no collection is observed.
        /// </summary>
        NotifyCollectionChangedEventHandler chartDataPointsChangedHandler;

        public Odometer()
        {
            InitializeComponent();
        }

        public ChartData ChartData
        {
            get => (ChartData)GetValue(ChartDataProperty);
            set => SetValue(ChartDataProperty, value);
        }

        static void OnChartDataChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = bindable as Odometer;
            var newChartData = newValue as ChartData;

            // Unhooking comes before the null check below, so setting ChartData to null stops
            // value updates but leaves the last name, unit binding and value on screen.
            if (oldValue is ChartData oldChartData && control.chartDataPointsChangedHandler != null)
            {
                oldChartData.ChartDataPoint.CollectionChanged -= control.chartDataPointsChangedHandler;
                control.chartDataPointsChangedHandler = null;
            }

            if (newChartData == null) return;

            control.ChannelName = newChartData.LegendDisplayText;

            // Unlike ChannelName, which is copied once, the unit is bound with the chart data as
            // source and follows Units as far as ChartData raises change notifications.
            control.SetBinding(ChannelUnitProperty, new Binding { Path = "Units", Source = newChartData });

            control.chartDataPointsChangedHandler = (sender, args) =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    // Removals and resets carry no NewItems and leave the shown value unchanged.
                    if (args.NewItems == null || args.NewItems.Count <= 0) return;

                    int count = args.NewItems.Count;
                    // Only the last point of a batch is shown; when three points are added
                    // together, the first two never appear.
                    var lastPoint = args.NewItems[count - 1] as HOBOChartDataPoint;

                    // Example: 21.456 shows as "21.46", 3.0 as "3" and NaN as "--".
                    control.ChannelValue = double.IsNaN(lastPoint.value) ? "--" : lastPoint.value.ToString("0.##");
                });

            };
            newChartData.ChartDataPoint.CollectionChanged += control.chartDataPointsChangedHandler;
        }

        public string ChannelValue
        {
            get => (string)GetValue(ChannelValueProperty);
            set => SetValue(ChannelValueProperty, value);
        }

        public string ChannelUnit
        {
            get => (string)GetValue(ChannelUnitProperty);
            set => SetValue(ChannelUnitProperty, value);
        }

        public string ChannelName
        {
            get => (string)GetValue(ChannelNameProperty);
            set => SetValue(ChannelNameProperty, value);
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
        }
    }
}
