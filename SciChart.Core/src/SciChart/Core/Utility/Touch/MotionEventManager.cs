/*
 * Wraps a Java manager and forwards subscription calls to it. Subscribe pairs a publisher with a
 * receiver, and two Unsubscribe overloads remove by publisher or by receiver. Each public method
 * caches its Java method ID in a static field on first use, packs its arguments into a stack
 * JValue buffer and calls Java. It uses a non-virtual call when the instance is a managed
 * subclass, so overrides calling the base do not recurse. The n_ callbacks, with their handler
 * factories, run the other way, letting Java invocations reach managed overrides. Both Unsubscribe
 * overloads share the Java name unsubscribe and are told apart only by their JNI signatures.
 */
using System;
using Android.Runtime;

namespace SciChart.Core.Utility.Touch
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.core.utility.touch']/class[@name='MotionEventManager']"
	[global::Android.Runtime.Register ("com/scichart/core/utility/touch/MotionEventManager", DoNotGenerateAcw=true)]
	public class MotionEventManager : global::Java.Lang.Object, global::SciChart.Core.Utility.Touch.IMotionEventManager {
		/// <summary>
		/// The Java class handle is looked up once and then served from java_class_handle.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/core/utility/touch/MotionEventManager", ref java_class_handle);
			}
		}

		/// <summary>
		/// The dispatch checks in the public methods compare GetType against ThresholdType.
		/// ThresholdClass is the class used for the non-virtual path.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MotionEventManager); }
		}

		/// <summary>
		/// Wraps an existing Java manager object without constructing a new one.
		/// </summary>
		protected MotionEventManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.core.utility.touch']/class[@name='MotionEventManager']/constructor[@name='MotionEventManager' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public MotionEventManager () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set by the base means the Java object exists, so construction stops
			// here.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass gets an instance of its own Java counterpart through the
				// runtime type's ()V constructor.
				if (GetType () != typeof (MotionEventManager)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// For this exact type, the <init> method ID is resolved once and the Java object
				// is created in two steps. The handle is attached before the constructor body
				// runs.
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
		/// Delegate for Java-to-managed calls of subscribe, built lazily and kept for reuse.
		/// </summary>
		static Delegate cb_subscribe_Lcom_scichart_core_utility_touch_IPublishMotionEvents_Lcom_scichart_core_utility_touch_IReceiveMotionEvents_;
#pragma warning disable 0169
		static Delegate GetSubscribe_Lcom_scichart_core_utility_touch_IPublishMotionEvents_Lcom_scichart_core_utility_touch_IReceiveMotionEvents_Handler ()
		{
			if (cb_subscribe_Lcom_scichart_core_utility_touch_IPublishMotionEvents_Lcom_scichart_core_utility_touch_IReceiveMotionEvents_ == null)
				cb_subscribe_Lcom_scichart_core_utility_touch_IPublishMotionEvents_Lcom_scichart_core_utility_touch_IReceiveMotionEvents_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Subscribe_Lcom_scichart_core_utility_touch_IPublishMotionEvents_Lcom_scichart_core_utility_touch_IReceiveMotionEvents_);
			return cb_subscribe_Lcom_scichart_core_utility_touch_IPublishMotionEvents_Lcom_scichart_core_utility_touch_IReceiveMotionEvents_;
		}

		/// <summary>
		/// Wraps the manager, the publisher and the receiver from Java references without taking
		/// ownership of any of them, then calls the managed Subscribe.
		/// </summary>
		static void n_Subscribe_Lcom_scichart_core_utility_touch_IPublishMotionEvents_Lcom_scichart_core_utility_touch_IReceiveMotionEvents_ (IntPtr jnienv, IntPtr native__this, IntPtr native_source, IntPtr native_target)
		{
			global::SciChart.Core.Utility.Touch.MotionEventManager __this = global::Java.Lang.Object.GetObject<global::SciChart.Core.Utility.Touch.MotionEventManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Core.Utility.Touch.IPublishMotionEvents source = global::Java.Lang.Object.GetObject<global::SciChart.Core.Utility.Touch.IPublishMotionEvents> (native_source, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Core.Utility.Touch.IReceiveMotionEvents target = global::Java.Lang.Object.GetObject<global::SciChart.Core.Utility.Touch.IReceiveMotionEvents> (native_target, JniHandleOwnership.DoNotTransfer);
			__this.Subscribe (source, target);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID shared by every instance, since it is resolved against the class rather than
		/// an object.
		/// </summary>
		static IntPtr id_subscribe_Lcom_scichart_core_utility_touch_IPublishMotionEvents_Lcom_scichart_core_utility_touch_IReceiveMotionEvents_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility.touch']/class[@name='MotionEventManager']/method[@name='subscribe' and count(parameter)=2 and parameter[1][@type='com.scichart.core.utility.touch.IPublishMotionEvents'] and parameter[2][@type='com.scichart.core.utility.touch.IReceiveMotionEvents']]"
		[global::Android.Runtime.Register ("subscribe", "(Lcom/scichart/core/utility/touch/IPublishMotionEvents;Lcom/scichart/core/utility/touch/IReceiveMotionEvents;)V", "GetSubscribe_Lcom_scichart_core_utility_touch_IPublishMotionEvents_Lcom_scichart_core_utility_touch_IReceiveMotionEvents_Handler")]
		public virtual unsafe void Subscribe (global::SciChart.Core.Utility.Touch.IPublishMotionEvents source, global::SciChart.Core.Utility.Touch.IReceiveMotionEvents target)
		{
			if (id_subscribe_Lcom_scichart_core_utility_touch_IPublishMotionEvents_Lcom_scichart_core_utility_touch_IReceiveMotionEvents_ == IntPtr.Zero)
				id_subscribe_Lcom_scichart_core_utility_touch_IPublishMotionEvents_Lcom_scichart_core_utility_touch_IReceiveMotionEvents_ = JNIEnv.GetMethodID (class_ref, "subscribe", "(Lcom/scichart/core/utility/touch/IPublishMotionEvents;Lcom/scichart/core/utility/touch/IReceiveMotionEvents;)V");
			// Slot order must follow the Java signature: publisher first, then receiver. Swapping
			// them would pass the wrong types to Java.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (source);
			__args [1] = new JValue (target);
			// An exact-type instance can call virtually. A managed subclass goes non-virtual on
			// the threshold class, so a base call from an override does not come back into the
			// override.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_subscribe_Lcom_scichart_core_utility_touch_IPublishMotionEvents_Lcom_scichart_core_utility_touch_IReceiveMotionEvents_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "subscribe", "(Lcom/scichart/core/utility/touch/IPublishMotionEvents;Lcom/scichart/core/utility/touch/IReceiveMotionEvents;)V"), __args);
		}

		/// <summary>
		/// Handler cache for the publisher overload of unsubscribe, kept apart from the receiver
		/// overload's cache.
		/// </summary>
		static Delegate cb_unsubscribe_Lcom_scichart_core_utility_touch_IPublishMotionEvents_;
#pragma warning disable 0169
		static Delegate GetUnsubscribe_Lcom_scichart_core_utility_touch_IPublishMotionEvents_Handler ()
		{
			if (cb_unsubscribe_Lcom_scichart_core_utility_touch_IPublishMotionEvents_ == null)
				cb_unsubscribe_Lcom_scichart_core_utility_touch_IPublishMotionEvents_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Unsubscribe_Lcom_scichart_core_utility_touch_IPublishMotionEvents_);
			return cb_unsubscribe_Lcom_scichart_core_utility_touch_IPublishMotionEvents_;
		}

		/// <summary>
		/// Java passes the publisher reference. It is wrapped without ownership, and the managed
		/// overload taking IPublishMotionEvents is chosen by its static type.
		/// </summary>
		static void n_Unsubscribe_Lcom_scichart_core_utility_touch_IPublishMotionEvents_ (IntPtr jnienv, IntPtr native__this, IntPtr native_eventSource)
		{
			global::SciChart.Core.Utility.Touch.MotionEventManager __this = global::Java.Lang.Object.GetObject<global::SciChart.Core.Utility.Touch.MotionEventManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Core.Utility.Touch.IPublishMotionEvents eventSource = global::Java.Lang.Object.GetObject<global::SciChart.Core.Utility.Touch.IPublishMotionEvents> (native_eventSource, JniHandleOwnership.DoNotTransfer);
			__this.Unsubscribe (eventSource);
		}
#pragma warning restore 0169

		/// <summary>
		/// Separate ID from the receiver overload: the Java name is the same, but the signatures
		/// differ, so the IDs differ too.
		/// </summary>
		static IntPtr id_unsubscribe_Lcom_scichart_core_utility_touch_IPublishMotionEvents_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility.touch']/class[@name='MotionEventManager']/method[@name='unsubscribe' and count(parameter)=1 and parameter[1][@type='com.scichart.core.utility.touch.IPublishMotionEvents']]"
		[global::Android.Runtime.Register ("unsubscribe", "(Lcom/scichart/core/utility/touch/IPublishMotionEvents;)V", "GetUnsubscribe_Lcom_scichart_core_utility_touch_IPublishMotionEvents_Handler")]
		public virtual unsafe void Unsubscribe (global::SciChart.Core.Utility.Touch.IPublishMotionEvents eventSource)
		{
			if (id_unsubscribe_Lcom_scichart_core_utility_touch_IPublishMotionEvents_ == IntPtr.Zero)
				id_unsubscribe_Lcom_scichart_core_utility_touch_IPublishMotionEvents_ = JNIEnv.GetMethodID (class_ref, "unsubscribe", "(Lcom/scichart/core/utility/touch/IPublishMotionEvents;)V");
			// One slot holds the publisher handle for the (IPublishMotionEvents)V signature.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (eventSource);
			// Same dispatch rule as Subscribe, using the publisher overload's signature for the
			// non-virtual lookup.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_unsubscribe_Lcom_scichart_core_utility_touch_IPublishMotionEvents_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "unsubscribe", "(Lcom/scichart/core/utility/touch/IPublishMotionEvents;)V"), __args);
		}

		static Delegate cb_unsubscribe_Lcom_scichart_core_utility_touch_IReceiveMotionEvents_;
#pragma warning disable 0169
		/// <summary>
		/// Handler factory for the receiver overload of unsubscribe, creating its delegate on the
		/// first request.
		/// </summary>
		static Delegate GetUnsubscribe_Lcom_scichart_core_utility_touch_IReceiveMotionEvents_Handler ()
		{
			if (cb_unsubscribe_Lcom_scichart_core_utility_touch_IReceiveMotionEvents_ == null)
				cb_unsubscribe_Lcom_scichart_core_utility_touch_IReceiveMotionEvents_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Unsubscribe_Lcom_scichart_core_utility_touch_IReceiveMotionEvents_);
			return cb_unsubscribe_Lcom_scichart_core_utility_touch_IReceiveMotionEvents_;
		}

		/// <summary>
		/// The receiver reference from Java is wrapped as IReceiveMotionEvents, so C# overload
		/// resolution picks the receiver form of Unsubscribe.
		/// </summary>
		static void n_Unsubscribe_Lcom_scichart_core_utility_touch_IReceiveMotionEvents_ (IntPtr jnienv, IntPtr native__this, IntPtr native_eventTarget)
		{
			global::SciChart.Core.Utility.Touch.MotionEventManager __this = global::Java.Lang.Object.GetObject<global::SciChart.Core.Utility.Touch.MotionEventManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Core.Utility.Touch.IReceiveMotionEvents eventTarget = global::Java.Lang.Object.GetObject<global::SciChart.Core.Utility.Touch.IReceiveMotionEvents> (native_eventTarget, JniHandleOwnership.DoNotTransfer);
			__this.Unsubscribe (eventTarget);
		}
#pragma warning restore 0169

		static IntPtr id_unsubscribe_Lcom_scichart_core_utility_touch_IReceiveMotionEvents_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.core.utility.touch']/class[@name='MotionEventManager']/method[@name='unsubscribe' and count(parameter)=1 and parameter[1][@type='com.scichart.core.utility.touch.IReceiveMotionEvents']]"
		[global::Android.Runtime.Register ("unsubscribe", "(Lcom/scichart/core/utility/touch/IReceiveMotionEvents;)V", "GetUnsubscribe_Lcom_scichart_core_utility_touch_IReceiveMotionEvents_Handler")]
		public virtual unsafe void Unsubscribe (global::SciChart.Core.Utility.Touch.IReceiveMotionEvents eventTarget)
		{
			// The ID is resolved with the IReceiveMotionEvents signature, which is what separates
			// this call from the publisher overload on the Java side.
			if (id_unsubscribe_Lcom_scichart_core_utility_touch_IReceiveMotionEvents_ == IntPtr.Zero)
				id_unsubscribe_Lcom_scichart_core_utility_touch_IReceiveMotionEvents_ = JNIEnv.GetMethodID (class_ref, "unsubscribe", "(Lcom/scichart/core/utility/touch/IReceiveMotionEvents;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (eventTarget);
			// Virtual call for the exact type, and non-virtual on the threshold class for
			// subclasses, as in the other methods.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_unsubscribe_Lcom_scichart_core_utility_touch_IReceiveMotionEvents_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "unsubscribe", "(Lcom/scichart/core/utility/touch/IReceiveMotionEvents;)V"), __args);
		}

		/// <summary>
		/// Registered under the Java field name TAG. Its value is a managed constant, so reading it
		/// never goes through JNI.
		/// </summary>
		[global::Android.Runtime.Register ("TAG")]
		protected const global::System.String Tag = "MotionEventManager";

		/// <summary>
		/// Backing store for the class_ref cache. It stays zero until class_ref is first read.
		/// </summary>
		internal static IntPtr java_class_handle;
	}
}
