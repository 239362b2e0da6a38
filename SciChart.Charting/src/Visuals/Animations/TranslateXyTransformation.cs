/*
 * Exposes a Java transformation that shifts XY render pass data as a managed peer, using the same
 * JNI forwarding pattern as the X-only class. Calls into Java use cached method IDs. Static n_
 * callbacks let Java reach managed overrides through the peer for the Java object. Get...Handler
 * methods build each callback delegate once. The class adds its own constructor and overrides five
 * lifecycle methods of its base, but exposes no Offset property and no TransformValues method of
 * its own.
 */
namespace SciChart.Charting.Visuals.Animations
{
	using System;
	using Android.Runtime;
	using Java.Interop;


	/// <summary>
	/// Moves Render Pass Data points by X and Y coordinates.
	/// </summary>
	[global::Android.Runtime.Register ("com/scichart/charting/visuals/animations/TranslateXyTransformation", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.scichart.charting.visuals.renderableSeries.data.XyRenderPassData"})]
	public class TranslateXyTransformation : global::SciChart.Charting.Visuals.Animations.TranslateXyTransformationBase {

		// Hides the base class's handle so this class caches its own Java class reference instead
		// of sharing the base's.
		internal new static IntPtr java_class_handle;
		// The class lookup happens on first use and is cached in java_class_handle.
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/visuals/animations/TranslateXyTransformation", ref java_class_handle);
			}
		}

		// Returning this class's reference here makes the nonvirtual calls below run this class's
		// Java bodies, not the base's.
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		// Matched against GetType() in every wrapper method; only an exact match uses a plain
		// virtual call.
		protected override global::System.Type ThresholdType {
			get { return typeof (TranslateXyTransformation); }
		}

		// Wraps an existing Java object; transfer decides whether the peer takes over the
		// reference.
		protected TranslateXyTransformation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Constructor ID for this exact Java class, separate from the X-only class's cached ID.
		static IntPtr id_ctor_Ljava_lang_Class_F;
		[Register (".ctor", "(Ljava/lang/Class;F)V", "")]
		public unsafe TranslateXyTransformation (global::Java.Lang.Class rpdType, float offset)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already bound to this peer.
			if (Handle != IntPtr.Zero)
				return;

			// Holds rpdType and offset for the (Ljava/lang/Class;F)V constructor.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (rpdType);
			__args [1] = new JValue (offset);
			// A managed subclass gets a Java object of its own type, so that Java-side calls to
			// overridden methods reach the managed overrides.
			if (GetType () != typeof (TranslateXyTransformation)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/Class;F)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/Class;F)V", __args);
				return;
			}

			// The cached ID is valid only for this class, so it is used only on the exact-type
			// path.
			if (id_ctor_Ljava_lang_Class_F == IntPtr.Zero)
				id_ctor_Ljava_lang_Class_F = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/Class;F)V");
			// The handle is set between allocation and the Java constructor body, so callbacks
			// made during construction find this peer.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_Class_F, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_Class_F, __args);
		}

		// Delegate cache for the float callback; the Register attribute names its builder.
		static Delegate cb_applyTransformationInternal_F;
#pragma warning disable 0169
		static Delegate GetApplyTransformationInternal_FHandler ()
		{
			if (cb_applyTransformationInternal_F == null)
				cb_applyTransformationInternal_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_ApplyTransformationInternal_F);
			return cb_applyTransformationInternal_F;
		}

		// Finds the managed peer for the Java object and calls the overridable
		// ApplyTransformationInternal with the float unchanged.
		static void n_ApplyTransformationInternal_F (IntPtr jnienv, IntPtr native__this, float currentDelta)
		{
			global::SciChart.Charting.Visuals.Animations.TranslateXyTransformation __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.TranslateXyTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ApplyTransformationInternal (currentDelta);
		}
#pragma warning restore 0169

		static IntPtr id_applyTransformationInternal_F;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='TranslateXyTransformation']/method[@name='applyTransformationInternal' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("applyTransformationInternal", "(F)V", "GetApplyTransformationInternal_FHandler")]
		protected override unsafe void ApplyTransformationInternal (float currentDelta)
		{
			if (id_applyTransformationInternal_F == IntPtr.Zero)
				id_applyTransformationInternal_F = JNIEnv.GetMethodID (class_ref, "applyTransformationInternal", "(F)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (currentDelta);
			// For a subclass, calling the Java method nonvirtually on this class avoids looping
			// back through the subclass's Java override into the managed override.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_applyTransformationInternal_F, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "applyTransformationInternal", "(F)V"), __args);
		}

		static Delegate cb_discardTransformation;
#pragma warning disable 0169
		static Delegate GetDiscardTransformationHandler ()
		{
			if (cb_discardTransformation == null)
				cb_discardTransformation = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DiscardTransformation);
			return cb_discardTransformation;
		}

		// Java entry point for discardTransformation; the peer lookup takes no ownership of the
		// this reference.
		static void n_DiscardTransformation (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Visuals.Animations.TranslateXyTransformation __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.TranslateXyTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DiscardTransformation ();
		}
#pragma warning restore 0169

		static IntPtr id_discardTransformation;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='TranslateXyTransformation']/method[@name='discardTransformation' and count(parameter)=0]"
		[Register ("discardTransformation", "()V", "GetDiscardTransformationHandler")]
		protected override void DiscardTransformation ()
		{
			if (id_discardTransformation == IntPtr.Zero)
				id_discardTransformation = JNIEnv.GetMethodID (class_ref, "discardTransformation", "()V");
			// Same dispatch choice: virtual for the exact type, nonvirtual for subclasses.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_discardTransformation);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "discardTransformation", "()V"));
		}

		static Delegate cb_onInternalRenderPassDataChanged;
#pragma warning disable 0169
		static Delegate GetOnInternalRenderPassDataChangedHandler ()
		{
			if (cb_onInternalRenderPassDataChanged == null)
				cb_onInternalRenderPassDataChanged = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnInternalRenderPassDataChanged);
			return cb_onInternalRenderPassDataChanged;
		}

		static void n_OnInternalRenderPassDataChanged (IntPtr jnienv, IntPtr native__this)
		{
			// Routes the Java notification to the managed virtual method so overrides run.
			global::SciChart.Charting.Visuals.Animations.TranslateXyTransformation __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.TranslateXyTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnInternalRenderPassDataChanged ();
		}
#pragma warning restore 0169

		static IntPtr id_onInternalRenderPassDataChanged;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='TranslateXyTransformation']/method[@name='onInternalRenderPassDataChanged' and count(parameter)=0]"
		[Register ("onInternalRenderPassDataChanged", "()V", "GetOnInternalRenderPassDataChangedHandler")]
		protected override void OnInternalRenderPassDataChanged ()
		{
			if (id_onInternalRenderPassDataChanged == IntPtr.Zero)
				id_onInternalRenderPassDataChanged = JNIEnv.GetMethodID (class_ref, "onInternalRenderPassDataChanged", "()V");
			// For subclasses the method ID is looked up on ThresholdClass at each call instead of
			// reusing the cached one.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onInternalRenderPassDataChanged);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onInternalRenderPassDataChanged", "()V"));
		}

		static Delegate cb_prepareDataToTransformation;
#pragma warning disable 0169
		static Delegate GetPrepareDataToTransformationHandler ()
		{
			if (cb_prepareDataToTransformation == null)
				cb_prepareDataToTransformation = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_PrepareDataToTransformation);
			return cb_prepareDataToTransformation;
		}

		static void n_PrepareDataToTransformation (IntPtr jnienv, IntPtr native__this)
		{
			// Forwards prepareDataToTransformation from Java to the overridable managed method.
			global::SciChart.Charting.Visuals.Animations.TranslateXyTransformation __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.TranslateXyTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PrepareDataToTransformation ();
		}
#pragma warning restore 0169

		static IntPtr id_prepareDataToTransformation;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='TranslateXyTransformation']/method[@name='prepareDataToTransformation' and count(parameter)=0]"
		[Register ("prepareDataToTransformation", "()V", "GetPrepareDataToTransformationHandler")]
		protected override void PrepareDataToTransformation ()
		{
			if (id_prepareDataToTransformation == IntPtr.Zero)
				id_prepareDataToTransformation = JNIEnv.GetMethodID (class_ref, "prepareDataToTransformation", "()V");
			// Exact type uses the cached ID; subclasses take the nonvirtual path.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_prepareDataToTransformation);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "prepareDataToTransformation", "()V"));
		}

		static Delegate cb_saveOriginalData;
#pragma warning disable 0169
		static Delegate GetSaveOriginalDataHandler ()
		{
			if (cb_saveOriginalData == null)
				cb_saveOriginalData = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SaveOriginalData);
			return cb_saveOriginalData;
		}

		static void n_SaveOriginalData (IntPtr jnienv, IntPtr native__this)
		{
			// Forwards saveOriginalData from Java to the managed peer's virtual method.
			global::SciChart.Charting.Visuals.Animations.TranslateXyTransformation __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.TranslateXyTransformation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SaveOriginalData ();
		}
#pragma warning restore 0169

		static IntPtr id_saveOriginalData;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='TranslateXyTransformation']/method[@name='saveOriginalData' and count(parameter)=0]"
		[Register ("saveOriginalData", "()V", "GetSaveOriginalDataHandler")]
		protected override void SaveOriginalData ()
		{
			if (id_saveOriginalData == IntPtr.Zero)
				id_saveOriginalData = JNIEnv.GetMethodID (class_ref, "saveOriginalData", "()V");
			// This method follows the same dispatch rule as the others, which keeps base calls
			// from managed overrides from recursing.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_saveOriginalData);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "saveOriginalData", "()V"));
		}
	}
}
