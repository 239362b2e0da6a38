/*
 * Wraps the Java class com.scichart.charting.modifiers.PieChartTouchModifierBase for .NET for
 * Android code through JNI and adds overridable touch callbacks on top of PieChartModifierBase.
 * Calls go in both directions. A managed call to a touch method looks up a cached Java method ID
 * and calls it on Handle. A Java call to an overridden method reaches a static n_ callback, which
 * finds the managed wrapper and dispatches to the virtual managed method. The class handle, method
 * IDs and callback delegates are static, filled lazily on first use and shared by all instances.
 * An instance needs a Java Handle from one of its constructors before any wrapper method is
 * called.
 */
using System;
using Android.Runtime;

namespace SciChart.Charting.Modifiers {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='PieChartTouchModifierBase']"
	[global::Android.Runtime.Register ("com/scichart/charting/modifiers/PieChartTouchModifierBase", DoNotGenerateAcw=true)]
	public class PieChartTouchModifierBase : global::SciChart.Charting.Modifiers.PieChartModifierBase {
		/// <summary>
		/// Cached JNI reference to the Java class, filled on first read of class_ref. It is
		/// declared new so this class keeps its own slot instead of reusing the one on
		/// PieChartModifierBase.
		/// </summary>
		internal new static nint java_class_handle;
		internal new static nint class_ref {
			get {
				// FindClass looks the class up only while java_class_handle is zero and stores the
				// result through the ref argument, so every later read returns the cached handle.
				return JNIEnv.FindClass ("com/scichart/charting/modifiers/PieChartTouchModifierBase", ref java_class_handle);
			}
		}

		/// <summary>
		/// Together with ThresholdType, this names the Java class whose own implementation the
		/// wrapper methods must reach when the managed object is a subclass. Derived wrappers
		/// override both so the pair always describes the same class.
		/// </summary>
		protected override nint ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each wrapper method compares GetType() with this value. Equality means no managed
		/// subclass sits in between, so a plain virtual Java call is enough.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (PieChartTouchModifierBase); }
		}

		/// <summary>
		/// Used when a Java object already exists and only needs a managed wrapper. The ownership
		/// flag decides whether this wrapper takes over the passed reference or leaves it with the
		/// caller.
		/// </summary>
		protected PieChartTouchModifierBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the Java no-argument constructor. It is looked up on the first construction
		/// of this exact type and reused afterwards.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='PieChartTouchModifierBase']/constructor[@name='PieChartTouchModifierBase' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public PieChartTouchModifierBase () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the object is already bound to a Java instance, so no second
			// Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java object must be of that subclass's own Java type
				// so that Java-side calls can reach the managed overrides. It is therefore created
				// from GetType() with the same ()V signature, and the cached id_ctor is not used.
				if (GetType () != typeof (PieChartTouchModifierBase)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// FinishCreateInstance runs the Java constructor on the allocated object. The
					// early return keeps the exact-type path below from creating a second object.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// TransferLocalRef hands the new local reference to this wrapper, which keeps its
				// own reference and releases the local one.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate for onTouchCancel. It stays null until the runtime first asks for the
		/// handler, and the static field then keeps it reachable for as long as the type is loaded.
		/// </summary>
		static Delegate cb_onTouchCancel_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_;
		/// <summary>
		/// Java method ID for onTouchCancel, resolved against class_ref on the first call and
		/// shared by all instances.
		/// </summary>
		static IntPtr id_onTouchCancel_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute on OnTouchCancel. The runtime calls it when a
		/// Java subclass overriding onTouchCancel is bound to managed code, and later calls reuse
		/// the same delegate.
		/// </summary>
		static Delegate GetOnTouchCancel_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_Handler ()
		{
			if (cb_onTouchCancel_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_ == null)
				cb_onTouchCancel_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnTouchCancel_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_);
			return cb_onTouchCancel_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_;
		}

		/// <summary>
		/// Entry point from Java. It wraps the receiver and the argument without taking ownership
		/// of their JNI references, which belong to the calling frame. It then calls OnTouchCancel
		/// virtually, so a managed override runs and its boolean goes back to Java.
		/// </summary>
		static bool n_OnTouchCancel_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_ (IntPtr jnienv, IntPtr native__this, IntPtr native_args)
		{
			global::SciChart.Charting.Modifiers.PieChartTouchModifierBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.PieChartTouchModifierBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Core.Utility.Touch.ModifierTouchEventArgs args = global::Java.Lang.Object.GetObject<global::SciChart.Core.Utility.Touch.ModifierTouchEventArgs> (native_args, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.OnTouchCancel (args);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='PieChartTouchModifierBase']/method[@name='onTouchCancel' and count(parameter)=1 and parameter[1][@type='com.scichart.core.utility.touch.ModifierTouchEventArgs']]"
		[Register ("onTouchCancel", "(Lcom/scichart/core/utility/touch/ModifierTouchEventArgs;)Z", "GetOnTouchCancel_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_Handler")]
		protected virtual unsafe bool OnTouchCancel (global::SciChart.Core.Utility.Touch.ModifierTouchEventArgs args)
		{
			// The ID is resolved once against class_ref; the nonvirtual branch below resolves its
			// own ID against ThresholdClass on every call.
			if (id_onTouchCancel_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_ == IntPtr.Zero)
				id_onTouchCancel_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_ = JNIEnv.GetMethodID (class_ref, "onTouchCancel", "(Lcom/scichart/core/utility/touch/ModifierTouchEventArgs;)Z");
			// A single stack-allocated JNI argument slot carries the handle of args and is valid
			// only for the duration of this call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (args);
			bool __ret;
			// For a managed subclass, a virtual Java call would dispatch to the subclass's Java
			// override, which calls back into the managed override. A base.OnTouchCancel call from
			// that override would then loop forever. The nonvirtual call runs the Java
			// implementation of ThresholdClass directly.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod  (Handle, id_onTouchCancel_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_, __args);
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onTouchCancel", "(Lcom/scichart/core/utility/touch/ModifierTouchEventArgs;)Z"), __args);
			// The Java method's boolean result is returned unchanged.
			return __ret;
		}

		/// <summary>
		/// Lazily created delegate for onTouchDown, kept reachable by this static field once
		/// created.
		/// </summary>
		static Delegate cb_onTouchDown_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_;
		/// <summary>
		/// Cached onTouchDown method ID, resolved against class_ref on first use.
		/// </summary>
		static IntPtr id_onTouchDown_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for onTouchDown; it builds the delegate only once, as the cancel connector
		/// does.
		/// </summary>
		static Delegate GetOnTouchDown_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_Handler ()
		{
			if (cb_onTouchDown_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_ == null)
				cb_onTouchDown_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnTouchDown_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_);
			return cb_onTouchDown_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_;
		}

		/// <summary>
		/// Entry point from Java for onTouchDown. It wraps both references without owning them and
		/// calls the virtual managed method.
		/// </summary>
		static bool n_OnTouchDown_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_ (IntPtr jnienv, IntPtr native__this, IntPtr native_args)
		{
			global::SciChart.Charting.Modifiers.PieChartTouchModifierBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.PieChartTouchModifierBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Core.Utility.Touch.ModifierTouchEventArgs args = global::Java.Lang.Object.GetObject<global::SciChart.Core.Utility.Touch.ModifierTouchEventArgs> (native_args, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.OnTouchDown (args);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='PieChartTouchModifierBase']/method[@name='onTouchDown' and count(parameter)=1 and parameter[1][@type='com.scichart.core.utility.touch.ModifierTouchEventArgs']]"
		[Register ("onTouchDown", "(Lcom/scichart/core/utility/touch/ModifierTouchEventArgs;)Z", "GetOnTouchDown_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_Handler")]
		protected virtual unsafe bool OnTouchDown (global::SciChart.Core.Utility.Touch.ModifierTouchEventArgs args)
		{
			// The same once-only lookup as the cancel path, but with the onTouchDown name and
			// signature.
			if (id_onTouchDown_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_ == IntPtr.Zero)
				id_onTouchDown_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_ = JNIEnv.GetMethodID (class_ref, "onTouchDown", "(Lcom/scichart/core/utility/touch/ModifierTouchEventArgs;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (args);
			bool __ret;
			// The same exact-type test as in OnTouchCancel. A managed subclass gets the nonvirtual
			// call so that base.OnTouchDown cannot recurse through the Java override.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod  (Handle, id_onTouchDown_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_, __args);
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onTouchDown", "(Lcom/scichart/core/utility/touch/ModifierTouchEventArgs;)Z"), __args);
			// The Java boolean is returned as is.
			return __ret;
		}

		/// <summary>
		/// Lazily created delegate for onTouchMove, kept alive by the static field.
		/// </summary>
		static Delegate cb_onTouchMove_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_;
		/// <summary>
		/// Cached onTouchMove method ID, shared by all instances.
		/// </summary>
		static IntPtr id_onTouchMove_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for onTouchMove; it returns the same delegate on every call after the first.
		/// </summary>
		static Delegate GetOnTouchMove_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_Handler ()
		{
			if (cb_onTouchMove_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_ == null)
				cb_onTouchMove_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnTouchMove_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_);
			return cb_onTouchMove_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_;
		}

		/// <summary>
		/// Entry point from Java for onTouchMove. Neither JNI reference is taken over, and dispatch
		/// goes through the virtual managed method.
		/// </summary>
		static bool n_OnTouchMove_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_ (IntPtr jnienv, IntPtr native__this, IntPtr native_args)
		{
			global::SciChart.Charting.Modifiers.PieChartTouchModifierBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.PieChartTouchModifierBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Core.Utility.Touch.ModifierTouchEventArgs args = global::Java.Lang.Object.GetObject<global::SciChart.Core.Utility.Touch.ModifierTouchEventArgs> (native_args, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.OnTouchMove (args);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='PieChartTouchModifierBase']/method[@name='onTouchMove' and count(parameter)=1 and parameter[1][@type='com.scichart.core.utility.touch.ModifierTouchEventArgs']]"
		[Register ("onTouchMove", "(Lcom/scichart/core/utility/touch/ModifierTouchEventArgs;)Z", "GetOnTouchMove_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_Handler")]
		protected virtual unsafe bool OnTouchMove (global::SciChart.Core.Utility.Touch.ModifierTouchEventArgs args)
		{
			// Resolved once against class_ref with the onTouchMove signature.
			if (id_onTouchMove_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_ == IntPtr.Zero)
				id_onTouchMove_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_ = JNIEnv.GetMethodID (class_ref, "onTouchMove", "(Lcom/scichart/core/utility/touch/ModifierTouchEventArgs;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (args);
			bool __ret;
			// A virtual call for the exact type and a nonvirtual call on ThresholdClass for a
			// subclass, which avoids re-entering a managed override.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod  (Handle, id_onTouchMove_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_, __args);
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onTouchMove", "(Lcom/scichart/core/utility/touch/ModifierTouchEventArgs;)Z"), __args);
			return __ret;
		}

		/// <summary>
		/// Lazily created delegate for onTouchUp, kept reachable by this field.
		/// </summary>
		static Delegate cb_onTouchUp_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_;
		/// <summary>
		/// Cached onTouchUp method ID.
		/// </summary>
		static IntPtr id_onTouchUp_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for onTouchUp, built once per process.
		/// </summary>
		static Delegate GetOnTouchUp_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_Handler ()
		{
			if (cb_onTouchUp_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_ == null)
				cb_onTouchUp_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnTouchUp_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_);
			return cb_onTouchUp_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_;
		}

		/// <summary>
		/// Entry point from Java for onTouchUp. It borrows both references and dispatches to the
		/// virtual managed OnTouchUp.
		/// </summary>
		static bool n_OnTouchUp_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_ (IntPtr jnienv, IntPtr native__this, IntPtr native_args)
		{
			global::SciChart.Charting.Modifiers.PieChartTouchModifierBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.PieChartTouchModifierBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Core.Utility.Touch.ModifierTouchEventArgs args = global::Java.Lang.Object.GetObject<global::SciChart.Core.Utility.Touch.ModifierTouchEventArgs> (native_args, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.OnTouchUp (args);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='PieChartTouchModifierBase']/method[@name='onTouchUp' and count(parameter)=1 and parameter[1][@type='com.scichart.core.utility.touch.ModifierTouchEventArgs']]"
		[Register ("onTouchUp", "(Lcom/scichart/core/utility/touch/ModifierTouchEventArgs;)Z", "GetOnTouchUp_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_Handler")]
		protected virtual unsafe bool OnTouchUp (global::SciChart.Core.Utility.Touch.ModifierTouchEventArgs args)
		{
			// Resolved once against class_ref with the onTouchUp signature.
			if (id_onTouchUp_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_ == IntPtr.Zero)
				id_onTouchUp_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_ = JNIEnv.GetMethodID (class_ref, "onTouchUp", "(Lcom/scichart/core/utility/touch/ModifierTouchEventArgs;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (args);
			bool __ret;
			// The same threshold test as the other touch methods, so a managed override can call
			// base.OnTouchUp safely.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod  (Handle, id_onTouchUp_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_, __args);
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onTouchUp", "(Lcom/scichart/core/utility/touch/ModifierTouchEventArgs;)Z"), __args);
			// The boolean from Java is passed back unchanged.
			return __ret;
		}
	}
}
