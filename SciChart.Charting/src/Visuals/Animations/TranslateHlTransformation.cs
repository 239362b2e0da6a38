/*
 * Binds the Java translate transformation for high-low render pass data to managed code. The
 * constructor creates the Java object from a Class and a float offset. Five protected overrides
 * forward to the Java methods of the same names through cached method IDs. Calls also run the
 * other way: when a managed subclass overrides one of these methods, Java reaches it through the
 * matching n_ callback. The Get...Handler method named in each Register attribute supplies that
 * callback. The managed type holds only static JNI caches, so any per-object state lives in the
 * Java object.
 */
using System;
using Android.Runtime;


namespace SciChart.Charting.Visuals.Animations
{
	/// <java-name>
	/// com/scichart/charting/visuals/animations/TranslateHlTransformation
	/// </java-name>
	[global::Android.Runtime.Register ("com/scichart/charting/visuals/animations/TranslateHlTransformation", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.scichart.charting.visuals.renderableSeries.data.HlRenderPassData"})]
	public class TranslateHlTransformation : global::SciChart.Charting.Visuals.Animations.TranslateXyTransformationBase {

		// This type keeps its own class cache. Hiding the base field matters because
		// ThresholdClass must name this Java class, not the one behind
		// TranslateXyTransformationBase.
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/visuals/animations/TranslateHlTransformation", ref java_class_handle);
			}
		}

		// The nonvirtual calls below use this class, so it must resolve to exactly this Java
		// class.
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		// Each override compares this with GetType() to tell whether the object is exactly this
		// type or a managed subclass.
		protected override global::System.Type ThresholdType {
			get { return typeof (TranslateHlTransformation); }
		}

		// Wraps an existing Java object for the runtime and passes the reference straight to the
		// base.
		protected TranslateHlTransformation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Method ID for the (Class, float) constructor, looked up at most once.
		static IntPtr id_ctor_Ljava_lang_Class_F;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='TranslateHlTransformation']/constructor[@name='TranslateHlTransformation' and count(parameter)=2 and parameter[1][@type='java.lang.Class&lt;T&gt;'] and parameter[2][@type='float']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/Class;F)V", "")]
		public unsafe TranslateHlTransformation (global::Java.Lang.Class rpdType, float offset) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The two values are packed before the branch because both creation paths pass the
				// same arguments.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (rpdType);
				__args [1] = new JValue (offset);
				// For a subclass, the object is created from the Java type registered for
				// GetType(). This lets Java calls to the overridable methods reach the managed
				// overrides.
				if (GetType () != typeof (TranslateHlTransformation)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/Class;F)V", __args), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/Class;F)V", __args);
					return;
				}

				if (id_ctor_Ljava_lang_Class_F == IntPtr.Zero)
					id_ctor_Ljava_lang_Class_F = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/Class;F)V");
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_Class_F, __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_Class_F, __args);
			} finally {
			}
		}

		// The Delegate caches the Java-to-managed callback, and the IntPtr caches the method ID
		// for managed-to-Java calls of applyTransformationInternal.
		static Delegate cb_applyTransformationInternal_F;
		static IntPtr id_applyTransformationInternal_F;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='TranslateHlTransformation']/method[@name='applyTransformationInternal' and count(parameter)=1 and parameter[1][@type='float']]"
		[global::Android.Runtime.Register ("applyTransformationInternal", "(F)V", "GetApplyTransformationInternal_FHandler")]
		protected override unsafe void ApplyTransformationInternal (float currentDelta)
		{
			if (id_applyTransformationInternal_F == IntPtr.Zero)
				id_applyTransformationInternal_F = JNIEnv.GetMethodID (class_ref, "applyTransformationInternal", "(F)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (currentDelta);
			// When the object is exactly this type, a virtual call lets Java dispatch normally. In
			// a subclass, the Java method dispatches back into the managed override, so a base
			// call from that override would loop. The nonvirtual call avoids this by running this
			// class's Java implementation, and it looks up the method ID on every call.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_applyTransformationInternal_F, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "applyTransformationInternal", "(F)V"), __args);
		}

		static Delegate cb_discardTransformation;
		static IntPtr id_discardTransformation;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='TranslateHlTransformation']/method[@name='discardTransformation' and count(parameter)=0]"
		[global::Android.Runtime.Register ("discardTransformation", "()V", "GetDiscardTransformationHandler")]
		protected override void DiscardTransformation ()
		{
			// Same pattern as ApplyTransformationInternal, with no arguments to pack.
			if (id_discardTransformation == IntPtr.Zero)
				id_discardTransformation = JNIEnv.GetMethodID (class_ref, "discardTransformation", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_discardTransformation);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "discardTransformation", "()V"));
		}

		// Caches for onInternalRenderPassDataChanged: the callback delegate and the outgoing
		// method ID.
		static Delegate cb_onInternalRenderPassDataChanged;
		static IntPtr id_onInternalRenderPassDataChanged;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='TranslateHlTransformation']/method[@name='onInternalRenderPassDataChanged' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onInternalRenderPassDataChanged", "()V", "GetOnInternalRenderPassDataChangedHandler")]
		protected override void OnInternalRenderPassDataChanged ()
		{
			if (id_onInternalRenderPassDataChanged == IntPtr.Zero)
				id_onInternalRenderPassDataChanged = JNIEnv.GetMethodID (class_ref, "onInternalRenderPassDataChanged", "()V");
			// The same dispatch choice applies: a virtual call for this exact type, and a
			// nonvirtual call through ThresholdClass for a subclass.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onInternalRenderPassDataChanged);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onInternalRenderPassDataChanged", "()V"));
		}

		// Caches for prepareDataToTransformation, used in the same two directions as the others.
		static Delegate cb_prepareDataToTransformation;
		static IntPtr id_prepareDataToTransformation;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='TranslateHlTransformation']/method[@name='prepareDataToTransformation' and count(parameter)=0]"
		[global::Android.Runtime.Register ("prepareDataToTransformation", "()V", "GetPrepareDataToTransformationHandler")]
		protected override void PrepareDataToTransformation ()
		{
			if (id_prepareDataToTransformation == IntPtr.Zero)
				id_prepareDataToTransformation = JNIEnv.GetMethodID (class_ref, "prepareDataToTransformation", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_prepareDataToTransformation);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "prepareDataToTransformation", "()V"));
		}

		// Caches for saveOriginalData.
		static Delegate cb_saveOriginalData;
		static IntPtr id_saveOriginalData;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='TranslateHlTransformation']/method[@name='saveOriginalData' and count(parameter)=0]"
		[global::Android.Runtime.Register ("saveOriginalData", "()V", "GetSaveOriginalDataHandler")]
		protected override void SaveOriginalData ()
		{
			if (id_saveOriginalData == IntPtr.Zero)
				id_saveOriginalData = JNIEnv.GetMethodID (class_ref, "saveOriginalData", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_saveOriginalData);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "saveOriginalData", "()V"));
		}

		// Java enters here when the native method registered for applyTransformationInternal runs.
		// GetObject with DoNotTransfer finds the managed peer without taking ownership of the
		// reference. The virtual call then reaches the most derived managed override.
		static void n_ApplyTransformationInternal_F (IntPtr jnienv, IntPtr native__this, float currentDelta)
		{
			global::SciChart.Charting.Visuals.Animations.TranslateHlTransformation __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.TranslateHlTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ApplyTransformationInternal (currentDelta);
		}

		// The runtime calls this when registering natives, because the Register attribute on
		// ApplyTransformationInternal names it. The delegate is built once and kept in the static
		// field, so it stays alive while Java holds the native entry point.
		static Delegate GetApplyTransformationInternal_FHandler ()
		{
			if (cb_applyTransformationInternal_F == null)
				cb_applyTransformationInternal_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_ApplyTransformationInternal_F);
			return cb_applyTransformationInternal_F;
		}

		// Same shape as the applyTransformationInternal callback, without the float.
		static void n_DiscardTransformation (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Visuals.Animations.TranslateHlTransformation __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.TranslateHlTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DiscardTransformation ();
		}

		// Lazy creation: the first request builds the delegate and later requests return the
		// cached one.
		static Delegate GetDiscardTransformationHandler ()
		{
			if (cb_discardTransformation == null)
				cb_discardTransformation = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DiscardTransformation);
			return cb_discardTransformation;
		}

		// Routes Java's onInternalRenderPassDataChanged back into the managed override on the peer
		// found for native__this.
		static void n_OnInternalRenderPassDataChanged (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Visuals.Animations.TranslateHlTransformation __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.TranslateHlTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnInternalRenderPassDataChanged ();
		}

		static Delegate GetOnInternalRenderPassDataChangedHandler ()
		{
			if (cb_onInternalRenderPassDataChanged == null)
				cb_onInternalRenderPassDataChanged = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnInternalRenderPassDataChanged);
			return cb_onInternalRenderPassDataChanged;
		}

		// Routes prepareDataToTransformation from Java to the managed peer.
		static void n_PrepareDataToTransformation (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Visuals.Animations.TranslateHlTransformation __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.TranslateHlTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PrepareDataToTransformation ();
		}

		static Delegate GetPrepareDataToTransformationHandler ()
		{
			if (cb_prepareDataToTransformation == null)
				cb_prepareDataToTransformation = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_PrepareDataToTransformation);
			return cb_prepareDataToTransformation;
		}

		// Routes saveOriginalData from Java to the managed peer.
		static void n_SaveOriginalData (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Visuals.Animations.TranslateHlTransformation __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.TranslateHlTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SaveOriginalData ();
		}

		// Named by the Register attribute on SaveOriginalData, and cached the same way as the
		// other handlers.
		static Delegate GetSaveOriginalDataHandler ()
		{
			if (cb_saveOriginalData == null)
				cb_saveOriginalData = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SaveOriginalData);
			return cb_saveOriginalData;
		}

	}
}
