/*
 * Binds an abstract Java modifier that also acts as an Android ScaleGestureDetector listener, so
 * pinch gestures detected in Java reach .NET code. Java calls into .NET arrive through static n_
 * methods. Each one finds the .NET peer of the Java listener and the detector, then calls the
 * abstract OnScale, OnScaleBegin or OnScaleEnd. The Register attribute on each abstract method
 * names the handler getter that gives the runtime the delegate for that entry point. Calls in the
 * other direction go through ScaleModifierBaseInvoker, a concrete peer for Java objects of this
 * abstract type that forwards each listener call back to Java by cached method ID.
 */
using System;
using Android.Runtime;
using Android.Views;
using Java.Interop;

namespace SciChart.Charting.Modifiers
{
	[global::Android.Runtime.Register ("com/scichart/charting/modifiers/ScaleModifierBase", DoNotGenerateAcw=true)]
	public abstract class ScaleModifierBase : global::SciChart.Charting.Modifiers.ChartModifierBase, global::Android.Views.ScaleGestureDetector.IOnScaleGestureListener {
		/// <summary>
		/// Separate class handle cache, hiding the base class's field so this class resolves its
		/// own Java class.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/modifiers/ScaleModifierBase", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ScaleModifierBase); }
		}

		/// <summary>
		/// Attaches this wrapper to an existing Java object, with transfer deciding who owns the
		/// passed reference.
		/// </summary>
		protected ScaleModifierBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='ScaleModifierBase']/constructor[@name='ScaleModifierBase' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ScaleModifierBase () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java object is already bound, so no second Java instance is
			// made for this peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Creation goes by the runtime type, so the Java object is built from the
				// subclass's Java type and the listener overrides on it lead back to that
				// subclass.
				if (GetType () != typeof (ScaleModifierBase)) {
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

		/// <summary>
		/// Delegate for the onScale callback, built once on first request and held in a static
		/// field, so every request returns the same reachable delegate.
		/// </summary>
		static Delegate cb_onScale_Landroid_view_ScaleGestureDetector_;
#pragma warning disable 0169
		/// <summary>
		/// This getter is named in the Register attribute of OnScale; the runtime calls it to
		/// obtain the native entry point for Java's onScale.
		/// </summary>
		static Delegate GetOnScale_Landroid_view_ScaleGestureDetector_Handler ()
		{
			if (cb_onScale_Landroid_view_ScaleGestureDetector_ == null)
				cb_onScale_Landroid_view_ScaleGestureDetector_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnScale_Landroid_view_ScaleGestureDetector_);
			return cb_onScale_Landroid_view_ScaleGestureDetector_;
		}

		/// <summary>
		/// native__this is the Java listener and native_detector the detector. Both are looked up
		/// with DoNotTransfer, so the wrapper takes no ownership of these references passed in the
		/// call. The boolean from the .NET OnScale goes back to Java unchanged.
		/// </summary>
		static bool n_OnScale_Landroid_view_ScaleGestureDetector_ (IntPtr jnienv, IntPtr native__this, IntPtr native_detector)
		{
			global::SciChart.Charting.Modifiers.ScaleModifierBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.ScaleModifierBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Views.ScaleGestureDetector p0 = global::Java.Lang.Object.GetObject<global::Android.Views.ScaleGestureDetector> (native_detector, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.OnScale (p0);
			return __ret;
		}
#pragma warning restore 0169

		static Delegate cb_onScaleBegin_Landroid_view_ScaleGestureDetector_;
#pragma warning disable 0169
		static Delegate GetOnScaleBegin_Landroid_view_ScaleGestureDetector_Handler ()
		{
			if (cb_onScaleBegin_Landroid_view_ScaleGestureDetector_ == null)
				cb_onScaleBegin_Landroid_view_ScaleGestureDetector_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnScaleBegin_Landroid_view_ScaleGestureDetector_);
			return cb_onScaleBegin_Landroid_view_ScaleGestureDetector_;
		}

		/// <summary>
		/// Returns the .NET OnScaleBegin result to the detector, which under Android's listener
		/// contract uses it to decide whether to keep tracking this gesture.
		/// </summary>
		static bool n_OnScaleBegin_Landroid_view_ScaleGestureDetector_ (IntPtr jnienv, IntPtr native__this, IntPtr native_detector)
		{
			global::SciChart.Charting.Modifiers.ScaleModifierBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.ScaleModifierBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Views.ScaleGestureDetector p0 = global::Java.Lang.Object.GetObject<global::Android.Views.ScaleGestureDetector> (native_detector, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.OnScaleBegin (p0);
			return __ret;
		}
#pragma warning restore 0169

		static Delegate cb_onScaleEnd_Landroid_view_ScaleGestureDetector_;
#pragma warning disable 0169
		static Delegate GetOnScaleEnd_Landroid_view_ScaleGestureDetector_Handler ()
		{
			if (cb_onScaleEnd_Landroid_view_ScaleGestureDetector_ == null)
				cb_onScaleEnd_Landroid_view_ScaleGestureDetector_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnScaleEnd_Landroid_view_ScaleGestureDetector_);
			return cb_onScaleEnd_Landroid_view_ScaleGestureDetector_;
		}

		static void n_OnScaleEnd_Landroid_view_ScaleGestureDetector_ (IntPtr jnienv, IntPtr native__this, IntPtr native_detector)
		{
			global::SciChart.Charting.Modifiers.ScaleModifierBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.ScaleModifierBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Views.ScaleGestureDetector p0 = global::Java.Lang.Object.GetObject<global::Android.Views.ScaleGestureDetector> (native_detector, JniHandleOwnership.DoNotTransfer)!;
			__this.OnScaleEnd (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='ScaleModifierBase']/interface[@name='ScaleGestureDetector.OnScaleGestureListener']"
		[Register ("onScale", "(Landroid/view/ScaleGestureDetector;)Z", "GetOnScale_Landroid_view_ScaleGestureDetector_Handler")]
		public abstract bool OnScale (global::Android.Views.ScaleGestureDetector detector);

		/// <summary>
		/// Subclasses must implement all three listener methods; Java reaches each one through the
		/// handler getter named in its Register attribute.
		/// </summary>
		[Register ("onScaleBegin", "(Landroid/view/ScaleGestureDetector;)Z", "GetOnScaleBegin_Landroid_view_ScaleGestureDetector_Handler")]
		public abstract bool OnScaleBegin (global::Android.Views.ScaleGestureDetector detector);

		/// <summary>
		/// Called when the gesture ends; there is no result to hand back to the detector.
		/// </summary>
		[Register ("onScaleEnd", "(Landroid/view/ScaleGestureDetector;)V", "GetOnScaleEnd_Landroid_view_ScaleGestureDetector_Handler")]
		public abstract void OnScaleEnd (global::Android.Views.ScaleGestureDetector detector);

	}

	/// <summary>
	/// Registered to the same Java class as ScaleModifierBase but concrete, so a Java object of the
	/// abstract class can be given a .NET peer whose listener calls forward back to Java.
	/// </summary>
	[global::Android.Runtime.Register ("com/scichart/charting/modifiers/ScaleModifierBase", DoNotGenerateAcw=true)]
	internal class ScaleModifierBaseInvoker : ScaleModifierBase {

		public ScaleModifierBaseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Reports the invoker type rather than ScaleModifierBase, so the base wrapper sees this
		/// concrete type as the bound .NET type.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ScaleModifierBaseInvoker); }
		}
		/// <summary>
		/// Method ID for Java's onScale, taken from ScaleModifierBase's class_ref.
		/// CallBooleanMethod dispatches virtually, so whatever the Java object overrides is what
		/// runs.
		/// </summary>
		static IntPtr id_onScale_Landroid_view_ScaleGestureDetector_;
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='ScaleModifierBase']/interface[@name='ScaleGestureDetector.OnScaleGestureListener']/method[@name='onScale' and count(parameter)=1 and parameter[1][@type='android.view.ScaleGestureDetector']]"
		[Register ("onScale", "(Landroid/view/ScaleGestureDetector;)Z", "GetOnScale_Landroid_view_ScaleGestureDetector_Handler")]
		public override unsafe bool OnScale (global::Android.Views.ScaleGestureDetector detector)
		{
			if (id_onScale_Landroid_view_ScaleGestureDetector_ == IntPtr.Zero)
				id_onScale_Landroid_view_ScaleGestureDetector_ = JNIEnv.GetMethodID (class_ref, "onScale", "(Landroid/view/ScaleGestureDetector;)Z");
			// The detector goes in as the single JValue argument, carrying its Java handle.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (detector);
			try {
				return JNIEnv.CallBooleanMethod (Handle, id_onScale_Landroid_view_ScaleGestureDetector_, __args);
			} finally {
			}
		}

		static IntPtr id_onScaleBegin_Landroid_view_ScaleGestureDetector_;
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='ScaleModifierBase']/interface[@name='ScaleGestureDetector.OnScaleGestureListener']/method[@name='onScaleBegin' and count(parameter)=1 and parameter[1][@type='android.view.ScaleGestureDetector']]"
		[Register ("onScaleBegin", "(Landroid/view/ScaleGestureDetector;)Z", "GetOnScaleBegin_Landroid_view_ScaleGestureDetector_Handler")]
		public override unsafe bool OnScaleBegin (global::Android.Views.ScaleGestureDetector detector)
		{
			// Same lookup for onScaleBegin; its boolean result is returned to the .NET caller
			// unchanged.
			if (id_onScaleBegin_Landroid_view_ScaleGestureDetector_ == IntPtr.Zero)
				id_onScaleBegin_Landroid_view_ScaleGestureDetector_ = JNIEnv.GetMethodID (class_ref, "onScaleBegin", "(Landroid/view/ScaleGestureDetector;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (detector);
			try {
				return JNIEnv.CallBooleanMethod (Handle, id_onScaleBegin_Landroid_view_ScaleGestureDetector_, __args);
			} finally {
			}
		}

		static IntPtr id_onScaleEnd_Landroid_view_ScaleGestureDetector_;
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='ScaleModifierBase']/interface[@name='ScaleGestureDetector.OnScaleGestureListener']/method[@name='onScaleEnd' and count(parameter)=1 and parameter[1][@type='android.view.ScaleGestureDetector']]"
		[Register ("onScaleEnd", "(Landroid/view/ScaleGestureDetector;)V", "GetOnScaleEnd_Landroid_view_ScaleGestureDetector_Handler")]
		public override unsafe void OnScaleEnd (global::Android.Views.ScaleGestureDetector detector)
		{
			// onScaleEnd is called with CallVoidMethod, since the Java method returns nothing.
			if (id_onScaleEnd_Landroid_view_ScaleGestureDetector_ == IntPtr.Zero)
				id_onScaleEnd_Landroid_view_ScaleGestureDetector_ = JNIEnv.GetMethodID (class_ref, "onScaleEnd", "(Landroid/view/ScaleGestureDetector;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (detector);
			try {
				JNIEnv.CallVoidMethod (Handle, id_onScaleEnd_Landroid_view_ScaleGestureDetector_, __args);
			} finally {
			}
		}

	}
}
