// Stand-in of binding types of the charting library's charting package (com.scichart.charting.*) that the parts use and no part
// holds: written from their callers, with the members that are called, overridden or implemented
// explicitly. Like the rest of the binding they reach no Java here (see stubs/Mono.Android).
using System;
using Android.Runtime;

namespace SciChart.Charting.Model {
	[Register ("com/scichart/charting/model/AnnotationCollection", DoNotGenerateAcw = true)]
	public class AnnotationCollection : global::SciChart.Core.Observable.ObservableCollection, System.Collections.Generic.IEnumerable<global::SciChart.Charting.Visuals.Annotations.IAnnotation> {
		static IntPtr java_class_handle;
		internal static IntPtr class_ref => JNIEnv.FindClass ("com/scichart/charting/model/AnnotationCollection", ref java_class_handle);
		protected AnnotationCollection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public int Count => Size ();
		public void Add (global::SciChart.Charting.Visuals.Annotations.IAnnotation item) => Add ((Java.Lang.Object) item);
		public bool Remove (global::SciChart.Charting.Visuals.Annotations.IAnnotation item) => Remove ((Java.Lang.Object) item);
		public System.Collections.Generic.IEnumerator<global::SciChart.Charting.Visuals.Annotations.IAnnotation> GetEnumerator () => new Enumerator<global::SciChart.Charting.Visuals.Annotations.IAnnotation> (this, o => (global::SciChart.Charting.Visuals.Annotations.IAnnotation) o);
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator () => GetEnumerator ();
	}

	/// <summary>
	/// GetAxisById below asks no Java peer. It walks this collection's own enumerator and returns
	/// the first axis whose AxisId equals the given id by ordinal string comparison, so with
	/// duplicate ids the earliest one wins. The binding calls the Java method instead.
	/// </summary>
	[Register ("com/scichart/charting/model/AxisCollection", DoNotGenerateAcw = true)]
	public class AxisCollection : global::SciChart.Core.Observable.ObservableCollection, System.Collections.Generic.IEnumerable<global::SciChart.Charting.Visuals.Axes.IAxis> {
		static IntPtr java_class_handle;
		internal static IntPtr class_ref => JNIEnv.FindClass ("com/scichart/charting/model/AxisCollection", ref java_class_handle);
		protected AxisCollection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public int Count => Size ();
		public void Add (global::SciChart.Charting.Visuals.Axes.IAxis item) => Add ((Java.Lang.Object) item);
		public bool Remove (global::SciChart.Charting.Visuals.Axes.IAxis item) => Remove ((Java.Lang.Object) item);
		public System.Collections.Generic.IEnumerator<global::SciChart.Charting.Visuals.Axes.IAxis> GetEnumerator () => new Enumerator<global::SciChart.Charting.Visuals.Axes.IAxis> (this, o => (global::SciChart.Charting.Visuals.Axes.IAxis) o);
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator () => GetEnumerator ();
		/// <summary>The axis of that id among those the collection holds (its peer keeps them), or null.</summary>
		public global::SciChart.Charting.Visuals.Axes.IAxis GetAxisById (string axisId)
			=> System.Linq.Enumerable.FirstOrDefault (this, axis => axis.AxisId == axisId);
	}

	[Register ("com/scichart/charting/model/ChartModifierCollectionBase", DoNotGenerateAcw = true)]
	public abstract class ChartModifierCollectionBase : global::SciChart.Core.Observable.ObservableCollection {
		protected ChartModifierCollectionBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		static IntPtr java_class_handle;
		internal static IntPtr class_ref => JNIEnv.FindClass ("com/scichart/charting/model/ChartModifierCollectionBase", ref java_class_handle);
		public abstract void OnCollectionChanged (int propertyId, global::SciChart.Core.Observable.CollectionChangedEventArgs args);
		public abstract void OnPropertyChanged (int propertyId);
	}

	[Register ("com/scichart/charting/model/PieRenderableSeriesCollection", DoNotGenerateAcw = true)]
	public class PieRenderableSeriesCollection : Java.Lang.Object {
		protected PieRenderableSeriesCollection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/scichart/charting/model/PieSegmentCollection", DoNotGenerateAcw = true)]
	public class PieSegmentCollection : Java.Lang.Object {
		protected PieSegmentCollection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/scichart/charting/model/RenderableSeriesCollection", DoNotGenerateAcw = true)]
	public class RenderableSeriesCollection : global::SciChart.Core.Observable.ObservableCollection, System.Collections.Generic.IEnumerable<global::SciChart.Charting.Visuals.RenderableSeries.IRenderableSeries> {
		static IntPtr java_class_handle;
		internal static IntPtr class_ref => JNIEnv.FindClass ("com/scichart/charting/model/RenderableSeriesCollection", ref java_class_handle);
		protected RenderableSeriesCollection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public int Count => Size ();
		public void Add (global::SciChart.Charting.Visuals.RenderableSeries.IRenderableSeries item) => Add ((Java.Lang.Object) item);
		public bool Remove (global::SciChart.Charting.Visuals.RenderableSeries.IRenderableSeries item) => Remove ((Java.Lang.Object) item);
		public System.Collections.Generic.IEnumerator<global::SciChart.Charting.Visuals.RenderableSeries.IRenderableSeries> GetEnumerator () => new Enumerator<global::SciChart.Charting.Visuals.RenderableSeries.IRenderableSeries> (this, o => (global::SciChart.Charting.Visuals.RenderableSeries.IRenderableSeries) o);
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator () => GetEnumerator ();
	}
}
