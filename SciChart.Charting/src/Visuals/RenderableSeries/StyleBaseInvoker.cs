/*
 * Stands in for Java style objects whose managed type, StyleBase, is abstract, forwarding the
 * apply and discard hooks to the Java implementation on the instance behind Handle. Each hook
 * looks up its method ID once and turns the managed argument into a new JNI local reference. It
 * then makes the call and deletes that reference in a finally block, so the reference is released
 * whether the Java call returns or throws.
 */
using System;
using Android.Runtime;

namespace SciChart.Charting.Visuals.RenderableSeries
{
	[Register ("com/scichart/charting/visuals/renderableSeries/StyleBase", DoNotGenerateAcw=true)]
	internal class StyleBaseInvoker : StyleBase
	{
		/// <summary>
		/// Both IDs stay zero until the first call of their hook, which resolves them against
		/// StyleBase.class_ref.
		/// </summary>
		static IntPtr id_applyStyleInternal_Lcom_scichart_core_framework_ISuspendable_;
		static IntPtr id_discardStyleInternal_Lcom_scichart_core_framework_ISuspendable_;

		public StyleBaseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		protected override Type ThresholdType {
			get { return typeof (StyleBaseInvoker); }
		}

		[Register ("applyStyleInternal", "(Lcom/scichart/core/framework/ISuspendable;)V", "GetApplyStyleInternal_Lcom_scichart_core_framework_ISuspendable_Handler")]
		protected override unsafe void ApplyStyleInternal (Java.Lang.Object styleableObject)
		{
			if (id_applyStyleInternal_Lcom_scichart_core_framework_ISuspendable_ == IntPtr.Zero) {
				id_applyStyleInternal_Lcom_scichart_core_framework_ISuspendable_ = JNIEnv.GetMethodID (StyleBase.class_ref, "applyStyleInternal", "(Lcom/scichart/core/framework/ISuspendable;)V");
			}
			// ToLocalJniHandle creates a local reference that this method owns, so the finally
			// block below must free it.
			IntPtr native_styleableObject = JNIEnv.ToLocalJniHandle (styleableObject);

			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_styleableObject);
				JNIEnv.CallVoidMethod  (Handle, id_applyStyleInternal_Lcom_scichart_core_framework_ISuspendable_, __args);
			} finally {
				// The delete runs even if the Java call throws, so repeated calls don't leave
				// local references piling up.
				JNIEnv.DeleteLocalRef (native_styleableObject);
			}
		}

		[Register ("discardStyleInternal", "(Lcom/scichart/core/framework/ISuspendable;)V", "GetDiscardStyleInternal_Lcom_scichart_core_framework_ISuspendable_Handler")]
		protected override unsafe void DiscardStyleInternal (Java.Lang.Object objectToStyle)
		{
			if (id_discardStyleInternal_Lcom_scichart_core_framework_ISuspendable_ == IntPtr.Zero) {
				id_discardStyleInternal_Lcom_scichart_core_framework_ISuspendable_ = JNIEnv.GetMethodID (StyleBase.class_ref, "discardStyleInternal", "(Lcom/scichart/core/framework/ISuspendable;)V");
			}

			// This converts the argument the same way as the apply hook, with a matching delete in
			// finally.
			IntPtr native_objectToStyle = JNIEnv.ToLocalJniHandle (objectToStyle);

			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_objectToStyle);
				JNIEnv.CallVoidMethod  (Handle, id_discardStyleInternal_Lcom_scichart_core_framework_ISuspendable_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_objectToStyle);
			}
		}
	}
}
