/*
 * Lets C# subclasses act as Java com/scichart/core/utility/touch/ReceiveMotionEventsBase objects,
 * and lets .NET code call Java instances of that class. Calls from Java arrive through the static
 * n_ methods; each Get...Handler method hands the runtime a cached delegate for one of them, and
 * the Register attributes name those handlers. Each n_ method finds the .NET wrapper for the Java
 * this and forwards to the abstract member, which a subclass overrides.
 * ReceiveMotionEventsBaseInvoker covers the other direction: it wraps an existing Java instance
 * and implements every abstract member by calling the Java method through a cached method ID. Tag
 * and Name read the Java object directly, and Tag can also write to it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace SciChart.Core.Utility.Touch
{
	[global::Android.Runtime.RegisterAttribute("com/scichart/core/utility/touch/ReceiveMotionEventsBase", DoNotGenerateAcw=true)]
	public abstract partial class ReceiveMotionEventsBase : global::Java.Lang.Object, global::SciChart.Core.Utility.Touch.IReceiveMotionEvents {

		/// <summary>
		/// Caches the field ID of the Java TAG string, and the getter and setter each resolve it on
		/// first use.
		/// </summary>
		static IntPtr id_TAG;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.core.utility.touch']/class[@name='ReceiveMotionEventsBase']/field[@name='TAG']"
		[Register ("TAG")]
		protected string Tag {
			get {
				if (id_TAG == IntPtr.Zero)
					id_TAG = JNIEnv.GetFieldID (class_ref, "TAG", "Ljava/lang/String;");
				unsafe {
					// GetObjectField returns a local reference, and GetString converts it to a
					// .NET string and, with TransferLocalRef, releases it.
					IntPtr __v = JNIEnv.GetObjectField (Handle, id_TAG);
					return JNIEnv.GetString (__v, JniHandleOwnership.TransferLocalRef);
				}
			}
			set {
				if (id_TAG == IntPtr.Zero)
					id_TAG = JNIEnv.GetFieldID (class_ref, "TAG", "Ljava/lang/String;");
				// NewString makes a local Java string that this setter owns, so the finally
				// deletes it even if SetField throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, id_TAG, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility.touch']/class[@name='ReceiveMotionEventsBase']/method[@name='onGenericMotion' and count(parameter)=1 and parameter[1][@type='com.scichart.core.utility.touch.ModifierTouchEventArgs']]"
		[Register ("onGenericMotion", "(Lcom/scichart/core/utility/touch/ModifierTouchEventArgs;)V", "GetOnGenericMotion_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_Handler")]
		public abstract void OnGenericMotion (global::SciChart.Core.Utility.Touch.ModifierTouchEventArgs args);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility.touch']/class[@name='ReceiveMotionEventsBase']/method[@name='onTouch' and count(parameter)=1 and parameter[1][@type='com.scichart.core.utility.touch.ModifierTouchEventArgs']]"
		[Register ("onTouch", "(Lcom/scichart/core/utility/touch/ModifierTouchEventArgs;)V", "GetOnTouch_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_Handler")]
		public abstract void OnTouch (global::SciChart.Core.Utility.Touch.ModifierTouchEventArgs args);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility.touch']/class[@name='ReceiveMotionEventsBase']/method[@name='getReceiveHandledEvents' and count(parameter)=0]"
		public abstract bool InternalReceiveHandledEvents {
			// The handler named here binds Java getReceiveHandledEvents to
			// n_GetReceiveHandledEvents, so Java calls reach a subclass's override.
			[Register ("getReceiveHandledEvents", "()Z", "GetGetReceiveHandledEventsHandler")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility.touch']/class[@name='ReceiveMotionEventsBase']/method[@name='getIsEnabled' and count(parameter)=0]"
		public abstract bool IsEnabled {
			// The handler named here binds Java getIsEnabled to n_GetIsEnabled.
			[Register ("getIsEnabled", "()Z", "GetGetIsEnabledHandler")]
			get;
		}

		internal static IntPtr java_class_handle;
		/// <summary>
		/// Resolved once when the type is initialized, and shared by every field and method lookup
		/// in this class and in the invoker.
		/// </summary>
		internal new static readonly IntPtr class_ref = JNIEnv.FindClass ("com/scichart/core/utility/touch/ReceiveMotionEventsBase", ref java_class_handle);

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ReceiveMotionEventsBase); }
		}

		/// <summary>
		/// Wraps an existing Java reference, and the invoker uses it to attach to Java objects it
		/// did not create.
		/// </summary>
		protected ReceiveMotionEventsBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.core.utility.touch']/class[@name='ReceiveMotionEventsBase']/constructor[@name='ReceiveMotionEventsBase' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public ReceiveMotionEventsBase () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java side exists, so no second instance is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A subclass gets a Java instance of its own registered type, so calls from Java
				// to onTouch and the other methods reach the subclass's overrides.
				if (GetType () != typeof (ReceiveMotionEventsBase)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Only an exact ReceiveMotionEventsBase takes this path; it resolves the
				// no-argument constructor ID once and reuses it.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				// The constructor runs only after SetHandle, so the wrapper is already bound when
				// Java code starts executing.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_getName;
		public string Name {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility.touch']/class[@name='ReceiveMotionEventsBase']/method[@name='getName' and count(parameter)=0]"
			[Register ("getName", "()Ljava/lang/String;", "")]
			get {
				if (id_getName == IntPtr.Zero)
					id_getName = JNIEnv.GetMethodID (class_ref, "getName", "()Ljava/lang/String;");
				// Calls getName on each read with no caching, and TransferLocalRef releases the
				// returned string reference.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getName), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Static, so the delegate is built once and stays referenced for as long as Java may call
		/// it.
		/// </summary>
		static Delegate cb_onGenericMotion_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_;
#pragma warning disable 0169
		/// <summary>
		/// The runtime calls this handler to get the delegate it binds to Java onGenericMotion, and
		/// JNINativeWrapper.CreateDelegate wraps it for use across the JNI boundary.
		/// </summary>
		static Delegate GetOnGenericMotion_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_Handler ()
		{
			if (cb_onGenericMotion_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_ == null)
				cb_onGenericMotion_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnGenericMotion_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_);
			return cb_onGenericMotion_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_;
		}

		/// <summary>
		/// Entry point for calls from Java; DoNotTransfer is used because both references belong to
		/// the Java caller and must not be released here.
		/// </summary>
		static void n_OnGenericMotion_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_ (IntPtr jnienv, IntPtr native__this, IntPtr native_args)
		{
			global::SciChart.Core.Utility.Touch.ReceiveMotionEventsBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Core.Utility.Touch.ReceiveMotionEventsBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Core.Utility.Touch.ModifierTouchEventArgs args = global::Java.Lang.Object.GetObject<global::SciChart.Core.Utility.Touch.ModifierTouchEventArgs> (native_args, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the override of the .NET object that wraps the Java this.
			__this.OnGenericMotion (args);
		}
#pragma warning restore 0169

		static Delegate cb_onTouch_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_;
#pragma warning disable 0169
		/// <summary>
		/// Same caching pattern for onTouch: the delegate is created only when the static field is
		/// still null.
		/// </summary>
		static Delegate GetOnTouch_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_Handler ()
		{
			if (cb_onTouch_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_ == null)
				cb_onTouch_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnTouch_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_);
			return cb_onTouch_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_;
		}

		/// <summary>
		/// Entry point for Java onTouch, with the same lookup and ownership rules as
		/// n_OnGenericMotion.
		/// </summary>
		static void n_OnTouch_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_ (IntPtr jnienv, IntPtr native__this, IntPtr native_args)
		{
			global::SciChart.Core.Utility.Touch.ReceiveMotionEventsBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Core.Utility.Touch.ReceiveMotionEventsBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Core.Utility.Touch.ModifierTouchEventArgs args = global::Java.Lang.Object.GetObject<global::SciChart.Core.Utility.Touch.ModifierTouchEventArgs> (native_args, JniHandleOwnership.DoNotTransfer);
			__this.OnTouch (args);
		}
#pragma warning restore 0169

		static Delegate cb_getReceiveHandledEvents;
#pragma warning disable 0169
		static Delegate GetGetReceiveHandledEventsHandler ()
		{
			// Func<IntPtr, IntPtr, bool> matches a Java method that takes no arguments and returns
			// a boolean.
			if (cb_getReceiveHandledEvents == null)
				cb_getReceiveHandledEvents = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetReceiveHandledEvents);
			return cb_getReceiveHandledEvents;
		}

		/// <summary>
		/// Returns the subclass's InternalReceiveHandledEvents value to Java as the result of
		/// getReceiveHandledEvents.
		/// </summary>
		static bool n_GetReceiveHandledEvents (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Core.Utility.Touch.ReceiveMotionEventsBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Core.Utility.Touch.ReceiveMotionEventsBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.InternalReceiveHandledEvents;
		}
#pragma warning restore 0169

		static Delegate cb_getIsEnabled;
#pragma warning disable 0169
		static Delegate GetGetIsEnabledHandler ()
		{
			if (cb_getIsEnabled == null)
				cb_getIsEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetIsEnabled);
			return cb_getIsEnabled;
		}

		/// <summary>
		/// Returns the subclass's IsEnabled value to Java as the result of getIsEnabled.
		/// </summary>
		static bool n_GetIsEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Core.Utility.Touch.ReceiveMotionEventsBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Core.Utility.Touch.ReceiveMotionEventsBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsEnabled;
		}
#pragma warning restore 0169

	}

	[global::Android.Runtime.RegisterAttribute ("com/scichart/core/utility/touch/ReceiveMotionEventsBase", DoNotGenerateAcw=true)]
	internal partial class ReceiveMotionEventsBaseInvoker : ReceiveMotionEventsBase {

		/// <summary>
		/// Only this handle-taking constructor exists, so an invoker always wraps a Java object
		/// that already exists and never creates one.
		/// </summary>
		public ReceiveMotionEventsBaseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Reports the invoker type so that wrappers made for Java instances are typed as the
		/// invoker, not as the abstract base.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ReceiveMotionEventsBaseInvoker); }
		}

		static IntPtr id_onGenericMotion_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility.touch']/class[@name='ReceiveMotionEventsBase']/method[@name='onGenericMotion' and count(parameter)=1 and parameter[1][@type='com.scichart.core.utility.touch.ModifierTouchEventArgs']]"
		[Register ("onGenericMotion", "(Lcom/scichart/core/utility/touch/ModifierTouchEventArgs;)V", "GetOnGenericMotion_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_Handler")]
		public override unsafe void OnGenericMotion (global::SciChart.Core.Utility.Touch.ModifierTouchEventArgs args)
		{
			// CallVoidMethod dispatches virtually, so the Java object's own onGenericMotion runs,
			// not a .NET override.
			if (id_onGenericMotion_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_ == IntPtr.Zero)
				id_onGenericMotion_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_ = JNIEnv.GetMethodID (class_ref, "onGenericMotion", "(Lcom/scichart/core/utility/touch/ModifierTouchEventArgs;)V");
			JValue* __args = stackalloc JValue [1];
			// args goes by its existing handle, so no local reference is created here and there is
			// none to delete.
			__args [0] = new JValue (args);
			JNIEnv.CallVoidMethod  (Handle, id_onGenericMotion_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_, __args);
		}

		static IntPtr id_onTouch_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility.touch']/class[@name='ReceiveMotionEventsBase']/method[@name='onTouch' and count(parameter)=1 and parameter[1][@type='com.scichart.core.utility.touch.ModifierTouchEventArgs']]"
		[Register ("onTouch", "(Lcom/scichart/core/utility/touch/ModifierTouchEventArgs;)V", "GetOnTouch_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_Handler")]
		public override unsafe void OnTouch (global::SciChart.Core.Utility.Touch.ModifierTouchEventArgs args)
		{
			// Resolves the Java onTouch ID once, and the call below follows the same pattern as
			// OnGenericMotion.
			if (id_onTouch_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_ == IntPtr.Zero)
				id_onTouch_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_ = JNIEnv.GetMethodID (class_ref, "onTouch", "(Lcom/scichart/core/utility/touch/ModifierTouchEventArgs;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (args);
			JNIEnv.CallVoidMethod  (Handle, id_onTouch_Lcom_scichart_core_utility_touch_ModifierTouchEventArgs_, __args);
		}

		static IntPtr id_getReceiveHandledEvents;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility.touch']/class[@name='ReceiveMotionEventsBase']/method[@name='getReceiveHandledEvents' and count(parameter)=0]"
		public override bool InternalReceiveHandledEvents {
			[Register ("getReceiveHandledEvents", "()Z", "GetGetReceiveHandledEventsHandler")]
			get {
				// Reads Java getReceiveHandledEvents on each access, and the method ID is the only
				// thing cached.
				if (id_getReceiveHandledEvents == IntPtr.Zero)
					id_getReceiveHandledEvents = JNIEnv.GetMethodID (class_ref, "getReceiveHandledEvents", "()Z");
				return JNIEnv.CallBooleanMethod  (Handle, id_getReceiveHandledEvents);
			}
		}

		static IntPtr id_getIsEnabled;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility.touch']/class[@name='ReceiveMotionEventsBase']/method[@name='getIsEnabled' and count(parameter)=0]"
		public override bool IsEnabled {
			[Register ("getIsEnabled", "()Z", "GetGetIsEnabledHandler")]
			get {
				// Reads Java getIsEnabled on each access, so a change on the Java side shows up at
				// once.
				if (id_getIsEnabled == IntPtr.Zero)
					id_getIsEnabled = JNIEnv.GetMethodID (class_ref, "getIsEnabled", "()Z");
				return JNIEnv.CallBooleanMethod  (Handle, id_getIsEnabled);
			}
		}

	}
}
