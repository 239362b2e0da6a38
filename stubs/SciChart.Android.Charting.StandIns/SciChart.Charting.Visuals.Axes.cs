// Stand-in of binding types of the charting library's charting package (com.scichart.charting.*) that the parts use and no part
// holds: written from their callers, with the members that are called, overridden or implemented
// explicitly. Like the rest of the binding they reach no Java here (see stubs/Mono.Android).
using System;
using Android.Runtime;

namespace SciChart.Charting.Visuals.Axes {
	/// <summary>
	/// Only Left and Right are exposed here. The library's AxisAlignment enum also has Auto, Top
	/// and Bottom, and this stub cannot return those.
	/// </summary>
	[Register ("com/scichart/charting/visuals/axes/AxisAlignment", DoNotGenerateAcw = true)]
	public sealed class AxisAlignment : global::Java.Lang.Enum {
		protected AxisAlignment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		static IntPtr java_class_handle;
		internal static IntPtr class_ref => JNIEnv.FindClass ("com/scichart/charting/visuals/axes/AxisAlignment", ref java_class_handle);
		public static AxisAlignment Left => global::Java.Lang.Object.GetObject<AxisAlignment> (JNIEnv.GetStaticObjectField (class_ref, JNIEnv.GetStaticFieldID (class_ref, "Left", "Lcom/scichart/charting/visuals/axes/AxisAlignment;")), JniHandleOwnership.TransferLocalRef);
		public static AxisAlignment Right => global::Java.Lang.Object.GetObject<AxisAlignment> (JNIEnv.GetStaticObjectField (class_ref, JNIEnv.GetStaticFieldID (class_ref, "Right", "Lcom/scichart/charting/visuals/axes/AxisAlignment;")), JniHandleOwnership.TransferLocalRef);
	}

	[Register ("com/scichart/charting/visuals/axes/AxisInfo", DoNotGenerateAcw = true)]
	public class AxisInfo : Java.Lang.Object {
		protected AxisInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/scichart/charting/visuals/axes/AxisLayoutState", DoNotGenerateAcw = true)]
	public class AxisLayoutState : Java.Lang.Object {
		protected AxisLayoutState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/scichart/charting/visuals/axes/AxisParams", DoNotGenerateAcw = true)]
	public class AxisParams : Java.Lang.Object {
		protected AxisParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/scichart/charting/visuals/axes/AxisTickLabelStyle", DoNotGenerateAcw = true)]
	public class AxisTickLabelStyle : Java.Lang.Object {
		protected AxisTickLabelStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	/// <summary>
	/// Only Vertical and VerticalFlipped are exposed here. The library's AxisTitleOrientation enum
	/// also has Auto and Horizontal.
	/// </summary>
	[Register ("com/scichart/charting/visuals/axes/AxisTitleOrientation", DoNotGenerateAcw = true)]
	public sealed class AxisTitleOrientation : global::Java.Lang.Enum {
		protected AxisTitleOrientation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		static IntPtr java_class_handle;
		internal static IntPtr class_ref => JNIEnv.FindClass ("com/scichart/charting/visuals/axes/AxisTitleOrientation", ref java_class_handle);
		public static AxisTitleOrientation Vertical => global::Java.Lang.Object.GetObject<AxisTitleOrientation> (JNIEnv.GetStaticObjectField (class_ref, JNIEnv.GetStaticFieldID (class_ref, "Vertical", "Lcom/scichart/charting/visuals/axes/AxisTitleOrientation;")), JniHandleOwnership.TransferLocalRef);
		public static AxisTitleOrientation VerticalFlipped => global::Java.Lang.Object.GetObject<AxisTitleOrientation> (JNIEnv.GetStaticObjectField (class_ref, JNIEnv.GetStaticFieldID (class_ref, "VerticalFlipped", "Lcom/scichart/charting/visuals/axes/AxisTitleOrientation;")), JniHandleOwnership.TransferLocalRef);
	}

	[Register ("com/scichart/charting/visuals/axes/AxisTitlePlacement", DoNotGenerateAcw = true)]
	public class AxisTitlePlacement : Java.Lang.Object {
		protected AxisTitlePlacement (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/scichart/charting/visuals/axes/CategoryAxisBase", DoNotGenerateAcw = true)]
	public abstract class CategoryAxisBase : global::SciChart.Charting.Visuals.Axes.AxisBase {
		protected CategoryAxisBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		protected override global::Java.Lang.IComparable FromDouble (double doubleValue) => global::Java.Lang.Object.GetObject<global::Java.Lang.IComparable> (JNIEnv.CallObjectMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "fromDouble", "(D)Ljava/lang/Comparable;"), new JValue (doubleValue)), JniHandleOwnership.TransferLocalRef);
		protected override double ToDouble (global::Java.Lang.IComparable dataValue) => JNIEnv.CallDoubleMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "toDouble", "(Ljava/lang/Comparable;)D"), new JValue (dataValue));
		protected override global::Java.Lang.Class Type => global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (JNIEnv.CallObjectMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "getType", "()Ljava/lang/Class;")), JniHandleOwnership.TransferLocalRef);
		protected override global::Java.Lang.Class VisibleRangeType => global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (JNIEnv.CallObjectMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "getVisibleRangeType", "()Ljava/lang/Class;")), JniHandleOwnership.TransferLocalRef);
	}

	/// <summary>
	/// In the library, IAxis extends IAxisCore and carries many more members, such as the visible
	/// range and auto-range settings. Here it stands alone with three properties, so an IAxis is
	/// not an IAxisCore in this stub.
	/// </summary>
	[Register ("com/scichart/charting/visuals/axes/IAxis", DoNotGenerateAcw = true)]
	public interface IAxis : IJavaObject {
		string AxisId { get; set; }
		global::SciChart.Data.Model.IRange DataRange { get; }
		int Visibility { get; set; }
	}

	[Register ("com/scichart/charting/visuals/axes/IAxisCore", DoNotGenerateAcw = true)]
	public interface IAxisCore : IJavaObject { }

	[Register ("com/scichart/charting/visuals/axes/IAxisGridLinesDrawable", DoNotGenerateAcw = true)]
	public interface IAxisGridLinesDrawable : IJavaObject { }

	[Register ("com/scichart/charting/visuals/axes/IAxisGridLinesRenderer", DoNotGenerateAcw = true)]
	public interface IAxisGridLinesRenderer : IJavaObject { }

	[Register ("com/scichart/charting/visuals/axes/IAxisInfoProvider", DoNotGenerateAcw = true)]
	public interface IAxisInfoProvider : IJavaObject { }

	[Register ("com/scichart/charting/visuals/axes/IAxisInteractivityHelper", DoNotGenerateAcw = true)]
	public interface IAxisInteractivityHelper : IJavaObject { }

	[Register ("com/scichart/charting/visuals/axes/IAxisLayoutManager", DoNotGenerateAcw = true)]
	public interface IAxisLayoutManager : IJavaObject { }

	[Register ("com/scichart/charting/visuals/axes/IAxisModifierSurface", DoNotGenerateAcw = true)]
	public interface IAxisModifierSurface : IJavaObject { }

	[Register ("com/scichart/charting/visuals/axes/IAxisRenderer", DoNotGenerateAcw = true)]
	public interface IAxisRenderer : IJavaObject { }

	[Register ("com/scichart/charting/visuals/axes/IAxisTitleRenderer", DoNotGenerateAcw = true)]
	public interface IAxisTitleRenderer : IJavaObject { }

	[Register ("com/scichart/charting/visuals/axes/IAxisTooltip", DoNotGenerateAcw = true)]
	public interface IAxisTooltip : IJavaObject { }

	[Register ("com/scichart/charting/visuals/axes/ICategoryDateAxis", DoNotGenerateAcw = true)]
	public interface ICategoryDateAxis : IJavaObject { }

	[Register ("com/scichart/charting/visuals/axes/IDataRangeChangeListener", DoNotGenerateAcw = true)]
	public interface IDataRangeChangeListener : IJavaObject {
		void OnDataRangeChanged (IAxisCore axis);
	}

	[Register ("com/scichart/charting/visuals/axes/IDateAxis", DoNotGenerateAcw = true)]
	public interface IDateAxis : IJavaObject { }

	[Register ("com/scichart/charting/visuals/axes/ILogarithmicNumericAxis", DoNotGenerateAcw = true)]
	public interface ILogarithmicNumericAxis : IJavaObject { }

	[Register ("com/scichart/charting/visuals/axes/IVisibleRangeChangeListener", DoNotGenerateAcw = true)]
	public interface IVisibleRangeChangeListener : IJavaObject {
		void OnVisibleRangeChanged (IAxisCore axis, global::SciChart.Data.Model.IRange oldVisibleRange, global::SciChart.Data.Model.IRange newVisibleRange, bool isAnimating);
	}

	/// <summary>
	/// The library declares ScientificNotation as a Java enum with named values. This stub derives
	/// it from Java.Lang.Object rather than Java.Lang.Enum and exposes no values.
	/// </summary>
	[Register ("com/scichart/charting/visuals/axes/ScientificNotation", DoNotGenerateAcw = true)]
	public class ScientificNotation : Java.Lang.Object {
		protected ScientificNotation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	/// <summary>
	/// Only Once is exposed here. The library's AutoRange enum also has Always and Never.
	/// </summary>
	[Register ("com/scichart/charting/visuals/axes/AutoRange", DoNotGenerateAcw = true)]
	public sealed class AutoRange : global::Java.Lang.Enum {
		protected AutoRange (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		static IntPtr java_class_handle;
		internal static IntPtr class_ref => JNIEnv.FindClass ("com/scichart/charting/visuals/axes/AutoRange", ref java_class_handle);
		public static AutoRange Once => global::Java.Lang.Object.GetObject<AutoRange> (JNIEnv.GetStaticObjectField (class_ref, JNIEnv.GetStaticFieldID (class_ref, "Once", "Lcom/scichart/charting/visuals/axes/AutoRange;")), JniHandleOwnership.TransferLocalRef);
	}
}
