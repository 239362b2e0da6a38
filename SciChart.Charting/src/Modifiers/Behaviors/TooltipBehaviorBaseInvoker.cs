/*
 * Gives a concrete C# type for wrapping Java instances of the abstract class when no C# subclass
 * is available. Its two abstract members are implemented as plain virtual JNI calls, so the Java
 * object's own methods run.
 */
using System;
using Android.Runtime;
using Java.Lang;

namespace SciChart.Charting.Modifiers.Behaviors {

	[global::Android.Runtime.Register ("com/scichart/charting/modifiers/behaviors/TooltipBehaviorBase", DoNotGenerateAcw=true)]
	internal class TooltipBehaviorBaseInvoker : TooltipBehaviorBase {

		public TooltipBehaviorBaseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Matching the runtime type here keeps the inherited overridable methods on the virtual
		/// call path for invoker instances.
		/// </summary>
		protected override System.Type ThresholdType {
			get { return typeof (TooltipBehaviorBaseInvoker); }
		}
		
		/// <summary>
		/// Filled on first use; it reuses the shared class_ref lookup from the base class.
		/// </summary>
		static IntPtr id_onObservableSeriesDrasticallyChanged;

		[Register ("onObservableSeriesDrasticallyChanged", "()V", "GetOnObservableSeriesDrasticallyChangedHandler")]
		protected override unsafe void OnObservableSeriesDrasticallyChanged ()
		{			if (id_onObservableSeriesDrasticallyChanged == IntPtr.Zero)
				id_onObservableSeriesDrasticallyChanged = JNIEnv.GetMethodID (class_ref, "onObservableSeriesDrasticallyChanged", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onObservableSeriesDrasticallyChanged);
		}

		static IntPtr id_func_Ljava_lang_Object_;

		[Register ("func", "(Ljava/lang/Object;)Ljava/lang/Object;", "GetFunc_Ljava_lang_Object_Handler")]
		public override unsafe Java.Lang.Object Func (Java.Lang.Object arg)
		{			if (id_func_Ljava_lang_Object_ == IntPtr.Zero)
				id_func_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "func", "(Ljava/lang/Object;)Ljava/lang/Object;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (arg);
			// TransferLocalRef releases the returned local reference once it is wrapped.
			return global::Java.Lang.Object.GetObject<Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_func_Ljava_lang_Object_, __args), JniHandleOwnership.TransferLocalRef);
		}
	}
}
