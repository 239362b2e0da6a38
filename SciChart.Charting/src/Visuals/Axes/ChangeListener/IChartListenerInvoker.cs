/*
 * Wraps a Java object that implements the listener interface so that managed code can call its two
 * callbacks, and lets Java reach managed implementations through static n_ entry points.
 * Construction first checks that the handle is an instance of the interface, then keeps the
 * object's runtime class alive with a global reference. Method IDs are looked up against that
 * class on first use and cached per instance. Dispose releases the class reference before the base
 * class releases the object.
 */
using System;
using Android.Runtime;
using Java.Interop;
using SciChart.Core.Observable;

namespace SciChart.Charting.Visuals.Axes.ChangeListener
{
	[global::Android.Runtime.Register ("com/scichart/charting/visuals/changeListener/IChartListener", DoNotGenerateAcw=true)]
	internal class IChartListenerInvoker : global::Java.Lang.Object, global::SciChart.Charting.Visuals.Axes.ChangeListener.IChartListener {
		/// <summary>
		/// Resolved once when the type is initialized; in this class it is read only by Validate
		/// for the instance-of check.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/scichart/charting/visuals/changeListener/IChartListener");

		/// <summary>
		/// Global reference to the wrapped object's actual class rather than the interface, so
		/// method lookups find that class's implementation; this instance owns it and frees it in
		/// Dispose.
		/// </summary>
		IntPtr class_ref;

		public static global::SciChart.Charting.Visuals.Axes.ChangeListener.IChartListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.ChangeListener.IChartListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs as the base constructor argument, so a handle of the wrong Java type throws
			// InvalidCastException, naming its real class, before any wrapper state is set up.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.scichart.charting.visuals.changeListener.IChartListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing the field after deletion makes a second Dispose skip the delete instead of
			// freeing the reference twice.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IChartListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which is tied to the current JNI frame, so
			// it is promoted to a global one for the wrapper's lifetime and the local reference is
			// released at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Returns the per-instance class instead of a shared static one, because different wrapped
		/// objects can have different runtime classes.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IChartListenerInvoker); }
		}

		static Delegate cb_onCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_;
#pragma warning disable 0169
		static Delegate GetOnCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_Handler ()
		{
			if (cb_onCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_ == null)
				cb_onCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_OnCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_);
			return cb_onCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_;
		}

		/// <summary>
		/// Java-to-managed entry: resolves the managed listener for the Java this and the arguments
		/// object without owning either reference, and forwards both values.
		/// </summary>
		static void n_OnCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_ (IntPtr jnienv, IntPtr native__this, int propertyId, IntPtr native_args)
		{
			global::SciChart.Charting.Visuals.Axes.ChangeListener.IChartListener __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.ChangeListener.IChartListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::SciChart.Core.Observable.CollectionChangedEventArgs? args = global::Java.Lang.Object.GetObject<global::SciChart.Core.Observable.CollectionChangedEventArgs> (native_args, JniHandleOwnership.DoNotTransfer);
			__this.OnCollectionChanged (propertyId, args);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache, since the ID is looked up against this object's class_ref.
		/// </summary>
		IntPtr id_onCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_;
		public unsafe void OnCollectionChanged (int propertyId, global::SciChart.Core.Observable.CollectionChangedEventArgs? args)
		{
			if (id_onCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_ == IntPtr.Zero)
				id_onCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_ = JNIEnv.GetMethodID (class_ref, "onCollectionChanged", "(ILcom/scichart/core/observable/CollectionChangedEventArgs;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (propertyId);
			__args [1] = new JValue (args);
			// There is no threshold check here; the call is always virtual, so the wrapped Java
			// object's own implementation runs.
			JNIEnv.CallVoidMethod ( Handle, id_onCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_, __args);
		}

		static Delegate cb_onPropertyChanged_I;
#pragma warning disable 0169
		static Delegate GetOnPropertyChanged_IHandler ()
		{
			if (cb_onPropertyChanged_I == null)
				cb_onPropertyChanged_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnPropertyChanged_I);
			return cb_onPropertyChanged_I;
		}

		/// <summary>
		/// Java-to-managed entry for the int-only callback; it resolves just the Java this.
		/// </summary>
		static void n_OnPropertyChanged_I (IntPtr jnienv, IntPtr native__this, int propertyId)
		{
			global::SciChart.Charting.Visuals.Axes.ChangeListener.IChartListener __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.ChangeListener.IChartListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnPropertyChanged (propertyId);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID for onPropertyChanged, resolved against class_ref on first use.
		/// </summary>
		IntPtr id_onPropertyChanged_I;
		public unsafe void OnPropertyChanged (int propertyId)
		{
			if (id_onPropertyChanged_I == IntPtr.Zero)
				id_onPropertyChanged_I = JNIEnv.GetMethodID (class_ref, "onPropertyChanged", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (propertyId);
			JNIEnv.CallVoidMethod ( Handle, id_onPropertyChanged_I, __args);
		}
	}
}
