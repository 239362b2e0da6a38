/*
 * Wraps a Java object of the registered ChartModifierCollectionBase class when no more specific
 * managed subclass is available. Its two overrides forward change notifications straight to that
 * Java instance. Each override resolves its JNI method ID on first use, packs its arguments into a
 * stack-allocated JValue array in signature order, and invokes the Java method on the wrapped
 * handle.
 */
using System;
using Android.Runtime;
using Java.Interop;


using SciChart.Core.Observable;

namespace SciChart.Charting.Model {
	[global::Android.Runtime.Register ("com/scichart/charting/model/ChartModifierCollectionBase", DoNotGenerateAcw=true)]
	internal class ChartModifierCollectionBaseInvoker : global::SciChart.Charting.Model.ChartModifierCollectionBase {
		/// <summary>
		/// These method IDs are shared by all instances and resolved lazily; IntPtr.Zero means not
		/// looked up yet.
		/// </summary>
		static IntPtr id_onCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_;
		static IntPtr id_onPropertyChanged_I;

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether this wrapper takes ownership
		/// of that reference.
		/// </summary>
		public ChartModifierCollectionBaseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Returning this invoker type tells base-class logic that calls made through it never come
		/// from a managed subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ChartModifierCollectionBaseInvoker); }
		}

		[Register ("onCollectionChanged", "(ILcom/scichart/core/observable/CollectionChangedEventArgs;)V", "GetOnCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_Handler")]
		public unsafe override void OnCollectionChanged (int propertyId, CollectionChangedEventArgs args)
		{
			if (id_onCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_ == IntPtr.Zero)
				id_onCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_ = JNIEnv.GetMethodID (class_ref, "onCollectionChanged", "(ILcom/scichart/core/observable/CollectionChangedEventArgs;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (propertyId);
			__args [1] = new JValue (args);
			// A virtual JNI call, so Java dispatch runs whichever onCollectionChanged the actual
			// Java object implements.
			JNIEnv.CallVoidMethod  (Handle, id_onCollectionChanged_ILcom_scichart_core_observable_CollectionChangedEventArgs_, __args);
		}

		[Register ("onPropertyChanged", "(I)V", "GetOnPropertyChanged_IHandler")]
		public unsafe override void OnPropertyChanged (int propertyId)
		{
			if (id_onPropertyChanged_I == IntPtr.Zero)
				id_onPropertyChanged_I = JNIEnv.GetMethodID (class_ref, "onPropertyChanged", "(I)V");
			// One slot for the single int argument of the "(I)V" signature.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (propertyId);
			JNIEnv.CallVoidMethod  (Handle, id_onPropertyChanged_I, __args);
		}
	}
}
