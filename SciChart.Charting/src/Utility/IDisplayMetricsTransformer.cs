/*
 * Adapts any Java object that implements the display-metrics transformer interface to the managed
 * interface, and routes calls in both directions for its five float-to-int conversions. A managed
 * call resolves a method ID against the wrapped object's own class, passes the float as one JNI
 * argument and returns the Java int. When Java calls a managed implementation, the call lands on a
 * static n_ method, which finds the managed peer for the Java this-reference and returns its
 * result to Java. The constructor checks each handle against the interface, and the per-instance
 * class reference it takes is released in Dispose.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;

namespace SciChart.Charting.Utility
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.scichart.charting.utility']/interface[@name='IDisplayMetricsTransformer']"
	[Register ("com/scichart/charting/utility/IDisplayMetricsTransformer", DoNotGenerateAcw=true)]
	internal class IDisplayMetricsTransformerInvoker : global::Java.Lang.Object, global::SciChart.Charting.Utility.IDisplayMetricsTransformer {

		/// <summary>
		/// Global reference to the wrapped object's concrete Java class, used for the method
		/// lookups and freed in Dispose.
		/// </summary>
		IntPtr class_ref;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IDisplayMetricsTransformerInvoker); }
		}

		/// <summary>
		/// Maps a handle to its managed peer, typed as the interface, and creates a wrapper when
		/// none exists.
		/// </summary>
		public static new global::SciChart.Charting.Utility.IDisplayMetricsTransformer GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Utility.IDisplayMetricsTransformer> (handle, transfer);
		}

		/// <summary>
		/// Called from the constructor's base initializer, so a handle whose object lacks the
		/// interface throws InvalidCastException before the wrapper is built.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.scichart.charting.utility.IDisplayMetricsTransformer"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference first, then zeroes the field, so disposing again
		/// deletes nothing more.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IDisplayMetricsTransformerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Promotes the class from a short-lived local reference to a global one that outlives
			// this call, then frees the local reference.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate for the Java-to-managed path of transformFromDeviceIndependentPixels, created
		/// once by the handler below.
		/// </summary>
		static Delegate cb_transformFromDeviceIndependentPixels_F;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on first request with JNINativeWrapper.CreateDelegate, typed as a
		/// Func over the JNI environment, the target reference and the float, returning an int.
		/// </summary>
		static Delegate GetTransformFromDeviceIndependentPixels_FHandler ()
		{
			if (cb_transformFromDeviceIndependentPixels_F == null)
				cb_transformFromDeviceIndependentPixels_F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, int>) n_TransformFromDeviceIndependentPixels_F);
			return cb_transformFromDeviceIndependentPixels_F;
		}

		/// <summary>
		/// The target reference is owned by the Java caller, hence DoNotTransfer; the float
		/// argument and the int result cross JNI unchanged.
		/// </summary>
		static int n_TransformFromDeviceIndependentPixels_F (IntPtr jnienv, IntPtr native__this, float value)
		{
			global::SciChart.Charting.Utility.IDisplayMetricsTransformer __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Utility.IDisplayMetricsTransformer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TransformFromDeviceIndependentPixels (value);
		}
#pragma warning restore 0169

		/// <summary>
		/// Kept per instance because the ID is resolved against this object's class_ref rather than
		/// against the interface.
		/// </summary>
		IntPtr id_transformFromDeviceIndependentPixels_F;
		public unsafe int TransformFromDeviceIndependentPixels (float value)
		{
			if (id_transformFromDeviceIndependentPixels_F == IntPtr.Zero)
				id_transformFromDeviceIndependentPixels_F = JNIEnv.GetMethodID (class_ref, "transformFromDeviceIndependentPixels", "(F)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (value);
			// Returns the Java method's int as is; for example 1.5f goes over as a JNI float, and
			// whatever int the Java side computes comes back with no further conversion here.
			var __rm = JNIEnv.CallIntMethod (Handle, id_transformFromDeviceIndependentPixels_F, __args);
			return __rm;
		}

		/// <summary>
		/// Same delegate caching and callback pattern as above, for inches; the millimetre, point
		/// and scaled-pixel members below repeat it.
		/// </summary>
		static Delegate cb_transformFromInches_F;
#pragma warning disable 0169
		static Delegate GetTransformFromInches_FHandler ()
		{
			if (cb_transformFromInches_F == null)
				cb_transformFromInches_F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, int>) n_TransformFromInches_F);
			return cb_transformFromInches_F;
		}

		static int n_TransformFromInches_F (IntPtr jnienv, IntPtr native__this, float value)
		{
			global::SciChart.Charting.Utility.IDisplayMetricsTransformer __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Utility.IDisplayMetricsTransformer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TransformFromInches (value);
		}
#pragma warning restore 0169

		/// <summary>
		/// Each conversion caches its own ID, so the five lookups stay independent and each runs at
		/// most once per successful resolve.
		/// </summary>
		IntPtr id_transformFromInches_F;
		public unsafe int TransformFromInches (float value)
		{
			if (id_transformFromInches_F == IntPtr.Zero)
				id_transformFromInches_F = JNIEnv.GetMethodID (class_ref, "transformFromInches", "(F)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (value);
			var __rm = JNIEnv.CallIntMethod (Handle, id_transformFromInches_F, __args);
			return __rm;
		}

		static Delegate cb_transformFromMillimeters_F;
#pragma warning disable 0169
		static Delegate GetTransformFromMillimeters_FHandler ()
		{
			if (cb_transformFromMillimeters_F == null)
				cb_transformFromMillimeters_F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, int>) n_TransformFromMillimeters_F);
			return cb_transformFromMillimeters_F;
		}

		static int n_TransformFromMillimeters_F (IntPtr jnienv, IntPtr native__this, float value)
		{
			global::SciChart.Charting.Utility.IDisplayMetricsTransformer __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Utility.IDisplayMetricsTransformer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TransformFromMillimeters (value);
		}
#pragma warning restore 0169

		/// <summary>
		/// Millimetre conversion, following the same lookup-then-CallIntMethod steps as the others.
		/// </summary>
		IntPtr id_transformFromMillimeters_F;
		public unsafe int TransformFromMillimeters (float value)
		{
			if (id_transformFromMillimeters_F == IntPtr.Zero)
				id_transformFromMillimeters_F = JNIEnv.GetMethodID (class_ref, "transformFromMillimeters", "(F)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (value);
			var __rm = JNIEnv.CallIntMethod (Handle, id_transformFromMillimeters_F, __args);
			return __rm;
		}

		static Delegate cb_transformFromPoints_F;
#pragma warning disable 0169
		static Delegate GetTransformFromPoints_FHandler ()
		{
			if (cb_transformFromPoints_F == null)
				cb_transformFromPoints_F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, int>) n_TransformFromPoints_F);
			return cb_transformFromPoints_F;
		}

		static int n_TransformFromPoints_F (IntPtr jnienv, IntPtr native__this, float value)
		{
			global::SciChart.Charting.Utility.IDisplayMetricsTransformer __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Utility.IDisplayMetricsTransformer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TransformFromPoints (value);
		}
#pragma warning restore 0169

		/// <summary>
		/// Point conversion; the '(F)I' signature is the same, and only the Java method name
		/// differs.
		/// </summary>
		IntPtr id_transformFromPoints_F;
		public unsafe int TransformFromPoints (float value)
		{
			if (id_transformFromPoints_F == IntPtr.Zero)
				id_transformFromPoints_F = JNIEnv.GetMethodID (class_ref, "transformFromPoints", "(F)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (value);
			var __rm = JNIEnv.CallIntMethod (Handle, id_transformFromPoints_F, __args);
			return __rm;
		}

		static Delegate cb_transformFromScaledPixels_F;
#pragma warning disable 0169
		static Delegate GetTransformFromScaledPixels_FHandler ()
		{
			if (cb_transformFromScaledPixels_F == null)
				cb_transformFromScaledPixels_F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, int>) n_TransformFromScaledPixels_F);
			return cb_transformFromScaledPixels_F;
		}

		static int n_TransformFromScaledPixels_F (IntPtr jnienv, IntPtr native__this, float value)
		{
			global::SciChart.Charting.Utility.IDisplayMetricsTransformer __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Utility.IDisplayMetricsTransformer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TransformFromScaledPixels (value);
		}
#pragma warning restore 0169

		/// <summary>
		/// Scaled-pixel conversion, the last of the five, with the same per-instance ID caching.
		/// </summary>
		IntPtr id_transformFromScaledPixels_F;
		public unsafe int TransformFromScaledPixels (float value)
		{
			if (id_transformFromScaledPixels_F == IntPtr.Zero)
				id_transformFromScaledPixels_F = JNIEnv.GetMethodID (class_ref, "transformFromScaledPixels", "(F)I");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (value);
			var __rm = JNIEnv.CallIntMethod (Handle, id_transformFromScaledPixels_F, __args);
			return __rm;
		}

		/// <summary>
		/// Interface class reference, resolved when the type initializes and used only by Validate.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/scichart/charting/utility/IDisplayMetricsTransformer");
	}
}
