/*
 * Binds an abstract Java viewport manager class for 2D surfaces to C# and lets C# subclasses
 * override its zoom methods. Each zoom method has three parts: a cached delegate, a static n_
 * entry point that Java calls into, and the managed method that calls Java. A call coming from
 * Java reaches the n_ method, which looks up the managed wrapper and invokes the virtual C#
 * method, so a subclass override runs. The managed method calls back into Java, choosing virtual
 * or nonvirtual dispatch by comparing GetType with ThresholdType. ViewportManagerBase2DInvoker is
 * a concrete subclass that wraps a Java instance directly and forwards onUpdateXAxis and
 * onUpdateYAxis to it.
 */
using Android.Runtime;
using System;
using Java.Interop;


namespace SciChart.Charting.ViewportManagers
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.viewportManagers']/class[@name='ViewportManagerBase2D']"
	[global::Android.Runtime.Register ("com/scichart/charting/viewportManagers/ViewportManagerBase2D", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string[]{"TParentSurface extends com.scichart.charting.visuals.ISciChartSurface"})]
	public abstract class ViewportManagerBase2D : global::SciChart.Charting.ViewportManagers.ViewportManagerBase {
		// new hides the inherited class handle, so lookups made in this class resolve against the
		// ViewportManagerBase2D Java class and not against its parent.
		internal new  static IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/viewportManagers/ViewportManagerBase2D", ref java_class_handle);
			}
		}

		// ThresholdClass and ThresholdType are the values the zoom methods below compare against
		// when choosing how to call Java.
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ViewportManagerBase2D); }
		}

		// Wraps a Java instance that already exists; ViewportManagerBase2DInvoker's constructor
		// comes through here.
		protected ViewportManagerBase2D (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Method ID of the Java constructor that takes a Class argument, cached on first use.
		static IntPtr id_ctor_Ljava_lang_Class_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.viewportManagers']/class[@name='ViewportManagerBase2D']/constructor[@name='ViewportManagerBase2D' and count(parameter)=1 and parameter[1][@type='java.lang.Class&lt;? extends TParentSurface&gt;']]"
		[Register (".ctor", "(Ljava/lang/Class;)V", "")]
		protected unsafe ViewportManagerBase2D (global::Java.Lang.Class parentSurfaceType) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the wrapper is being built around an existing Java object.
			if (Handle != IntPtr.Zero)
				return;

			// parentSurfaceType is packed before the branch because both creation paths pass it on
			// to the Java constructor.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (parentSurfaceType);
			// A C# subclass gets a Java instance created from its own type, with the same single
			// Class argument.
			if (GetType () != typeof (ViewportManagerBase2D)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/Class;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/Class;)V", __args);
				return;
			}

			if (id_ctor_Ljava_lang_Class_ == IntPtr.Zero)
				id_ctor_Ljava_lang_Class_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/Class;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_Class_, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_Class_, __args);
		}

		// Cached delegate for calls from Java into C#; GetAnimateZoomExtents_JHandler builds it
		// once.
		static Delegate cb_animateZoomExtents_J;
#pragma warning disable 0169
		// The Register attribute on AnimateZoomExtents names this method, which is how the runtime
		// finds it; nothing in C# calls it directly.
		static Delegate GetAnimateZoomExtents_JHandler ()
		{
			if (cb_animateZoomExtents_J == null)
				cb_animateZoomExtents_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_AnimateZoomExtents_J);
			return cb_animateZoomExtents_J;
		}

		// Entry point when Java calls animateZoomExtents on an object whose managed type is bound
		// here.
		static void n_AnimateZoomExtents_J (IntPtr jnienv, IntPtr native__this, long duration)
		{
			// DoNotTransfer is used because native__this belongs to the JNI call; the wrapper must
			// not release it.
			global::SciChart.Charting.ViewportManagers.ViewportManagerBase2D __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.ViewportManagers.ViewportManagerBase2D> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A virtual call, so a C# override receives the duration that Java passed.
			__this.AnimateZoomExtents (duration);
		}
#pragma warning restore 0169

		static IntPtr id_animateZoomExtents_J;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.viewportManagers']/class[@name='ViewportManagerBase2D']/method[@name='animateZoomExtents' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("animateZoomExtents", "(J)V", "GetAnimateZoomExtents_JHandler")]
		public override unsafe void AnimateZoomExtents (long duration)
		{
			// "(J)V" takes one Java long and returns nothing.
			if (id_animateZoomExtents_J == IntPtr.Zero)
				id_animateZoomExtents_J = JNIEnv.GetMethodID (class_ref, "animateZoomExtents", "(J)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (duration);
			// Example: a C# subclass MyManager that overrides AnimateZoomExtents and calls
			// base.AnimateZoomExtents(500) has GetType() equal to MyManager, not ThresholdType, so
			// the else branch runs the Java ViewportManagerBase2D implementation nonvirtually; a
			// virtual call would go back through n_AnimateZoomExtents_J into MyManager's override
			// and recurse.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_animateZoomExtents_J, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "animateZoomExtents", "(J)V"), __args);
		}

		static Delegate cb_animateZoomExtentsX_J;
#pragma warning disable 0169
		// Same delegate caching as GetAnimateZoomExtents_JHandler, for animateZoomExtentsX.
		static Delegate GetAnimateZoomExtentsX_JHandler ()
		{
			if (cb_animateZoomExtentsX_J == null)
				cb_animateZoomExtentsX_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_AnimateZoomExtentsX_J);
			return cb_animateZoomExtentsX_J;
		}

		static void n_AnimateZoomExtentsX_J (IntPtr jnienv, IntPtr native__this, long duration)
		{
			// Resolves the managed wrapper without taking ownership of native__this, as in
			// n_AnimateZoomExtents_J.
			global::SciChart.Charting.ViewportManagers.ViewportManagerBase2D __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.ViewportManagers.ViewportManagerBase2D> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AnimateZoomExtentsX (duration);
		}
#pragma warning restore 0169

		static IntPtr id_animateZoomExtentsX_J;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.viewportManagers']/class[@name='ViewportManagerBase2D']/method[@name='animateZoomExtentsX' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("animateZoomExtentsX", "(J)V", "GetAnimateZoomExtentsX_JHandler")]
		public override unsafe void AnimateZoomExtentsX (long duration)
		{
			if (id_animateZoomExtentsX_J == IntPtr.Zero)
				id_animateZoomExtentsX_J = JNIEnv.GetMethodID (class_ref, "animateZoomExtentsX", "(J)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (duration);
			// Same dispatch choice as AnimateZoomExtents: the exact type calls Java virtually,
			// while subclasses call the ViewportManagerBase2D implementation nonvirtually.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_animateZoomExtentsX_J, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "animateZoomExtentsX", "(J)V"), __args);
		}

		static Delegate cb_animateZoomExtentsY_J;
#pragma warning disable 0169
		// Same delegate caching, for animateZoomExtentsY.
		static Delegate GetAnimateZoomExtentsY_JHandler ()
		{
			if (cb_animateZoomExtentsY_J == null)
				cb_animateZoomExtentsY_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_AnimateZoomExtentsY_J);
			return cb_animateZoomExtentsY_J;
		}

		static void n_AnimateZoomExtentsY_J (IntPtr jnienv, IntPtr native__this, long duration)
		{
			global::SciChart.Charting.ViewportManagers.ViewportManagerBase2D __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.ViewportManagers.ViewportManagerBase2D> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AnimateZoomExtentsY (duration);
		}
#pragma warning restore 0169

		static IntPtr id_animateZoomExtentsY_J;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.viewportManagers']/class[@name='ViewportManagerBase2D']/method[@name='animateZoomExtentsY' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("animateZoomExtentsY", "(J)V", "GetAnimateZoomExtentsY_JHandler")]
		public override unsafe void AnimateZoomExtentsY (long duration)
		{
			if (id_animateZoomExtentsY_J == IntPtr.Zero)
				id_animateZoomExtentsY_J = JNIEnv.GetMethodID (class_ref, "animateZoomExtentsY", "(J)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (duration);
			// Same dispatch choice as AnimateZoomExtents, to keep a subclass's base call from
			// re-entering its own override.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_animateZoomExtentsY_J, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "animateZoomExtentsY", "(J)V"), __args);
		}

		// The methods without arguments follow the same chain, but their delegates carry only the
		// JNI environment and the object pointer.
		static Delegate cb_zoomExtents;
#pragma warning disable 0169
		static Delegate GetZoomExtentsHandler ()
		{
			// Action<IntPtr, IntPtr> matches a Java method with no parameters: the environment
			// first, then the object.
			if (cb_zoomExtents == null)
				cb_zoomExtents = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ZoomExtents);
			return cb_zoomExtents;
		}

		static void n_ZoomExtents (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.ViewportManagers.ViewportManagerBase2D __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.ViewportManagers.ViewportManagerBase2D> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ZoomExtents ();
		}
#pragma warning restore 0169

		static IntPtr id_zoomExtents;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.viewportManagers']/class[@name='ViewportManagerBase2D']/method[@name='zoomExtents' and count(parameter)=0]"
		[Register ("zoomExtents", "()V", "GetZoomExtentsHandler")]
		public override void ZoomExtents ()
		{
			if (id_zoomExtents == IntPtr.Zero)
				id_zoomExtents = JNIEnv.GetMethodID (class_ref, "zoomExtents", "()V");
			// "()V" methods pass only the handle and the method ID, so no argument buffer is
			// needed.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_zoomExtents);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "zoomExtents", "()V"));
		}

		static Delegate cb_zoomExtentsX;
#pragma warning disable 0169
		static Delegate GetZoomExtentsXHandler ()
		{
			if (cb_zoomExtentsX == null)
				cb_zoomExtentsX = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ZoomExtentsX);
			return cb_zoomExtentsX;
		}

		static void n_ZoomExtentsX (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.ViewportManagers.ViewportManagerBase2D __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.ViewportManagers.ViewportManagerBase2D> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ZoomExtentsX ();
		}
#pragma warning restore 0169

		static IntPtr id_zoomExtentsX;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.viewportManagers']/class[@name='ViewportManagerBase2D']/method[@name='zoomExtentsX' and count(parameter)=0]"
		[Register ("zoomExtentsX", "()V", "GetZoomExtentsXHandler")]
		public override void ZoomExtentsX ()
		{
			if (id_zoomExtentsX == IntPtr.Zero)
				id_zoomExtentsX = JNIEnv.GetMethodID (class_ref, "zoomExtentsX", "()V");
			// Same virtual or nonvirtual choice as ZoomExtents, for zoomExtentsX.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_zoomExtentsX);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "zoomExtentsX", "()V"));
		}

		static Delegate cb_zoomExtentsY;
#pragma warning disable 0169
		static Delegate GetZoomExtentsYHandler ()
		{
			if (cb_zoomExtentsY == null)
				cb_zoomExtentsY = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ZoomExtentsY);
			return cb_zoomExtentsY;
		}

		static void n_ZoomExtentsY (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.ViewportManagers.ViewportManagerBase2D __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.ViewportManagers.ViewportManagerBase2D> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ZoomExtentsY ();
		}
#pragma warning restore 0169

		static IntPtr id_zoomExtentsY;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.viewportManagers']/class[@name='ViewportManagerBase2D']/method[@name='zoomExtentsY' and count(parameter)=0]"
		[Register ("zoomExtentsY", "()V", "GetZoomExtentsYHandler")]
		public override void ZoomExtentsY ()
		{
			if (id_zoomExtentsY == IntPtr.Zero)
				id_zoomExtentsY = JNIEnv.GetMethodID (class_ref, "zoomExtentsY", "()V");
			// Same virtual or nonvirtual choice as ZoomExtents, for zoomExtentsY.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_zoomExtentsY);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "zoomExtentsY", "()V"));
		}

	}

	/// <summary>
	/// Concrete subclass registered under the same Java class name, so a Java ViewportManagerBase2D
	/// can be held and called as a C# object.
	/// </summary>
	[global::Android.Runtime.Register ("com/scichart/charting/viewportManagers/ViewportManagerBase2D", DoNotGenerateAcw=true)]
	internal class ViewportManagerBase2DInvoker : global::SciChart.Charting.ViewportManagers.ViewportManagerBase2D {

		/// <summary>
		/// Only wraps an existing Java instance; it never creates one.
		/// </summary>
		public ViewportManagerBase2DInvoker (IntPtr handle, JniHandleOwnership transfer) : 
				base (handle, transfer)
		{
		}

		/// <summary>
		/// Returning the invoker's own type makes GetType() equal ThresholdType for invoker
		/// instances, so the inherited zoom methods always take the virtual path and run the Java
		/// object's own implementation.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ViewportManagerBase2DInvoker); }
		}

		/// <summary>
		/// Method ID for onUpdateXAxis, cached on first call.
		/// </summary>
		static IntPtr id_onUpdateXAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.viewportManagers']/class[@name='ViewportManagerBase2D']/method[@name='onUpdateXAxis' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.axes.IAxisCore']]"
		[Register ("onUpdateXAxis", "(Lcom/scichart/charting/visuals/axes/IAxisCore;)V", "GetOnUpdateXAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_Handler")]
		protected override unsafe void OnUpdateXAxis (global::SciChart.Charting.Visuals.Axes.IAxisCore xAxis)
		{
			// This class declares no class_ref, so the one from ViewportManagerBase2D is used; a
			// virtual call still runs the method of the Java object's actual class.
			if (id_onUpdateXAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_ == IntPtr.Zero)
				id_onUpdateXAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_ = JNIEnv.GetMethodID (class_ref, "onUpdateXAxis", "(Lcom/scichart/charting/visuals/axes/IAxisCore;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (xAxis);
			// There is no subclass check here, so the call always goes to Java by virtual dispatch
			// with xAxis as its only argument.
			JNIEnv.CallVoidMethod  (Handle, id_onUpdateXAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_, __args);
		}

		static IntPtr id_onUpdateYAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.viewportManagers']/class[@name='ViewportManagerBase2D']/method[@name='onUpdateYAxis' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.axes.IAxisCore']]"
		[Register ("onUpdateYAxis", "(Lcom/scichart/charting/visuals/axes/IAxisCore;)V", "GetOnUpdateYAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_Handler")]
		protected override unsafe void OnUpdateYAxis (global::SciChart.Charting.Visuals.Axes.IAxisCore yAxis)
		{
			if (id_onUpdateYAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_ == IntPtr.Zero)
				id_onUpdateYAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_ = JNIEnv.GetMethodID (class_ref, "onUpdateYAxis", "(Lcom/scichart/charting/visuals/axes/IAxisCore;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (yAxis);
			// Same virtual call as OnUpdateXAxis, passing yAxis.
			JNIEnv.CallVoidMethod  (Handle, id_onUpdateYAxis_Lcom_scichart_charting_visuals_axes_IAxisCore_, __args);
		}

	}
}
