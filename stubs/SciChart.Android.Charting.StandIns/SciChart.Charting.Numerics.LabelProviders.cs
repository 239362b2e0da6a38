// Stand-in of binding types of the charting library's charting package (com.scichart.charting.*) that the parts use and no part
// holds: written from their callers, with the members that are called, overridden or implemented
// explicitly. Like the rest of the binding they reach no Java here (see stubs/Mono.Android).
using System;
using Android.Runtime;

namespace SciChart.Charting.Numerics.LabelProviders {
	[Register ("com/scichart/charting/numerics/labelProviders/ILabelFormatter", DoNotGenerateAcw = true)]
	public interface ILabelFormatter : IJavaObject {
		void Update (global::Java.Lang.Object axis);
	}

	[Register ("com/scichart/charting/numerics/labelProviders/ILabelProvider", DoNotGenerateAcw = true)]
	public interface ILabelProvider : IJavaObject { }

	[Register ("com/scichart/charting/numerics/labelProviders/LabelProviderBase", DoNotGenerateAcw = true)]
	public abstract class LabelProviderBase : Java.Lang.Object {
		protected LabelProviderBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public abstract global::Java.Lang.ICharSequence FormatLabelFormatted (global::Java.Lang.IComparable dataValue);
		public abstract global::Java.Lang.ICharSequence FormatCursorLabelFormatted (global::Java.Lang.IComparable dataValue);
	}
}
