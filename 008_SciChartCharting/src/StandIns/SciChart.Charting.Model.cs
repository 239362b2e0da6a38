// Stand-in of binding types of the charting library's charting package (com.scichart.charting.*) that the parts use and no part
// holds: written from their callers, with the members that are called, overridden or implemented
// explicitly. Like the rest of the binding they reach no Java here (see stubs/Mono.Android).
using System;
using Android.Runtime;

namespace SciChart.Charting.Model {
	[Register ("com/scichart/charting/model/AnnotationCollection", DoNotGenerateAcw = true)]
	public class AnnotationCollection : Java.Lang.Object {
		protected AnnotationCollection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/scichart/charting/model/AxisCollection", DoNotGenerateAcw = true)]
	public class AxisCollection : Java.Lang.Object {
		protected AxisCollection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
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
	public class RenderableSeriesCollection : Java.Lang.Object {
		protected RenderableSeriesCollection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
