/*
 * Wraps a Java display-metrics transformer object, so managed code can build one from an Android
 * Context and call its five unit conversions. Each conversion takes a float and returns an int.
 * The constructor creates the Java peer and stores its handle. Each conversion then looks up its
 * Java method ID once, caches it in a static field shared by all instances, puts the float into a
 * stack-allocated JNI argument array and calls the method on this object's handle. The class
 * reference is also resolved lazily and cached, so only the first use of any member pays for the
 * lookup.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace SciChart.Charting.Utility
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.utility']/class[@name='DisplayMetricsTransformer']"
	[global::Android.Runtime.Register ("com/scichart/charting/utility/DisplayMetricsTransformer", DoNotGenerateAcw=true)]
	public sealed class DisplayMetricsTransformer : global::Java.Lang.Object, global::SciChart.Charting.Utility.IDisplayMetricsTransformer {
		/// <summary>
		/// The runtime uses this to wrap a Java object that already exists; the handle and
		/// ownership mode go straight to the base, and no new Java instance is created.
		/// </summary>
		internal DisplayMetricsTransformer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Holds the JNI class reference once class_ref has looked it up; zero means it has not
		/// been resolved yet.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Resolves the Java class on first read and then returns the reference cached in
		/// java_class_handle; 'new' hides the base type's member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/utility/DisplayMetricsTransformer", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the Java.Lang.Object base which Java class this wrapper is bound to; ThresholdType
		/// below names the matching managed type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DisplayMetricsTransformer); }
		}

		/// <summary>
		/// Cached JNI ID of the Java constructor that takes a Context, shared by all instances and
		/// filled on the first construction.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.utility']/class[@name='DisplayMetricsTransformer']/constructor[@name='DisplayMetricsTransformer' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe DisplayMetricsTransformer (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java peer already exists, so the constructor must not
			// create a second one.
			if (Handle != IntPtr.Zero)
				return;

			// The Context is marshalled as the only JNI argument; the stack buffer lives only for
			// this call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (context);
			if (GetType () != typeof (DisplayMetricsTransformer)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", __args);
				return;
			}

			if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
			// Creation happens in two steps: StartCreateInstance allocates the Java object and the
			// wrapper takes ownership of the returned local reference, then FinishCreateInstance
			// runs the Java constructor with the same arguments.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, __args);
		}

		/// <summary>
		/// Method IDs are looked up on first use; '(F)I' is the JNI signature for one float
		/// parameter and an int result.
		/// </summary>
		static IntPtr id_transformFromDeviceIndependentPixels_F;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.utility']/class[@name='DisplayMetricsTransformer']/method[@name='transformFromDeviceIndependentPixels' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("transformFromDeviceIndependentPixels", "(F)I", "")]
		public unsafe int TransformFromDeviceIndependentPixels (float value)
		{
			// Zero means the ID has not been fetched yet; after the first successful lookup this
			// branch is skipped.
			if (id_transformFromDeviceIndependentPixels_F == IntPtr.Zero)
				id_transformFromDeviceIndependentPixels_F = JNIEnv.GetMethodID (class_ref, "transformFromDeviceIndependentPixels", "(F)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (value);
			// Runs the Java method on this object's handle and returns its int unchanged, because
			// the conversion itself is done entirely on the Java side.
			var __rm = JNIEnv.CallIntMethod (Handle, id_transformFromDeviceIndependentPixels_F, __args);
			return __rm;
		}

		/// <summary>
		/// Same lazy method-ID pattern as the conversion above, here for transformFromInches.
		/// </summary>
		static IntPtr id_transformFromInches_F;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.utility']/class[@name='DisplayMetricsTransformer']/method[@name='transformFromInches' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("transformFromInches", "(F)I", "")]
		public unsafe int TransformFromInches (float value)
		{
			if (id_transformFromInches_F == IntPtr.Zero)
				id_transformFromInches_F = JNIEnv.GetMethodID (class_ref, "transformFromInches", "(F)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (value);
			var __rm = JNIEnv.CallIntMethod (Handle, id_transformFromInches_F, __args);
			return __rm;
		}

		/// <summary>
		/// Same pattern for transformFromMillimeters; the ID field is separate, so each method
		/// keeps its own cached ID.
		/// </summary>
		static IntPtr id_transformFromMillimeters_F;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.utility']/class[@name='DisplayMetricsTransformer']/method[@name='transformFromMillimeters' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("transformFromMillimeters", "(F)I", "")]
		public unsafe int TransformFromMillimeters (float value)
		{
			if (id_transformFromMillimeters_F == IntPtr.Zero)
				id_transformFromMillimeters_F = JNIEnv.GetMethodID (class_ref, "transformFromMillimeters", "(F)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (value);
			var __rm = JNIEnv.CallIntMethod (Handle, id_transformFromMillimeters_F, __args);
			return __rm;
		}

		/// <summary>
		/// Same pattern for transformFromPoints, with the same '(F)I' signature.
		/// </summary>
		static IntPtr id_transformFromPoints_F;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.utility']/class[@name='DisplayMetricsTransformer']/method[@name='transformFromPoints' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("transformFromPoints", "(F)I", "")]
		public unsafe int TransformFromPoints (float value)
		{
			if (id_transformFromPoints_F == IntPtr.Zero)
				id_transformFromPoints_F = JNIEnv.GetMethodID (class_ref, "transformFromPoints", "(F)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (value);
			var __rm = JNIEnv.CallIntMethod (Handle, id_transformFromPoints_F, __args);
			return __rm;
		}

		/// <summary>
		/// Same pattern for transformFromScaledPixels, the last of the five conversions.
		/// </summary>
		static IntPtr id_transformFromScaledPixels_F;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.utility']/class[@name='DisplayMetricsTransformer']/method[@name='transformFromScaledPixels' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("transformFromScaledPixels", "(F)I", "")]
		public unsafe int TransformFromScaledPixels (float value)
		{
			if (id_transformFromScaledPixels_F == IntPtr.Zero)
				id_transformFromScaledPixels_F = JNIEnv.GetMethodID (class_ref, "transformFromScaledPixels", "(F)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (value);
			var __rm = JNIEnv.CallIntMethod (Handle, id_transformFromScaledPixels_F, __args);
			return __rm;
		}
	}
}
