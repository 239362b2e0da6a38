// Stand-in of binding types of the charting library's data package (com.scichart.data.*), an assembly that no part holds that the parts use and no part
// holds: written from their callers, with the members that are called, overridden or implemented
// explicitly. Like the rest of the binding they reach no Java here (see stubs/Mono.Android).
using System;
using Android.Runtime;

namespace SciChart.Data.Model {
	[Register ("com/scichart/data/model/IDataDistributionProvider", DoNotGenerateAcw = true)]
	public interface IDataDistributionProvider : IJavaObject { }

	[Register ("com/scichart/data/model/IRange", DoNotGenerateAcw = true)]
	public interface IRange : IJavaObject { }

	[Register ("com/scichart/data/model/IndexRange", DoNotGenerateAcw = true)]
	public class IndexRange : Java.Lang.Object {
		protected IndexRange (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/scichart/data/model/RangeClipMode", DoNotGenerateAcw = true)]
	public class RangeClipMode : Java.Lang.Object {
		protected RangeClipMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
