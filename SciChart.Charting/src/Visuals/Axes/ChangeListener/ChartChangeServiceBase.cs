/*
 * Wraps an abstract Java listener-service class so that .NET code can call its addListener,
 * removeListener, onCollectionChanged and onPropertyChanged, and so that Java can call back into
 * managed overrides of them. Each of the four public methods looks up and caches a JNI method ID
 * on first use, packs its arguments into a stack-allocated JValue array and invokes the Java
 * method on Handle. Calls from Java take the reverse path: a lazily built, cached delegate points
 * at a static n_ method, which resolves the managed peer and calls the virtual managed method. The
 * class handle, method IDs and delegates are static, so all instances share them.
 */
using System;
using Android.Runtime;

namespace SciChart.Charting.Visuals.Axes.ChangeListener
{
	/// <summary>
	/// DoNotGenerateAcw stops the build from emitting a Java wrapper class for this type, so it
	/// maps straight onto the existing Java class named here.
	/// </summary>
	[Register("com/scichart/charting/visuals/changeListener/ChartChangeServiceBase", DoNotGenerateAcw = true)]
	public abstract class ChartChangeServiceBase : global::Java.Lang.Object, global::SciChart.Charting.Visuals.Axes.ChangeListener.IChartListenerService
	{
		/// <summary>
		/// Cached global reference to the Java class, filled by the first read of class_ref and
		/// reused afterwards; new hides the base member of the same name.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// The ref overload of FindClass returns java_class_handle when it is already
				// non-zero, and otherwise looks the class up and stores it there.
				return JNIEnv.FindClass ("com/scichart/charting/visuals/changeListener/ChartChangeServiceBase", ref java_class_handle);
			}
		}
		/// <summary>
		/// Works with ThresholdType to tell each method whether this object is exactly the bound
		/// type or a managed subclass; this class handle is the target of the non-virtual calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ChartChangeServiceBase); }
		}

		/// <summary>
		/// Used when wrapping a Java object that already exists; transfer states whether this
		/// wrapper takes over the given JNI reference.
		/// </summary>
		protected ChartChangeServiceBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the Java no-argument constructor, looked up once and then shared by all
		/// instances.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.changeListener']/class[@name='ChartChangeServiceBase']/constructor[@name='ChartChangeServiceBase' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public ChartChangeServiceBase () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the Java object already exists, for example when Java
			// created it and the runtime is attaching this managed peer, so a second Java instance
			// must not be made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java instance is created from the subclass's own
				// mapped Java type, so that Java calls to overridden methods reach the managed
				// overrides; the class_ref path below would create a plain base instance instead.
				if (GetType () != typeof (ChartChangeServiceBase)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// Creation is split in two: the object is allocated and bound to Handle first,
					// and only then does the Java constructor run, so a callback made from that
					// constructor finds this peer already registered.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// The constructor ID is resolved lazily on the first direct construction and kept
				// for every later one.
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
		/// Cached Java-to-managed delegate for addListener; the static field keeps the one delegate
		/// reachable and reused for every registration.
		/// </summary>
		static Delegate cb_addListener_Lcom_scichart_charting_visuals_changeListener_IChartListener_;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the Register attribute on AddListener; the runtime calls it
		/// when binding the Java native method, and the delegate is created only on the first call.
		/// </summary>
		static Delegate GetAddListener_Lcom_scichart_charting_visuals_changeListener_IChartListener_Handler ()
		{
			if (cb_addListener_Lcom_scichart_charting_visuals_changeListener_IChartListener_ == null)
				cb_addListener_Lcom_scichart_charting_visuals_changeListener_IChartListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddListener_Lcom_scichart_charting_visuals_changeListener_IChartListener_);
			return cb_addListener_Lcom_scichart_charting_visuals_changeListener_IChartListener_;
		}

		/// <summary>
		/// Entry point for Java: resolves the managed peer of the Java this and of the listener
		/// without taking ownership of either JNI reference, then calls AddListener virtually so
		/// that a managed override runs.
		/// </summary>
		static void n_AddListener_Lcom_scichart_charting_visuals_changeListener_IChartListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::SciChart.Charting.Visuals.Axes.ChangeListener.ChartChangeServiceBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.ChangeListener.ChartChangeServiceBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::SciChart.Charting.Visuals.Axes.ChangeListener.IChartListener? listener = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.ChangeListener.IChartListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.AddListener (listener);
		}
#pragma warning restore 0169

		/// <summary>
		/// Shared method ID for the virtual call path, resolved against the base class on first
		/// use.
		/// </summary>
		static IntPtr id_addListener_Lcom_scichart_charting_visuals_changeListener_IChartListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.changeListener']/class[@name='ChartChangeServiceBase']/method[@name='addListener' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.changeListener.IChartListener']]"
		[Register ("addListener", "(Lcom/scichart/charting/visuals/changeListener/IChartListener;)V", "GetAddListener_Lcom_scichart_charting_visuals_changeListener_IChartListener_Handler")]
		public virtual unsafe void AddListener (global::SciChart.Charting.Visuals.Axes.ChangeListener.IChartListener? listener)
		{
			if (id_addListener_Lcom_scichart_charting_visuals_changeListener_IChartListener_ == IntPtr.Zero)
				id_addListener_Lcom_scichart_charting_visuals_changeListener_IChartListener_ = JNIEnv.GetMethodID (class_ref, "addListener", "(Lcom/scichart/charting/visuals/changeListener/IChartListener;)V");
			// The one-element argument block lives on the stack only for this call; JValue carries
			// the listener's Java reference.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (listener);
			// For the exact bound type (or an invoker whose ThresholdType matches), the call is
			// virtual so Java dispatch picks any Java override. For a managed subclass, the base
			// Java implementation is called non-virtually, because a virtual call would go to the
			// subclass's Java wrapper, back into the managed override, and recurse when that
			// override calls base. The non-virtual branch looks its method ID up on every call
			// instead of caching it.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_addListener_Lcom_scichart_charting_visuals_changeListener_IChartListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addListener", "(Lcom/scichart/charting/visuals/changeListener/IChartListener;)V"), __args);
		}

		/// <summary>
		/// Cached Java-to-managed delegate for onCollectionChanged, created at most once.
		/// </summary>
		static Delegate cb_onCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute on OnCollectionChanged.
		/// </summary>
		static Delegate GetOnCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_Handler ()
		{
			if (cb_onCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_ == null)
				cb_onCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_OnCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_);
			return cb_onCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_;
		}

		/// <summary>
		/// Receives the int identifier unchanged and resolves the Java arguments object to its
		/// managed peer without owning the reference, then dispatches virtually to
		/// OnCollectionChanged.
		/// </summary>
		static void n_OnCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_ (IntPtr jnienv, IntPtr native__this, int eventId, IntPtr native_args)
		{
			global::SciChart.Charting.Visuals.Axes.ChangeListener.ChartChangeServiceBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.ChangeListener.ChartChangeServiceBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::SciChart.Core.Observable.CollectionChangedEventArgs? args = global::Java.Lang.Object.GetObject<global::SciChart.Core.Observable.CollectionChangedEventArgs> (native_args, JniHandleOwnership.DoNotTransfer);
			__this.OnCollectionChanged (eventId, args);
		}
#pragma warning restore 0169

		/// <summary>
		/// Shared method ID used by the virtual call path of OnCollectionChanged.
		/// </summary>
		static IntPtr id_onCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.changeListener']/class[@name='ChartChangeServiceBase']/method[@name='onCollectionChanged' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='com.scichart.core.observable.CollectionChangedEventArgs']]"
		[Register ("onCollectionChanged", "(ILcom/scichart/core/observable/CollectionChangedEventArgs;)V", "GetOnCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_Handler")]
		public virtual unsafe void OnCollectionChanged (int eventId, global::SciChart.Core.Observable.CollectionChangedEventArgs? args)
		{
			if (id_onCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_ == IntPtr.Zero)
				id_onCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_ = JNIEnv.GetMethodID (class_ref, "onCollectionChanged", "(ILcom/scichart/core/observable/CollectionChangedEventArgs;)V");
			// Slot 0 holds eventId as a Java int and slot 1 holds the arguments reference, in the
			// same order as the (I…)V signature; swapping them would pass the wrong JNI types.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (eventId);
			__args [1] = new JValue (args);
			// Same virtual versus non-virtual choice as in AddListener, for the same reason of
			// avoiding recursion through a managed override.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onCollectionChanged", "(ILcom/scichart/core/observable/CollectionChangedEventArgs;)V"), __args);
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
		/// Only an int crosses the boundary here, so just the Java this needs resolving before the
		/// virtual dispatch.
		/// </summary>
		static void n_OnPropertyChanged_I (IntPtr jnienv, IntPtr native__this, int propertyId)
		{
			global::SciChart.Charting.Visuals.Axes.ChangeListener.ChartChangeServiceBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.ChangeListener.ChartChangeServiceBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnPropertyChanged (propertyId);
		}
#pragma warning restore 0169

		/// <summary>
		/// Shared method ID for onPropertyChanged with signature (I)V.
		/// </summary>
		static IntPtr id_onPropertyChanged_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.changeListener']/class[@name='ChartChangeServiceBase']/method[@name='onPropertyChanged' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onPropertyChanged", "(I)V", "GetOnPropertyChanged_IHandler")]
		public virtual unsafe void OnPropertyChanged (int propertyId)
		{
			if (id_onPropertyChanged_I == IntPtr.Zero)
				id_onPropertyChanged_I = JNIEnv.GetMethodID (class_ref, "onPropertyChanged", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (propertyId);
			// A managed subclass reaches the Java base implementation non-virtually; the exact
			// type goes through normal Java dispatch.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onPropertyChanged_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onPropertyChanged", "(I)V"), __args);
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
		/// Mirrors the addListener entry point: both the this reference and the listener reference
		/// are resolved without taking ownership.
		/// </summary>
		static void n_RemoveListener_Lcom_scichart_charting_visuals_changeListener_IChartListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::SciChart.Charting.Visuals.Axes.ChangeListener.ChartChangeServiceBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.ChangeListener.ChartChangeServiceBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::SciChart.Charting.Visuals.Axes.ChangeListener.IChartListener? listener = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.ChangeListener.IChartListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.RemoveListener (listener);
		}
#pragma warning restore 0169

		/// <summary>
		/// Shared method ID for removeListener, filled on first use.
		/// </summary>
		static IntPtr id_removeListener_Lcom_scichart_charting_visuals_changeListener_IChartListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.changeListener']/class[@name='ChartChangeServiceBase']/method[@name='removeListener' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.visuals.changeListener.IChartListener']]"
		[Register ("removeListener", "(Lcom/scichart/charting/visuals/changeListener/IChartListener;)V", "GetRemoveListener_Lcom_scichart_charting_visuals_changeListener_IChartListener_Handler")]
		public virtual unsafe void RemoveListener (global::SciChart.Charting.Visuals.Axes.ChangeListener.IChartListener? listener)
		{
			if (id_removeListener_Lcom_scichart_charting_visuals_changeListener_IChartListener_ == IntPtr.Zero)
				id_removeListener_Lcom_scichart_charting_visuals_changeListener_IChartListener_ = JNIEnv.GetMethodID (class_ref, "removeListener", "(Lcom/scichart/charting/visuals/changeListener/IChartListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (listener);
			// The same dispatch rule as AddListener, so a managed RemoveListener override that
			// calls base reaches the Java base method without recursing.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_removeListener_Lcom_scichart_charting_visuals_changeListener_IChartListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeListener", "(Lcom/scichart/charting/visuals/changeListener/IChartListener;)V"), __args);
		}
		
		/// <summary>
		/// Builds an event-raising listener whose sender is this service, so handlers attached to
		/// it receive this object as the sender.
		/// </summary>
		IChartListenerImplementor? __CreateIChartListenerImplementor()
		{
			return new IChartListenerImplementor(this);
		}
	}
}
