/*
 * Wraps a Java chart-modifier object so .NET code on Android can call it through JNI, and so Java
 * can call back into managed overrides. Calls go out through the instance Handle. Each member
 * looks up its Java method ID once, caches it in a static field, and reuses it after that. Most
 * overridable members compare GetType() with ThresholdType: when they match they make a normal
 * virtual Java call, and otherwise they make a nonvirtual call on ThresholdClass. Calls come back
 * in through the Get*Handler methods named in the Register attributes. These lazily build
 * delegates over static n_* callbacks, which find the managed wrapper for a JNI pointer and invoke
 * the matching virtual member. Subclasses must supply Context and ModifierSurface, which Java
 * reads through n_GetContext and n_GetModifierSurface.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Views;
using SciChart.Charting.Themes;
using SciChart.Charting.Visuals;
using SciChart.Core;
using SciChart.Core.Observable;
using SciChart.Core.Utility.Touch;
using Object = Java.Lang.Object;

namespace SciChart.Charting.Modifiers {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='ChartModifierCore']"
	[global::Android.Runtime.Register ("com/scichart/charting/modifiers/ChartModifierCore", DoNotGenerateAcw=true)]
	public abstract class ChartModifierCore : global::SciChart.Core.Utility.Touch.ReceiveMotionEventsBase, global::SciChart.Charting.Modifiers.IChartModifierCore, global::SciChart.Charting.Themes.IThemeable, global::SciChart.Charting.Visuals.IRenderableSeriesChangeListener {
		/// <summary>
		/// Cached JNI class reference shared by every instance; it stays zero until class_ref is
		/// first read, and FindClass fills it in through the ref parameter.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every method-ID lookup and static call in this class resolves against this class
		/// reference, so it must point at the Java ChartModifierCore class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				// Passing the field by ref lets FindClass do the lookup only once and return the
				// cached reference on later reads.
				return JNIEnv.FindClass ("com/scichart/charting/modifiers/ChartModifierCore", ref java_class_handle);
			}
		}

		/// <summary>
		/// Java class used for nonvirtual calls whenever a managed subclass's type differs from
		/// ThresholdType.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each virtual member compares this with GetType(); an override that returns its own type
		/// makes that type take the virtual-call branch.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ChartModifierCore); }
		}

		/// <summary>
		/// Binds a wrapper to an existing Java object; transfer decides whether this wrapper takes
		/// over the incoming reference or leaves it with the caller.
		/// </summary>
		protected ChartModifierCore (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached ID of the Java no-argument constructor; it is set only on the exact-type path
		/// below and then reused.
		/// </summary>
		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		protected unsafe ChartModifierCore ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means this wrapper is already bound to a Java object, so no second
			// Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a subclass, the Java instance is created from the managed type, so the
				// object Java builds is the subclass's own peer and its registered overrides
				// receive callbacks.
				if (GetType () != typeof (ChartModifierCore)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// Creation happens in two steps, so the Handle is set before the Java
					// constructor body runs; callbacks made during construction can then find this
					// wrapper.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// Only the exact base type reaches this point, and it builds the instance directly
				// from class_ref with the cached constructor ID.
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
		/// Delegate cache for the getter callback; it is built once on first request and shared by
		/// all instances.
		/// </summary>
		static Delegate cb_getEventsGroupTag;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the getter's Register attribute, so Java can bind
		/// getEventsGroupTag to n_GetEventsGroupTag; repeated calls return the same delegate.
		/// </summary>
		static Delegate GetGetEventsGroupTagHandler ()
		{
			if (cb_getEventsGroupTag == null)
				cb_getEventsGroupTag = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEventsGroupTag);
			return cb_getEventsGroupTag;
		}

		/// <summary>
		/// Entry point for Java calls to getEventsGroupTag. It finds the managed wrapper for
		/// native__this and reads the managed property, so a managed override decides the value
		/// Java sees.
		/// </summary>
		static IntPtr n_GetEventsGroupTag (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the this-reference belongs to the Java caller, and the
			// wrapper must not release it.
			global::SciChart.Charting.Modifiers.ChartModifierCore __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.ChartModifierCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed string is turned into a new Java string reference, which is returned to
			// Java as the method result.
			return JNIEnv.NewString (__this.EventsGroupTag);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the setter callback, built lazily like the getter's.
		/// </summary>
		static Delegate cb_setEventsGroupTag_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetEventsGroupTag_Ljava_lang_String_Handler ()
		{
			if (cb_setEventsGroupTag_Ljava_lang_String_ == null)
				cb_setEventsGroupTag_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetEventsGroupTag_Ljava_lang_String_);
			return cb_setEventsGroupTag_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point for Java calls to setEventsGroupTag. It converts the Java string argument
		/// and assigns it through the managed property, so managed setter overrides run.
		/// </summary>
		static void n_SetEventsGroupTag_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_eventsGroupTag)
		{
			global::SciChart.Charting.Modifiers.ChartModifierCore __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.ChartModifierCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument reference is owned by the Java caller, so it is read without being
			// released.
			string eventsGroupTag = JNIEnv.GetString (native_eventsGroupTag, JniHandleOwnership.DoNotTransfer);
			__this.EventsGroupTag = eventsGroupTag;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for the Java getter; it is zero until first use.
		/// </summary>
		static IntPtr id_getEventsGroupTag;
		/// <summary>
		/// Cached method ID for the Java setter; it is zero until first use.
		/// </summary>
		static IntPtr id_setEventsGroupTag_Ljava_lang_String_;
		/// <summary>
		/// A string read from and written to the Java object on every access, with nothing stored
		/// on the managed side. Both accessors register callbacks, so Java-side reads and writes
		/// reach managed overrides.
		/// </summary>
		public virtual unsafe string EventsGroupTag {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='ChartModifierCore']/method[@name='getEventsGroupTag' and count(parameter)=0]"
			[Register ("getEventsGroupTag", "()Ljava/lang/String;", "GetGetEventsGroupTagHandler")]
			get {
				if (id_getEventsGroupTag == IntPtr.Zero)
					id_getEventsGroupTag = JNIEnv.GetMethodID (class_ref, "getEventsGroupTag", "()Ljava/lang/String;");
				// Suppose MyModifier overrides EventsGroupTag, calls base, and leaves
				// ThresholdType as ChartModifierCore. The types then differ, so the else branch
				// calls the Java getter nonvirtually. A virtual call would dispatch back to
				// n_GetEventsGroupTag and the override, looping forever.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getEventsGroupTag), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEventsGroupTag", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='ChartModifierCore']/method[@name='setEventsGroupTag' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setEventsGroupTag", "(Ljava/lang/String;)V", "GetSetEventsGroupTag_Ljava_lang_String_Handler")]
			set {
				// The cached ID is used on the virtual path; the nonvirtual path looks up the ID
				// on ThresholdClass on each call.
				if (id_setEventsGroupTag_Ljava_lang_String_ == IntPtr.Zero)
					id_setEventsGroupTag_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setEventsGroupTag", "(Ljava/lang/String;)V");
				// NewString creates a local reference that this method owns, so the finally block
				// must delete it.
				IntPtr native_eventsGroupTag = JNIEnv.NewString (value);
				try {
					// A one-slot argument array on the stack; it is valid only for the duration of
					// this call.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_eventsGroupTag);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setEventsGroupTag_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEventsGroupTag", "(Ljava/lang/String;)V"), __args);
				} finally {
					// The local reference is freed even if the Java call throws. Otherwise
					// repeated sets from a long native frame would pile up local references.
					JNIEnv.DeleteLocalRef (native_eventsGroupTag);
				}
			}
		}

		/// <summary>
		/// Cached method ID for getReceiveHandledEvents.
		/// </summary>
		static IntPtr id_getReceiveHandledEvents;
		/// <summary>
		/// Read-only override of the base hook. Its Register connector is empty, so Java never
		/// calls back into managed code for it, and it always makes a plain virtual Java call.
		/// </summary>
		public override bool InternalReceiveHandledEvents {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='ChartModifierCore']/method[@name='getReceiveHandledEvents' and count(parameter)=0]"
			[Register ("getReceiveHandledEvents", "()Z", "")]
			get {
				if (id_getReceiveHandledEvents == IntPtr.Zero)
					id_getReceiveHandledEvents = JNIEnv.GetMethodID (class_ref, "getReceiveHandledEvents", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_getReceiveHandledEvents);
			}
		}

		/// <summary>
		/// Gives a settable property over the separate Java getter and setter: reads go through
		/// InternalReceiveHandledEvents, and writes go through SetReceiveHandledEvents.
		/// </summary>
		public bool ReceiveHandledEvents {
			get { return InternalReceiveHandledEvents; }
			set { SetReceiveHandledEvents (value); }
		}

		/// <summary>
		/// Cached method ID for isAttached.
		/// </summary>
		static IntPtr id_isAttached;
		/// <summary>
		/// Reports the Java object's attached state on each read; there is no managed setter or
		/// callback, so only Java-side calls such as attachTo or detach can change it.
		/// </summary>
		public bool IsAttached {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='ChartModifierCore']/method[@name='isAttached' and count(parameter)=0]"
			[Register ("isAttached", "()Z", "")]
			get {
				if (id_isAttached == IntPtr.Zero)
					id_isAttached = JNIEnv.GetMethodID (class_ref, "isAttached", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_isAttached);
			}
		}

		/// <summary>
		/// Cached method ID for getIsEnabled.
		/// </summary>
		static IntPtr id_getIsEnabled;
		/// <summary>
		/// Reads the enabled flag from Java on every access; writes go through SetIsEnabled, and
		/// the empty connector means no managed override is called back.
		/// </summary>
		public override bool IsEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='ChartModifierCore']/method[@name='getIsEnabled' and count(parameter)=0]"
			[Register ("getIsEnabled", "()Z", "")]
			get {
				if (id_getIsEnabled == IntPtr.Zero)
					id_getIsEnabled = JNIEnv.GetMethodID (class_ref, "getIsEnabled", "()Z");
				return JNIEnv.CallBooleanMethod  (Handle, id_getIsEnabled);
			}
		}

		/// <summary>
		/// Cached method ID for getServices.
		/// </summary>
		static IntPtr id_getServices;
		/// <summary>
		/// Returns the service container currently held by the Java object, read fresh on each
		/// access.
		/// </summary>
		public global::SciChart.Core.IServiceContainer Services {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='ChartModifierCore']/method[@name='getServices' and count(parameter)=0]"
			[Register ("getServices", "()Lcom/scichart/core/IServiceContainer;", "")]
			get {
				if (id_getServices == IntPtr.Zero)
					id_getServices = JNIEnv.GetMethodID (class_ref, "getServices", "()Lcom/scichart/core/IServiceContainer;");
				// TransferLocalRef hands the returned local reference to the managed wrapper,
				// which then manages its lifetime.
				return global::Java.Lang.Object.GetObject<global::SciChart.Core.IServiceContainer> (JNIEnv.CallObjectMethod (Handle, id_getServices), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the applyThemeProvider callback.
		/// </summary>
		static Delegate cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in ApplyThemeProvider's Register attribute; it builds the callback
		/// delegate once and reuses it.
		/// </summary>
		static Delegate GetApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_Handler ()
		{
			if (cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ == null)
				cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_);
			return cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_;
		}

		/// <summary>
		/// Java-to-managed entry point for applyThemeProvider. It wraps both JNI pointers without
		/// taking ownership and forwards to the virtual method, so managed overrides run.
		/// </summary>
		static void n_ApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_themeProvider)
		{
			global::SciChart.Charting.Modifiers.ChartModifierCore __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.ChartModifierCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Charting.Themes.IThemeProvider themeProvider = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Themes.IThemeProvider> (native_themeProvider, JniHandleOwnership.DoNotTransfer);
			__this.ApplyThemeProvider (themeProvider);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for applyThemeProvider. ApplyThemeProvider passes the provider's Java
		/// handle to the Java implementation, choosing virtual or nonvirtual dispatch like the
		/// other overridable members.
		/// </summary>
		static IntPtr id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='ChartModifierCore']/method[@name='applyThemeProvider' and count(parameter)=1 and parameter[1][@type='com.scichart.charting.themes.IThemeProvider']]"
		[Register ("applyThemeProvider", "(Lcom/scichart/charting/themes/IThemeProvider;)V", "GetApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_Handler")]
		public virtual unsafe void ApplyThemeProvider (global::SciChart.Charting.Themes.IThemeProvider themeProvider)
		{
			if (id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ == IntPtr.Zero)
				id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ = JNIEnv.GetMethodID (class_ref, "applyThemeProvider", "(Lcom/scichart/charting/themes/IThemeProvider;)V");
			JValue* __args = stackalloc JValue [1];
			// The JValue carries the Java handle behind the managed theme provider wrapper.
			__args [0] = new JValue (themeProvider);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "applyThemeProvider", "(Lcom/scichart/charting/themes/IThemeProvider;)V"), __args);
		}

		/// <summary>
		/// Delegate cache for the attachTo callback.
		/// </summary>
		static Delegate cb_attachTo_Lcom_scichart_core_IServiceContainer_;
#pragma warning disable 0169
		static Delegate GetAttachTo_Lcom_scichart_core_IServiceContainer_Handler ()
		{
			if (cb_attachTo_Lcom_scichart_core_IServiceContainer_ == null)
				cb_attachTo_Lcom_scichart_core_IServiceContainer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AttachTo_Lcom_scichart_core_IServiceContainer_);
			return cb_attachTo_Lcom_scichart_core_IServiceContainer_;
		}

		/// <summary>
		/// Java-to-managed entry point for attachTo. It wraps the service container reference
		/// without taking ownership before calling the managed virtual method.
		/// </summary>
		static void n_AttachTo_Lcom_scichart_core_IServiceContainer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_services)
		{
			global::SciChart.Charting.Modifiers.ChartModifierCore __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.ChartModifierCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Core.IServiceContainer services = global::Java.Lang.Object.GetObject<global::SciChart.Core.IServiceContainer> (native_services, JniHandleOwnership.DoNotTransfer);
			__this.AttachTo (services);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for attachTo. AttachTo hands the service container to the Java object,
		/// and a managed override that calls base reaches Java through the nonvirtual branch.
		/// </summary>
		static IntPtr id_attachTo_Lcom_scichart_core_IServiceContainer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='ChartModifierCore']/method[@name='attachTo' and count(parameter)=1 and parameter[1][@type='com.scichart.core.IServiceContainer']]"
		[Register ("attachTo", "(Lcom/scichart/core/IServiceContainer;)V", "GetAttachTo_Lcom_scichart_core_IServiceContainer_Handler")]
		public virtual unsafe void AttachTo (global::SciChart.Core.IServiceContainer services)
		{
			if (id_attachTo_Lcom_scichart_core_IServiceContainer_ == IntPtr.Zero)
				id_attachTo_Lcom_scichart_core_IServiceContainer_ = JNIEnv.GetMethodID (class_ref, "attachTo", "(Lcom/scichart/core/IServiceContainer;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (services);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_attachTo_Lcom_scichart_core_IServiceContainer_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "attachTo", "(Lcom/scichart/core/IServiceContainer;)V"), __args);
		}

		/// <summary>
		/// Cached static method ID. CheckPointerCounter is static, so it needs no instance and
		/// makes no virtual-or-nonvirtual choice; it returns whatever the Java method computes for
		/// the event and count.
		/// </summary>
		static IntPtr id_checkPointerCounter_Landroid_view_MotionEvent_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='ChartModifierCore']/method[@name='checkPointerCounter' and count(parameter)=2 and parameter[1][@type='android.view.MotionEvent'] and parameter[2][@type='int']]"
		[Register ("checkPointerCounter", "(Landroid/view/MotionEvent;I)Z", "")]
		protected static unsafe bool CheckPointerCounter (global::Android.Views.MotionEvent e, int pointerCount)
		{
			if (id_checkPointerCounter_Landroid_view_MotionEvent_I == IntPtr.Zero)
				id_checkPointerCounter_Landroid_view_MotionEvent_I = JNIEnv.GetStaticMethodID (class_ref, "checkPointerCounter", "(Landroid/view/MotionEvent;I)Z");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (e);
			__args [1] = new JValue (pointerCount);
			// Called on class_ref rather than ThresholdClass, because static methods are not
			// dispatched by runtime type.
			bool __ret = JNIEnv.CallStaticBooleanMethod (class_ref, id_checkPointerCounter_Landroid_view_MotionEvent_I, __args);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for the detach callback.
		/// </summary>
		static Delegate cb_detach;
#pragma warning disable 0169
		static Delegate GetDetachHandler ()
		{
			if (cb_detach == null)
				cb_detach = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Detach);
			return cb_detach;
		}

		/// <summary>
		/// Java-to-managed entry point for detach, forwarding to the virtual Detach so managed
		/// overrides run when Java detaches the modifier.
		/// </summary>
		static void n_Detach (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Modifiers.ChartModifierCore __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.ChartModifierCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Detach ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for detach. Detach takes no arguments, so it needs no argument array
		/// and uses the plain call overloads.
		/// </summary>
		static IntPtr id_detach;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='ChartModifierCore']/method[@name='detach' and count(parameter)=0]"
		[Register ("detach", "()V", "GetDetachHandler")]
		public virtual void Detach ()
		{
			if (id_detach == IntPtr.Zero)
				id_detach = JNIEnv.GetMethodID (class_ref, "detach", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_detach);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "detach", "()V"));
		}

		/// <summary>
		/// Delegate cache for the onGenericMotion callback.
		/// </summary>
		static Delegate cb_onGenericMotion_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_;
#pragma warning disable 0169
		static Delegate GetOnGenericMotion_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_Handler ()
		{
			if (cb_onGenericMotion_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_ == null)
				cb_onGenericMotion_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnGenericMotion_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_);
			return cb_onGenericMotion_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_;
		}

		/// <summary>
		/// Java-to-managed entry point for generic motion events. It wraps the event args without
		/// taking ownership and calls the managed override chain.
		/// </summary>
		static void n_OnGenericMotion_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_ (IntPtr jnienv, IntPtr native__this, IntPtr native_args)
		{
			global::SciChart.Charting.Modifiers.ChartModifierCore __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.ChartModifierCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Core.Utility.Touch.ModifierTouchEventArgs args = global::Java.Lang.Object.GetObject<global::SciChart.Core.Utility.Touch.ModifierTouchEventArgs> (native_args, JniHandleOwnership.DoNotTransfer);
			__this.OnGenericMotion (args);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for onGenericMotion. The managed override of the base class's member
		/// passes the args handle on to the Java implementation.
		/// </summary>
		static IntPtr id_onGenericMotion_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='ChartModifierCore']/method[@name='onGenericMotion' and count(parameter)=1 and parameter[1][@type='com.scichart.core.utility.touch.ModifierTouchEventArgs']]"
		[Register ("onGenericMotion", "(Lcom/scichart/core/utility/touch/ModifierTouchEventArgs;)V", "GetOnGenericMotion_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_Handler")]
		public override unsafe void OnGenericMotion (global::SciChart.Core.Utility.Touch.ModifierTouchEventArgs args)
		{
			if (id_onGenericMotion_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_ == IntPtr.Zero)
				id_onGenericMotion_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_ = JNIEnv.GetMethodID (class_ref, "onGenericMotion", "(Lcom/scichart/core/utility/touch/ModifierTouchEventArgs;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (args);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onGenericMotion_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onGenericMotion", "(Lcom/scichart/core/utility/touch/ModifierTouchEventArgs;)V"), __args);
		}

		/// <summary>
		/// Delegate cache for the onIsEnabledChanged callback.
		/// </summary>
		static Delegate cb_onIsEnabledChanged_Z;
#pragma warning disable 0169
		static Delegate GetOnIsEnabledChanged_ZHandler ()
		{
			if (cb_onIsEnabledChanged_Z == null)
				cb_onIsEnabledChanged_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_OnIsEnabledChanged_Z);
			return cb_onIsEnabledChanged_Z;
		}

		/// <summary>
		/// Java calls this when its enabled state changes. The bool arrives directly as a JNI
		/// boolean, so no conversion is needed before the protected virtual runs.
		/// </summary>
		static void n_OnIsEnabledChanged_Z (IntPtr jnienv, IntPtr native__this, bool isEnabled)
		{
			global::SciChart.Charting.Modifiers.ChartModifierCore __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.ChartModifierCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnIsEnabledChanged (isEnabled);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for onIsEnabledChanged. This hook is protected, so only subclasses and
		/// the Java side call it directly.
		/// </summary>
		static IntPtr id_onIsEnabledChanged_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='ChartModifierCore']/method[@name='onIsEnabledChanged' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("onIsEnabledChanged", "(Z)V", "GetOnIsEnabledChanged_ZHandler")]
		protected virtual unsafe void OnIsEnabledChanged (bool isEnabled)
		{
			if (id_onIsEnabledChanged_Z == IntPtr.Zero)
				id_onIsEnabledChanged_Z = JNIEnv.GetMethodID (class_ref, "onIsEnabledChanged", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (isEnabled);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onIsEnabledChanged_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onIsEnabledChanged", "(Z)V"), __args);
		}

		/// <summary>
		/// Delegate cache for the renderable-series collection callback.
		/// </summary>
		static Delegate cb_onRenderableSeriesCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_;
#pragma warning disable 0169
		static Delegate GetOnRenderableSeriesCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_Handler ()
		{
			if (cb_onRenderableSeriesCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_ == null)
				cb_onRenderableSeriesCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnRenderableSeriesCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_);
			return cb_onRenderableSeriesCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_;
		}

		/// <summary>
		/// Java-to-managed entry point for renderable-series collection changes; it wraps the
		/// change args and forwards them to the virtual handler.
		/// </summary>
		static void n_OnRenderableSeriesCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_ (IntPtr jnienv, IntPtr native__this, IntPtr native_args)
		{
			global::SciChart.Charting.Modifiers.ChartModifierCore __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.ChartModifierCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Core.Observable.CollectionChangedEventArgs args = global::Java.Lang.Object.GetObject<global::SciChart.Core.Observable.CollectionChangedEventArgs> (native_args, JniHandleOwnership.DoNotTransfer);
			__this.OnRenderableSeriesCollectionChanged (args);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID. OnRenderableSeriesCollectionChanged forwards a collection-change
		/// notice from the series-listener interface to the Java implementation.
		/// </summary>
		static IntPtr id_onRenderableSeriesCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='ChartModifierCore']/method[@name='onRenderableSeriesCollectionChanged' and count(parameter)=1 and parameter[1][@type='com.scichart.core.observable.CollectionChangedEventArgs']]"
		[Register ("onRenderableSeriesCollectionChanged", "(Lcom/scichart/core/observable/CollectionChangedEventArgs;)V", "GetOnRenderableSeriesCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_Handler")]
		public virtual unsafe void OnRenderableSeriesCollectionChanged (global::SciChart.Core.Observable.CollectionChangedEventArgs args)
		{
			if (id_onRenderableSeriesCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_ == IntPtr.Zero)
				id_onRenderableSeriesCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_ = JNIEnv.GetMethodID (class_ref, "onRenderableSeriesCollectionChanged", "(Lcom/scichart/core/observable/CollectionChangedEventArgs;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (args);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onRenderableSeriesCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onRenderableSeriesCollectionChanged", "(Lcom/scichart/core/observable/CollectionChangedEventArgs;)V"), __args);
		}

		/// <summary>
		/// Delegate cache for the drastic-change callback.
		/// </summary>
		static Delegate cb_onRenderableSeriesDrasticallyChanged;
#pragma warning disable 0169
		static Delegate GetOnRenderableSeriesDrasticallyChangedHandler ()
		{
			if (cb_onRenderableSeriesDrasticallyChanged == null)
				cb_onRenderableSeriesDrasticallyChanged = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnRenderableSeriesDrasticallyChanged);
			return cb_onRenderableSeriesDrasticallyChanged;
		}

		/// <summary>
		/// Java-to-managed entry point with no arguments besides the instance, forwarding to
		/// OnRenderableSeriesDrasticallyChanged.
		/// </summary>
		static void n_OnRenderableSeriesDrasticallyChanged (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Modifiers.ChartModifierCore __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.ChartModifierCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnRenderableSeriesDrasticallyChanged ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for onRenderableSeriesDrasticallyChanged, a parameterless notice passed
		/// straight to Java.
		/// </summary>
		static IntPtr id_onRenderableSeriesDrasticallyChanged;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='ChartModifierCore']/method[@name='onRenderableSeriesDrasticallyChanged' and count(parameter)=0]"
		[Register ("onRenderableSeriesDrasticallyChanged", "()V", "GetOnRenderableSeriesDrasticallyChangedHandler")]
		public virtual void OnRenderableSeriesDrasticallyChanged ()
		{
			if (id_onRenderableSeriesDrasticallyChanged == IntPtr.Zero)
				id_onRenderableSeriesDrasticallyChanged = JNIEnv.GetMethodID (class_ref, "onRenderableSeriesDrasticallyChanged", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onRenderableSeriesDrasticallyChanged);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onRenderableSeriesDrasticallyChanged", "()V"));
		}

		/// <summary>
		/// Delegate cache for the selected-series collection callback.
		/// </summary>
		static Delegate cb_onSelectedSeriesCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_;
#pragma warning disable 0169
		static Delegate GetOnSelectedSeriesCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_Handler ()
		{
			if (cb_onSelectedSeriesCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_ == null)
				cb_onSelectedSeriesCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnSelectedSeriesCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_);
			return cb_onSelectedSeriesCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_;
		}

		/// <summary>
		/// Java-to-managed entry point for selected-series changes; it wraps the args without
		/// ownership and forwards them to the virtual handler.
		/// </summary>
		static void n_OnSelectedSeriesCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_ (IntPtr jnienv, IntPtr native__this, IntPtr native_args)
		{
			global::SciChart.Charting.Modifiers.ChartModifierCore __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.ChartModifierCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Core.Observable.CollectionChangedEventArgs args = global::Java.Lang.Object.GetObject<global::SciChart.Core.Observable.CollectionChangedEventArgs> (native_args, JniHandleOwnership.DoNotTransfer);
			__this.OnSelectedSeriesCollectionChanged (args);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID. OnSelectedSeriesCollectionChanged mirrors the renderable-series
		/// handler but reports changes to the selected-series collection.
		/// </summary>
		static IntPtr id_onSelectedSeriesCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='ChartModifierCore']/method[@name='onSelectedSeriesCollectionChanged' and count(parameter)=1 and parameter[1][@type='com.scichart.core.observable.CollectionChangedEventArgs']]"
		[Register ("onSelectedSeriesCollectionChanged", "(Lcom/scichart/core/observable/CollectionChangedEventArgs;)V", "GetOnSelectedSeriesCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_Handler")]
		public virtual unsafe void OnSelectedSeriesCollectionChanged (global::SciChart.Core.Observable.CollectionChangedEventArgs args)
		{
			if (id_onSelectedSeriesCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_ == IntPtr.Zero)
				id_onSelectedSeriesCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_ = JNIEnv.GetMethodID (class_ref, "onSelectedSeriesCollectionChanged", "(Lcom/scichart/core/observable/CollectionChangedEventArgs;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (args);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onSelectedSeriesCollectionChanged_Lcom_scichart_core_observable_CollectionChangedEventArgs_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onSelectedSeriesCollectionChanged", "(Lcom/scichart/core/observable/CollectionChangedEventArgs;)V"), __args);
		}

		/// <summary>
		/// Delegate cache for the onTouch callback.
		/// </summary>
		static Delegate cb_onTouch_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_;
#pragma warning disable 0169
		static Delegate GetOnTouch_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_Handler ()
		{
			if (cb_onTouch_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_ == null)
				cb_onTouch_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnTouch_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_);
			return cb_onTouch_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_;
		}

		/// <summary>
		/// Java-to-managed entry point for touch events, so managed OnTouch overrides see touches
		/// dispatched on the Java side.
		/// </summary>
		static void n_OnTouch_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_ (IntPtr jnienv, IntPtr native__this, IntPtr native_args)
		{
			global::SciChart.Charting.Modifiers.ChartModifierCore __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.ChartModifierCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Core.Utility.Touch.ModifierTouchEventArgs args = global::Java.Lang.Object.GetObject<global::SciChart.Core.Utility.Touch.ModifierTouchEventArgs> (native_args, JniHandleOwnership.DoNotTransfer);
			__this.OnTouch (args);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for onTouch. The override passes the touch args to the Java
		/// implementation.
		/// </summary>
		static IntPtr id_onTouch_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='ChartModifierCore']/method[@name='onTouch' and count(parameter)=1 and parameter[1][@type='com.scichart.core.utility.touch.ModifierTouchEventArgs']]"
		[Register ("onTouch", "(Lcom/scichart/core/utility/touch/ModifierTouchEventArgs;)V", "GetOnTouch_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_Handler")]
		public override unsafe void OnTouch (global::SciChart.Core.Utility.Touch.ModifierTouchEventArgs args)
		{
			if (id_onTouch_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_ == IntPtr.Zero)
				id_onTouch_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_ = JNIEnv.GetMethodID (class_ref, "onTouch", "(Lcom/scichart/core/utility/touch/ModifierTouchEventArgs;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (args);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onTouch_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onTouch", "(Lcom/scichart/core/utility/touch/ModifierTouchEventArgs;)V"), __args);
		}

		/// <summary>
		/// Cached method ID. SetIsEnabled is not virtual and always makes a plain virtual Java
		/// call, so only Java-side overrides of setIsEnabled take part.
		/// </summary>
		static IntPtr id_setIsEnabled_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='ChartModifierCore']/method[@name='setIsEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setIsEnabled", "(Z)V", "")]
		public unsafe void SetIsEnabled (bool isEnabled)
		{
			if (id_setIsEnabled_Z == IntPtr.Zero)
				id_setIsEnabled_Z = JNIEnv.GetMethodID (class_ref, "setIsEnabled", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (isEnabled);
			// No threshold check is needed here, because no managed override can be reached
			// through this path.
			JNIEnv.CallVoidMethod (Handle, id_setIsEnabled_Z, __args);
		}

		/// <summary>
		/// Cached method ID for setReceiveHandledEvents. The write half of ReceiveHandledEvents
		/// also always makes a plain virtual Java call.
		/// </summary>
		static IntPtr id_setReceiveHandledEvents_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='ChartModifierCore']/method[@name='setReceiveHandledEvents' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setReceiveHandledEvents", "(Z)V", "")]
		public unsafe void SetReceiveHandledEvents (bool receiveHandledEvents)
		{
			if (id_setReceiveHandledEvents_Z == IntPtr.Zero)
				id_setReceiveHandledEvents_Z = JNIEnv.GetMethodID (class_ref, "setReceiveHandledEvents", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (receiveHandledEvents);
			JNIEnv.CallVoidMethod (Handle, id_setReceiveHandledEvents_Z, __args);
		}

		/// <summary>
		/// Delegate cache for the getModifierSurface callback.
		/// </summary>
		static Delegate cb_getModifierSurface;
#pragma warning disable 0169
		static Delegate GetGetModifierSurfaceHandler ()
		{
			if (cb_getModifierSurface == null)
				cb_getModifierSurface = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetModifierSurface);
			return cb_getModifierSurface;
		}

		/// <summary>
		/// Lets Java read the surface that a managed subclass supplies through the abstract
		/// ModifierSurface property.
		/// </summary>
		static IntPtr n_GetModifierSurface (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Modifiers.ChartModifierCore __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.ChartModifierCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a new local reference to the surface's Java object, as a
			// JNI return value needs.
			return JNIEnv.ToLocalJniHandle (__this.ModifierSurface);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the getContext callback.
		/// </summary>
		static Delegate cb_getContext;
#pragma warning disable 0169
		static Delegate GetGetContextHandler ()
		{
			if (cb_getContext == null)
				cb_getContext = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetContext);
			return cb_getContext;
		}

		/// <summary>
		/// Lets Java read the Android Context supplied by the managed subclass's Context override.
		/// </summary>
		static IntPtr n_GetContext (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Modifiers.ChartModifierCore __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Modifiers.ChartModifierCore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Context);
		}
#pragma warning restore 0169

		/// <summary>
		/// Has no Java implementation to fall back on; every concrete subclass must return the
		/// Context, which Java obtains through n_GetContext.
		/// </summary>
		public abstract global::Android.Content.Context Context {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='ChartModifierCore']/method[@name='getContext' and count(parameter)=0]"
			[Register ("getContext", "()Landroid/content/Context;", "GetGetContextHandler")]
			get;
		}
		/// <summary>
		/// Has no Java fallback either; subclasses must provide the surface, and Java reaches it
		/// through n_GetModifierSurface.
		/// </summary>
		public abstract global::SciChart.Charting.Visuals.IChartModifierSurface ModifierSurface {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.modifiers']/class[@name='ChartModifierCore']/method[@name='getModifierSurface' and count(parameter)=0]"
			[Register ("getModifierSurface", "()Lcom/scichart/charting/visuals/IChartModifierSurface;", "GetGetModifierSurfaceHandler")]
			get;
		}
		/// <summary>
		/// The explicit interface member forwards to the IsEnabled override, so callers using the
		/// interface also read the Java getIsEnabled value.
		/// </summary>
		bool IChartModifierCore.IsEnabled { get { return IsEnabled; } }
	}
}
