/*
 * Exposes the abstract Java class WaveTransformationBase, bound to XSeriesRenderPassData, together
 * with an invoker used when Java hands back an instance whose managed type is only this abstract
 * class. Overridable methods come in pairs. A managed method calls Java through a cached JNI
 * method ID, and a static n_ handler, named in that method's Register attribute, lets Java call
 * back into a managed override. ApplyTransformation and ZeroLineCoordinate have no handler and are
 * always called virtually. The invoker implements the two abstract methods with direct virtual JNI
 * calls.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace SciChart.Charting.Visuals.Animations {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='WaveTransformationBase']"
	[Register ("com/scichart/charting/visuals/animations/WaveTransformationBase", DoNotGenerateAcw=true)]
	[JavaTypeParameters (new string[]{"T extends com.scichart.charting.visuals.renderableSeries.data.XSeriesRenderPassData"})]
	public abstract class WaveTransformationBase : global::SciChart.Charting.Visuals.Animations.BaseRenderPassDataTransformation {


		// Cached JNI class reference, filled on first class_ref access; it hides the parent's
		// field so each wrapper level resolves its own class.
		internal static new IntPtr java_class_handle;
		// Every method ID here is looked up against this class, including the invoker's IDs.
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/visuals/animations/WaveTransformationBase", ref java_class_handle);
			}
		}

		// Target of non-virtual calls when the runtime type is a managed subclass; the invoker
		// inherits it unchanged.
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (WaveTransformationBase); }
		}

		// Wraps an existing Java object; the invoker's constructor passes through here.
		protected WaveTransformationBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Cached ID of the (Class, double, float) constructor, resolved only when GetType()
		// matches this class exactly.
		static IntPtr id_ctor_Ljava_lang_Class_DF;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='WaveTransformationBase']/constructor[@name='WaveTransformationBase' and count(parameter)=3 and parameter[1][@type='java.lang.Class'] and parameter[2][@type='double'] and parameter[3][@type='float']]"
		[Register (".ctor", "(Ljava/lang/Class;DF)V", "")]
		protected unsafe WaveTransformationBase (global::Java.Lang.Class rpdType, double zeroLine, float durationOfStepData) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The parent got IntPtr.Zero and created nothing. An already set Handle means a peer
			// exists and must not be replaced.
			if (Handle != IntPtr.Zero)
				return;

			// Three JNI arguments in signature order; rpdType is passed as its Java reference.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (rpdType);
			__args [1] = new JValue (zeroLine);
			__args [2] = new JValue (durationOfStepData);
			// A managed subclass needs its own Java counterpart. The instance is allocated from
			// the runtime type, attached by SetHandle, and only then constructed with the same
			// arguments.
			if (GetType () != typeof (WaveTransformationBase)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/Class;DF)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/Class;DF)V", __args);
				return;
			}

			if (id_ctor_Ljava_lang_Class_DF == IntPtr.Zero)
				id_ctor_Ljava_lang_Class_DF = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/Class;DF)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_Class_DF, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_Class_DF, __args);
		}

		// Method ID cache for getZeroLineCoordinate, zero until the first read.
		static IntPtr id_getZeroLineCoordinate;
		public float ZeroLineCoordinate {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='WaveTransformationBase']/method[@name='getZeroLineCoordinate' and count(parameter)=0]"
			[Register ("getZeroLineCoordinate", "()F", "")]
			get {
				// Read from Java on every access, with nothing kept on the managed side. The
				// property is not virtual, so a plain virtual JNI call serves every subclass.
				if (id_getZeroLineCoordinate == IntPtr.Zero)
					id_getZeroLineCoordinate = JNIEnv.GetMethodID (class_ref, "getZeroLineCoordinate", "()F");
				return JNIEnv.CallFloatMethod (Handle, id_getZeroLineCoordinate);
			}
		}

		// Sealed, and its Register attribute names no handler, so no managed subclass can replace
		// it. The call always goes virtually to Java, and the Java class chain decides what runs.
		static IntPtr id_applyTransformation;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='WaveTransformationBase']/method[@name='applyTransformation' and count(parameter)=0]"
		[Register ("applyTransformation", "()V", "")]
		protected sealed override void ApplyTransformation ()
		{
			if (id_applyTransformation == IntPtr.Zero)
				id_applyTransformation = JNIEnv.GetMethodID (class_ref, "applyTransformation", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_applyTransformation);
		}

		// Delegate bound by Java native registration to applyTransformationInternal. It is built
		// once and held statically so it stays reachable while Java may call it.
		static Delegate cb_applyTransformationInternal_F;
#pragma warning disable 0169
		static Delegate GetApplyTransformationInternal_FHandler ()
		{
			if (cb_applyTransformationInternal_F == null)
				cb_applyTransformationInternal_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_ApplyTransformationInternal_F);
			return cb_applyTransformationInternal_F;
		}

		// Entry from Java: wraps native__this without taking the caller's reference, then calls
		// the abstract method, which lands in the concrete override.
		static void n_ApplyTransformationInternal_F (IntPtr jnienv, IntPtr native__this, float currentDelta)
		{
			global::SciChart.Charting.Visuals.Animations.WaveTransformationBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.WaveTransformationBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ApplyTransformationInternal (currentDelta);
		}
#pragma warning restore 0169

		// Handler delegate for applyTransformationOnRenderPassDataChanged, created on first
		// request and then reused.
		static Delegate cb_applyTransformationOnRenderPassDataChanged_Lcom_scichart_core_model_FloatValues_;
#pragma warning disable 0169
		static Delegate GetApplyTransformationOnRenderPassDataChanged_Lcom_scichart_core_model_FloatValues_Handler ()
		{
			if (cb_applyTransformationOnRenderPassDataChanged_Lcom_scichart_core_model_FloatValues_ == null)
				cb_applyTransformationOnRenderPassDataChanged_Lcom_scichart_core_model_FloatValues_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ApplyTransformationOnRenderPassDataChanged_Lcom_scichart_core_model_FloatValues_);
			return cb_applyTransformationOnRenderPassDataChanged_Lcom_scichart_core_model_FloatValues_;
		}

		// The FloatValues argument is wrapped with DoNotTransfer as well, because that local
		// reference still belongs to the Java caller.
		static void n_ApplyTransformationOnRenderPassDataChanged_Lcom_scichart_core_model_FloatValues_ (IntPtr jnienv, IntPtr native__this, IntPtr native_valuesToTransform)
		{
			global::SciChart.Charting.Visuals.Animations.WaveTransformationBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.WaveTransformationBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Core.Model.FloatValues valuesToTransform = global::Java.Lang.Object.GetObject<global::SciChart.Core.Model.FloatValues> (native_valuesToTransform, JniHandleOwnership.DoNotTransfer);
			__this.ApplyTransformationOnRenderPassDataChanged (valuesToTransform);
		}
#pragma warning restore 0169

		// ID for the virtual path; the non-virtual path resolves its ID against ThresholdClass on
		// every call.
		static IntPtr id_applyTransformationOnRenderPassDataChanged_Lcom_scichart_core_model_FloatValues_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='WaveTransformationBase']/method[@name='applyTransformationOnRenderPassDataChanged' and count(parameter)=1 and parameter[1][@type='com.scichart.core.model.FloatValues']]"
		[Register ("applyTransformationOnRenderPassDataChanged", "(Lcom/scichart/core/model/FloatValues;)V", "GetApplyTransformationOnRenderPassDataChanged_Lcom_scichart_core_model_FloatValues_Handler")]
		protected virtual unsafe void ApplyTransformationOnRenderPassDataChanged (global::SciChart.Core.Model.FloatValues valuesToTransform)
		{
			if (id_applyTransformationOnRenderPassDataChanged_Lcom_scichart_core_model_FloatValues_ == IntPtr.Zero)
				id_applyTransformationOnRenderPassDataChanged_Lcom_scichart_core_model_FloatValues_ = JNIEnv.GetMethodID (class_ref, "applyTransformationOnRenderPassDataChanged", "(Lcom/scichart/core/model/FloatValues;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (valuesToTransform);
			// Equal types mean no managed subclass sits between this wrapper and Java, so a
			// virtual call is right. Otherwise a subclass is calling base, and a virtual call
			// would return through the handler into its own override and recurse.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_applyTransformationOnRenderPassDataChanged_Lcom_scichart_core_model_FloatValues_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "applyTransformationOnRenderPassDataChanged", "(Lcom/scichart/core/model/FloatValues;)V"), __args);
		}

		// Handler for the abstract PrepareDataToTransformation; the Register attribute on that
		// declaration names it.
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
			global::SciChart.Charting.Visuals.Animations.WaveTransformationBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.WaveTransformationBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PrepareDataToTransformation ();
		}
#pragma warning restore 0169

		// Handler for saveOriginalData, found through the name in the Register attribute on
		// SaveOriginalData.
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
			global::SciChart.Charting.Visuals.Animations.WaveTransformationBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.WaveTransformationBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SaveOriginalData ();
		}
#pragma warning restore 0169

		static IntPtr id_saveOriginalData;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='WaveTransformationBase']/method[@name='saveOriginalData' and count(parameter)=0]"
		[Register ("saveOriginalData", "()V", "GetSaveOriginalDataHandler")]
		protected override void SaveOriginalData ()
		{
			// Virtual call when GetType() equals ThresholdType; otherwise a call pinned to
			// ThresholdClass, so a subclass's base call does not recurse.
			if (id_saveOriginalData == IntPtr.Zero)
				id_saveOriginalData = JNIEnv.GetMethodID (class_ref, "saveOriginalData", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_saveOriginalData);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "saveOriginalData", "()V"));
		}

		// Handler delegate taking the delta as a float and both FloatValues as raw JNI references.
		static Delegate cb_transformValues_FLcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_;
#pragma warning disable 0169
		static Delegate GetTransformValues_FLcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Handler ()
		{
			if (cb_transformValues_FLcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_ == null)
				cb_transformValues_FLcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, IntPtr, IntPtr>) n_TransformValues_FLcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_);
			return cb_transformValues_FLcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_;
		}

		// Both FloatValues references are wrapped without ownership transfer, then passed with
		// currentDelta to the virtual TransformValues in the order Java gave them.
		static void n_TransformValues_FLcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_ (IntPtr jnienv, IntPtr native__this, float currentDelta, IntPtr native_valuesToTransform, IntPtr native_originalCoordinates)
		{
			global::SciChart.Charting.Visuals.Animations.WaveTransformationBase __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Animations.WaveTransformationBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Core.Model.FloatValues valuesToTransform = global::Java.Lang.Object.GetObject<global::SciChart.Core.Model.FloatValues> (native_valuesToTransform, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Core.Model.FloatValues originalCoordinates = global::Java.Lang.Object.GetObject<global::SciChart.Core.Model.FloatValues> (native_originalCoordinates, JniHandleOwnership.DoNotTransfer);
			__this.TransformValues (currentDelta, valuesToTransform, originalCoordinates);
		}
#pragma warning restore 0169

		static IntPtr id_transformValues_FLcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='WaveTransformationBase']/method[@name='transformValues' and count(parameter)=3 and parameter[1][@type='float'] and parameter[2][@type='com.scichart.core.model.FloatValues'] and parameter[3][@type='com.scichart.core.model.FloatValues']]"
		[Register ("transformValues", "(FLcom/scichart/core/model/FloatValues;Lcom/scichart/core/model/FloatValues;)V", "GetTransformValues_FLcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Handler")]
		protected virtual unsafe void TransformValues (float currentDelta, global::SciChart.Core.Model.FloatValues valuesToTransform, global::SciChart.Core.Model.FloatValues originalCoordinates)
		{
			if (id_transformValues_FLcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_ == IntPtr.Zero)
				id_transformValues_FLcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_ = JNIEnv.GetMethodID (class_ref, "transformValues", "(FLcom/scichart/core/model/FloatValues;Lcom/scichart/core/model/FloatValues;)V");
			// Each FloatValues crosses as its Java reference, so the Java method works on the same
			// objects the managed wrappers represent. Any changes it makes are visible through
			// those wrappers after the call.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (currentDelta);
			__args [1] = new JValue (valuesToTransform);
			__args [2] = new JValue (originalCoordinates);
			// Same virtual or pinned dispatch as the other overrides; the pinned ID is looked up
			// per call.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_transformValues_FLcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "transformValues", "(FLcom/scichart/core/model/FloatValues;Lcom/scichart/core/model/FloatValues;)V"), __args);
		}

		// A managed subclass must implement this. The named handler lets Java call that
		// implementation, and the invoker supplies a version for plain Java objects.
		[Register ("applyTransformationInternal", "(F)V", "GetApplyTransformationInternal_FHandler")]
		protected abstract void ApplyTransformationInternal (float currentDelta);

		// Same arrangement as ApplyTransformationInternal, reached from Java through
		// GetPrepareDataToTransformationHandler.
		[Register ("prepareDataToTransformation", "()V", "GetPrepareDataToTransformationHandler")]
		protected abstract void PrepareDataToTransformation ();

	}

	/// <summary>
	/// Concrete type the runtime can create for a Java WaveTransformationBase object when no more
	/// specific managed type matches, since the abstract class cannot be constructed. It is
	/// registered under the same Java class name.
	/// </summary>
	[global::Android.Runtime.Register ("com/scichart/charting/visuals/animations/WaveTransformationBase", DoNotGenerateAcw=true)]
	internal class WaveTransformationBaseInvoker : global::SciChart.Charting.Visuals.Animations.WaveTransformationBase {

		/// <summary>
		/// Its only constructor, so an invoker always wraps a Java object that already exists.
		/// </summary>
		public WaveTransformationBaseInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Returns the invoker's own type. Inherited overrides that compare GetType() with
		/// ThresholdType therefore find a match and make virtual Java calls, which reach the
		/// object's real implementation.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (WaveTransformationBaseInvoker); }
		}

		/// <summary>
		/// Static fields belong to each class, so the invoker keeps method ID caches separate from
		/// WaveTransformationBase's.
		/// </summary>
		static IntPtr id_applyTransformationInternal_F;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='WaveTransformationBase']/method[@name='applyTransformationInternal' and count(parameter)=1 and parameter[1][@type='float']]"
		[global::Android.Runtime.Register ("applyTransformationInternal", "(F)V", "GetApplyTransformationInternal_FHandler")]
		protected override unsafe void ApplyTransformationInternal (float currentDelta)
		{
			if (id_applyTransformationInternal_F == IntPtr.Zero)
				id_applyTransformationInternal_F = JNIEnv.GetMethodID (class_ref, "applyTransformationInternal", "(F)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (currentDelta);
			// No threshold check: the invoker only wraps existing Java objects, so a virtual call
			// lets Java choose the concrete implementation.
			JNIEnv.CallVoidMethod (Handle, id_applyTransformationInternal_F, __args);
		}

		static IntPtr id_prepareDataToTransformation;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='WaveTransformationBase']/method[@name='prepareDataToTransformation' and count(parameter)=0]"
		[global::Android.Runtime.Register ("prepareDataToTransformation", "()V", "GetPrepareDataToTransformationHandler")]
		protected override void PrepareDataToTransformation ()
		{
			if (id_prepareDataToTransformation == IntPtr.Zero)
				id_prepareDataToTransformation = JNIEnv.GetMethodID (class_ref, "prepareDataToTransformation", "()V");
			// Plain virtual call, for the same reason as ApplyTransformationInternal above.
			JNIEnv.CallVoidMethod (Handle, id_prepareDataToTransformation);
		}

		static IntPtr id_discardTransformation;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='WaveTransformationBase']/method[@name='discardTransformation' and count(parameter)=0]"
		[global::Android.Runtime.Register ("discardTransformation", "()V", "GetDiscardTransformationHandler")]
		protected override void DiscardTransformation ()
		{
			if (id_discardTransformation == IntPtr.Zero)
				id_discardTransformation = JNIEnv.GetMethodID (class_ref, "discardTransformation", "()V");
			// Overrides a method declared above WaveTransformationBase and is forwarded the same
			// virtual way.
			JNIEnv.CallVoidMethod (Handle, id_discardTransformation);
		}

		static IntPtr id_onInternalRenderPassDataChanged;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.animations']/class[@name='WaveTransformationBase']/method[@name='onInternalRenderPassDataChanged' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onInternalRenderPassDataChanged", "()V", "GetOnInternalRenderPassDataChangedHandler")]
		protected override void OnInternalRenderPassDataChanged ()
		{
			if (id_onInternalRenderPassDataChanged == IntPtr.Zero)
				id_onInternalRenderPassDataChanged = JNIEnv.GetMethodID (class_ref, "onInternalRenderPassDataChanged", "()V");
			// Virtual call, so the wrapped Java object's own implementation runs.
			JNIEnv.CallVoidMethod (Handle, id_onInternalRenderPassDataChanged);
		}

	}
}
