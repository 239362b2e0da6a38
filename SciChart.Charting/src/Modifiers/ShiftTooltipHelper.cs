/*
 * Exposes two static Java methods of com/scichart/charting/modifiers/ShiftTooltipHelper to managed
 * code. GetMidpoint sends four floats and wraps the PointF that Java returns. ShiftPoint sends two
 * points, a display metrics transformer, a Placement value and a float, and returns nothing. Each
 * caches its static method ID on the first call. The class is sealed and registers no Java
 * callbacks, so calls go straight to the Java statics, which need no instance.
 */
using System;
using Android.Graphics;
using Android.Runtime;
using Java.Interop;
using SciChart.Charting.Utility;
using SciChart.Charting.Visuals.RenderableSeries;
using SciChart.Charting.Visuals.RenderableSeries.HitTest;

namespace SciChart.Charting.Modifiers
{
	[global::Android.Runtime.Register ("com/scichart/charting/modifiers/ShiftTooltipHelper", DoNotGenerateAcw=true)]
	public sealed class ShiftTooltipHelper : global::Java.Lang.Object {
		/// <summary>
		/// Class reference that FindClass resolves once; the static methods pass it instead of an
		/// instance handle.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/modifiers/ShiftTooltipHelper", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ShiftTooltipHelper); }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java ShiftTooltipHelper; outside this assembly
		/// only the parameterless constructor is reachable.
		/// </summary>
		internal ShiftTooltipHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public unsafe ShiftTooltipHelper () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java object is already bound to this wrapper.
			if (Handle != IntPtr.Zero)
				return;

			try {
				if (GetType () != typeof (ShiftTooltipHelper)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_getMidpoint_FFFF;
		[Register ("getMidpoint", "(FFFF)Landroid/graphics/PointF;", "")]
		public static unsafe global::Android.Graphics.PointF GetMidpoint (float x1, float y1, float x2, float y2)
		{
			// The ID comes from GetStaticMethodID and pairs with CallStaticObjectMethod on
			// class_ref; an instance method ID would not fit this call.
			if (id_getMidpoint_FFFF == IntPtr.Zero)
				id_getMidpoint_FFFF = JNIEnv.GetStaticMethodID (class_ref, "getMidpoint", "(FFFF)Landroid/graphics/PointF;");
			try {
				// The four JValues follow the (FFFF) signature order x1, y1, x2, y2; swapping
				// entries would swap the coordinates Java receives.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (x1);
				__args [1] = new JValue (y1);
				__args [2] = new JValue (x2);
				__args [3] = new JValue (y2);
				// TransferLocalRef gives the returned local reference to the PointF wrapper, so
				// the caller gets a managed PointF with nothing left to free.
				global::Android.Graphics.PointF __ret = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getMidpoint_FFFF, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
			}
		}

		static IntPtr id_shiftPoint_Landroid_graphics_PointF_Lcom_scichart_charting_utility_IDisplayMetricsTransformer_Landroid_graphics_PointF_Lcom_scichart_charting_modifiers_Placement_F;
		[Register ("shiftPoint", "(Landroid/graphics/PointF;Lcom/scichart/charting/utility/IDisplayMetricsTransformer;Landroid/graphics/PointF;Lcom/scichart/charting/modifiers/Placement;F)V", "")]
		public static unsafe void ShiftPoint (global::Android.Graphics.PointF point, global::SciChart.Charting.Utility.IDisplayMetricsTransformer displayMetricsTransformer, global::Android.Graphics.PointF customPointOffset, SciChart.Charting.Modifiers.Placement markerPlacement, float offset)
		{
			if (id_shiftPoint_Landroid_graphics_PointF_Lcom_scichart_charting_utility_IDisplayMetricsTransformer_Landroid_graphics_PointF_Lcom_scichart_charting_modifiers_Placement_F == IntPtr.Zero)
				id_shiftPoint_Landroid_graphics_PointF_Lcom_scichart_charting_utility_IDisplayMetricsTransformer_Landroid_graphics_PointF_Lcom_scichart_charting_modifiers_Placement_F = JNIEnv.GetStaticMethodID (class_ref, "shiftPoint", "(Landroid/graphics/PointF;Lcom/scichart/charting/utility/IDisplayMetricsTransformer;Landroid/graphics/PointF;Lcom/scichart/charting/modifiers/Placement;F)V");
			try {
				// The five JValues must match the JNI signature order: point, transformer, offset
				// point, Placement enum object, float. Placement travels as an object reference,
				// not as an integer.
				JValue* __args = stackalloc JValue [5];
				__args [0] = new JValue (point);
				__args [1] = new JValue (displayMetricsTransformer);
				__args [2] = new JValue (customPointOffset);
				__args [3] = new JValue (markerPlacement);
				__args [4] = new JValue (offset);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_shiftPoint_Landroid_graphics_PointF_Lcom_scichart_charting_utility_IDisplayMetricsTransformer_Landroid_graphics_PointF_Lcom_scichart_charting_modifiers_Placement_F, __args);
			} finally {
			}
		}
	}
}
