/*
 * Exposes the static helpers of the Java class com/scichart/charting/utility/ChangeListenerHelpers
 * to C#; each hands a list of listeners, and in most cases an event-args object, to the Java
 * static method of the same name. Every helper follows the same path. It resolves the class once
 * through class_ref, then looks up its static method ID on first use and caches it in its own
 * field. It turns the managed IList into a Java list local reference, packs the arguments into a
 * stack-allocated JValue array, calls Java, and deletes the local reference in a finally block.
 * The helpers share only the cached class handle, and they need no call order.
 */
using System;
using Android.Runtime;

#pragma warning disable 1591

namespace SciChart.Charting.Utility {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.utility']/class[@name='ChangeListenerHelpers']"
	[global::Android.Runtime.Register ("com/scichart/charting/utility/ChangeListenerHelpers", DoNotGenerateAcw=true)]
	public partial class ChangeListenerHelpers : global::Java.Lang.Object {
		/// <summary>
		/// Cached JNI reference to the Java class; it starts as IntPtr.Zero, is filled by the first
		/// read of class_ref, and is then shared by every member below. The new modifier hides the
		/// like-named field on the base Java.Lang.Object.
		/// </summary>
		internal new static IntPtr java_class_handle;

		/// <summary>
		/// Every JNI call here goes through this property. FindClass takes the field by ref, so the
		/// lookup happens on the first read and later reads return the stored handle.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/utility/ChangeListenerHelpers", ref java_class_handle);
			}
		}

		/// <summary>
		/// Reports the Java class this wrapper is bound to, so base-class logic keyed on the
		/// threshold class uses ChangeListenerHelpers.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass; comparing GetType() against it separates this
		/// exact wrapper from managed subclasses.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ChangeListenerHelpers); }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one; transfer says whether
		/// this wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected ChangeListenerHelpers (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Constructor method ID, looked up on the first direct construction of this exact type and
		/// reused afterwards.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.utility']/class[@name='ChangeListenerHelpers']/constructor[@name='ChangeListenerHelpers' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public ChangeListenerHelpers () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java instance is already bound to this object, so a second
			// Java object must not be created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs a Java instance of its own Java type. Creation
				// therefore goes by the runtime type and the default signature ()V, not by the
				// cached constructor ID of this class.
				if (GetType () != typeof (ChangeListenerHelpers)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// TransferLocalRef hands the local reference returned by StartCreateInstance to
				// this object, so it does not stay in the caller's local reference table.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				// Creation is split in two steps. The handle is stored before FinishCreateInstance
				// runs the Java constructor, so the object is already bound while that constructor
				// executes.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Static method ID for onParentSurfaceResized, zero until the first call; each helper
		/// below keeps its own such field.
		/// </summary>
		static IntPtr id_onParentSurfaceResized_Ljava_util_List_Lcom_scichart_charting_utility_ResizedMessage_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.utility']/class[@name='ChangeListenerHelpers']/method[@name='onParentSurfaceResized' and count(parameter)=2 and parameter[1][@type='java.util.List&lt;com.scichart.charting.visuals.IChartResizeListener&gt;'] and parameter[2][@type='com.scichart.charting.utility.ResizedMessage']]"
		[global::Android.Runtime.Register ("onParentSurfaceResized", "(Ljava/util/List;Lcom/scichart/charting/utility/ResizedMessage;)V", "")]
		public unsafe static void OnParentSurfaceResized (global::System.Collections.Generic.IList<global::SciChart.Charting.Visuals.IChartResizeListener> list, global::SciChart.Charting.Utility.ResizedMessage resizedMessage)
		{
			// The lookup uses the full JNI descriptor, so it binds to the overload that takes a
			// java.util.List and a ResizedMessage and returns void.
			if (id_onParentSurfaceResized_Ljava_util_List_Lcom_scichart_charting_utility_ResizedMessage_ == IntPtr.Zero)
				id_onParentSurfaceResized_Ljava_util_List_Lcom_scichart_charting_utility_ResizedMessage_ = JNIEnv.GetStaticMethodID (class_ref, "onParentSurfaceResized", "(Ljava/util/List;Lcom/scichart/charting/utility/ResizedMessage;)V");
			// Converts the managed IList into a Java list and yields a local reference owned by
			// this method, which must be released before returning.
			IntPtr native_list = global::Android.Runtime.JavaList<global::SciChart.Charting.Visuals.IChartResizeListener>.ToLocalJniHandle (list);
			try {
				// The JNI call takes its arguments as a contiguous JValue array. stackalloc keeps
				// the array on the stack for this call only, sized to the two parameters and
				// filled in descriptor order.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_list);
				// resizedMessage is already a Java object wrapper, so its handle goes in directly,
				// without the list conversion used above.
				__args [1] = new JValue (resizedMessage);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_onParentSurfaceResized_Ljava_util_List_Lcom_scichart_charting_utility_ResizedMessage_, __args);
			} finally {
				// Runs even when the Java call throws, so the list reference never outlives the
				// call and repeated notifications do not fill the local reference table.
				JNIEnv.DeleteLocalRef (native_list);
			}
		}

		/// <summary>
		/// Used only by OnRenderableSeriesCollectionChanged; it stays zero until that method's
		/// first call.
		/// </summary>
		static IntPtr id_onRenderableSeriesCollectionChanged_Ljava_util_List_Lcom_scichart_core_observable_CollectionChangedEventArgs_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.utility']/class[@name='ChangeListenerHelpers']/method[@name='onRenderableSeriesCollectionChanged' and count(parameter)=2 and parameter[1][@type='java.util.List&lt;com.scichart.charting.visuals.IRenderableSeriesChangeListener&gt;'] and parameter[2][@type='com.scichart.core.observable.CollectionChangedEventArgs']]"
		[global::Android.Runtime.Register ("onRenderableSeriesCollectionChanged", "(Ljava/util/List;Lcom/scichart/core/observable/CollectionChangedEventArgs;)V", "")]
		public unsafe static void OnRenderableSeriesCollectionChanged (global::System.Collections.Generic.IList<global::SciChart.Charting.Visuals.IRenderableSeriesChangeListener> list, global::SciChart.Core.Observable.CollectionChangedEventArgs args)
		{
			if (id_onRenderableSeriesCollectionChanged_Ljava_util_List_Lcom_scichart_core_observable_CollectionChangedEventArgs_ == IntPtr.Zero)
				id_onRenderableSeriesCollectionChanged_Ljava_util_List_Lcom_scichart_core_observable_CollectionChangedEventArgs_ = JNIEnv.GetStaticMethodID (class_ref, "onRenderableSeriesCollectionChanged", "(Ljava/util/List;Lcom/scichart/core/observable/CollectionChangedEventArgs;)V");
			IntPtr native_list = global::Android.Runtime.JavaList<global::SciChart.Charting.Visuals.IRenderableSeriesChangeListener>.ToLocalJniHandle (list);
			try {
				JValue* __args = stackalloc JValue [2];
				// Argument order must match the descriptor: the listener list first, then the
				// CollectionChangedEventArgs.
				__args [0] = new JValue (native_list);
				__args [1] = new JValue (args);
				// Passes class_ref rather than an instance handle because the Java method is
				// static.
				JNIEnv.CallStaticVoidMethod  (class_ref, id_onRenderableSeriesCollectionChanged_Ljava_util_List_Lcom_scichart_core_observable_CollectionChangedEventArgs_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_list);
			}
		}

		/// <summary>
		/// ID for the one-argument overload, whose descriptor (Ljava/util/List;)V carries the list
		/// alone.
		/// </summary>
		static IntPtr id_onRenderableSeriesDrasticallyChanged_Ljava_util_List_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.utility']/class[@name='ChangeListenerHelpers']/method[@name='onRenderableSeriesDrasticallyChanged' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.scichart.charting.visuals.IRenderableSeriesChangeListener&gt;']]"
		[global::Android.Runtime.Register ("onRenderableSeriesDrasticallyChanged", "(Ljava/util/List;)V", "")]
		public unsafe static void OnRenderableSeriesDrasticallyChanged (global::System.Collections.Generic.IList<global::SciChart.Charting.Visuals.IRenderableSeriesChangeListener> list)
		{
			if (id_onRenderableSeriesDrasticallyChanged_Ljava_util_List_ == IntPtr.Zero)
				id_onRenderableSeriesDrasticallyChanged_Ljava_util_List_ = JNIEnv.GetStaticMethodID (class_ref, "onRenderableSeriesDrasticallyChanged", "(Ljava/util/List;)V");
			IntPtr native_list = global::Android.Runtime.JavaList<global::SciChart.Charting.Visuals.IRenderableSeriesChangeListener>.ToLocalJniHandle (list);
			try {
				// Only one slot is allocated because this Java method takes just the listener
				// list, with no event args.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_list);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_onRenderableSeriesDrasticallyChanged_Ljava_util_List_, __args);
			} finally {
				// Released here as in the other helpers; skipping this would leak one local
				// reference per call.
				JNIEnv.DeleteLocalRef (native_list);
			}
		}

		/// <summary>
		/// Selected-series changes use IRenderableSeriesChangeListener lists, the same listener
		/// type as renderable-series changes, but go through a separate Java method and cached ID.
		/// </summary>
		static IntPtr id_onSelectedSeriesCollectionChanged_Ljava_util_List_Lcom_scichart_core_observable_CollectionChangedEventArgs_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.utility']/class[@name='ChangeListenerHelpers']/method[@name='onSelectedSeriesCollectionChanged' and count(parameter)=2 and parameter[1][@type='java.util.List&lt;com.scichart.charting.visuals.IRenderableSeriesChangeListener&gt;'] and parameter[2][@type='com.scichart.core.observable.CollectionChangedEventArgs']]"
		[global::Android.Runtime.Register ("onSelectedSeriesCollectionChanged", "(Ljava/util/List;Lcom/scichart/core/observable/CollectionChangedEventArgs;)V", "")]
		public unsafe static void OnSelectedSeriesCollectionChanged (global::System.Collections.Generic.IList<global::SciChart.Charting.Visuals.IRenderableSeriesChangeListener> list, global::SciChart.Core.Observable.CollectionChangedEventArgs args)
		{
			if (id_onSelectedSeriesCollectionChanged_Ljava_util_List_Lcom_scichart_core_observable_CollectionChangedEventArgs_ == IntPtr.Zero)
				id_onSelectedSeriesCollectionChanged_Ljava_util_List_Lcom_scichart_core_observable_CollectionChangedEventArgs_ = JNIEnv.GetStaticMethodID (class_ref, "onSelectedSeriesCollectionChanged", "(Ljava/util/List;Lcom/scichart/core/observable/CollectionChangedEventArgs;)V");
			IntPtr native_list = global::Android.Runtime.JavaList<global::SciChart.Charting.Visuals.IRenderableSeriesChangeListener>.ToLocalJniHandle (list);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_list);
				__args [1] = new JValue (args);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_onSelectedSeriesCollectionChanged_Ljava_util_List_Lcom_scichart_core_observable_CollectionChangedEventArgs_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_list);
			}
		}

		/// <summary>
		/// The X- and Y-axis helpers below share the IAxesChangeListener list type and descriptors
		/// and differ only in the Java method name they look up. That name must match the Java
		/// method exactly, or GetStaticMethodID fails.
		/// </summary>
		static IntPtr id_onXAxesCollectionChanged_Ljava_util_List_Lcom_scichart_core_observable_CollectionChangedEventArgs_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.utility']/class[@name='ChangeListenerHelpers']/method[@name='onXAxesCollectionChanged' and count(parameter)=2 and parameter[1][@type='java.util.List&lt;com.scichart.charting.visuals.IAxesChangeListener&gt;'] and parameter[2][@type='com.scichart.core.observable.CollectionChangedEventArgs']]"
		[global::Android.Runtime.Register ("onXAxesCollectionChanged", "(Ljava/util/List;Lcom/scichart/core/observable/CollectionChangedEventArgs;)V", "")]
		public unsafe static void OnXAxesCollectionChanged (global::System.Collections.Generic.IList<global::SciChart.Charting.Visuals.IAxesChangeListener> list, global::SciChart.Core.Observable.CollectionChangedEventArgs args)
		{
			if (id_onXAxesCollectionChanged_Ljava_util_List_Lcom_scichart_core_observable_CollectionChangedEventArgs_ == IntPtr.Zero)
				id_onXAxesCollectionChanged_Ljava_util_List_Lcom_scichart_core_observable_CollectionChangedEventArgs_ = JNIEnv.GetStaticMethodID (class_ref, "onXAxesCollectionChanged", "(Ljava/util/List;Lcom/scichart/core/observable/CollectionChangedEventArgs;)V");
			IntPtr native_list = global::Android.Runtime.JavaList<global::SciChart.Charting.Visuals.IAxesChangeListener>.ToLocalJniHandle (list);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_list);
				__args [1] = new JValue (args);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_onXAxesCollectionChanged_Ljava_util_List_Lcom_scichart_core_observable_CollectionChangedEventArgs_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_list);
			}
		}

		/// <summary>
		/// Axis counterpart of OnRenderableSeriesDrasticallyChanged: one list argument and no event
		/// args.
		/// </summary>
		static IntPtr id_onXAxesDrasticallyChanged_Ljava_util_List_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.utility']/class[@name='ChangeListenerHelpers']/method[@name='onXAxesDrasticallyChanged' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.scichart.charting.visuals.IAxesChangeListener&gt;']]"
		[global::Android.Runtime.Register ("onXAxesDrasticallyChanged", "(Ljava/util/List;)V", "")]
		public unsafe static void OnXAxesDrasticallyChanged (global::System.Collections.Generic.IList<global::SciChart.Charting.Visuals.IAxesChangeListener> list)
		{
			if (id_onXAxesDrasticallyChanged_Ljava_util_List_ == IntPtr.Zero)
				id_onXAxesDrasticallyChanged_Ljava_util_List_ = JNIEnv.GetStaticMethodID (class_ref, "onXAxesDrasticallyChanged", "(Ljava/util/List;)V");
			IntPtr native_list = global::Android.Runtime.JavaList<global::SciChart.Charting.Visuals.IAxesChangeListener>.ToLocalJniHandle (list);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_list);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_onXAxesDrasticallyChanged_Ljava_util_List_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_list);
			}
		}

		/// <summary>
		/// Cached ID for the Y-axis collection helper, looked up against the same class_ref as the
		/// X-axis one.
		/// </summary>
		static IntPtr id_onYAxesCollectionChanged_Ljava_util_List_Lcom_scichart_core_observable_CollectionChangedEventArgs_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.utility']/class[@name='ChangeListenerHelpers']/method[@name='onYAxesCollectionChanged' and count(parameter)=2 and parameter[1][@type='java.util.List&lt;com.scichart.charting.visuals.IAxesChangeListener&gt;'] and parameter[2][@type='com.scichart.core.observable.CollectionChangedEventArgs']]"
		[global::Android.Runtime.Register ("onYAxesCollectionChanged", "(Ljava/util/List;Lcom/scichart/core/observable/CollectionChangedEventArgs;)V", "")]
		public unsafe static void OnYAxesCollectionChanged (global::System.Collections.Generic.IList<global::SciChart.Charting.Visuals.IAxesChangeListener> list, global::SciChart.Core.Observable.CollectionChangedEventArgs args)
		{
			if (id_onYAxesCollectionChanged_Ljava_util_List_Lcom_scichart_core_observable_CollectionChangedEventArgs_ == IntPtr.Zero)
				id_onYAxesCollectionChanged_Ljava_util_List_Lcom_scichart_core_observable_CollectionChangedEventArgs_ = JNIEnv.GetStaticMethodID (class_ref, "onYAxesCollectionChanged", "(Ljava/util/List;Lcom/scichart/core/observable/CollectionChangedEventArgs;)V");
			IntPtr native_list = global::Android.Runtime.JavaList<global::SciChart.Charting.Visuals.IAxesChangeListener>.ToLocalJniHandle (list);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_list);
				__args [1] = new JValue (args);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_onYAxesCollectionChanged_Ljava_util_List_Lcom_scichart_core_observable_CollectionChangedEventArgs_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_list);
			}
		}

		/// <summary>
		/// Last cached ID; it is filled on the first OnYAxesDrasticallyChanged call.
		/// </summary>
		static IntPtr id_onYAxesDrasticallyChanged_Ljava_util_List_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.utility']/class[@name='ChangeListenerHelpers']/method[@name='onYAxesDrasticallyChanged' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.scichart.charting.visuals.IAxesChangeListener&gt;']]"
		[global::Android.Runtime.Register ("onYAxesDrasticallyChanged", "(Ljava/util/List;)V", "")]
		public unsafe static void OnYAxesDrasticallyChanged (global::System.Collections.Generic.IList<global::SciChart.Charting.Visuals.IAxesChangeListener> list)
		{
			if (id_onYAxesDrasticallyChanged_Ljava_util_List_ == IntPtr.Zero)
				id_onYAxesDrasticallyChanged_Ljava_util_List_ = JNIEnv.GetStaticMethodID (class_ref, "onYAxesDrasticallyChanged", "(Ljava/util/List;)V");
			IntPtr native_list = global::Android.Runtime.JavaList<global::SciChart.Charting.Visuals.IAxesChangeListener>.ToLocalJniHandle (list);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_list);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_onYAxesDrasticallyChanged_Ljava_util_List_, __args);
			} finally {
				// As in every other helper, no JNI local reference is left behind, whether the
				// call returns or throws.
				JNIEnv.DeleteLocalRef (native_list);
			}
		}
	}
}
