// Stand-in of binding types of the charting library's core (com.scichart.core.*) that the parts use and no part
// holds: written from their callers, with the members that are called, overridden or implemented
// explicitly. Like the rest of the binding they reach no Java here (see stubs/Mono.Android).
using System;
using Android.Runtime;

namespace SciChart.Core.Utility {
	[Register ("com/scichart/core/utility/Dispatcher", DoNotGenerateAcw = true)]
	public class Dispatcher : Java.Lang.Object {
		protected Dispatcher (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		[Register ("com/scichart/core/utility/Dispatcher$RequestLayoutRunnable", DoNotGenerateAcw = true)]
		public class RequestLayoutRunnable : Java.Lang.Object {
			protected RequestLayoutRunnable (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		}
	}

	[Register ("com/scichart/core/utility/ISciChartDebugLoggerFacade", DoNotGenerateAcw = true)]
	public interface ISciChartDebugLoggerFacade : IJavaObject { }
}
