/*
 * Wraps a Java object implementing the listener-service interface, so managed code can add or
 * remove listeners on it and invoke its two callbacks directly. Its construction, validation and
 * class-reference handling follow the listener invoker: the handle is checked against the
 * interface class, the object's runtime class is held as a global reference, and that reference is
 * freed on Dispose. Each of the four methods resolves its JNI method ID against the runtime class
 * once per instance and then makes a virtual Java call. Static n_ entry points route Java calls to
 * whichever managed object implements the service interface.
 */
using System;
using Android.Runtime;
using Java.Interop;
using SciChart.Core.Observable;

namespace SciChart.Charting.Visuals.Axes.ChangeListener
{
	[global::Android.Runtime.Register ("com/scichart/charting/visuals/changeListener/IChartListenerService", DoNotGenerateAcw=true)]
	internal class IChartListenerServiceInvoker : global::Java.Lang.Object, global::SciChart.Charting.Visuals.Axes.ChangeListener.IChartListenerService {
		/// <summary>
		/// Interface class resolved when the type initializes; Validate compares incoming handles
		/// against it.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/scichart/charting/visuals/changeListener/IChartListenerService");

		/// <summary>
		/// Global reference to the wrapped object's concrete class, owned by this instance; every
		/// method ID below is looked up against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Resolves an existing handle to its managed service peer, with transfer deciding who owns
		/// the JNI reference.
		/// </summary>
		public static global::SciChart.Charting.Visuals.Axes.ChangeListener.IChartListenerService? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.ChangeListener.IChartListenerService> (handle, transfer);
		}

		/// <summary>
		/// A handle that is not an instance of the service interface is rejected with
		/// InvalidCastException before the base constructor stores it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.scichart.charting.visuals.changeListener.IChartListenerService"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deletes the class reference once and clears it, so repeated disposal does nothing
			// here before the base disposal runs.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IChartListenerServiceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is promoted to a global one so it outlives the current JNI
			// frame, and the local one is deleted right away to keep the local reference table
			// from filling up.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Per-object class handle, so any threshold-based decision in the base runtime uses the
		/// actual class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IChartListenerServiceInvoker); }
		}

		/// <summary>
		/// Cached Java-to-managed delegate for addListener, created on the first request.
		/// </summary>
		static Delegate cb_addListener_Lcom_scichart_charting_visuals_changeListener_IChartListener_;
#pragma warning disable 0169
		static Delegate GetAddListener_Lcom_scichart_charting_visuals_changeListener_IChartListener_Handler ()
		{
			if (cb_addListener_Lcom_scichart_charting_visuals_changeListener_IChartListener_ == null)
				cb_addListener_Lcom_scichart_charting_visuals_changeListener_IChartListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddListener_Lcom_scichart_charting_visuals_changeListener_IChartListener_);
			return cb_addListener_Lcom_scichart_charting_visuals_changeListener_IChartListener_;
		}

		/// <summary>
		/// Resolves the Java this to its managed service implementation and the listener to its
		/// managed peer, neither taking ownership, then calls AddListener.
		/// </summary>
		static void n_AddListener_Lcom_scichart_charting_visuals_changeListener_IChartListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::SciChart.Charting.Visuals.Axes.ChangeListener.IChartListenerService __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.ChangeListener.IChartListenerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::SciChart.Charting.Visuals.Axes.ChangeListener.IChartListener? listener = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.ChangeListener.IChartListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.AddListener (listener);
		}
#pragma warning restore 0169

		/// <summary>
		/// Instance field rather than static, because each wrapped object may have a different
		/// runtime class.
		/// </summary>
		IntPtr id_addListener_Lcom_scichart_charting_visuals_changeListener_IChartListener_;
		public unsafe void AddListener (global::SciChart.Charting.Visuals.Axes.ChangeListener.IChartListener? listener)
		{
			if (id_addListener_Lcom_scichart_charting_visuals_changeListener_IChartListener_ == IntPtr.Zero)
				id_addListener_Lcom_scichart_charting_visuals_changeListener_IChartListener_ = JNIEnv.GetMethodID (class_ref, "addListener", "(Lcom/scichart/charting/visuals/changeListener/IChartListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (listener);
			// Always a virtual Java call, so the wrapped object's own addListener runs.
			JNIEnv.CallVoidMethod ( Handle, id_addListener_Lcom_scichart_charting_visuals_changeListener_IChartListener_, __args);
		}

		/// <summary>
		/// Cached Java-to-managed delegate for removeListener.
		/// </summary>
		static Delegate cb_removeListener_Lcom_scichart_charting_visuals_changeListener_IChartListener_;
#pragma warning disable 0169
		static Delegate GetRemoveListener_Lcom_scichart_charting_visuals_changeListener_IChartListener_Handler ()
		{
			if (cb_removeListener_Lcom_scichart_charting_visuals_changeListener_IChartListener_ == null)
				cb_removeListener_Lcom_scichart_charting_visuals_changeListener_IChartListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveListener_Lcom_scichart_charting_visuals_changeListener_IChartListener_);
			return cb_removeListener_Lcom_scichart_charting_visuals_changeListener_IChartListener_;
		}

		/// <summary>
		/// Same resolution as the addListener entry point, forwarding to RemoveListener.
		/// </summary>
		static void n_RemoveListener_Lcom_scichart_charting_visuals_changeListener_IChartListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::SciChart.Charting.Visuals.Axes.ChangeListener.IChartListenerService __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.ChangeListener.IChartListenerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::SciChart.Charting.Visuals.Axes.ChangeListener.IChartListener? listener = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.ChangeListener.IChartListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.RemoveListener (listener);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID for removeListener.
		/// </summary>
		IntPtr id_removeListener_Lcom_scichart_charting_visuals_changeListener_IChartListener_;
		public unsafe void RemoveListener (global::SciChart.Charting.Visuals.Axes.ChangeListener.IChartListener? listener)
		{
			if (id_removeListener_Lcom_scichart_charting_visuals_changeListener_IChartListener_ == IntPtr.Zero)
				id_removeListener_Lcom_scichart_charting_visuals_changeListener_IChartListener_ = JNIEnv.GetMethodID (class_ref, "removeListener", "(Lcom/scichart/charting/visuals/changeListener/IChartListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (listener);
			// Virtual call on the wrapped object; nothing is cached about the listener itself.
			JNIEnv.CallVoidMethod ( Handle, id_removeListener_Lcom_scichart_charting_visuals_changeListener_IChartListener_, __args);
		}

		/// <summary>
		/// Cached Java-to-managed delegate for onCollectionChanged.
		/// </summary>
		static Delegate cb_onCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_;
#pragma warning disable 0169
		static Delegate GetOnCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_Handler ()
		{
			if (cb_onCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_ == null)
				cb_onCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_OnCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_);
			return cb_onCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_;
		}

		/// <summary>
		/// The resolved service is explicitly cast to the listener interface before the call; the
		/// cast throws InvalidCastException if the resolved object does not implement that
		/// interface.
		/// </summary>
		static void n_OnCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_ (IntPtr jnienv, IntPtr native__this, int propertyId, IntPtr native_args)
		{
			global::SciChart.Charting.Visuals.Axes.ChangeListener.IChartListenerService __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.ChangeListener.IChartListenerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::SciChart.Core.Observable.CollectionChangedEventArgs? args = global::Java.Lang.Object.GetObject<global::SciChart.Core.Observable.CollectionChangedEventArgs> (native_args, JniHandleOwnership.DoNotTransfer);
			((global::SciChart.Charting.Visuals.Axes.ChangeListener.IChartListener) __this).OnCollectionChanged (propertyId, args);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID for onCollectionChanged.
		/// </summary>
		IntPtr id_onCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_;
		public unsafe void OnCollectionChanged (int propertyId, global::SciChart.Core.Observable.CollectionChangedEventArgs? args)
		{
			if (id_onCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_ == IntPtr.Zero)
				id_onCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_ = JNIEnv.GetMethodID (class_ref, "onCollectionChanged", "(ILcom/scichart/core/observable/CollectionChangedEventArgs;)V");
			// The int goes in slot 0 and the arguments reference in slot 1, matching the (I…)V
			// signature.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (propertyId);
			__args [1] = new JValue (args);
			JNIEnv.CallVoidMethod ( Handle, id_onCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_, __args);
		}

		/// <summary>
		/// Cached Java-to-managed delegate for onPropertyChanged.
		/// </summary>
		static Delegate cb_onPropertyChanged_I;
#pragma warning disable 0169
		static Delegate GetOnPropertyChanged_IHandler ()
		{
			if (cb_onPropertyChanged_I == null)
				cb_onPropertyChanged_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnPropertyChanged_I);
			return cb_onPropertyChanged_I;
		}

		/// <summary>
		/// Calls OnPropertyChanged through the listener interface on the resolved service object,
		/// with the same cast rule as the collection entry point.
		/// </summary>
		static void n_OnPropertyChanged_I (IntPtr jnienv, IntPtr native__this, int propertyId)
		{
			global::SciChart.Charting.Visuals.Axes.ChangeListener.IChartListenerService __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.ChangeListener.IChartListenerService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			((global::SciChart.Charting.Visuals.Axes.ChangeListener.IChartListener) __this).OnPropertyChanged (propertyId);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID for onPropertyChanged, signature (I)V.
		/// </summary>
		IntPtr id_onPropertyChanged_I;
		public unsafe void OnPropertyChanged (int propertyId)
		{
			if (id_onPropertyChanged_I == IntPtr.Zero)
				id_onPropertyChanged_I = JNIEnv.GetMethodID (class_ref, "onPropertyChanged", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (propertyId);
			// Passes the identifier unchanged as a Java int in one virtual call.
			JNIEnv.CallVoidMethod ( Handle, id_onPropertyChanged_I, __args);
		}
	}
}
