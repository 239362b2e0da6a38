/*
 * Exposes the Java RenderableSeriesProviderBase to C# and lets C# subclasses override its attach
 * and detach behaviour. Calls from C# go out through cached JNI method IDs. Calls from Java to
 * attachTo and detach come back through static n_ callbacks, which find the managed object for the
 * handle and call its virtual member, so a C# override runs. The protected RenderableSeries
 * property reads and writes the Java field directly rather than through an accessor method. The
 * constructor takes the Java Class of the series type and creates the Java peer, with a separate
 * path when a C# subclass is being built.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace SciChart.Charting.Visuals.RenderableSeries
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='RenderableSeriesProviderBase']"
	[global::Android.Runtime.Register ("com/scichart/charting/visuals/renderableSeries/RenderableSeriesProviderBase", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"TRenderableSeries extends com.scichart.charting.visuals.renderableSeries.IRenderableSeriesCore"})]
	public class RenderableSeriesProviderBase : global::Java.Lang.Object, global::SciChart.Core.Framework.IAttachable {

		// Cached JNI field ID shared by the getter and the setter; whichever runs first looks it
		// up.
		static IntPtr id_renderableSeries;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='RenderableSeriesProviderBase']/field[@name='renderableSeries']"
		[global::Android.Runtime.Register ("renderableSeries")]
		protected IRenderableSeriesCore RenderableSeries {
			get {
				if (id_renderableSeries == IntPtr.Zero)
					id_renderableSeries = JNIEnv.GetFieldID (class_ref, "renderableSeries", "Lcom/scichart/charting/visuals/renderableSeries/IRenderableSeriesCore;");
				// GetObjectField returns a new local reference, and TransferLocalRef hands it to
				// the returned wrapper to own.
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.IRenderableSeriesCore> (JNIEnv.GetObjectField (((global::Java.Lang.Object) this).Handle, id_renderableSeries), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_renderableSeries == IntPtr.Zero)
					id_renderableSeries = JNIEnv.GetFieldID (class_ref, "renderableSeries", "Lcom/scichart/charting/visuals/renderableSeries/IRenderableSeriesCore;");
				// The Java field keeps its own reference to the object, so this temporary local
				// reference is only needed for the SetField call. The finally block deletes it
				// even if SetField throws, so repeated sets do not accumulate local references.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (((global::Java.Lang.Object) this).Handle, id_renderableSeries, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		internal static IntPtr java_class_handle;
		// FindClass stores the resolved class in java_class_handle and reuses it on later reads.
		// Every method and field ID in this class is looked up against it.
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/visuals/renderableSeries/RenderableSeriesProviderBase", ref java_class_handle);
			}
		}

		// Together with ThresholdType, this marks the boundary between this Java class and managed
		// subclasses. AttachTo and Detach compare against it to choose a virtual or non-virtual
		// Java call.
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (RenderableSeriesProviderBase); }
		}

		protected RenderableSeriesProviderBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Ljava_lang_Class_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='RenderableSeriesProviderBase']/constructor[@name='RenderableSeriesProviderBase' and count(parameter)=1 and parameter[1][@type='java.lang.Class']]"
		[Register (".ctor", "(Ljava/lang/Class;)V", "")]
		protected unsafe RenderableSeriesProviderBase (global::Java.Lang.Class renderableSeriesType) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java peer exists, for instance when the
			// object is being created from the Java side. In that case no second Java instance may
			// be made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (renderableSeriesType);
			// For a C# subclass, the Java instance is created from the subclass's own Java peer
			// type, found from GetType(), so Java calls to overridden methods reach the managed
			// overrides. StartCreateInstance allocates the object and SetHandle links it before
			// FinishCreateInstance runs the Java constructor. That order lets callbacks made
			// during construction already find this object.
			if (GetType () != typeof (RenderableSeriesProviderBase)) {
				SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/Class;)V", __args), JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "(Ljava/lang/Class;)V", __args);
				return;
			}

			if (id_ctor_Ljava_lang_Class_ == IntPtr.Zero)
				id_ctor_Ljava_lang_Class_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/Class;)V");
			SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_Class_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, class_ref, id_ctor_Ljava_lang_Class_, __args);
		}

		static IntPtr id_isAttached;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='RenderableSeriesProviderBase']/method[@name='isAttached' and count(parameter)=0]"
		public bool IsAttached {
			// The empty connector means IsAttached cannot be overridden from C#; it is always a
			// direct virtual Java call.
			[Register ("isAttached", "()Z", "")]
			get {
				if (id_isAttached == IntPtr.Zero)
					id_isAttached = JNIEnv.GetMethodID (class_ref, "isAttached", "()Z");
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isAttached);
			}
		}

		static Delegate cb_attachTo_Lcom_scichart_core_IServiceContainer_;
#pragma warning disable 0169
		// This handler is referenced only by name from AttachTo's Register attribute, never
		// directly in C#, which is why the unused-member warning is disabled around it. The
		// delegate is built on the first request and then cached.
		static Delegate GetAttachTo_Lcom_scichart_core_IServiceContainer_Handler ()
		{
			if (cb_attachTo_Lcom_scichart_core_IServiceContainer_ == null)
				cb_attachTo_Lcom_scichart_core_IServiceContainer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AttachTo_Lcom_scichart_core_IServiceContainer_);
			return cb_attachTo_Lcom_scichart_core_IServiceContainer_;
		}

		static void n_AttachTo_Lcom_scichart_core_IServiceContainer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_services)
		{
			// Both references belong to the incoming JNI call, so DoNotTransfer leaves them with
			// Java. The call then goes through the virtual AttachTo, which reaches a C# override
			// if one exists.
			global::SciChart.Charting.Visuals.RenderableSeries.RenderableSeriesProviderBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.RenderableSeriesProviderBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Core.IServiceContainer services = global::Java.Lang.Object.GetObject<global::SciChart.Core.IServiceContainer> (native_services, JniHandleOwnership.DoNotTransfer);
			__this.AttachTo (services);
		}
#pragma warning restore 0169

		static IntPtr id_attachTo_Lcom_scichart_core_IServiceContainer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='RenderableSeriesProviderBase']/method[@name='attachTo' and count(parameter)=1 and parameter[1][@type='com.scichart.core.IServiceContainer']]"
		[Register ("attachTo", "(Lcom/scichart/core/IServiceContainer;)V", "GetAttachTo_Lcom_scichart_core_IServiceContainer_Handler")]
		public virtual unsafe void AttachTo (global::SciChart.Core.IServiceContainer services)
		{
			if (id_attachTo_Lcom_scichart_core_IServiceContainer_ == IntPtr.Zero)
				id_attachTo_Lcom_scichart_core_IServiceContainer_ = JNIEnv.GetMethodID (class_ref, "attachTo", "(Lcom/scichart/core/IServiceContainer;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (services);
			// When this object is exactly the bound type, a normal virtual Java call is made. For
			// a C# subclass, the Java base implementation is called non-virtually. A virtual call
			// would route back through the subclass's Java peer into the C# override, so an
			// override that calls base.AttachTo would recurse without end. The non-virtual method
			// ID is looked up again on each such call.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_attachTo_Lcom_scichart_core_IServiceContainer_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "attachTo", "(Lcom/scichart/core/IServiceContainer;)V"), __args);
		}

		static Delegate cb_detach;
#pragma warning disable 0169
		static Delegate GetDetachHandler ()
		{
			if (cb_detach == null)
				cb_detach = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Detach);
			return cb_detach;
		}

		static void n_Detach (IntPtr jnienv, IntPtr native__this)
		{
			// Borrows the handle the same way as the attachTo callback and calls the virtual
			// Detach.
			global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.RenderableSeries.RenderableSeriesProviderBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Detach ();
		}
#pragma warning restore 0169

		static IntPtr id_detach;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.renderableSeries']/class[@name='RenderableSeriesProviderBase']/method[@name='detach' and count(parameter)=0]"
		[Register ("detach", "()V", "GetDetachHandler")]
		public virtual void Detach ()
		{
			if (id_detach == IntPtr.Zero)
				id_detach = JNIEnv.GetMethodID (class_ref, "detach", "()V");
			// Chooses virtual or non-virtual dispatch for the same reason as AttachTo.
			if (((object) this).GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_detach);
			else
				JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "detach", "()V"));
		}
	}
}
