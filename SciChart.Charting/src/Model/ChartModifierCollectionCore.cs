/*
 * Binds the Java class ChartModifierCollectionCore, an observable collection that can be attached
 * to and detached from a service container. Managed calls reach Java through JNI, using method IDs
 * resolved lazily from class_ref and cached in static fields. Services, the two-argument AttachTo
 * and Detach are virtual, and each also exposes an n_ callback, returned by the Get…Handler method
 * named in its Register attribute, so Java can invoke managed overrides. When the runtime type is
 * a managed subclass, the outgoing calls use nonvirtual JNI calls on ThresholdClass, so the Java
 * implementation runs instead of dispatching back into the override.
 */
using System;
using System.Collections;
using Android.Runtime;
using Java.Interop;


using SciChart.Core;
using SciChart.Core.Framework;
using SciChart.Core.Observable;

namespace SciChart.Charting.Model {
	[global::Android.Runtime.Register ("com/scichart/charting/model/ChartModifierCollectionCore", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.scichart.charting.modifiers.IChartModifierCore"})]
	public class ChartModifierCollectionCore : global::SciChart.Core.Observable.ObservableCollection, global::SciChart.Core.IServiceProvider, global::SciChart.Core.Framework.IAttachable {
		// Passed by ref to FindClass, which fills it on first access and reuses it afterwards.
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/model/ChartModifierCollectionCore", ref java_class_handle);
			}
		}

		// ThresholdClass and ThresholdType together choose the Java class whose method the virtual
		// members call nonvirtually when the instance is a subclass.
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ChartModifierCollectionCore); }
		}

		// Wraps an already existing Java reference without creating a new Java object.
		protected ChartModifierCollectionCore (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.model']/class[@name='ChartModifierCollectionCore']/constructor[@name='ChartModifierCollectionCore' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		protected ChartModifierCollectionCore () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer already exists, so a second Java instance is not
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java instance is built from the subclass's own Java
				// type by signature, so Java-side overrides can reach the managed code. The exact
				// type instead calls the base Java constructor through the cached ID.
				if (GetType () != typeof (ChartModifierCollectionCore)) {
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

		static IntPtr id_ctor_Ljava_util_Collection_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.model']/class[@name='ChartModifierCollectionCore']/constructor[@name='ChartModifierCollectionCore' and count(parameter)=1 and parameter[1][@type='java.util.Collection']]"
		[Register (".ctor", "(Ljava/util/Collection;)V", "")]
		protected unsafe ChartModifierCollectionCore (global::System.Collections.ICollection collection) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The managed collection becomes a local JNI reference that only has to live during
			// construction; the finally block frees it even if creation throws.
			IntPtr native_collection = global::Android.Runtime.JavaCollection.ToLocalJniHandle (collection);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_collection);
				// Same split as the parameterless constructor, with the collection passed as the
				// single argument.
				if (GetType () != typeof (ChartModifierCollectionCore)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Ljava/util/Collection;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/util/Collection;)V", __args);
					return;
				}

				if (id_ctor_Ljava_util_Collection_ == IntPtr.Zero)
					id_ctor_Ljava_util_Collection_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/util/Collection;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_util_Collection_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_util_Collection_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_collection);
			}
		}

		// IsAttached has no managed callback, so it always makes a plain virtual JNI call.
		static IntPtr id_isAttached;
		public bool IsAttached {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.model']/class[@name='ChartModifierCollectionCore']/method[@name='isAttached' and count(parameter)=0]"
			[Register ("isAttached", "()Z", "")]
			get {
				if (id_isAttached == IntPtr.Zero)
					id_isAttached = JNIEnv.GetMethodID (class_ref, "isAttached", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isAttached);
			}
		}

		static IntPtr id_isSubscribedToEvents;
		// Protected, so only subclasses can ask whether the attached collection subscribed to
		// events.
		protected bool IsSubscribedToEvents {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.model']/class[@name='ChartModifierCollectionCore']/method[@name='isSubscribedToEvents' and count(parameter)=0]"
			[Register ("isSubscribedToEvents", "()Z", "")]
			get {
				if (id_isSubscribedToEvents == IntPtr.Zero)
					id_isSubscribedToEvents = JNIEnv.GetMethodID (class_ref, "isSubscribedToEvents", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isSubscribedToEvents);
			}
		}

		// The delegate is built once and held in a static field, which keeps it reachable for as
		// long as Java may call it.
		static Delegate cb_getServices;
		static Delegate GetGetServicesHandler ()
		{
			if (cb_getServices == null)
				cb_getServices = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetServices);
			return cb_getServices;
		}

		// Entry point from Java. It finds the managed wrapper for the Java this without taking
		// ownership, reads the virtual Services (possibly overridden), and returns a new local
		// reference to the result.
		static IntPtr n_GetServices (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Model.ChartModifierCollectionCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Services);
		}

		static IntPtr id_getServices;
		public virtual global::SciChart.Core.IServiceContainer Services {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.model']/class[@name='ChartModifierCollectionCore']/method[@name='getServices' and count(parameter)=0]"
			[Register ("getServices", "()Lcom/scichart/core/IServiceContainer;", "GetGetServicesHandler")]
			get {
				if (id_getServices == IntPtr.Zero)
					id_getServices = JNIEnv.GetMethodID (class_ref, "getServices", "()Lcom/scichart/core/IServiceContainer;");

				// For an exact ChartModifierCollectionCore this is an ordinary virtual call. For a
				// managed subclass, ThresholdType stays ChartModifierCollectionCore, so the
				// nonvirtual branch runs the Java getServices directly. A virtual call there would
				// be routed back to the subclass override through n_GetServices. That branch looks
				// up the method ID on every call.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::SciChart.Core.IServiceContainer> (JNIEnv.CallObjectMethod (Handle, id_getServices), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::SciChart.Core.IServiceContainer> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getServices", "()Lcom/scichart/core/IServiceContainer;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_attachTo_Lcom_scichart_core_IServiceContainer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.model']/class[@name='ChartModifierCollectionCore']/method[@name='attachTo' and count(parameter)=1 and parameter[1][@type='com.scichart.core.IServiceContainer']]"
		[Register ("attachTo", "(Lcom/scichart/core/IServiceContainer;)V", "")]
		public unsafe void AttachTo (global::SciChart.Core.IServiceContainer services)
		{
			if (id_attachTo_Lcom_scichart_core_IServiceContainer_ == IntPtr.Zero)
				id_attachTo_Lcom_scichart_core_IServiceContainer_ = JNIEnv.GetMethodID (class_ref, "attachTo", "(Lcom/scichart/core/IServiceContainer;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (services);
			JNIEnv.CallVoidMethod  (Handle, id_attachTo_Lcom_scichart_core_IServiceContainer_, __args);
		}

		static Delegate cb_attachTo_Lcom_scichart_core_IServiceContainer_Z;
		static Delegate GetAttachTo_Lcom_scichart_core_IServiceContainer_ZHandler ()
		{
			if (cb_attachTo_Lcom_scichart_core_IServiceContainer_Z == null)
				cb_attachTo_Lcom_scichart_core_IServiceContainer_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_AttachTo_Lcom_scichart_core_IServiceContainer_Z);
			return cb_attachTo_Lcom_scichart_core_IServiceContainer_Z;
		}

		// Called from Java. It wraps the services handle without taking ownership and forwards
		// both arguments to the virtual two-argument AttachTo.
		static void n_AttachTo_Lcom_scichart_core_IServiceContainer_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_services, bool subscribeToEvents)
		{
			var __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Model.ChartModifierCollectionCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var services = global::Java.Lang.Object.GetObject<global::SciChart.Core.IServiceContainer> (native_services, JniHandleOwnership.DoNotTransfer);
			__this.AttachTo (services, subscribeToEvents);
		}

		static IntPtr id_attachTo_Lcom_scichart_core_IServiceContainer_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.model']/class[@name='ChartModifierCollectionCore']/method[@name='attachTo' and count(parameter)=2 and parameter[1][@type='com.scichart.core.IServiceContainer'] and parameter[2][@type='boolean']]"
		[Register ("attachTo", "(Lcom/scichart/core/IServiceContainer;Z)V", "GetAttachTo_Lcom_scichart_core_IServiceContainer_ZHandler")]
		public virtual unsafe void AttachTo (global::SciChart.Core.IServiceContainer services, bool subscribeToEvents)
		{
			if (id_attachTo_Lcom_scichart_core_IServiceContainer_Z == IntPtr.Zero)
				id_attachTo_Lcom_scichart_core_IServiceContainer_Z = JNIEnv.GetMethodID (class_ref, "attachTo", "(Lcom/scichart/core/IServiceContainer;Z)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (services);
			__args [1] = new JValue (subscribeToEvents);
			// Uses the same threshold split as Services, so a subclass calling base.AttachTo
			// reaches the Java implementation rather than recursing.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_attachTo_Lcom_scichart_core_IServiceContainer_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "attachTo", "(Lcom/scichart/core/IServiceContainer;Z)V"), __args);
		}

		static Delegate cb_detach;
		static Delegate GetDetachHandler ()
		{
			if (cb_detach == null)
				cb_detach = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Detach);
			return cb_detach;
		}

		// Called from Java; it recovers the managed wrapper and dispatches to the virtual Detach.
		static void n_Detach (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Model.ChartModifierCollectionCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Detach ();
		}

		static IntPtr id_detach;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.model']/class[@name='ChartModifierCollectionCore']/method[@name='detach' and count(parameter)=0]"
		[Register ("detach", "()V", "GetDetachHandler")]
		public virtual void Detach ()
		{
			if (id_detach == IntPtr.Zero)
				id_detach = JNIEnv.GetMethodID (class_ref, "detach", "()V");

			// Uses the same threshold split, so a managed override that calls base.Detach runs the
			// Java detach exactly once.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_detach);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "detach", "()V"));
		}

	}
}
