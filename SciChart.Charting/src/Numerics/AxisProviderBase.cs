/*
 * Wraps the Java class com.scichart.charting.numerics.AxisProviderBase so that managed code can
 * use it and subclass it. Every member forwards over JNI to the Java object behind Handle. The
 * Axis property reads and writes the Java field directly, the constructor creates the Java object,
 * and AttachTo, Detach and IsAttached call Java methods whose IDs are cached in static fields
 * after the first lookup. Each n_ method, together with its Get...Handler, is the path Java uses
 * to reach a managed override of AttachTo, Detach or Update. AxisProviderBaseInvoker is the
 * concrete type used to wrap a Java instance of this abstract class.
 */
using System;
using Android.Runtime;

namespace SciChart.Charting.Numerics {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.numerics']/class[@name='AxisProviderBase']"
	[global::Android.Runtime.Register ("com/scichart/charting/numerics/AxisProviderBase", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.scichart.charting.visuals.axes.IAxisCore"})]
	public abstract class AxisProviderBase : global::Java.Lang.Object, global::SciChart.Charting.Numerics.IAxisProviderBase {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.numerics']/class[@name='AxisProviderBase']/field[@name='axis']"
		[Register ("axis")]
		protected global::SciChart.Charting.Visuals.Axes.IAxisCore Axis {
			// The field ID is looked up on first use and kept in axis_jfieldId, which the getter
			// and the setter share, so later accesses skip the lookup.
			get {
				if (axis_jfieldId == IntPtr.Zero)
					axis_jfieldId = JNIEnv.GetFieldID (class_ref, "axis", "Lcom/scichart/charting/visuals/axes/IAxisCore;");
				// GetObjectField returns a new local reference, and TransferLocalRef lets
				// GetObject take it over and release it, so repeated reads do not pile up local
				// references.
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.IAxisCore> (JNIEnv.GetObjectField (Handle, axis_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (axis_jfieldId == IntPtr.Zero)
					axis_jfieldId = JNIEnv.GetFieldID (class_ref, "axis", "Lcom/scichart/charting/visuals/axes/IAxisCore;");
			// ToLocalJniHandle makes a local reference for the value, and the finally block
			// deletes it even when SetField throws.
			IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, axis_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		static IntPtr axis_jfieldId;

		internal static IntPtr java_class_handle;

		// FindClass with ref fills java_class_handle on the first call and returns that cached
		// handle afterwards.
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/numerics/AxisProviderBase", ref java_class_handle);
			}
		}

		// GetType() is compared with ThresholdType in AttachTo and Detach to choose a virtual or a
		// non-virtual Java call, and ThresholdClass is the target of the non-virtual call.
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AxisProviderBase); }
		}

		// Wraps a Java object that already exists, and transfer says how this wrapper treats the
		// given reference.
		protected AxisProviderBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Ljava_lang_Class_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.numerics']/class[@name='AxisProviderBase']/constructor[@name='AxisProviderBase' and count(parameter)=1 and parameter[1][@type='java.lang.Class']]"
		[Register (".ctor", "(Ljava/lang/Class;)V", "")]
		protected unsafe AxisProviderBase (global::Java.Lang.Class axisType) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor is given a zero handle, so a non-zero Handle here means a Java
			// object is already bound to this wrapper and no new one is made.
			if (Handle != IntPtr.Zero)
				return;

			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (axisType);
			// For a managed subclass, the Java object is created from the Java type found from
			// GetType(), and its constructor is matched by signature on that type.
			if (GetType () != typeof (AxisProviderBase)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/Class;)V", __args),
						JniHandleOwnership.TransferLocalRef);
				// StartCreateInstance allocates the object and FinishCreateInstance runs the
				// constructor with the same arguments, and TransferLocalRef lets SetHandle take
				// over the reference from the first step.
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

		static IntPtr id_isAttached;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.numerics']/class[@name='AxisProviderBase']/method[@name='isAttached' and count(parameter)=0]"
		public bool IsAttached {
			[Register ("isAttached", "()Z", "")]
			get {
				// No value is kept on the managed side, so each read is one Java isAttached call
				// through the cached method ID.
				if (id_isAttached == IntPtr.Zero)
					id_isAttached = JNIEnv.GetMethodID (class_ref, "isAttached", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isAttached);
			}
		}

		static Delegate cb_attachTo_Lcom_scichart_core_IServiceContainer_;
#pragma warning disable 0169
		// The handler named in the Register attribute on AttachTo: it builds the native delegate
		// once and then reuses it.
		static Delegate GetAttachTo_Lcom_scichart_core_IServiceContainer_Handler ()
		{
			if (cb_attachTo_Lcom_scichart_core_IServiceContainer_ == null)
				cb_attachTo_Lcom_scichart_core_IServiceContainer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AttachTo_Lcom_scichart_core_IServiceContainer_);
			return cb_attachTo_Lcom_scichart_core_IServiceContainer_;
		}

		// Runs when Java calls attachTo on this object. Both handles are wrapped with
		// DoNotTransfer because the JNI caller owns those references, and the managed AttachTo, or
		// a subclass override, then runs.
		static void n_AttachTo_Lcom_scichart_core_IServiceContainer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_services)
		{
			global::SciChart.Charting.Numerics.AxisProviderBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.AxisProviderBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Core.IServiceContainer services = global::Java.Lang.Object.GetObject<global::SciChart.Core.IServiceContainer> (native_services, JniHandleOwnership.DoNotTransfer);
			__this.AttachTo (services);
		}
#pragma warning restore 0169

		static IntPtr id_attachTo_Lcom_scichart_core_IServiceContainer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.numerics']/class[@name='AxisProviderBase']/method[@name='attachTo' and count(parameter)=1 and parameter[1][@type='com.scichart.core.IServiceContainer']]"
		[Register ("attachTo", "(Lcom/scichart/core/IServiceContainer;)V", "GetAttachTo_Lcom_scichart_core_IServiceContainer_Handler")]
		public virtual unsafe void AttachTo (global::SciChart.Core.IServiceContainer services)
		{
			if (id_attachTo_Lcom_scichart_core_IServiceContainer_ == IntPtr.Zero)
				id_attachTo_Lcom_scichart_core_IServiceContainer_ = JNIEnv.GetMethodID (class_ref, "attachTo", "(Lcom/scichart/core/IServiceContainer;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (services);
			// If the instance is exactly this type, a normal virtual Java call is made. For a
			// managed subclass whose override calls base.AttachTo, a virtual call would reach the
			// Java object, come back into that override and loop, so the Java implementation on
			// ThresholdClass is called non-virtually instead.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_attachTo_Lcom_scichart_core_IServiceContainer_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "attachTo", "(Lcom/scichart/core/IServiceContainer;)V"), __args);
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
			global::SciChart.Charting.Numerics.AxisProviderBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.AxisProviderBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Detach ();
		}
#pragma warning restore 0169

		static IntPtr id_detach;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.numerics']/class[@name='AxisProviderBase']/method[@name='detach' and count(parameter)=0]"
		[Register ("detach", "()V", "GetDetachHandler")]
		public virtual void Detach ()
		{
			if (id_detach == IntPtr.Zero)
				id_detach = JNIEnv.GetMethodID (class_ref, "detach", "()V");
			// Uses the same dispatch rule as AttachTo, so a base.Detach() call from a managed
			// override does not recurse.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_detach);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "detach", "()V"));
		}

		static Delegate cb_update;
#pragma warning disable 0169
		static Delegate GetUpdateHandler ()
		{
			if (cb_update == null)
				cb_update = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Update);
			return cb_update;
		}

		// Java update calls on an object backed by a managed subclass reach that subclass's Update
		// through this callback.
		static void n_Update (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Numerics.AxisProviderBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Numerics.AxisProviderBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Update ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.numerics']/class[@name='AxisProviderBase']/method[@name='update' and count(parameter)=0]"
		[Register ("update", "()V", "GetUpdateHandler")]
		public abstract void Update ();
	}

	/// <summary>
	/// A concrete wrapper for Java instances of the abstract class, and Update is the only member
	/// it has to implement.
	/// </summary>
	[global::Android.Runtime.Register ("com/scichart/charting/numerics/AxisProviderBase", DoNotGenerateAcw=true)]
	internal class AxisProviderBaseInvoker : global::SciChart.Charting.Numerics.AxisProviderBase {
		public AxisProviderBaseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Returning the invoker's own type makes GetType() equal ThresholdType for these wrappers,
		/// so the inherited AttachTo and Detach make plain virtual Java calls.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (AxisProviderBaseInvoker); }
		}

		static IntPtr id_update;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.numerics']/class[@name='AxisProviderBase']/method[@name='update' and count(parameter)=0]"
		[Register ("update", "()V", "GetUpdateHandler")]
		public override void Update ()
		{
			// Calls the Java update virtually so that the Java object's own implementation runs,
			// and the ID is cached after the first lookup on class_ref.
			if (id_update == IntPtr.Zero)
				id_update = JNIEnv.GetMethodID (class_ref, "update", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_update);
		}

	}
}
