/*
 * Binds the Java translate transformation for OHLC render pass data, with the same structure as
 * the high-low binding. The constructor builds a Java object from a Class and a float offset. Five
 * protected overrides call the Java methods of the same names. Each override also has a static n_
 * callback and a handler getter, so Java can reach overrides defined in managed subclasses. Apart
 * from static class and method caches, the managed type stores nothing, and every transformation
 * step runs in Java.
 */
using System;
using Android.Runtime;


namespace SciChart.Charting.Visuals.Animations
{
	/// <java-name>
	/// com/scichart/charting/visuals/animations/TranslateOhlcTransformation
	/// </java-name>
	[global::Android.Runtime.Register ("com/scichart/charting/visuals/animations/TranslateOhlcTransformation", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.scichart.charting.visuals.renderableSeries.data.OhlcRenderPassData"})]
	public class TranslateOhlcTransformation : global::SciChart.Charting.Visuals.Animations.TranslateXyTransformationBase {

		// A per-type class cache. Without the 'new' field, this type would share
		// TranslateXyTransformationBase's cache and resolve the wrong Java class.
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				// FindClass fills java_class_handle the first time and returns the stored
				// reference afterwards.
				return JNIEnv.FindClass ("com/scichart/charting/visuals/animations/TranslateOhlcTransformation", ref java_class_handle);
			}
		}

		// Used as the target class for nonvirtual calls when the object is a managed subclass.
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		// Each override compares this with GetType(). Any managed subclass takes the nonvirtual
		// path.
		protected override global::System.Type ThresholdType {
			get { return typeof (TranslateOhlcTransformation); }
		}

		// The runtime calls this to wrap a Java object it already holds. No Java constructor runs.
		protected TranslateOhlcTransformation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Ljava_lang_Class_F;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='TranslateOhlcTransformation']/constructor[@name='TranslateOhlcTransformation' and count(parameter)=2 and parameter[1][@type='java.lang.Class&lt;T&gt;'] and parameter[2][@type='float']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/Class;F)V", "")]
		public unsafe TranslateOhlcTransformation (global::Java.Lang.Class rpdType, float offset) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the runtime already attached a Java object, no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Both the subclass and exact-type paths pass these two arguments: the Class
				// first, then the float offset, matching "(Ljava/lang/Class;F)V".
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (rpdType);
				__args [1] = new JValue (offset);
				// A subclass needs the Java type registered for it, so it is built from GetType()
				// and this class's constructor ID is not used.
				if (GetType () != typeof (TranslateOhlcTransformation)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/Class;F)V", __args), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/Class;F)V", __args);
					return;
				}

				// The constructor ID is looked up on first use and kept for later instances.
				if (id_ctor_Ljava_lang_Class_F == IntPtr.Zero)
					id_ctor_Ljava_lang_Class_F = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/Class;F)V");
				// The local reference from StartCreateInstance is transferred to this wrapper
				// before FinishCreateInstance runs the Java constructor on it.
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_Class_F, __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_Class_F, __args);
			} finally {
			}
		}

		// The callback delegate and outgoing method ID for applyTransformationInternal, each
		// filled on first use.
		static Delegate cb_applyTransformationInternal_F;
		static IntPtr id_applyTransformationInternal_F;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='TranslateOhlcTransformation']/method[@name='applyTransformationInternal' and count(parameter)=1 and parameter[1][@type='float']]"
		[global::Android.Runtime.Register ("applyTransformationInternal", "(F)V", "GetApplyTransformationInternal_FHandler")]
		protected override unsafe void ApplyTransformationInternal (float currentDelta)
		{
			if (id_applyTransformationInternal_F == IntPtr.Zero)
				id_applyTransformationInternal_F = JNIEnv.GetMethodID (class_ref, "applyTransformationInternal", "(F)V");
			// One slot holds currentDelta, matching the single float in "(F)V".
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (currentDelta);
			// The exact type calls virtually. A managed subclass calls nonvirtually on
			// ThresholdClass, so a base call from its override runs the Java code of this class
			// instead of re-entering the override. The method ID on that path is fetched each
			// time.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_applyTransformationInternal_F, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "applyTransformationInternal", "(F)V"), __args);
		}

		// Caches for discardTransformation in both directions.
		static Delegate cb_discardTransformation;
		static IntPtr id_discardTransformation;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='TranslateOhlcTransformation']/method[@name='discardTransformation' and count(parameter)=0]"
		[global::Android.Runtime.Register ("discardTransformation", "()V", "GetDiscardTransformationHandler")]
		protected override void DiscardTransformation ()
		{
			if (id_discardTransformation == IntPtr.Zero)
				id_discardTransformation = JNIEnv.GetMethodID (class_ref, "discardTransformation", "()V");
			// Same virtual-or-nonvirtual choice as in ApplyTransformationInternal.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_discardTransformation);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "discardTransformation", "()V"));
		}

		// Caches for onInternalRenderPassDataChanged.
		static Delegate cb_onInternalRenderPassDataChanged;
		static IntPtr id_onInternalRenderPassDataChanged;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='TranslateOhlcTransformation']/method[@name='onInternalRenderPassDataChanged' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onInternalRenderPassDataChanged", "()V", "GetOnInternalRenderPassDataChangedHandler")]
		protected override void OnInternalRenderPassDataChanged ()
		{
			if (id_onInternalRenderPassDataChanged == IntPtr.Zero)
				id_onInternalRenderPassDataChanged = JNIEnv.GetMethodID (class_ref, "onInternalRenderPassDataChanged", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onInternalRenderPassDataChanged);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onInternalRenderPassDataChanged", "()V"));
		}

		// Caches for prepareDataToTransformation.
		static Delegate cb_prepareDataToTransformation;
		static IntPtr id_prepareDataToTransformation;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='TranslateOhlcTransformation']/method[@name='prepareDataToTransformation' and count(parameter)=0]"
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
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='TranslateOhlcTransformation']/method[@name='saveOriginalData' and count(parameter)=0]"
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

		// The entry point Java uses for applyTransformationInternal. It looks up the existing
		// managed peer without owning the reference and forwards currentDelta to the most derived
		// override.
		static void n_ApplyTransformationInternal_F (IntPtr jnienv, IntPtr native__this, float currentDelta)
		{
			global::SciChart.Charting.Visuals.Animations.TranslateOhlcTransformation __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.TranslateOhlcTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ApplyTransformationInternal (currentDelta);
		}

		// Named in the Register attribute above. The static field keeps the single wrapped
		// delegate alive for as long as Java may call it.
		static Delegate GetApplyTransformationInternal_FHandler ()
		{
			if (cb_applyTransformationInternal_F == null)
				cb_applyTransformationInternal_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_ApplyTransformationInternal_F);
			return cb_applyTransformationInternal_F;
		}

		// Java-to-managed entry for discardTransformation.
		static void n_DiscardTransformation (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Visuals.Animations.TranslateOhlcTransformation __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.TranslateOhlcTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DiscardTransformation ();
		}

		// Builds the discardTransformation delegate on first request and returns the cached one
		// afterwards.
		static Delegate GetDiscardTransformationHandler ()
		{
			if (cb_discardTransformation == null)
				cb_discardTransformation = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DiscardTransformation);
			return cb_discardTransformation;
		}

		// Java-to-managed entry for onInternalRenderPassDataChanged.
		static void n_OnInternalRenderPassDataChanged (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Visuals.Animations.TranslateOhlcTransformation __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.TranslateOhlcTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnInternalRenderPassDataChanged ();
		}

		static Delegate GetOnInternalRenderPassDataChangedHandler ()
		{
			if (cb_onInternalRenderPassDataChanged == null)
				cb_onInternalRenderPassDataChanged = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnInternalRenderPassDataChanged);
			return cb_onInternalRenderPassDataChanged;
		}

		// Java-to-managed entry for prepareDataToTransformation.
		static void n_PrepareDataToTransformation (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Visuals.Animations.TranslateOhlcTransformation __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.TranslateOhlcTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PrepareDataToTransformation ();
		}

		static Delegate GetPrepareDataToTransformationHandler ()
		{
			if (cb_prepareDataToTransformation == null)
				cb_prepareDataToTransformation = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_PrepareDataToTransformation);
			return cb_prepareDataToTransformation;
		}

		// Java-to-managed entry for saveOriginalData.
		static void n_SaveOriginalData (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Visuals.Animations.TranslateOhlcTransformation __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.TranslateOhlcTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SaveOriginalData ();
		}

		// The last handler getter, following the same create-once pattern.
		static Delegate GetSaveOriginalDataHandler ()
		{
			if (cb_saveOriginalData == null)
				cb_saveOriginalData = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SaveOriginalData);
			return cb_saveOriginalData;
		}

	}
}
