/*
 * Exposes the Java class com/scichart/charting/visuals/animations/WaveOhlcTransformation to
 * managed code, with its type parameter bound to OhlcRenderPassData. Each overridden method passes
 * its call to the Java method of the same name through JNI and caches the method ID on first use.
 * The paired static n_ handlers carry calls from Java back into managed overrides. On each call,
 * ThresholdType and ThresholdClass decide between a virtual call and a call pinned to this class's
 * Java implementation, which is used when the runtime type is a managed subclass.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace SciChart.Charting.Visuals.Animations {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='WaveOhlcTransformation']"
	[Register ("com/scichart/charting/visuals/animations/WaveOhlcTransformation", DoNotGenerateAcw=true)]
	[JavaTypeParameters (new string[]{"T extends com.scichart.charting.visuals.renderableSeries.data.OhlcRenderPassData"})]
	public class WaveOhlcTransformation : global::SciChart.Charting.Visuals.Animations.WaveTransformationBase {


		// Cached JNI class reference, zero until class_ref first resolves it and then reused by
		// every method ID lookup here; new hides the parent's field so this type resolves its own
		// Java class.
		internal static new IntPtr java_class_handle;
		// FindClass fills java_class_handle on the first access and returns the cached reference
		// after that, so the class lookup runs once.
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/visuals/animations/WaveOhlcTransformation", ref java_class_handle);
			}
		}

		// Java class whose implementation receives non-virtual calls when the instance is a
		// managed subclass.
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		// Each override compares this with GetType(). When they are equal, no managed subclass
		// sits in between, so a normal virtual Java call is correct.
		protected override global::System.Type ThresholdType {
			get { return typeof (WaveOhlcTransformation); }
		}

		// Wraps a Java object that already exists; transfer says whether this wrapper takes over
		// the given JNI reference.
		protected WaveOhlcTransformation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// ID of the (Class, double, float) Java constructor, resolved only the first time an exact
		// WaveOhlcTransformation is built.
		static IntPtr id_ctor_Ljava_lang_Class_DF;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='WaveOhlcTransformation']/constructor[@name='WaveOhlcTransformation' and count(parameter)=3 and parameter[1][@type='java.lang.Class'] and parameter[2][@type='double'] and parameter[3][@type='float']]"
		[Register (".ctor", "(Ljava/lang/Class;DF)V", "")]
		public unsafe WaveOhlcTransformation (global::Java.Lang.Class rpdType, double zeroLine, float durationOfStepData) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The parent received IntPtr.Zero, so it created no Java object. A non-zero Handle
			// means a peer is already attached, and building a second one would leave it orphaned.
			if (Handle != IntPtr.Zero)
				return;

			// JNI arguments in signature order (Class, double, float), held on the stack only for
			// this constructor.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (rpdType);
			__args [1] = new JValue (zeroLine);
			__args [2] = new JValue (durationOfStepData);
			// A managed subclass needs its own Java counterpart rather than a plain
			// WaveOhlcTransformation, so the object is created from the runtime type and the
			// signature string instead of the cached constructor ID.
			if (GetType () != typeof (WaveOhlcTransformation)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/Class;DF)V", __args),
						JniHandleOwnership.TransferLocalRef);
				// The object is allocated and attached by SetHandle first, and the Java
				// constructor runs only afterwards with the same three arguments.
				JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/Class;DF)V", __args);
				return;
			}

			// Exact type: the constructor ID is looked up once and reused for later instances.
			if (id_ctor_Ljava_lang_Class_DF == IntPtr.Zero)
				id_ctor_Ljava_lang_Class_DF = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/Class;DF)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_Class_DF, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_Class_DF, __args);
		}

		// Delegate that Java native registration binds to applyTransformationInternal; the handler
		// name in the Register attribute below leads here.
		static Delegate cb_applyTransformationInternal_F;
#pragma warning disable 0169
		static Delegate GetApplyTransformationInternal_FHandler ()
		{
			// Built once and kept in the static field so it stays reachable while Java may still
			// call through it.
			if (cb_applyTransformationInternal_F == null)
				cb_applyTransformationInternal_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_ApplyTransformationInternal_F);
			return cb_applyTransformationInternal_F;
		}

		// Java-to-managed entry: it gets the wrapper for native__this without taking the caller's
		// reference, then dispatches virtually, so a subclass override runs if present.
		static void n_ApplyTransformationInternal_F (IntPtr jnienv, IntPtr native__this, float currentDelta)
		{
			global::SciChart.Charting.Visuals.Animations.WaveOhlcTransformation __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.WaveOhlcTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ApplyTransformationInternal (currentDelta);
		}
#pragma warning restore 0169

		static IntPtr id_applyTransformationInternal_F;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='WaveOhlcTransformation']/method[@name='applyTransformationInternal' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("applyTransformationInternal", "(F)V", "GetApplyTransformationInternal_FHandler")]
		protected override unsafe void ApplyTransformationInternal (float currentDelta)
		{
			// Method ID used by the virtual path, resolved against this class once.
			if (id_applyTransformationInternal_F == IntPtr.Zero)
				id_applyTransformationInternal_F = JNIEnv.GetMethodID (class_ref, "applyTransformationInternal", "(F)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (currentDelta);
			// Exact type: use a virtual call. Otherwise a managed subclass is calling base, and a
			// virtual call would come back into its own override and recurse. So ThresholdClass's
			// implementation is called non-virtually, and that ID is looked up again on every such
			// call.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_applyTransformationInternal_F, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "applyTransformationInternal", "(F)V"), __args);
		}

		// Handler delegate for discardTransformation, created on first request.
		static Delegate cb_discardTransformation;
#pragma warning disable 0169
		static Delegate GetDiscardTransformationHandler ()
		{
			if (cb_discardTransformation == null)
				cb_discardTransformation = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DiscardTransformation);
			return cb_discardTransformation;
		}

		// Entry from Java: wraps native__this without ownership and calls the virtual
		// DiscardTransformation.
		static void n_DiscardTransformation (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Visuals.Animations.WaveOhlcTransformation __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.WaveOhlcTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DiscardTransformation ();
		}
#pragma warning restore 0169

		static IntPtr id_discardTransformation;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='WaveOhlcTransformation']/method[@name='discardTransformation' and count(parameter)=0]"
		[Register ("discardTransformation", "()V", "GetDiscardTransformationHandler")]
		protected override void DiscardTransformation ()
		{
			// Same dispatch rule as ApplyTransformationInternal, with no arguments to marshal.
			if (id_discardTransformation == IntPtr.Zero)
				id_discardTransformation = JNIEnv.GetMethodID (class_ref, "discardTransformation", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_discardTransformation);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "discardTransformation", "()V"));
		}

		// Handler delegate for onInternalRenderPassDataChanged, named by the Register attribute on
		// the override below.
		static Delegate cb_onInternalRenderPassDataChanged;
#pragma warning disable 0169
		static Delegate GetOnInternalRenderPassDataChangedHandler ()
		{
			if (cb_onInternalRenderPassDataChanged == null)
				cb_onInternalRenderPassDataChanged = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnInternalRenderPassDataChanged);
			return cb_onInternalRenderPassDataChanged;
		}

		// Entry from Java that forwards to the virtual OnInternalRenderPassDataChanged.
		static void n_OnInternalRenderPassDataChanged (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Visuals.Animations.WaveOhlcTransformation __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.WaveOhlcTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnInternalRenderPassDataChanged ();
		}
#pragma warning restore 0169

		static IntPtr id_onInternalRenderPassDataChanged;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='WaveOhlcTransformation']/method[@name='onInternalRenderPassDataChanged' and count(parameter)=0]"
		[Register ("onInternalRenderPassDataChanged", "()V", "GetOnInternalRenderPassDataChangedHandler")]
		protected override void OnInternalRenderPassDataChanged ()
		{
			// ID cached for the virtual path; the non-virtual path resolves against ThresholdClass
			// on each call.
			if (id_onInternalRenderPassDataChanged == IntPtr.Zero)
				id_onInternalRenderPassDataChanged = JNIEnv.GetMethodID (class_ref, "onInternalRenderPassDataChanged", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onInternalRenderPassDataChanged);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onInternalRenderPassDataChanged", "()V"));
		}

		// Handler delegate for prepareDataToTransformation, built once.
		static Delegate cb_prepareDataToTransformation;
#pragma warning disable 0169
		static Delegate GetPrepareDataToTransformationHandler ()
		{
			if (cb_prepareDataToTransformation == null)
				cb_prepareDataToTransformation = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_PrepareDataToTransformation);
			return cb_prepareDataToTransformation;
		}

		// Entry from Java that forwards to the virtual PrepareDataToTransformation.
		static void n_PrepareDataToTransformation (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Visuals.Animations.WaveOhlcTransformation __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.WaveOhlcTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PrepareDataToTransformation ();
		}
#pragma warning restore 0169

		static IntPtr id_prepareDataToTransformation;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='WaveOhlcTransformation']/method[@name='prepareDataToTransformation' and count(parameter)=0]"
		[Register ("prepareDataToTransformation", "()V", "GetPrepareDataToTransformationHandler")]
		protected override void PrepareDataToTransformation ()
		{
			// Virtual call for an exact WaveOhlcTransformation, otherwise a call pinned to
			// ThresholdClass so a subclass's base call does not recurse.
			if (id_prepareDataToTransformation == IntPtr.Zero)
				id_prepareDataToTransformation = JNIEnv.GetMethodID (class_ref, "prepareDataToTransformation", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_prepareDataToTransformation);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "prepareDataToTransformation", "()V"));
		}

	}
}
