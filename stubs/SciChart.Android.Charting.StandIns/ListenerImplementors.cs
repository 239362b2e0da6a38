// Stand-in of the binding's listener plumbing that no part holds: the Java listener interfaces
// behind the .NET events of axes, pie segments, renderable series, the annotation creation
// modifier and the pie chart surface, their event arguments, and the implementors that carry the
// .NET handlers (the events' add/remove code names them). Java calls the listener; here no Java
// runs (see stubs/Mono.Android), so only a direct call of the listener raises the event.
using System;
using Android.Runtime;

namespace SciChart.Charting.Visuals.Axes {
	public class DataRangeChangeEventArgs : EventArgs {
		public DataRangeChangeEventArgs (IAxisCore axis) { Axis = axis; }
		public IAxisCore Axis { get; }
	}

	public class VisibleRangeChangeEventArgs : EventArgs {
		public VisibleRangeChangeEventArgs (IAxisCore axis, global::SciChart.Data.Model.IRange oldVisibleRange, global::SciChart.Data.Model.IRange newVisibleRange, bool isAnimating)
		{
			Axis = axis;
			OldVisibleRange = oldVisibleRange;
			NewVisibleRange = newVisibleRange;
			IsAnimating = isAnimating;
		}
		public IAxisCore Axis { get; }
		public global::SciChart.Data.Model.IRange OldVisibleRange { get; }
		public global::SciChart.Data.Model.IRange NewVisibleRange { get; }
		public bool IsAnimating { get; }
	}

	[Register ("mono/com/scichart/charting/visuals/axes/IDataRangeChangeListenerImplementor")]
	internal sealed class IDataRangeChangeListenerImplementor : Java.Lang.Object, IDataRangeChangeListener {
		readonly object sender;
		public EventHandler<DataRangeChangeEventArgs> Handler;
		public IDataRangeChangeListenerImplementor (object sender) : base (JNIEnv.StartCreateInstance ("mono/com/scichart/charting/visuals/axes/IDataRangeChangeListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
		{
			JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}
		public void OnDataRangeChanged (IAxisCore axis) => Handler?.Invoke (sender, new DataRangeChangeEventArgs (axis));
		internal static bool __IsEmpty (IDataRangeChangeListenerImplementor value) => value.Handler == null;
	}

	[Register ("mono/com/scichart/charting/visuals/axes/IVisibleRangeChangeListenerImplementor")]
	internal sealed class IVisibleRangeChangeListenerImplementor : Java.Lang.Object, IVisibleRangeChangeListener {
		readonly object sender;
		public EventHandler<VisibleRangeChangeEventArgs> Handler;
		public IVisibleRangeChangeListenerImplementor (object sender) : base (JNIEnv.StartCreateInstance ("mono/com/scichart/charting/visuals/axes/IVisibleRangeChangeListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
		{
			JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}
		public void OnVisibleRangeChanged (IAxisCore axis, global::SciChart.Data.Model.IRange oldVisibleRange, global::SciChart.Data.Model.IRange newVisibleRange, bool isAnimating)
			=> Handler?.Invoke (sender, new VisibleRangeChangeEventArgs (axis, oldVisibleRange, newVisibleRange, isAnimating));
		internal static bool __IsEmpty (IVisibleRangeChangeListenerImplementor value) => value.Handler == null;
	}
}

namespace SciChart.Charting.Modifiers {
	public class AnnotationCreatedEventArgs : EventArgs {
		public AnnotationCreatedEventArgs (global::SciChart.Charting.Visuals.Annotations.IAnnotation annotation) { Annotation = annotation; }
		public global::SciChart.Charting.Visuals.Annotations.IAnnotation Annotation { get; }
	}

	[Register ("mono/com/scichart/charting/modifiers/IOnAnnotationCreatedListenerImplementor")]
	internal sealed class IOnAnnotationCreatedListenerImplementor : Java.Lang.Object, IOnAnnotationCreatedListener {
		readonly object sender;
		public EventHandler<AnnotationCreatedEventArgs> Handler;
		public IOnAnnotationCreatedListenerImplementor (object sender) : base (JNIEnv.StartCreateInstance ("mono/com/scichart/charting/modifiers/IOnAnnotationCreatedListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
		{
			JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}
		public void OnAnnotationCreated (global::SciChart.Charting.Visuals.Annotations.IAnnotation annotation) => Handler?.Invoke (sender, new AnnotationCreatedEventArgs (annotation));
		internal static bool __IsEmpty (IOnAnnotationCreatedListenerImplementor value) => value.Handler == null;
	}
}

namespace SciChart.Charting.Visuals.RenderableSeries {
	[Register ("com/scichart/charting/visuals/renderableSeries/RenderableSeriesChangeListener", DoNotGenerateAcw = true)]
	public interface IRenderableSeriesChangeListener : IJavaObject {
		void OnRenderableSeriesChanged (IRenderableSeries renderableSeries);
	}

	public class RenderableSeriesChangeEventArgs : EventArgs {
		public RenderableSeriesChangeEventArgs (IRenderableSeries renderableSeries) { RenderableSeries = renderableSeries; }
		public IRenderableSeries RenderableSeries { get; }
	}

	public class PieSegmentChangeEventArgs : EventArgs {
		public PieSegmentChangeEventArgs (IPieSegment pieSegment) { PieSegment = pieSegment; }
		public IPieSegment PieSegment { get; }
	}

	[Register ("mono/com/scichart/charting/visuals/renderableSeries/IRenderableSeriesChangeListenerImplementor")]
	internal sealed class IRenderableSeriesChangeListenerImplementor : Java.Lang.Object, IRenderableSeriesChangeListener {
		readonly object sender;
		public EventHandler<RenderableSeriesChangeEventArgs> Handler;
		public IRenderableSeriesChangeListenerImplementor (object sender) : base (JNIEnv.StartCreateInstance ("mono/com/scichart/charting/visuals/renderableSeries/IRenderableSeriesChangeListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
		{
			JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}
		public void OnRenderableSeriesChanged (IRenderableSeries renderableSeries) => Handler?.Invoke (sender, new RenderableSeriesChangeEventArgs (renderableSeries));
		internal static bool __IsEmpty (IRenderableSeriesChangeListenerImplementor value) => value.Handler == null;
	}

	[Register ("mono/com/scichart/charting/visuals/renderableSeries/IPieSegmentChangeListenerImplementor")]
	internal sealed class IPieSegmentChangeListenerImplementor : Java.Lang.Object, IPieSegmentChangeListener {
		readonly object sender;
		public EventHandler<PieSegmentChangeEventArgs> Handler;
		public IPieSegmentChangeListenerImplementor (object sender) : base (JNIEnv.StartCreateInstance ("mono/com/scichart/charting/visuals/renderableSeries/IPieSegmentChangeListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
		{
			JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}
		public void OnPieSegmentChanged (IPieSegment pieSegment) => Handler?.Invoke (sender, new PieSegmentChangeEventArgs (pieSegment));
		internal static bool __IsEmpty (IPieSegmentChangeListenerImplementor value) => value.Handler == null;
	}
}

namespace SciChart.Charting.Visuals {
	public class SciPieChartSurfaceRenderedEventArgs : EventArgs {
		public SciPieChartSurfaceRenderedEventArgs (PieChartRenderedMessage message) { Message = message; }
		public PieChartRenderedMessage Message { get; }
	}

	[Register ("mono/com/scichart/charting/visuals/ISciPieChartSurfaceRenderedListenerImplementor")]
	internal sealed class ISciPieChartSurfaceRenderedListenerImplementor : Java.Lang.Object, ISciPieChartSurfaceRenderedListener {
		readonly object sender;
		public EventHandler<SciPieChartSurfaceRenderedEventArgs> Handler;
		public ISciPieChartSurfaceRenderedListenerImplementor (object sender) : base (JNIEnv.StartCreateInstance ("mono/com/scichart/charting/visuals/ISciPieChartSurfaceRenderedListenerImplementor", "()V"), JniHandleOwnership.TransferLocalRef)
		{
			JNIEnv.FinishCreateInstance (Handle, "()V");
			this.sender = sender;
		}
		public void OnSciChartRendered (PieChartRenderedMessage message) => Handler?.Invoke (sender, new SciPieChartSurfaceRenderedEventArgs (message));
		internal static bool __IsEmpty (ISciPieChartSurfaceRenderedListenerImplementor value) => value.Handler == null;
	}
}
