/*
 * A view that draws nothing itself. Bindable properties carry the series, the events and the
 * display settings to the platform renderer, and four methods raise events that the renderer
 * listens to for one-off requests. Each method raises its event only when a handler is attached,
 * so a call made before the renderer subscribes, or after Dispose, is lost. Dispose clears those
 * handlers and sets both collections to null, so any later renderer must subscribe again.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using NordeTor.UI.EventArguments;
using NordeTor.UI.Models.Chart;
using Xamarin.Forms;

namespace NordeTor.UI.Controls.Chart
{
    /// <summary>
    /// Chart of data series (ChartDataSource) and events over time. The platform renderer draws it;
    /// the requests the view cannot express as properties (export, reset, clear, time zone) reach
    /// the renderer as events.
    /// </summary>
    public class XamSciChart : View, IDisposable
    {
        /// <summary>
        /// The series to draw, null by default; as an ObservableCollection, its adds and removes
        /// can be observed without replacing the property.
        /// </summary>
        public static readonly BindableProperty ChartDataSourceProperty = BindableProperty.Create(nameof(ChartDataSource), typeof(ObservableCollection<ChartData>), typeof(XamSciChart), null);
        /// <summary>
        /// Null by default, like the series.
        /// </summary>
        public static readonly BindableProperty EventsSourceProperty = BindableProperty.Create(nameof(EventsSource), typeof(ObservableCollection<Event>), typeof(XamSciChart), null);
        public static readonly BindableProperty EventsVisibleProperty = BindableProperty.Create(nameof(EventsVisible), typeof(bool), typeof(XamSciChart), true);
        public static readonly BindableProperty IsPrimaryAxisVisibleProperty = BindableProperty.Create(nameof(IsPrimaryAxisVisible), typeof(bool), typeof(XamSciChart), true);
        public static readonly BindableProperty IsPrimaryAxisTitleVisibleProperty = BindableProperty.Create(nameof(IsPrimaryAxisTitleVisible), typeof(bool), typeof(XamSciChart), false);
        /// <summary>
        /// A .NET custom format in which HH gives 24-hour hours, so five past two in the afternoon
        /// shows as "14:05:09".
        /// </summary>
        public static readonly BindableProperty PrimaryAxisTimeFormatProperty = BindableProperty.Create(nameof(PrimaryAxisTimeFormat), typeof(string), typeof(XamSciChart), "HH:mm:ss");
        public static readonly BindableProperty AxisTimeZoneTitleProperty = BindableProperty.Create(nameof(AxisTimeZoneTitle), typeof(string), typeof(XamSciChart), string.Empty);
        /// <summary>
        /// Off by default, as are zoom and suspension.
        /// </summary>
        public static readonly BindableProperty UseFlippedCoordinatesForYAxisProperty = BindableProperty.Create(nameof(UseFlippedCoordinatesForYAxis), typeof(bool), typeof(XamSciChart), false);
        public static readonly BindableProperty AllowZoomProperty = BindableProperty.Create(nameof(AllowZoom), typeof(bool), typeof(XamSciChart), false);
        public static readonly BindableProperty IsSuspendedProperty = BindableProperty.Create(nameof(IsSuspended), typeof(bool), typeof(XamSciChart), false);
        /// <summary>
        /// Both font sizes default to 0. Keep the int and float types in step with the getters,
        /// because their casts unbox and need exactly the stored type.
        /// </summary>
        public static readonly BindableProperty TickLableFontSizeProperty = BindableProperty.Create(nameof(TickLableFontSize), typeof(int), typeof(XamSciChart), 0);
        public static readonly BindableProperty AxisTitleFontSizeProperty = BindableProperty.Create(nameof(AxisTitleFontSize), typeof(float), typeof(XamSciChart), 0f);
        /// <summary>
        /// The chart never executes this command itself; it only holds it for whatever draws the
        /// chart.
        /// </summary>
        public static readonly BindableProperty OnInitalRenderingCompletedCommandProperty = BindableProperty.Create(nameof(OnInitalRenderingCompletedCommand), typeof(ICommand), typeof(XamSciChart), null);

        /// <summary>
        /// The argument is the chart name given to ExportImage.
        /// </summary>
        public event EventHandler<string> OnExportImage;
        public event EventHandler OnReset;
        /// <summary>
        /// Carries the source and target time zone ids given to UpdateTimezone.
        /// </summary>
        public event EventHandler<TimeZoneChangedEventArgs> OnUpdateTimezone;
        public event EventHandler OnClearChart;

        public ObservableCollection<ChartData> ChartDataSource { get => (ObservableCollection<ChartData>)GetValue(ChartDataSourceProperty); set => SetValue(ChartDataSourceProperty, value); }
        public ObservableCollection<Event> EventsSource { get => (ObservableCollection<Event>)GetValue(EventsSourceProperty); set => SetValue(EventsSourceProperty, value); }
        public bool EventsVisible { get => (bool)GetValue(EventsVisibleProperty); set => SetValue(EventsVisibleProperty, value); }
        public bool IsPrimaryAxisVisible { get => (bool)GetValue(IsPrimaryAxisVisibleProperty); set => SetValue(IsPrimaryAxisVisibleProperty, value); }
        public bool IsPrimaryAxisTitleVisible { get => (bool)GetValue(IsPrimaryAxisTitleVisibleProperty); set => SetValue(IsPrimaryAxisTitleVisibleProperty, value); }
        public string PrimaryAxisTimeFormat { get => (string)GetValue(PrimaryAxisTimeFormatProperty); set => SetValue(PrimaryAxisTimeFormatProperty, value); }
        public string AxisTimeZoneTitle { get => (string)GetValue(AxisTimeZoneTitleProperty); set => SetValue(AxisTimeZoneTitleProperty, value); }
        public bool UseFlippedCoordinatesForYAxis { get => (bool)GetValue(UseFlippedCoordinatesForYAxisProperty); set => SetValue(UseFlippedCoordinatesForYAxisProperty, value); }
        public bool AllowZoom { get => (bool)GetValue(AllowZoomProperty); set => SetValue(AllowZoomProperty, value); }
        public bool IsSuspended { get => (bool)GetValue(IsSuspendedProperty); set => SetValue(IsSuspendedProperty, value); }
        public int TickLableFontSize { get => (int)GetValue(TickLableFontSizeProperty); set => SetValue(TickLableFontSizeProperty, value); }
        public float AxisTitleFontSize { get => (float)GetValue(AxisTitleFontSizeProperty); set => SetValue(AxisTitleFontSizeProperty, value); }
        public ICommand OnInitalRenderingCompletedCommand { get => (ICommand)GetValue(OnInitalRenderingCompletedCommandProperty); set => SetValue(OnInitalRenderingCompletedCommandProperty, value); }

        /// <summary>Asks the renderer to save the chart as an image under this name.</summary>
        public void ExportImage(string chartName) => OnExportImage?.Invoke(this, chartName);

        public void Reset() => OnReset?.Invoke(this, EventArgs.Empty);

        /// <summary>
        /// The ids are passed on unchanged; nothing here checks that they name known time zones.
        /// </summary>
        public void UpdateTimezone(string sourceTimeZoneId, string targetTimeZoneId) => OnUpdateTimezone?.Invoke(this, new TimeZoneChangedEventArgs(sourceTimeZoneId, targetTimeZoneId));

        /// <summary>Asks the renderer to drop the points drawn so far.</summary>
        public void ClearChart() => OnClearChart?.Invoke(this, EventArgs.Empty);

        /// <summary>Lets go of the renderer's handlers and the data, so neither keeps the other alive.</summary>
        public void Dispose()
        {
            // Assigning null drops every handler, whoever added it; field-like events allow this
            // only inside the declaring class.
            OnExportImage = null;
            OnReset = null;
            OnUpdateTimezone = null;
            OnClearChart = null;
            // Setting through the bindable properties raises PropertyChanged for each, as any
            // other change of the source would.
            ChartDataSource = null;
            EventsSource = null;
        }
    }
}
