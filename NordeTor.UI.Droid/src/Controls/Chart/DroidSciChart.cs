/*
 * Hosts a SciChart surface inside an Android LinearLayout and turns a collection of ChartData
 * channels into a time-based line chart, with one shared date X axis and one numeric Y axis per
 * GroupId. Assigning ChartDataSource rebuilds the surface and then, on the main thread, adds an
 * axis and a FastLineSeries for each channel. Later Add, Remove and Reset notifications from that
 * collection keep a private copy and the surface in step. Handlers attached to each channel react
 * to visibility, title and color changes, and collapse a group's axis once none of its series is
 * visible. Alarm bands, event annotations, zoom and rollover modifiers, time-zone updates and PNG
 * export are added to the same surface. SetAlarmBand, font sizes and grid color only affect axes
 * and series created after they are set.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Widget;
using NordeTor.BL.Interfaces;
using NordeTor.BL.Messages;
using NordeTor.UI.Droid;
using NordeTor.UI.EventArguments;
using NordeTor.UI.Models.Chart;
using NordeTor.UI.Themes;
using NordeTor.UI.Utilities;
using LorraVex.HOBO;
using SciChart.Charting.Model.DataSeries;
using SciChart.Charting.Modifiers;
using SciChart.Charting.Visuals;
using SciChart.Charting.Visuals.Annotations;
using SciChart.Charting.Visuals.Axes;
using SciChart.Charting.Visuals.RenderableSeries;
using SciChart.Charting.Visuals.RenderableSeries.HitTest;
using SciChart.Charting.Visuals.Rendering;
using SciChart.Core.Framework;
using SciChart.Data.Model;
using SciChart.Drawing.Canvas;
using SciChart.Drawing.Common;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Color = Android.Graphics.Color;
using Path = System.IO.Path;
using View = Android.Views.View;

namespace NordeTor.UI.Droid.Controls.Chart
{
    /// <summary>
    /// Implements IUpdateSuspender by forwarding to the inner SciChartSurface. Each constructor
    /// runs Initialize, so a surface with an empty primary axis exists before any property is
    /// assigned.
    /// </summary>
    public class DroidSciChart : LinearLayout, IUpdateSuspender
    {
        /// <summary>
        /// Backing value for IsPrimaryAxisVisible. It is false during construction, so the first
        /// primary axis is built collapsed until the property is set.
        /// </summary>
        bool _isPrimaryAxisVisible;

        public bool IsMinorTickVisible { get; set; } = true;

        /// <summary>
        /// Default pattern for the date axis labels. PrimaryAxisTimeFormat ignores null or empty
        /// values, so the axis always has a non-empty pattern.
        /// </summary>
        string _primaryAxisTimeFormat ="MM/dd/yyyy HH:mm:ss";

        string _primaryAxisTitle = "Time";

        /// <summary>
        /// Date X axis currently on the surface. Initialize replaces it each time it runs, and the
        /// visibility and title setters update this instance directly.
        /// </summary>
        DateAxis _primaryAxis;

        /// <summary>
        /// Private copy of the caller's channels, updated from the caller's collection
        /// notifications. GetChartRangeBounds and AddAlarmBandSeries read their points from this
        /// copy.
        /// </summary>
        ObservableCollection<ChartData> _chartData;

        /// <summary>
        /// Caller's collection that ChartDataCollectionChanged is subscribed to. It is kept so the
        /// handler can be detached when a new source is assigned.
        /// </summary>
        ObservableCollection<ChartData> _chartDataOrigin;

        /// <summary>
        /// Events drawn as annotations. Setting EventSource only stores them; they are drawn when
        /// EventsVisible is set to true.
        /// </summary>
        ObservableCollection<Event> _eventSource;

        public float AxisTitleFontSize { get; set; } = 12;

        /// <summary>
        /// Despite its name, this is the tick label font size in sp, passed to every FontStyle used
        /// for tick labels.
        /// </summary>
        public int TickLableStyle { get; set; } = 10;

        /// <summary>
        /// Grid line color for axes created later. The theme methods overwrite it whenever the
        /// surface style is applied.
        /// </summary>
        public Color GridLineColor { get; set; } = new Color(200, 201, 172);

        private const string AnnotationsYAxisId = "annotationsAxisId";
        /// <summary>
        /// Serializes AddYAxisAndSeriesByChartData, so an axis lookup and its creation are not
        /// interleaved with another addition.
        /// </summary>
        private readonly object _syncLock = new object();

        /// <summary>
        /// Prefix joined to a GroupId or to the annotations id by GenerateYAxisID to form Y axis
        /// ids.
        /// </summary>
        private const string _yAxisId = "yAxis_";

        private SciChartSurface _surface;

        private bool _eventVisible = false;
        private bool _allowZoom;

        /// <summary>
        /// Title and tick label colors for the primary axis. SetChartSurfaceStyle sets them before
        /// AddPrimaryAxis reads them.
        /// </summary>
        private Color _primaryAxisLabelColor;
        private Color _tickLabelColor;

        /// <summary>
        /// Fixed id shared by the primary axis, every line series, alarm band and annotation, so
        /// all of them use the same X axis.
        /// </summary>
        private const string xAxisId = "xAxis";

        private bool isPrimaryAxisTitleVisible;

        public DroidSciChart(Context context) : base(context)
        {
            // Inflates the layout and builds an empty surface with a primary axis; see Initialize.
            Initialize();
        }

        public DroidSciChart(Context context, IAttributeSet attributeSet) : base(context, attributeSet)
        {
            Initialize();
        }

        public DroidSciChart(Context context, IAttributeSet attributeSet, int defStyleAttr) : base(context,
            attributeSet, defStyleAttr)
        {
            Initialize();
        }

        /// <summary>
        /// Set by Dispose. Callbacks posted to the main thread check it so they do not touch a
        /// disposed view.
        /// </summary>
        bool IsDisposed
        {
            get;
            set;
        }

        protected override void Dispose(bool disposing)
        {
            // Marked before the base disposal so callbacks that run later see the flag and return
            // early.
            IsDisposed = true;
            base.Dispose(disposing);
        }

        private SciChartSurface ChartSurface => _surface;

        public bool IsPrimaryAxisVisible
        {
            get => _isPrimaryAxisVisible;
            set
            {
                // The value is stored even when there is no axis yet; AddPrimaryAxis reads it when
                // the axis is next created.
                _isPrimaryAxisVisible = value;
                if (_primaryAxis != null)
                {
                    _primaryAxis.Visibility = _isPrimaryAxisVisible ? Visibility.Visible : Visibility.Collapsed;
                }
            }
        }

        public bool IsPrimaryAxisTitleVisible
        {
            get => isPrimaryAxisTitleVisible;
            set
            {
                // Setting false clears the title of the existing axis. Setting true leaves the
                // current title unchanged; it shows again only after PrimaryAxisTitle or
                // ChangeTitleOfXAxis sets text, or after the axis is rebuilt.
                isPrimaryAxisTitleVisible = value;
                if (_primaryAxis != null)
                {
                    if (isPrimaryAxisTitleVisible)
                    { return; }
                    _primaryAxis.AxisTitle = string.Empty;
                }
            }
        }

        public bool IsChartLegendsVisible { get; set; }

        /// <summary>
        /// Passed to AddYAxis and AddYAxisWithAlarmRange, but neither of them applies it to the
        /// axes they build.
        /// </summary>
        public bool UseFlippedCoordinatesForYAxis { get; set; }

        /// <summary>
        /// Command to execute when chart rendering is completed, this is useful if chart is busy but we
        /// desire to scroll to a particular point.
        ///  </summary>
        public ICommand OnInitalRenderingCompletedCommand { get; set; }

        private bool _overrideThemeStyle;
        public bool OverrideThemeStyle { get => _overrideThemeStyle; set => _overrideThemeStyle = value; }

        /// <summary>
        /// True replaces every chart modifier with the zoom and pan group and then adds a rollover
        /// group. False changes nothing, so modifiers added earlier stay in place.
        /// </summary>
        public bool AllowZoom
        {
            get => _allowZoom;
            set
            {
                _allowZoom = value;
                if (_allowZoom)
                {
                    // AddChartModifiers clears the modifier list first, so a legend added by
                    // InitializeSeries before this point is removed as well.
                    AddChartModifiers(ChartSurface);
                    AddRollOverModifier(ChartSurface);
                }
            }
        }

        public string PrimaryAxisTitle { 
            get => _primaryAxisTitle; 
            set 
            {
                _primaryAxisTitle = value;
                // ChangeTitleOfXAxis ignores null or empty titles, so setting an empty string
                // stores the value but leaves the axis title as it was.
                ChangeTitleOfXAxis(_primaryAxisTitle);
            } 
        }

        public string PrimaryAxisTimeFormat 
        { 
            get => _primaryAxisTimeFormat; 
            set 
            {
                // Null or empty is ignored, and the previous pattern stays.
                if (string.IsNullOrEmpty(value)) { return; }
                _primaryAxisTimeFormat = value;
                SetTimeFormatForPrimaryAxis(_primaryAxisTimeFormat);
            } 
        }

        /// <summary>
        /// Applies the pattern to the axis found by id. Before a surface exists, only the stored
        /// field changes, and AddPrimaryAxis uses it later.
        /// </summary>
        private void SetTimeFormatForPrimaryAxis(string timeFormat)
        {
            var axis = GetPrimaryAxis(ChartSurface);
            if (axis == null)
            { return; }
            axis.TextFormatting = timeFormat;
        }

        /// <summary>
        /// Returns null when there is no surface, when no X axis has the id "xAxis", or when that
        /// axis is not a DateAxis.
        /// </summary>
        private DateAxis GetPrimaryAxis(SciChartSurface surface)
        {
            if (surface == null)
            {
                return null;
            }

            return surface.XAxes.GetAxisById(xAxisId) as DateAxis;
        }

       
        public ObservableCollection<ChartData> ChartDataSource
        {
            get => _chartData;
            set
            {
                // A null source is ignored, and the chart keeps its current content and
                // subscription.
                if (value == null)
                { return; }
                // Initialize clears the surface's axes and series, so each new source starts from
                // an empty chart.
                Initialize();
                // Detaches from the previous source so its later changes no longer reach this
                // chart.
                if (_chartDataOrigin != null)
                { _chartDataOrigin.CollectionChanged -= ChartDataCollectionChanged; }
                value.CollectionChanged += ChartDataCollectionChanged;
                _chartDataOrigin = value;
                // The copy holds the items present at assignment time. Later changes to the source
                // are mirrored through ChartDataCollectionChanged.
                _chartData = new ObservableCollection<ChartData>(value);
                // Axis and series creation runs later on the main thread. Code that reads the
                // surface right after assignment may still see an empty chart.
                Device.BeginInvokeOnMainThread(async() =>
                {
                    OnChartDataChanging();
                    // Null entries are skipped; every other channel gets or reuses the axis of its
                    // GroupId and adds its own series.
                    foreach (var data in _chartData)
                    {
                        if (data != null)
                        {
                            AddYAxisAndSeriesByChartData(data);
                        }
                    }
                    // Re-creates the render surface and zooms to the extents of the new series.
                    ResetSurface();
                });
            }
        }

        /// <summary>
        /// Removes Y axes, series, annotations and the annotation axis, but keeps the primary X
        /// axis.
        /// </summary>
        private void OnChartDataChanging()
        {
            ClearYAxesAndSeries();
        }

        /// <summary>
        /// Mirrors the source collection into _chartData and the surface. Only Add, Remove and
        /// Reset are handled; Replace and Move notifications are ignored.
        /// </summary>
        private void ChartDataCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (ChartData newlyAddedItem in e.NewItems)
                {
                    // Stops at the first added item seen after disposal; items before it are
                    // already queued.
                    if (IsDisposed)
                    { return; }
                        
                        // Each added item is posted separately to the main thread, and an
                        // exception raised while adding it is ignored.
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            try
                            {
                                _chartData.Add(newlyAddedItem);
                                AddYAxisAndSeriesByChartData(newlyAddedItem);
                            }
                            catch (Exception)
                            {
                            }
                        });
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                // Removal runs directly on the notifying thread, not posted like Add and Reset.
                foreach (ChartData data in e.OldItems)
                {
                   _chartData.Remove(data);
                   RequestRemoveYAxisAndSeriesByChartData(data);
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                // Reset clears the private copy and the surface without re-reading the source, so
                // the chart stays empty until items are added again.
                Device.BeginInvokeOnMainThread(() =>
                {
                    if (IsDisposed)
                    { return; }
                    _chartData.Clear();
                    OnChartDataChanging();
                    ResetSurface();
                });
            }
        }

        /// <summary>
        /// Creates or reuses the Y axis for the channel's GroupId, hooks its property changes and
        /// adds its line series. The channel's OppositePosition puts the axis on the right,
        /// otherwise on the left.
        /// </summary>
        private void AddYAxisAndSeriesByChartData(ChartData chartData)
        {
            lock(_syncLock)
            { 
                if (IsDisposed)
                { return; }
                var axisAlignment = chartData.OppositePosition ? AxisAlignment.Right : AxisAlignment.Left;
                IAxis yAxis;
                // With alarm bands on, the axis range is fixed to the data and alarm bounds padded
                // by the offset. Example: values 2 to 8, low alarm 1 and high alarm 9 give bounds
                // 1 and 9, an offset of 0.8 and a range of 0.2 to 9.8.
                if (_isAlarmBandVisible)
                {
                    GetChartRangeBounds(out var min, out var max, out var offsetValue);
                    yAxis = AddYAxisWithAlarmRange(ChartSurface,
                        chartData.Title,
                        chartData.GroupId.ToString(),
                        chartData.Color.ToAndroid(),
                        axisAlignment,
                        UseFlippedCoordinatesForYAxis, chartData.IsYAxisVisible, min-offsetValue, max+offsetValue);
                }
                else
                {
                    yAxis = AddYAxis(ChartSurface,
                        chartData.Title,
                        chartData.GroupId.ToString(),
                        chartData.Color.ToAndroid(),
                        axisAlignment,
                        UseFlippedCoordinatesForYAxis, chartData.IsYAxisVisible);
                }
                //Listen for visibility changes
                RegisterChartDataPropertyChange(chartData, yAxis);
                // Checked again because disposal can happen while the axis is being built.
                if (IsDisposed)
                { return; }
                InitializeSeries(ChartSurface, chartData);
            }
        }

        /// <summary>
        /// Removes the series whose DeviceSN and Tag match the channel, and removes the group's
        /// axis only when no other series shares its GroupId.
        /// </summary>
        private void RequestRemoveYAxisAndSeriesByChartData(ChartData chartData)
        {
            string axisIdToRemove =  GenerateYAxisID(chartData.GroupId.ToString());
            var renderableSeries = ChartSurface.RenderableSeries.Where(s => 
            s is FastLineSeries && (s as FastLineSeries).ChartData.GroupId.Equals(chartData.GroupId));
            // Counted before the removal, so a count above one means another series of the same
            // group remains. Example: two series in group 3 keep "yAxis_3"; a single one removes
            // it.
            var needToKeepThisAxis = renderableSeries.Count() > 1;
            var seriesToRemove = renderableSeries.FirstOrDefault(s =>
             ((s as FastLineSeries).ChartData.DeviceSN.Equals(chartData.DeviceSN)) && ((s as FastLineSeries).ChartData.Tag.Equals(chartData.Tag)));
            (seriesToRemove as FastLineSeries)?.TakeDown();
            ChartSurface.RenderableSeries.Remove(seriesToRemove);
            if (needToKeepThisAxis)
            { return; }
            var requestedAxisToClear = ChartSurface.YAxes.FirstOrDefault(a => a.AxisId.Equals(axisIdToRemove));
            ChartSurface.YAxes.Remove(requestedAxisToClear);
            // Reset only after an axis is removed; removing just a series leaves the zoom
            // unchanged.
            ResetSurface();
        }

        /// <summary>
        /// Subscribes a handler that stays attached to the channel, so the matching axis and series
        /// follow later changes to Visible, Title and Color.
        /// </summary>
        private void RegisterChartDataPropertyChange(ChartData chartData, IAxis yAxis)
        {
            chartData.PropertyChanged += ((sender, args) =>
            {
                if (IsDisposed)
                { return; }
                if (args.PropertyName.Equals("Visible"))
                {
                    Device.BeginInvokeOnMainThread(() => {
                        if (IsDisposed)
                        { return; }
                        ManageVisibilityChangeRequestForTheYAxis(chartData, chartData.Visible, yAxis);
                        // A new render surface is assigned before ResetSurface so the chart is
                        // redrawn after the visibility change.
                        _surface.RenderSurface = new RenderSurface(Context);
                        ResetSurface();
                    });
                }
                // The title change runs on the thread that raised PropertyChanged and writes to
                // the group's axis, which may be shared by several channels.
                if (args.PropertyName.Equals("Title"))
                {
                    (ChartSurface.YAxes.GetAxisById(GenerateYAxisID(chartData.GroupId.ToString()))
                       as NumericAxis).AxisTitle = chartData.Title;
                }
                if (args.PropertyName.Equals("Color"))
                {
                    // The series is found by Tag alone, so the first FastLineSeries with that Tag
                    // receives the new stroke color.
                    var chartSeries = _surface.RenderableSeries.FirstOrDefault(s => s is FastLineSeries
                                                                                 && (s as FastLineSeries).ChartData.Tag.Equals(chartData.Tag));
                    if (chartSeries != null)
                    {
                        (chartSeries as FastLineSeries)?.SetSeriesStrokeColor(chartData.Color.ToAndroid());
                    }
                }
            });
        }

        /// <summary>
        /// Shows or collapses a Y axis for a channel whose visibility changed. A group's axis is
        /// collapsed only when none of its series is still visible.
        /// </summary>
        private void ManageVisibilityChangeRequestForTheYAxis(ChartData requestingChannelsChartData, bool isVisible, IAxis requestingAxis)
        {
            if (IsDisposed)
            { return; }
            // A channel whose GroupId has no match in ChartDataSource has its own axis toggled
            // directly.
            var parentChartData = ChartDataSource.Any(c => c.GroupId.Equals(requestingChannelsChartData.GroupId));
            if (!parentChartData)
            {
                (requestingAxis as NumericAxis).Visibility = isVisible ? Visibility.Visible : Visibility.Collapsed;
                return;
            }

            var parentYaxisId = GenerateYAxisID(requestingChannelsChartData.GroupId.ToString());
            var requestedAxis = ChartSurface.YAxes.FirstOrDefault(c => c.AxisId.Equals(parentYaxisId));
            // Making any one channel visible is enough to show the group's axis again.
            if (isVisible)
            {
                if (requestedAxis.Visibility == Visibility.Collapsed)
                {
                    (requestedAxis as NumericAxis).Visibility = Visibility.Visible;
                }
            }
            else
            {
                // Counts series of this group whose IsVisible is still true. Example: hiding one
                // of two visible channels in a group leaves one, so the axis stays.
                int visibleSeriesCount = ChartSurface.RenderableSeries.Where(s =>
                {
                    if (s is FastLineSeries)
                    {
                        if ((s as FastLineSeries).ChartData.GroupId.Equals(requestingChannelsChartData.GroupId))
                        {
                            return s.IsVisible;
                        }
                    }

                    return false;
                }).Count();

                if (visibleSeriesCount < 1)
                {
                    (requestedAxis as NumericAxis).Visibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Brings the surface back to a styled, empty state with only the primary axis. The
        /// ChartDataSource setter calls it again, so each new source gets a fresh primary axis
        /// built from the current properties.
        /// </summary>
        private void Initialize()
        {
            // The layout is inflated into this control only once, and the surface is looked up
            // again after that.
            if (_surface == null)
            {
                View.Inflate(Context, Resource.Layout.sci_chart_layout, this);
            }
            _surface = FindViewById<SciChartSurface>(Resource.Id.Chart);
            var chartSurface = ChartSurface;
            // Sets theme colors before the axes are created, because AddPrimaryAxis and AddYAxis
            // read GridLineColor and the label colors when they build axes.
            SetChartSurfaceStyle(chartSurface);
            chartSurface.XAxes.Clear();
            chartSurface.YAxes.Clear();
            chartSurface.RenderableSeries.Clear();
            // Redraws the render surface that SetChartSurfaceStyle just assigned.
            chartSurface.RenderSurface.Invalidate();
            AddPrimaryAxis(chartSurface, IsPrimaryAxisVisible);
          
        }

        /// <summary>
        /// Assigns a new render surface and a background color, then picks grid and label colors
        /// from OverrideThemeStyle or from the current app theme.
        /// </summary>
        private void SetChartSurfaceStyle(SciChartSurface chartSurface)
        {
            chartSurface.RenderSurface = new RenderSurface(Context);

            //Set different themes
            var chartBackgroundColor = (Xamarin.Forms.Color)Xamarin.Forms.Application.Current.Resources["BackgroundNew"];
            // The background comes from the "BackgroundNew" entry in the current Xamarin.Forms
            // application resources.
            chartSurface.SetBackgroundColor(chartBackgroundColor.ToAndroid());
            chartSurface.Theme = Resource.Style.SciChart_Bright_Spark;
            // The override forces a white background with fixed colors and returns without reading
            // the app theme.
            if (OverrideThemeStyle)
            {
                chartBackgroundColor = Xamarin.Forms.Color.White;
                chartSurface.SetBackgroundColor(chartBackgroundColor.ToAndroid());
                GridLineColor = new Color(200, 201, 172);
                _primaryAxisLabelColor = Color.Black;
                _tickLabelColor = Color.LightGray;
                return;
            }

            var theme = ThemeManager.GetCurrentTheme();

            if (theme == Theme.Light)
            {
                UseLightTheme(chartSurface);
            }
            else
            {
                UseDarkTheme(chartSurface);
            }
        }

        /// <summary>
        /// Only sets colors used by axes created afterwards; the surface argument is not used.
        /// </summary>
        private void UseLightTheme(SciChartSurface chartSurface)
        {
            GridLineColor = new Color(200, 201, 172);
            _primaryAxisLabelColor = Color.Black;
            _tickLabelColor = Color.Black;
        }

        private void UseDarkTheme(SciChartSurface chartSurface)
        {
            GridLineColor = new Color(100, 100, 100);
            _primaryAxisLabelColor = Color.White;
            _tickLabelColor = Color.White;
        }

        /// <summary>
        /// Creates the date X axis from the current title, format, visibility, font size and theme
        /// colors, and stores it in _primaryAxis for the property setters.
        /// </summary>
        private void AddPrimaryAxis(SciChartSurface chart, bool isVisible)
        {
            _primaryAxis = new DateAxis(Context)
            {
                AxisTitle = IsPrimaryAxisTitleVisible ? PrimaryAxisTitle : string.Empty,
                TextFormatting = PrimaryAxisTimeFormat,
                AxisId = xAxisId,
                Visibility = isVisible ? Visibility.Visible : Visibility.Collapsed,
                TitleStyle = new FontStyle(Context, AxisTitleFontSize, System.Drawing.Color.FromArgb(_primaryAxisLabelColor.ToArgb()), Android.Util.ComplexUnitType.Sp),
                TickLabelStyle = new FontStyle(Context, TickLableStyle, System.Drawing.Color.FromArgb(_tickLabelColor.ToArgb()), Android.Util.ComplexUnitType.Sp),
                MajorTickLineStyle = new SolidPenStyle(System.Drawing.Color.FromArgb(_tickLabelColor.ToArgb()), 1f) { AntiAliasing = true },
                MajorGridLineStyle =  new SolidPenStyle(System.Drawing.Color.FromArgb(GridLineColor.ToArgb()), 1f),
                DrawMinorTicks= !IsMinorTickVisible,
                DrawMajorBands = false
            };
        
            chart.XAxes.Add(_primaryAxis);
        }

        /// <summary>
        /// Writes to _primaryAxis whatever the title visibility is; null or empty titles are
        /// ignored.
        /// </summary>
        public void ChangeTitleOfXAxis(string title)
        {
            if (string.IsNullOrEmpty(title))
            { return; }
            _primaryAxis.AxisTitle = title;
        }

        /// <summary>
        /// Clears all modifiers on the surface, legends included, and installs pinch zoom, pan,
        /// zoom-to-extents and axis drag as one group.
        /// </summary>
        private void AddChartModifiers(SciChartSurface chartSurface)
        {
            ChartSurface.ChartModifiers.Clear();
            var pinchZoomModifier = new PinchZoomModifier
            {
                ReceiveHandledEvents = true
            };
            var zoomPanModifier = new ZoomPanModifier
            {
                ReceiveHandledEvents = true
            };
            var zoomExtentsModifier = new ZoomExtentsModifier
            {
                ReceiveHandledEvents = true
            };
            var xAxisDragModifier = new XAxisDragModifier { ReceiveHandledEvents = true };
            var yAxisDragModifier = new YAxisDragModifier { ReceiveHandledEvents = true };
            var modifierGroup = new ModifierGroup(pinchZoomModifier, zoomPanModifier, zoomExtentsModifier, xAxisDragModifier, yAxisDragModifier);
            chartSurface.ChartModifiers.Add(modifierGroup);
        }

        /// <summary>
        /// Shows tooltips and axis labels for all visible series, with interpolated values between
        /// points.
        /// </summary>
        private void AddRollOverModifier(SciChartSurface chartSurface)
        {
            var rolloverModifier = new RolloverModifier
            {
                ReceiveHandledEvents = true,
                SourceMode = SourceMode.AllVisibleSeries,
                ShowAxisLabels = true,
                ShowTooltip = true,
                DrawVerticalLine = false,
                UseInterpolation = true,
            };
            var modifierGroup = new ModifierGroup(rolloverModifier);
            chartSurface.ChartModifiers.Add(modifierGroup);
        }

        /// <summary>
        /// Builds the line series for one channel on the shared X axis and the group's Y axis. The
        /// series receives the render-completed command and the point buffer size.
        /// </summary>
        private void InitializeSeries(SciChartSurface chartSurface, ChartData chartData)
        {
            FastLineSeries series = new FastLineSeries(chartData, xAxisId, GenerateYAxisID(chartData.GroupId.ToString()), chartSurface, chartData.GroupId, chartData.ChartDataPoint.BufferSize, OnInitalRenderingCompletedCommand);
            if (IsDisposed)
            { return; }
            if (_isAlarmBandVisible)
            {
                series.IsSelected = true;
                // Alarm bands are drawn only for the first channel added to an empty surface, and
                // they use that channel's axis.
                if (chartSurface.RenderableSeries.Count == 0)
                {
                    AddAlarmBandSeries(chartSurface, chartData);
                }
            }
            if (IsChartLegendsVisible)
            {
                // A legend added before is removed first, so only one legend is shown; the zoom,
                // pan and rollover modifiers set up by AllowZoom stay.
                foreach (var oldLegend in chartSurface.ChartModifiers.OfType<LegendModifier>().ToList())
                {
                    chartSurface.ChartModifiers.Remove(oldLegend);
                }
                var legendModifier = new LegendModifier(Context) { ReceiveHandledEvents = true };
                legendModifier.SetShowCheckboxes(false);
                legendModifier.SetShowSeriesMarkers(true);
                legendModifier.SetSourceMode(SourceMode.SelectedSeries);
                legendModifier.SetOrientation(SciChart.Core.Framework.Orientation.Horizontal);
                chartSurface.ChartModifiers.Add(legendModifier);
            }
            chartSurface.RenderableSeries.Add(series);
        }

        /// <summary>
        /// Adds translucent low and high bands spanning the chosen times. It returns with no bands
        /// when no channel has points.
        /// </summary>
        private void AddAlarmBandSeries(SciChartSurface chartSurface, ChartData chartData)
        {
            var data = _chartData.SelectMany(x => x.ChartDataPoint);
            if (data == null || (data.ToList().Count == 0)) { return; }
            // Blue for the low band and red for the high band, each at ten percent opacity.
            Xamarin.Forms.Color lowAlaramColor = Xamarin.Forms.Color.FromRgba(0, 0, 1, 0.1);
            Xamarin.Forms.Color highAlarmColor = Xamarin.Forms.Color.FromRgba(1, 0, 0, 0.1);
            GetChartRangeBounds(out var min, out var max, out var offsetValue);
            // When this channel has no points, the times of all channels are used instead; the
            // empty check above covers all channels together.
            var bandTimes = chartData.ChartDataPoint.Any() ? chartData.ChartDataPoint.Select(x => x.time) : data.Select(x => x.time);
            var firstTime = bandTimes.First();
            var lastTime = bandTimes.Last();
            if (_lowAlarm != null)
            {
                var bandRenderableSeries = new FastBandRenderableSeries();
                var bandDataSeries = new XyyDataSeries<DateTime, double>();
                // The low band fills from the low alarm level down to the padded bottom of the
                // range, across the time span chosen above.
                bandDataSeries.Append(firstTime, (double)_lowAlarm, (double)min- offsetValue);
                bandDataSeries.Append(lastTime, (double)_lowAlarm, (double)min-offsetValue);
                bandRenderableSeries.YAxisId = GenerateYAxisID(chartData.GroupId.ToString());
                bandRenderableSeries.XAxisId = xAxisId;
                bandRenderableSeries.DataSeries = bandDataSeries;
                bandRenderableSeries.StrokeStyle = new SolidPenStyle(System.Drawing.Color.FromArgb(lowAlaramColor.ToAndroid().ToArgb()), 1f);
                bandRenderableSeries.StrokeY1Style = new SolidPenStyle(System.Drawing.Color.FromArgb(lowAlaramColor.ToAndroid().ToArgb()), 1f);
                bandRenderableSeries.FillBrushStyle = new SolidBrushStyle(System.Drawing.Color.FromArgb(lowAlaramColor.ToAndroid().ToArgb()));
                bandRenderableSeries.FillY1BrushStyle = new SolidBrushStyle(System.Drawing.Color.FromArgb(lowAlaramColor.ToAndroid().ToArgb()));
                bandRenderableSeries.IsSelected = false;
                chartSurface.RenderableSeries.Add(bandRenderableSeries);
            }
            // High band from the high alarm level up to the padded top of the range. Example: high
            // alarm 9, max 9 and offset 0.8 fill from 9 to 9.8.
            if (_highAlarm != null)
            {
                var bandRenderableSeries = new FastBandRenderableSeries();
                var bandDataSeries = new XyyDataSeries<DateTime, double>();
                bandDataSeries.Append(firstTime, (double)_highAlarm, (double)max+ offsetValue);
                bandDataSeries.Append(lastTime, (double)_highAlarm, (double)max+ offsetValue);
                bandRenderableSeries.YAxisId = GenerateYAxisID(chartData.GroupId.ToString());
                bandRenderableSeries.XAxisId = xAxisId;
                bandRenderableSeries.DataSeries = bandDataSeries;
                bandRenderableSeries.StrokeStyle = new SolidPenStyle(System.Drawing.Color.FromArgb(highAlarmColor.ToAndroid().ToArgb()), 1f);
                bandRenderableSeries.StrokeY1Style = new SolidPenStyle(System.Drawing.Color.FromArgb(highAlarmColor.ToAndroid().ToArgb()), 1f);
                bandRenderableSeries.FillBrushStyle = new SolidBrushStyle(System.Drawing.Color.FromArgb(highAlarmColor.ToAndroid().ToArgb()));
                bandRenderableSeries.FillY1BrushStyle = new SolidBrushStyle(System.Drawing.Color.FromArgb(highAlarmColor.ToAndroid().ToArgb()));
                bandRenderableSeries.IsSelected = false;
                chartSurface.RenderableSeries.Add(bandRenderableSeries);
            }
        }

        /// <summary>
        /// Computes the value range over all non-NaN points of every channel, widened to include
        /// the alarm levels, plus a padding of ten percent of that span.
        /// </summary>
        private void GetChartRangeBounds(out double lowRange, out double highRange, out double offsetValue)
        {
            var data = _chartData.SelectMany(x => x.ChartDataPoint)
                .ToList().Where(x => !double.IsNaN(x.value));
            // With no valid points, the range falls back to 0 through 10 before the alarms are
            // considered.
            double minV = (data != null && data.Count() != 0) ? data.Min(x => x.value) : 0;
            lowRange = _lowAlarm != null ? Math.Min(minV, (double)_lowAlarm) : minV;
            double maxV = (data != null && data.Count() != 0) ? data.Max(x => x.value) : 10;
            highRange = _highAlarm != null ? Math.Max(maxV, (double)_highAlarm) : maxV;
            // The span is at least 1, so flat or single-value data still gets padding. Example:
            // all values 5 and no alarms give a span of 1 and an offset of 0.1.
            double rangeDifference = Math.Max(highRange - lowRange, 1);
            offsetValue = rangeDifference * 0.1;
        }

        /// <summary>
        /// Returns the existing axis when one with the prefixed id is already on the chart, so
        /// channels with the same GroupId share it and the first channel's title and color are
        /// used.
        /// </summary>
        private IAxis AddYAxis(SciChartSurface chart, string title, string axisId, Color titleColor,
            AxisAlignment axisAlignment, bool useFlippedCoordinates, bool isVisible = true)
        {

            int.TryParse(axisId, out var result);
            string customAxisId = GenerateYAxisID(axisId);
            var titleColorAndroid = System.Drawing.Color.FromArgb(titleColor.ToArgb());

            if (IsAxisAlreadyDefined(customAxisId, out var axis))
            {
                return axis;
            }
            var yAxis = new NumericAxis(Context)
            {
                AxisTitle = title,
                AxisAlignment = axisAlignment,
                AxisId = customAxisId,
                AutoRange = AutoRange.Once,
                Visibility = isVisible ? Visibility.Visible : Visibility.Collapsed,
                AutoTicks = true,
                TitleStyle = new FontStyle(Context, AxisTitleFontSize, titleColorAndroid, Android.Util.ComplexUnitType.Sp),
                MajorTickLineStyle = new SolidPenStyle((int)titleColor, true, 2f),
                MinorTickLineStyle = new SolidPenStyle((int)titleColor, true, 2f),
                TickLabelStyle = new FontStyle(Context, TickLableStyle, titleColorAndroid, Android.Util.ComplexUnitType.Sp),
                MajorGridLineStyle = new SolidPenStyle(System.Drawing.Color.FromArgb(GridLineColor.ToArgb()), 1f),
                GrowBy = new DoubleRange(0.1, 0.1),
                DrawMajorBands = false,
                VisibleRangeLimitMode = RangeClipMode.MinMax,
                AxisTitleOrientation = axisAlignment == AxisAlignment.Left ? AxisTitleOrientation.VerticalFlipped : AxisTitleOrientation.Vertical
            };
            chart.YAxes.Add(yAxis);
            return yAxis;

            bool IsAxisAlreadyDefined(string id, out IAxis existingAxis)
            {
                existingAxis = chart.YAxes.GetAxisById(id);
                return existingAxis != null;
            }
        }


        /// <summary>
        /// Same lookup and reuse as AddYAxis, but the visible range and its limit are both fixed to
        /// the given bounds, and ticks and labels use light gray instead of the channel color.
        /// </summary>
        private IAxis AddYAxisWithAlarmRange(SciChartSurface chart, string title, string axisId, Color titleColor,
            AxisAlignment axisAlignment, bool useFlippedCoordinates, bool isVisible = true, double lowerRange = 0, double higherRange = 0)
        {

            int.TryParse(axisId, out var result);
            string customAxisId = GenerateYAxisID(axisId);
            var titleColorAndroid = System.Drawing.Color.FromArgb(titleColor.ToArgb());

            if (IsAxisAlreadyDefined(customAxisId, out var axis))
            {
                return axis;
            }

            var yAxis = new NumericAxis(Context)
            {
                AxisTitle = title,
                AxisAlignment = axisAlignment,
                AxisId = customAxisId,
                AutoRange = AutoRange.Once,
                Visibility = isVisible ? Visibility.Visible : Visibility.Collapsed,
                AutoTicks = true,
                DrawMinorTicks = false,
                TitleStyle = new FontStyle(Context, AxisTitleFontSize, titleColorAndroid, Android.Util.ComplexUnitType.Sp),
                MajorTickLineStyle = new SolidPenStyle((int)Android.Graphics.Color.LightGray, true, 2f),
                TickLabelStyle = new FontStyle(Context, TickLableStyle, System.Drawing.Color.FromArgb(Android.Graphics.Color.LightGray.ToArgb()), Android.Util.ComplexUnitType.Sp),
                MajorGridLineStyle = new SolidPenStyle(System.Drawing.Color.FromArgb(GridLineColor.ToArgb()), 1f),
                GrowBy = new DoubleRange(0.1, 0.1),
                DrawMajorBands = false,
                VisibleRangeLimitMode = RangeClipMode.MinMax,
                VisibleRange = new DoubleRange(lowerRange, higherRange),
                VisibleRangeLimit = new DoubleRange(lowerRange, higherRange),
                AxisTitleOrientation = axisAlignment == AxisAlignment.Left ? AxisTitleOrientation.VerticalFlipped : AxisTitleOrientation.Vertical
            };
            chart.YAxes.Add(yAxis);
            return yAxis;

            bool IsAxisAlreadyDefined(string id, out IAxis existingAxis)
            {
                existingAxis = chart.YAxes.GetAxisById(id);
                return existingAxis != null;
            }
        }

        private bool _isAlarmBandVisible;
        /// <summary>
        /// Only stores the levels and turns bands on. Call it before assigning ChartDataSource,
        /// because the bands and fixed ranges are applied while axes and series are created. Either
        /// level may be null to skip that band.
        /// </summary>
        public void SetAlarmBand(double? highAlarm, double? lowAlarm)
        {
            _lowAlarm = lowAlarm;
            _highAlarm = highAlarm;
            _isAlarmBandVisible = true;
        }

        private double? _lowAlarm;
        private double? _highAlarm;

        /// <summary>
        /// Waits one second, lays the surface out at 800 by 600, then tries to export it up to six
        /// times with 500 ms between tries. It returns PNG bytes, or null if every try fails.
        /// </summary>
        public async Task<byte[]> RenderOffScreenChart()
        {
            await Task.Delay(1000);
            SciChartSurfaceExportUtil.PrepareSurfaceForExport(ChartSurface, 800, 600);
            int maxNumberOfTries = 6;
            Bitmap bitMap = null;
            while (maxNumberOfTries > 0)
            {
                bitMap = ChartSurface.ExportToBitmap();
                if (bitMap != null)
                { break; }
                await Task.Delay(500);
                maxNumberOfTries--;
            }
            if (bitMap == null)
            { return null; }
            return BitmapToByteArray(bitMap);
        }

        /// <summary>
        /// Inside one suspended update, gives the chart a new render surface and zooms all axes to
        /// their data extents; any exception is ignored.
        /// </summary>
        public void ResetSurface()
        {
            try
            {

                using (ChartSurface.SuspendUpdates())
                {
                    _surface.RenderSurface = new RenderSurface(Context);
                    ChartSurface.ZoomExtents();
                    ChartSurface.ZoomExtentsX();
                    ChartSurface.ZoomExtentsY();
                }

            }
            catch { }
        }

        private void ClearYAxesAndSeries()
        {
            ChartSurface.YAxes.Clear();
            ChartSurface.RenderableSeries.Clear();
            ChartSurface.Annotations.Clear();
            RemoveAnnotaionYAxis();
        }

        /// <summary>
        /// False clears all annotations and the annotation axis. True rebuilds them from
        /// EventSource, which assumes chart data is already present.
        /// </summary>
        public bool EventsVisible
        {
            get => _eventVisible;
            set
            {
                _eventVisible = value;
                if (!_eventVisible)
                {
                    ChartSurface.Annotations.Clear();
                    RemoveAnnotaionYAxis();
                }
                else
                {
                    AddEvents(_eventSource);
                }
            }
        }

        /// <summary>
        /// Null is ignored. Assigning a new source does not redraw; set EventsVisible to true to
        /// draw it.
        /// </summary>
        public ObservableCollection<Event> EventSource
        {
            get => _eventSource;
            set
            {
                if (value == null) { return; }
                _eventSource = value;
            }
        }


        /// <summary>
        /// Does nothing until chart data exists. Otherwise it replaces all annotations with a
        /// hidden "Annotations" axis, a helper series and one image annotation per event.
        /// </summary>
        private void AddEvents(ObservableCollection<Event> events)
        {
            if (IsDisposed) { return; }
            if (ChartDataSource == null || ChartDataSource.Count == 0) { return; }
            if (events == null) { return; }
            ChartSurface.Annotations.Clear();
            RemoveAnnotaionYAxis();
            // AddYAxis prefixes the id, so the hidden axis is stored as "yAxis_annotationsAxisId",
            // the id that the series and annotations use.
            AddYAxis(ChartSurface, "Annotations", AnnotationsYAxisId, Color.Black, AxisAlignment.Left,
                false, false);
            AddAnnotationsSeries(events);
            foreach (var eventData in events)
            {
                AddEvent(eventData);
            }
        }

        /// <summary>
        /// Events are appended in the order given; AcceptsUnsortedData allows times that are not
        /// ascending. Null events are skipped.
        /// </summary>
        private void AddAnnotationsSeries(ObservableCollection<Event> events)
        {
            var dataSeries = new XyDataSeries<DateTime, double>
            {
                AcceptsUnsortedData = true
            };
            var customAxisId = GenerateYAxisID(AnnotationsYAxisId);
            foreach (var eventData in events)
            {
                if (eventData != null)
                {
                    dataSeries.Append(eventData.Time, eventData.Location);
                }
            }
            // The stroke is transparent with zero width, so the points are not drawn but remain on
            // the surface for the annotation series info provider.
            var annotationsSeries = new FastLineRenderableSeries
            {
                DataSeries = dataSeries,
                YAxisId = customAxisId,
                XAxisId = xAxisId,
                StrokeStyle = new SolidPenStyle(System.Drawing.Color.Transparent, 0f)
                { AntiAliasing = true },
                SeriesInfoProvider = new AnnotationSeriesInfoProvider()
            };
            ChartSurface.RenderableSeries.Add(annotationsSeries);
            annotationsSeries.IsVisible = true;
            annotationsSeries.YAxisId = customAxisId;
            annotationsSeries.XAxisId = xAxisId;
        }

        /// <summary>
        /// Places a 32 by 32 pixel image at the event's time and Location on the annotation axis,
        /// hidden while the event's IsVisible is false.
        /// </summary>
        private void AddEvent(Event eventData)
        {
            if (eventData == null) { return; }
            var annotation = new CustomAnnotation(Context)
            {
                X1Value = eventData.Time,
                Y1Value = eventData.Location,
                ZIndex = 5,
                HorizontalAnchorPoint = HorizontalAnchorPoint.Center,
                VerticalAnchorPoint = VerticalAnchorPoint.Center,
                XAxisId = xAxisId,
                YAxisId = GenerateYAxisID(AnnotationsYAxisId),
                IsHidden = !eventData.IsVisible
            };

            // The handler keeps the annotation's hidden state in step with later IsVisible changes
            // on the event.
            eventData.PropertyChanged += (sender, args) =>
            {
                if (args.PropertyName.Equals("IsVisible"))
                {
                    annotation.IsHidden = !eventData.IsVisible;
                }
            };

            // Create the event image programmatically
            var eventImage = new ImageView(Context);
            eventImage.SetImageResource(GetImageResourceIdByImageSource(eventData.Source));
            // Set the view size (width/height) in pixels
            LayoutParams layoutParams = new LayoutParams(32, 32);
            eventImage.LayoutParameters = layoutParams;

            // Set our Annotation content to our image - add it to our SciChartSurface programmatically
            annotation.SetContentView(eventImage);
            ChartSurface.Annotations.Add(annotation);
        }

        /// <summary>
        /// Maps the file name part of the path to a drawable. Example: "icons/Plus.png" returns
        /// Plus; an unknown or null name returns Diamond.
        /// </summary>
        private int GetImageResourceIdByImageSource(string imagePath)
        {
            var fileName = Path.GetFileName(imagePath);
            switch (fileName)
            {
                case "FilledCircleSmall.png":
                    return Resource.Drawable.FilledCircleSmall;
                case "ArrowheadDown.png":
                    return Resource.Drawable.ArrowheadDown;
                case "Diamond.png":
                    return Resource.Drawable.Diamond;
                case "Xmark.png":
                    return Resource.Drawable.Xmark;
                case "Plus.png":
                    return Resource.Drawable.Plus;
                case "ArrowheadUp.png":
                    return Resource.Drawable.ArrowheadUp;
                case "Square.png":
                    return Resource.Drawable.Square;
                case "Circle.png":
                    return Resource.Drawable.Circle;
                case "ArrowheadLeft.png":
                    return Resource.Drawable.ArrowheadLeft;
                case "ArrowheadRight.png":
                    return Resource.Drawable.ArrowheadRight;
                case "FilledCircle.png":
                    return Resource.Drawable.FilledCircle;
            }

            return Resource.Drawable.Diamond;
        }

        /// <summary>
        /// Removes the annotation axis if it is present; nothing happens when it is missing.
        /// </summary>
        private void RemoveAnnotaionYAxis()
        {
            // AddYAxis stores the axis under the prefixed id; the event series drawn on it is
            // removed together with it.
            var annotationAxisId = GenerateYAxisID(AnnotationsYAxisId);
            foreach (var annotationSeries in ChartSurface.RenderableSeries.Where(s => annotationAxisId.Equals(s.YAxisId)).ToList())
            {
                ChartSurface.RenderableSeries.Remove(annotationSeries);
            }
            var annotationAxis = ChartSurface.YAxes.GetAxisById(annotationAxisId);
            if (annotationAxis == null) { return; }
            ChartSurface.YAxes.Remove(annotationAxis);
        }

        /// <summary>
        /// Example: GroupId 7 gives "yAxis_7".
        /// </summary>
        private string GenerateYAxisID(string axisId)
        {
            return _yAxisId + axisId;
        }

        /// <summary>
        /// Exports the surface at its current size and passes the bitmap to the save dialog.
        /// </summary>
        public async Task SaveImage(string chartName)
        {
            var bitmap = ChartSurface.ExportToBitmap();
            await SaveToFile(bitmap, chartName);
        }

        public async Task SaveToFile(Bitmap bitmap, string chartName)
        {
            // Any extension on the given name is dropped and ".png" is added. Example:
            // "report.jpg" becomes "report.png".
            var chart = Path.GetFileNameWithoutExtension(chartName);

            // The file service is resolved from the app container on each call, and the bytes are
            // offered under the "Images" category.
            var fileService = Bootstrapper.Container.GetInstance(typeof(IFileService)) as IFileService;
            var imageBytes = BitmapToByteArray(bitmap);
            await fileService.PickSaveFile(imageBytes, $"{chart}.png", "Images");
        }

        /// <summary>
        /// Encodes the bitmap as PNG into memory and returns the bytes.
        /// </summary>
        private byte[] BitmapToByteArray(Bitmap source)
        {
            byte[] data;
            using (var ms = new MemoryStream())
            {
                source.Compress(Bitmap.CompressFormat.Png, 100, ms);
                data = ms.ToArray();
            }

            return data;
        }

        /// <summary>
        /// Forwards to the surface's SuspendUpdates; ResumeUpdates resumes the surface with this
        /// control as the suspender.
        /// </summary>
        public void Suspendupdates()
        {
            ChartSurface.SuspendUpdates();   
        }

        public void ResumeUpdates()
        {
            ChartSurface.ResumeUpdates(this);
        }

        /// <summary>
        /// Part of IUpdateSuspender; closing does nothing here.
        /// </summary>
        public void Close()
        {
            
        }

        public bool IsSuspended => ChartSurface.IsSuspended;

        public bool ResumeTargetOnClose { get; set; }

        /// <summary>
        /// Converts the points of each line series to the target time zone. The lookup key comes
        /// from the series's Y axis id, with the prefix's characters trimmed from its front, so
        /// "yAxis_12" is looked up as "12". Series without a matching key are left as they are.
        /// </summary>
        public void UpdateTime(TimeZoneChangedEventArgs timeZoneChangedEventArgs)
        {
            var renderableSeriesList = ChartSurface.RenderableSeries.Where(x => x is FastLineSeries).ToList();
            var sourceTimeZone = timeZoneChangedEventArgs.SourceTimeZoneId;
            var targetTimeZone = timeZoneChangedEventArgs.TargetTimeZoneId;
            foreach (var series in renderableSeriesList)
            {
                var deviceYAxisTag = series.YAxisId.TrimStart(_yAxisId.ToCharArray());
                if (timeZoneChangedEventArgs.Points.ContainsKey(deviceYAxisTag))
                {
                    var pointsList = timeZoneChangedEventArgs.Points[deviceYAxisTag];
                    (series as FastLineSeries).UpdateAxisData(pointsList, sourceTimeZone, targetTimeZone);
                }
            }
        }

        /// <summary>
        /// Empties the data of every line series, but keeps the axes, series objects, bands and
        /// annotations on the surface.
        /// </summary>
        internal void ClearChart()
        {
            
            foreach (var series in _surface.RenderableSeries)
            {
                if (series is FastLineSeries)
                {
                    (series as FastLineSeries).ClearSeries();
                }
            }
        }
    }
}
