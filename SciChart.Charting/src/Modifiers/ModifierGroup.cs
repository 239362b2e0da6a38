/*
 * Lets .NET code create and drive a Java chart-modifier group object through JNI. Each constructor
 * builds the Java peer object and stores its handle. Each member looks up its Java method ID once,
 * caches it in a static field, and then calls the method on Handle. The two virtual members,
 * EventsSource and IsTouchArgsValidForModifier, also have static callbacks named in their Register
 * attributes. Java calls these callbacks to reach a managed override, and the managed bodies
 * switch to nonvirtual calls when the runtime type is a subclass.
 */
using System;

using Android.Runtime;

using Java.Interop;

using SciChart.Charting.Model;
using SciChart.Charting.ViewportManagers;
using SciChart.Core.Framework;
using SciChart.Core.Utility.Touch;


namespace SciChart.Charting.Modifiers
{
	[Register ("com/scichart/charting/modifiers/ModifierGroup", DoNotGenerateAcw=true)]
	public class ModifierGroup : global::SciChart.Charting.Modifiers.ChartModifierBase, global::SciChart.Core.Utility.Touch.IReceiveMotionEventGroup {
		/// <summary>
		/// Global class reference filled by JNIEnv.FindClass on the first read of class_ref and
		/// reused by every member below.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/modifiers/ModifierGroup", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType are compared against GetType() in the virtual members
		/// to tell an exact ModifierGroup from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (ModifierGroup); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the given
		/// JNI reference or leaves it with the caller.
		/// </summary>
		protected ModifierGroup (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='ModifierGroup']/constructor[@name='ModifierGroup' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public ModifierGroup () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java peer already exists, so building a second one here
			// would orphan it.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the instance is created from the Java type registered
				// for that subclass, so Java calls on overridden methods come back to the managed
				// overrides.
				if (GetType () != typeof (ModifierGroup)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The constructor method ID is resolved once and kept for all later instances.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				// The Java constructor runs only here, after SetHandle has bound the new object to
				// this wrapper.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_ctor_arrayLcom_scichart_charting_modifiers_IChartModifier_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='ModifierGroup']/constructor[@name='ModifierGroup' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.modifiers.IChartModifier[]']]"
		[Register (".ctor", "([Lcom/scichart/charting/modifiers/IChartModifier;)V", "")]
		public unsafe ModifierGroup (params global::SciChart.Charting.Modifiers.IChartModifier[] childModifiers) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Copies the managed array into a new Java array held as a local reference; the
			// finally block releases it.
			IntPtr native_childModifiers = JNIEnv.NewArray (childModifiers);
			try {
				// One JValue slot holds the array argument for the constructor signature taking
				// IChartModifier[].
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_childModifiers);
				if (GetType () != typeof (ModifierGroup)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "([Lcom/scichart/charting/modifiers/IChartModifier;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "([Lcom/scichart/charting/modifiers/IChartModifier;)V", __args);
					return;
				}

				if (id_ctor_arrayLcom_scichart_charting_modifiers_IChartModifier_ == IntPtr.Zero)
					id_ctor_arrayLcom_scichart_charting_modifiers_IChartModifier_ = JNIEnv.GetMethodID (class_ref, "<init>", "([Lcom/scichart/charting/modifiers/IChartModifier;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_arrayLcom_scichart_charting_modifiers_IChartModifier_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_arrayLcom_scichart_charting_modifiers_IChartModifier_, __args);
			} finally {
				// After the Java constructor returns, any element changes it made are copied back
				// into the caller's array, then the local reference is deleted even if
				// construction threw.
				if (childModifiers != null) {
					JNIEnv.CopyArray (native_childModifiers, childModifiers);
					JNIEnv.DeleteLocalRef (native_childModifiers);
				}
			}
		}

		/// <summary>
		/// Method IDs for the getter and setter are cached separately, each on its first use.
		/// </summary>
		static IntPtr id_getChildModifiers;
		static IntPtr id_setChildModifiers_Lcom_scichart_charting_model_ChartModifierCollection_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='ModifierGroup']/method[@name='getChildModifiers' and count(parameter)=0]"
		public unsafe global::SciChart.Charting.Model.ChartModifierCollection ChildModifiers {
			[Register ("getChildModifiers", "()Lcom/scichart/charting/model/ChartModifierCollection;", "")]
			get {
				if (id_getChildModifiers == IntPtr.Zero)
					id_getChildModifiers = JNIEnv.GetMethodID (class_ref, "getChildModifiers", "()Lcom/scichart/charting/model/ChartModifierCollection;");
 				// TransferLocalRef hands the returned local reference to the wrapper, which then
 				// owns it.
 				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Model.ChartModifierCollection> (JNIEnv.CallObjectMethod  (Handle, id_getChildModifiers), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setChildModifiers", "(Lcom/scichart/charting/model/ChartModifierCollection;)V", "")]
			set {
				if (id_setChildModifiers_Lcom_scichart_charting_model_ChartModifierCollection_ == IntPtr.Zero)
					id_setChildModifiers_Lcom_scichart_charting_model_ChartModifierCollection_ = JNIEnv.GetMethodID (class_ref, "setChildModifiers", "(Lcom/scichart/charting/model/ChartModifierCollection;)V");
				JValue* __args = stackalloc JValue [1];
				// The setter passes the collection's own Java handle, so the Java side keeps that
				// object rather than a copy.
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod  (Handle, id_setChildModifiers_Lcom_scichart_charting_model_ChartModifierCollection_, __args);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Filled on first request and kept so the same native delegate is reused; it is reached
		/// only through the handler name in the Register attribute.
		/// </summary>
		static Delegate cb_getEventsSource;
#pragma warning restore 0169

		/// <summary>
		/// Named in the getter's Register attribute as the connector that supplies the native
		/// callback for getEventsSource.
		/// </summary>
		static Delegate GetGetEventsSourceHandler ()
		{
			if (cb_getEventsSource == null)
				cb_getEventsSource = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEventsSource);
			return cb_getEventsSource;
		}

		/// <summary>
		/// Java-to-.NET entry point: finds the wrapper without taking ownership of the reference,
		/// reads the virtual EventsSource so any override runs, and returns a new local reference
		/// to Java.
		/// </summary>
		static IntPtr n_GetEventsSource (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.ModifierGroup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.EventsSource);
		}

		static IntPtr id_getEventsSource;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='ModifierGroup']/method[@name='getEventsSource' and count(parameter)=0]"
		public virtual unsafe global::SciChart.Core.Framework.IHitTestable EventsSource {
			[Register ("getEventsSource", "()Lcom/scichart/core/framework/IHitTestable;", "GetGetEventsSourceHandler")]
			get {
				if (id_getEventsSource == IntPtr.Zero)
					id_getEventsSource = JNIEnv.GetMethodID (class_ref, "getEventsSource", "()Lcom/scichart/core/framework/IHitTestable;");

				// For an exact ModifierGroup a normal virtual call is made. For a subclass, a base
				// call from an override lands here, and a virtual call would send Java back
				// through n_GetEventsSource into the override again. The nonvirtual call on
				// ThresholdClass runs the Java implementation instead. That branch looks up its
				// method ID on every call.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.IHitTestable> (JNIEnv.CallObjectMethod (Handle, id_getEventsSource), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::SciChart.Core.Framework.IHitTestable> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEventsSource", "()Lcom/scichart/core/framework/IHitTestable;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getMotionEventGroup;
		static IntPtr id_setMotionEventGroup_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='ModifierGroup']/method[@name='getMotionEventGroup' and count(parameter)=0]"
		public unsafe string MotionEventGroup {
			[Register ("getMotionEventGroup", "()Ljava/lang/String;", "")]
			get {
				if (id_getMotionEventGroup == IntPtr.Zero)
					id_getMotionEventGroup = JNIEnv.GetMethodID (class_ref, "getMotionEventGroup", "()Ljava/lang/String;");
				// The Java string returned is converted to a managed string, and the local
				// reference is released through TransferLocalRef.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getMotionEventGroup), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setMotionEventGroup", "(Ljava/lang/String;)V", "")]
			set {
				if (id_setMotionEventGroup_Ljava_lang_String_ == IntPtr.Zero)
					id_setMotionEventGroup_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setMotionEventGroup", "(Ljava/lang/String;)V");
				// A Java string is created for the argument and deleted in the finally block
				// whether or not the setter call throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					JNIEnv.CallVoidMethod  (Handle, id_setMotionEventGroup_Ljava_lang_String_, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached on the first call to GetChildModifierByTag.
		/// </summary>
		static IntPtr id_getChildModifierByTag_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='ModifierGroup']/method[@name='getChildModifierByTag' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getChildModifierByTag", "(Ljava/lang/String;)Lcom/scichart/charting/modifiers/IChartModifier;", "")]
		public unsafe global::SciChart.Charting.Modifiers.IChartModifier GetChildModifierByTag (string eventsGroupTag)
		{
			if (id_getChildModifierByTag_Ljava_lang_String_ == IntPtr.Zero)
				id_getChildModifierByTag_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getChildModifierByTag", "(Ljava/lang/String;)Lcom/scichart/charting/modifiers/IChartModifier;");
			// The tag is passed to Java as a new string whose local reference is freed in the
			// finally block after the lookup.
			IntPtr native_eventsGroupTag = JNIEnv.NewString (eventsGroupTag);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_eventsGroupTag);
				// The returned Java object is wrapped as IChartModifier, and the wrapper owns the
				// local reference.
				var __rm = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.IChartModifier> (JNIEnv.CallObjectMethod  (Handle, id_getChildModifierByTag_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_eventsGroupTag);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Holds the native delegate for isTouchArgsValidForModifier, built once by the handler
		/// below.
		/// </summary>
		static Delegate cb_isTouchArgsValidForModifier_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_Lcom_scichart_charting_modifiers_IChartModifier_;
#pragma warning restore 0169

		static Delegate GetIsTouchArgsValidForModifier_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_Lcom_scichart_charting_modifiers_IChartModifier_Handler ()
		{
			if (cb_isTouchArgsValidForModifier_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_Lcom_scichart_charting_modifiers_IChartModifier_ == null)
				cb_isTouchArgsValidForModifier_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_Lcom_scichart_charting_modifiers_IChartModifier_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_IsTouchArgsValidForModifier_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_Lcom_scichart_charting_modifiers_IChartModifier_);
			return cb_isTouchArgsValidForModifier_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_Lcom_scichart_charting_modifiers_IChartModifier_;
		}

		/// <summary>
		/// Java calls this when it asks the group whether a touch event applies to a child
		/// modifier. All three references stay owned by the Java caller (DoNotTransfer), and the
		/// answer comes from the virtual IsTouchArgsValidForModifier, so a subclass override
		/// decides.
		/// </summary>
		static bool n_IsTouchArgsValidForModifier_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_Lcom_scichart_charting_modifiers_IChartModifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_args, IntPtr native_modifier)
		{
			var __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.ModifierGroup> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var args = global::Java.Lang.Object.GetObject<global::SciChart.Core.Utility.Touch.ModifierTouchEventArgs> (native_args, JniHandleOwnership.DoNotTransfer);
			var modifier = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.IChartModifier> (native_modifier, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsTouchArgsValidForModifier (args, modifier);
			return __ret;
		}

		static IntPtr id_isTouchArgsValidForModifier_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_Lcom_scichart_charting_modifiers_IChartModifier_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='ModifierGroup']/method[@name='isTouchArgsValidForModifier' and count(parameter)=2 and parameter[1][@type='com.scichart.core.utility.touch.ModifierTouchEventArgs'] and parameter[2][@type='com.scichart.charting.modifiers.IChartModifier']]"
		[Register ("isTouchArgsValidForModifier", "(Lcom/scichart/core/utility/touch/ModifierTouchEventArgs;Lcom/scichart/charting/modifiers/IChartModifier;)Z", "GetIsTouchArgsValidForModifier_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_Lcom_scichart_charting_modifiers_IChartModifier_Handler")]
		protected virtual unsafe bool IsTouchArgsValidForModifier (global::SciChart.Core.Utility.Touch.ModifierTouchEventArgs args, global::SciChart.Charting.Modifiers.IChartModifier modifier)
		{
			if (id_isTouchArgsValidForModifier_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_Lcom_scichart_charting_modifiers_IChartModifier_ == IntPtr.Zero)
				id_isTouchArgsValidForModifier_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_Lcom_scichart_charting_modifiers_IChartModifier_ = JNIEnv.GetMethodID (class_ref, "isTouchArgsValidForModifier", "(Lcom/scichart/core/utility/touch/ModifierTouchEventArgs;Lcom/scichart/charting/modifiers/IChartModifier;)Z");
			// Two slots hold the event arguments and the child modifier, in the order of the Java
			// signature.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (args);
			__args [1] = new JValue (modifier);
			// The same dispatch choice as EventsSource applies: a virtual call for the exact type,
			// and a nonvirtual call for subclasses so a base call from an override does not loop
			// back through the native callback.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_isTouchArgsValidForModifier_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_Lcom_scichart_charting_modifiers_IChartModifier_, __args);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isTouchArgsValidForModifier", "(Lcom/scichart/core/utility/touch/ModifierTouchEventArgs;Lcom/scichart/charting/modifiers/IChartModifier;)Z"), __args);
		}

	}
}
