// Stand-in of binding types of the charting library's core (com.scichart.core.*) that the parts use and no part
// holds: written from their callers, with the members that are called, overridden or implemented
// explicitly. Like the rest of the binding they reach no Java here (see stubs/Mono.Android).
using System;
using Android.Runtime;

namespace SciChart.Core.Utility.Messaging {
	[Register ("com/scichart/core/utility/messaging/LoggedMessageBase", DoNotGenerateAcw = true)]
	public class LoggedMessageBase : Java.Lang.Object {
		protected LoggedMessageBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
