// Stand-in of binding types of the charting library's charting package (com.scichart.charting.*) that the parts use and no part
// holds: written from their callers, with the members that are called, overridden or implemented
// explicitly. Like the rest of the binding they reach no Java here (see stubs/Mono.Android).
using System;
using Android.Runtime;

namespace SciChart.Charting.Visuals.Layout {
	[Register ("com/scichart/charting/visuals/layout/CanvasLayout", DoNotGenerateAcw = true)]
	public abstract class CanvasLayout : global::Android.Views.ViewGroup {
		protected CanvasLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		[Register ("com/scichart/charting/visuals/layout/CanvasLayout$LayoutParams", DoNotGenerateAcw = true)]
		public class LayoutParams : Java.Lang.Object {
			protected LayoutParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		}
	}

	[Register ("com/scichart/charting/visuals/layout/CanvasViewContainer", DoNotGenerateAcw = true)]
	public abstract class CanvasViewContainer : global::Android.Views.ViewGroup {
		protected CanvasViewContainer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/scichart/charting/visuals/layout/FrameViewContainer", DoNotGenerateAcw = true)]
	public abstract class FrameViewContainer : global::Android.Views.ViewGroup {
		protected FrameViewContainer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/scichart/charting/visuals/layout/LayoutableViewGroup", DoNotGenerateAcw = true)]
	public abstract class LayoutableViewGroup : global::Android.Views.ViewGroup {
		protected LayoutableViewGroup (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
