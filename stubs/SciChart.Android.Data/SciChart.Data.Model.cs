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
	public sealed class RangeClipMode : global::Java.Lang.Enum {
		protected RangeClipMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		static IntPtr java_class_handle;
		internal static IntPtr class_ref => JNIEnv.FindClass ("com/scichart/data/model/RangeClipMode", ref java_class_handle);
		public static RangeClipMode MinMax => global::Java.Lang.Object.GetObject<RangeClipMode> (JNIEnv.GetStaticObjectField (class_ref, JNIEnv.GetStaticFieldID (class_ref, "MinMax", "Lcom/scichart/data/model/RangeClipMode;")), JniHandleOwnership.TransferLocalRef);
	}
}

namespace SciChart.Data.Model {
	[Register ("com/scichart/data/model/DoubleRange", DoNotGenerateAcw = true)]
	public partial class DoubleRange : Java.Lang.Object, IRange {
		protected DoubleRange (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public DoubleRange (double min, double max) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Ljava/lang/Double;Ljava/lang/Double;)V";
			var __args = new [] { new JValue (new Java.Lang.Double (min)), new JValue (new Java.Lang.Double (max)) };
			SetHandle (JNIEnv.StartCreateInstance (GetType (), __id, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, __id, __args);
		}
	}
}
