/*
 * Xamarin.Forms renderer that creates a native DroidSciChart for a XamSciChart element and keeps
 * the two in step. OnElementChanged builds the native chart, copies the element's chart settings
 * onto it, and wires the element's export, reset, timezone-update and clear events to the matching
 * native calls. OnElementPropertyChanged then forwards each later change by property name. Font
 * sizes are forwarded only when positive, and IsSuspended switches the native chart between
 * suspended and resumed updates.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Content;
using Java.Interop;
using NordeTor.UI.Controls.Chart;
using NordeTor.UI.Droid.Controls.Chart;
using NordeTor.UI.Droid.Renderers.Chart;
using NordeTor.UI.EventArguments;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace NordeTor.UI.Droid.Renderers.Chart
{
    public class XamSciChartRenderer : ViewRenderer<XamSciChart, DroidSciChart>
    {
        public XamSciChartRenderer(Context context) : base(context)
        {
        }
        protected override void OnElementChanged(ElementChangedEventArgs<XamSciChart> e)
        {
            base.OnElementChanged(e);
            // Only the first element change creates the native chart; later element swaps reuse it
            // and neither re-copy settings nor add handlers.
            if (Control == null)
            {
                SetNativeControl(new DroidSciChart(Context));
                Control.IsPrimaryAxisVisible = Element.IsPrimaryAxisVisible;
                Control.ChartDataSource = Element.ChartDataSource;
                Control.EventSource = Element.EventsSource;
                Control.PrimaryAxisTimeFormat =Element.PrimaryAxisTimeFormat;
                Control.UseFlippedCoordinatesForYAxis = Element.UseFlippedCoordinatesForYAxis;
                Control.OnInitalRenderingCompletedCommand = Element.OnInitalRenderingCompletedCommand;
                Control.AllowZoom = Element.AllowZoom;
                Control.EventsVisible = Element.EventsVisible;
                // At creation only true is acted on; a later change of IsSuspended is handled in
                // OnElementPropertyChanged, which can also resume.
                if (Element.IsSuspended)
                    Control.Suspendupdates();
                Control.IsPrimaryAxisTitleVisible = Element.IsPrimaryAxisTitleVisible;
                Control.PrimaryAxisTitle = Element.AxisTimeZoneTitle;
                // Zero or negative sizes count as unset and leave the native chart's own font
                // size; the same check applies on later property changes.
                if(Element.TickLableFontSize > 0)
                    Control.TickLableStyle = Element.TickLableFontSize;
                if(Element.AxisTitleFontSize > 0)
                    Control.AxisTitleFontSize = Element.AxisTitleFontSize;
                // Each handler returns early when Control is null, so an event raised while there
                // is no native chart does nothing.
                Element.OnExportImage += (sender, args) => {
                    if (Control == null) { return; }
                    Control.SaveImage(args);
                };

                Element.OnReset += (sender, args) => {
                    if (Control == null) { return; }
                    Control?.ResetSurface();
                };

                Element.OnUpdateTimezone += (sender, args) => {
                    if (Control == null) { return; }
                    Control.UpdateTime(args);
                };

                Element.OnClearChart += (sender, args) => {
                    if (Control == null) { return; }
                    Control.ClearChart();
                };
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any exception while forwarding a property, including a null Control before the
            // native chart exists, is written to trace output and not thrown to the caller.
            try
            { 
            base.OnElementPropertyChanged(sender, e);
            // Property names are matched as string literals, so a renamed element property stops
            // being forwarded without any error.
            switch (e.PropertyName)
            {
                case "IsPrimaryAxisVisible":
                    Control.IsPrimaryAxisVisible = Element.IsPrimaryAxisVisible;
                    break;
                case "ChartDataSource":
                    Control.ChartDataSource = Element.ChartDataSource;
                    break;
                // The element's EventsSource maps to the native EventSource, which has a different
                // name.
                case "EventsSource":
                    Control.EventSource = Element.EventsSource;
                    break;
                case "EventsVisible":
                    Control.EventsVisible = Element.EventsVisible;
                    break;
                case "PrimaryAxisTimeFormat":
                    Control.PrimaryAxisTimeFormat = Element.PrimaryAxisTimeFormat;
                    break;
                case "UseFlippedCoordinatesForYAxis":
                    Control.UseFlippedCoordinatesForYAxis = Element.UseFlippedCoordinatesForYAxis;
                    break;
                 case "AxisTitleFontSize":
                    if(Element.AxisTitleFontSize > 0 )
                    Control.AxisTitleFontSize = Element.AxisTitleFontSize;
                    break;
                case "TickLableFontSize":
                 if (Element.TickLableFontSize > 0)
                        Control.TickLableStyle = Element.TickLableFontSize;
                    break;
                // Both directions are handled here: true suspends updates on the native chart and
                // false resumes them.
                case "IsSuspended":
                    if (Element.IsSuspended)
                        Control.Suspendupdates();
                    else
                        Control.ResumeUpdates();
                    break;
                // The element's AxisTimeZoneTitle becomes the native primary axis title.
                case "AxisTimeZoneTitle":
                    Control.PrimaryAxisTitle = Element.AxisTimeZoneTitle;
                    break;
                case "IsPrimaryAxisTitleVisible":
                    Control.IsPrimaryAxisTitleVisible = Element.IsPrimaryAxisTitleVisible;
                    break;
                case "AllowZoom":
                    Control.AllowZoom = Element.AllowZoom;
                    break;
            }
            }
            catch (Exception e1)
            {
                Trace.WriteLine(e1.ToString());
            }
        }
    }
}
