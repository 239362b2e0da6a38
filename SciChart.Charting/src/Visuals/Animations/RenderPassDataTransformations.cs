/*
 * Binds a set of Java chart animation transformations to managed types, so C# code can create,
 * subclass and call them through JNI. Each wrapper finds its Java class lazily, caches JNI method
 * IDs in static fields on first use, and forwards calls to Java with argument arrays on the stack.
 * Abstract or overridable Java methods are also registered with a static connector delegate, which
 * lets Java call back into a managed override. When a managed subclass calls an overridable
 * method, the call is made non-virtually on the bound Java class, so Java does not dispatch
 * straight back to that override. An internal invoker type stands in when Java hands back an
 * instance of the abstract base.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using SciChart.Core.Model;
namespace SciChart.Charting.Visuals.Animations
{
	/// <summary>
	/// Managed peer of the Java base class for XY translate transformations; DoNotGenerateAcw means
	/// no Java callable wrapper is emitted for this binding type itself.
	/// </summary>
	[Register("com/scichart/charting/visuals/animations/TranslateXyTransformationBase", DoNotGenerateAcw = true)]
	[JavaTypeParameters(new string[]
	{
		"T extends com.scichart.charting.visuals.renderableSeries.data.XSeriesRenderPassData"
	})]
	public abstract class TranslateXyTransformationBase : BaseRenderPassDataTransformation
	{
		// Global class reference filled in by FindClass on first use of class_ref, then reused on
		// every later access.
		internal new static nint java_class_handle;
		// JNI method ID of the (Class, float) constructor; zero until the first direct
		// construction looks it up.
		private static nint id_ctor_Ljava_lang_Class_F;
		private static nint id_getOffset;
		private static nint id_applyTransformation;
		// Resolves the Java class through FindClass, which stores the handle in java_class_handle,
		// so only the first access pays for the lookup.
		internal new static nint class_ref
		{
			get
			{
				return JNIEnv.FindClass("com/scichart/charting/visuals/animations/TranslateXyTransformationBase", ref TranslateXyTransformationBase.java_class_handle);
			}
		}
		// Java class that holds the bound implementations; the overridable methods below use it as
		// the target of their non-virtual calls when a managed subclass is running.
		protected override nint ThresholdClass
		{
			get
			{
				return TranslateXyTransformationBase.class_ref;
			}
		}
		// Compared with the runtime type to choose between virtual and non-virtual JNI dispatch;
		// derived wrappers override it with their own type.
		protected override Type ThresholdType
		{
			get
			{
				return typeof(TranslateXyTransformationBase);
			}
		}
		// Wraps an existing Java object; the transfer value says whether this wrapper takes over
		// the given JNI reference.
		protected TranslateXyTransformationBase(nint javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}
		// Creates a new Java object and passes the class of the render pass data type and the
		// offset; the base is first built with a zero handle and no ownership.
		[Register(".ctor", "(Ljava/lang/Class;F)V", "")]
		protected unsafe TranslateXyTransformationBase(Class rpdType, float offset) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle can already be set when a base constructor attached the object, so creating
			// a second Java instance here would orphan the first.
			if (this.Handle != IntPtr.Zero)
			{
				return;
			}
			// The order of the JValues must match the "(Ljava/lang/Class;F)V" signature: the class
			// first, then the float offset. The stack buffer is only valid for the calls in this
			// constructor.
			JValue* args = stackalloc JValue[2];
			args[0] = new JValue(rpdType);
			args[1] = new JValue(offset);
			// For a managed subclass, the instance is built from the Java peer class that belongs
			// to the runtime type rather than from this bound class. That way Java-side virtual
			// calls reach the subclass overrides.
			if (base.GetType() != typeof(TranslateXyTransformationBase))
			{
				this.SetHandle(JNIEnv.StartCreateInstance(base.GetType(), "(Ljava/lang/Class;F)V", args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance(this.Handle, "(Ljava/lang/Class;F)V", args);
				return;
			}
			// The constructor ID is looked up once and cached for all later direct constructions
			// of this exact type.
			if (TranslateXyTransformationBase.id_ctor_Ljava_lang_Class_F == IntPtr.Zero)
			{
				TranslateXyTransformationBase.id_ctor_Ljava_lang_Class_F = JNIEnv.GetMethodID(TranslateXyTransformationBase.class_ref, "<init>", "(Ljava/lang/Class;F)V");
			}
			// Creation is split into a start call and a finish call, with SetHandle in between so
			// the new object is attached to this wrapper. TransferLocalRef hands the local
			// reference to the wrapper to manage.
			this.SetHandle(JNIEnv.StartCreateInstance(TranslateXyTransformationBase.class_ref, TranslateXyTransformationBase.id_ctor_Ljava_lang_Class_F, args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance(this.Handle, TranslateXyTransformationBase.class_ref, TranslateXyTransformationBase.id_ctor_Ljava_lang_Class_F, args);
		}
		// Read-only translation offset, fetched from Java on each access through the cached
		// getOffset method ID. It is the value that was passed to the constructor on the Java
		// side.
		public float Offset
		{
			[Register("getOffset", "()F", "")]
			get
			{
				if (TranslateXyTransformationBase.id_getOffset == IntPtr.Zero)
				{
					TranslateXyTransformationBase.id_getOffset = JNIEnv.GetMethodID(TranslateXyTransformationBase.class_ref, "getOffset", "()F");
				}
				return JNIEnv.CallFloatMethod(this.Handle, TranslateXyTransformationBase.id_getOffset);
			}
		}
		// Has no managed body; a Java call to applyTransformationInternal reaches a managed
		// override through GetApplyTransformationInternal_FHandler. currentDelta is whatever the
		// Java caller passes in.
		[Register("applyTransformationInternal", "(F)V", "GetApplyTransformationInternal_FHandler")]
		protected abstract void ApplyTransformationInternal(float currentDelta);
		// Sealed and registered without a connector, so no managed override or Java callback into
		// managed code exists. The call therefore goes virtually to Java without the ThresholdType
		// check that the overridable methods use.
		[Register("applyTransformation", "()V", "")]
		protected sealed override void ApplyTransformation()
		{
			if (TranslateXyTransformationBase.id_applyTransformation == IntPtr.Zero)
			{
				TranslateXyTransformationBase.id_applyTransformation = JNIEnv.GetMethodID(TranslateXyTransformationBase.class_ref, "applyTransformation", "()V");
			}
			JNIEnv.CallVoidMethod(this.Handle, TranslateXyTransformationBase.id_applyTransformation);
		}
		// Cached connector delegate, created on the first handler request and reused for every
		// later registration.
		private static Delegate cb_applyTransformationInternal_F;
		// Lazily wraps the static callback with JNINativeWrapper.CreateDelegate so it can be
		// registered as the native implementation of applyTransformationInternal.
		private static Delegate GetApplyTransformationInternal_FHandler()
		{
			if (TranslateXyTransformationBase.cb_applyTransformationInternal_F == null)
			{
				TranslateXyTransformationBase.cb_applyTransformationInternal_F = JNINativeWrapper.CreateDelegate(new Action<nint, nint, float>(TranslateXyTransformationBase.n_ApplyTransformationInternal_F));
			}
			return TranslateXyTransformationBase.cb_applyTransformationInternal_F;
		}
		// Entry point called from Java: it maps the raw this pointer back to its managed wrapper
		// and dispatches to the managed override.
		private static void n_ApplyTransformationInternal_F(nint jnienv, nint native__this, float currentDelta)
		{
			// DoNotTransfer keeps the JNI reference owned by the Java caller, because it is only
			// borrowed for the length of this callback.
			TranslateXyTransformationBase instance = Java.Lang.Object.GetObject<TranslateXyTransformationBase>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			instance.ApplyTransformationInternal(currentDelta);
		}
		// Connector delegate and method ID for applyTransformationOnRenderPassDataChanged, both
		// filled in lazily on first use.
		private static Delegate cb_applyTransformationOnRenderPassDataChanged_Lcom_scichart_core_model_FloatValues_;
		private static nint id_applyTransformationOnRenderPassDataChanged_Lcom_scichart_core_model_FloatValues_;
		private static Delegate GetApplyTransformationOnRenderPassDataChanged_Lcom_scichart_core_model_FloatValues_Handler()
		{
			if (TranslateXyTransformationBase.cb_applyTransformationOnRenderPassDataChanged_Lcom_scichart_core_model_FloatValues_ == null)
			{
				TranslateXyTransformationBase.cb_applyTransformationOnRenderPassDataChanged_Lcom_scichart_core_model_FloatValues_ = JNINativeWrapper.CreateDelegate(new Action<nint, nint, nint>(TranslateXyTransformationBase.n_ApplyTransformationOnRenderPassDataChanged_Lcom_scichart_core_model_FloatValues_));
			}
			return TranslateXyTransformationBase.cb_applyTransformationOnRenderPassDataChanged_Lcom_scichart_core_model_FloatValues_;
		}
		// Resolves both the receiver and the FloatValues argument to managed wrappers without
		// taking ownership, then calls the virtual managed method. If a subclass overrides it, the
		// override runs.
		private static void n_ApplyTransformationOnRenderPassDataChanged_Lcom_scichart_core_model_FloatValues_(nint jnienv, nint native__this, nint native_valuesToTransform)
		{
			TranslateXyTransformationBase instance = Java.Lang.Object.GetObject<TranslateXyTransformationBase>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			FloatValues valuesToTransform = Java.Lang.Object.GetObject<FloatValues>(native_valuesToTransform, JniHandleOwnership.DoNotTransfer);
			instance.ApplyTransformationOnRenderPassDataChanged(valuesToTransform);
		}
		// Default implementation forwards to the Java method. A managed override that calls base
		// ends up here and reaches the Java code without looping back.
		[Register("applyTransformationOnRenderPassDataChanged", "(Lcom/scichart/core/model/FloatValues;)V", "GetApplyTransformationOnRenderPassDataChanged_Lcom_scichart_core_model_FloatValues_Handler")]
		protected virtual unsafe void ApplyTransformationOnRenderPassDataChanged(FloatValues valuesToTransform)
		{
			if (TranslateXyTransformationBase.id_applyTransformationOnRenderPassDataChanged_Lcom_scichart_core_model_FloatValues_ == IntPtr.Zero)
			{
				TranslateXyTransformationBase.id_applyTransformationOnRenderPassDataChanged_Lcom_scichart_core_model_FloatValues_ = JNIEnv.GetMethodID(TranslateXyTransformationBase.class_ref, "applyTransformationOnRenderPassDataChanged", "(Lcom/scichart/core/model/FloatValues;)V");
			}
			JValue* args = stackalloc JValue[1];
			args[0] = new JValue(valuesToTransform);
			// When the runtime type is exactly the threshold type, no managed override can exist,
			// so a normal virtual Java call is correct.
			if (base.GetType() == this.ThresholdType)
			{
				JNIEnv.CallVoidMethod(this.Handle, TranslateXyTransformationBase.id_applyTransformationOnRenderPassDataChanged_Lcom_scichart_core_model_FloatValues_, args);
				return;
			}
			// For a managed subclass, a virtual call would be routed by Java to the subclass's
			// Java peer and back into the managed override, which recurses without end. The method
			// ID is looked up on every call here, because ThresholdClass depends on the runtime
			// type.
			JNIEnv.CallNonvirtualVoidMethod(this.Handle, this.ThresholdClass, JNIEnv.GetMethodID(this.ThresholdClass, "applyTransformationOnRenderPassDataChanged", "(Lcom/scichart/core/model/FloatValues;)V"), args);
		}
		private static Delegate cb_prepareDataToTransformation;
		// Abstract hook called from Java through GetPrepareDataToTransformationHandler; it has no
		// managed default.
		[Register("prepareDataToTransformation", "()V", "GetPrepareDataToTransformationHandler")]
		protected abstract void PrepareDataToTransformation();
		// Lazily creates and caches the connector delegate for prepareDataToTransformation.
		private static Delegate GetPrepareDataToTransformationHandler()
		{
			if (TranslateXyTransformationBase.cb_prepareDataToTransformation == null)
			{
				TranslateXyTransformationBase.cb_prepareDataToTransformation = JNINativeWrapper.CreateDelegate(new Action<nint, nint>(TranslateXyTransformationBase.n_PrepareDataToTransformation));
			}
			return TranslateXyTransformationBase.cb_prepareDataToTransformation;
		}
		private static void n_PrepareDataToTransformation(nint jnienv, nint native__this)
		{
			TranslateXyTransformationBase instance = Java.Lang.Object.GetObject<TranslateXyTransformationBase>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			instance.PrepareDataToTransformation();
		}
		// Connector delegate and method ID for the three-argument transformValues, both cached
		// after first use.
		private static Delegate cb_transformValues_FLcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_;
		private static nint id_transformValues_FLcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_;
		private static Delegate GetTransformValues_FLcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Handler()
		{
			if (TranslateXyTransformationBase.cb_transformValues_FLcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_ == null)
			{
				TranslateXyTransformationBase.cb_transformValues_FLcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_ = JNINativeWrapper.CreateDelegate(new Action<nint, nint, float, nint, nint>(TranslateXyTransformationBase.n_TransformValues_FLcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_));
			}
			return TranslateXyTransformationBase.cb_transformValues_FLcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_;
		}
		// Unwraps the receiver and both FloatValues arguments without taking ownership of any of
		// them, then forwards the delta and arrays in Java argument order.
		private static void n_TransformValues_FLcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_(nint jnienv, nint native__this, float currentDelta, nint native_valuesToTransform, nint native_originalCoordinates)
		{
			TranslateXyTransformationBase instance = Java.Lang.Object.GetObject<TranslateXyTransformationBase>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			FloatValues valuesToTransform = Java.Lang.Object.GetObject<FloatValues>(native_valuesToTransform, JniHandleOwnership.DoNotTransfer);
			FloatValues originalCoordinates = Java.Lang.Object.GetObject<FloatValues>(native_originalCoordinates, JniHandleOwnership.DoNotTransfer);
			instance.TransformValues(currentDelta, valuesToTransform, originalCoordinates);
		}
		// Forwards to Java transformValues with the delta, the values to change and the original
		// coordinates. Java reads the arguments in the same order as args[0..2].
		[Register("transformValues", "(FLcom/scichart/core/model/FloatValues;Lcom/scichart/core/model/FloatValues;)V", "GetTransformValues_FLcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_Handler")]
		protected virtual unsafe void TransformValues(float currentDelta, FloatValues valuesToTransform, FloatValues originalCoordinates)
		{
			if (TranslateXyTransformationBase.id_transformValues_FLcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_ == IntPtr.Zero)
			{
				TranslateXyTransformationBase.id_transformValues_FLcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_ = JNIEnv.GetMethodID(TranslateXyTransformationBase.class_ref, "transformValues", "(FLcom/scichart/core/model/FloatValues;Lcom/scichart/core/model/FloatValues;)V");
			}
			JValue* args = stackalloc JValue[3];
			args[0] = new JValue(currentDelta);
			args[1] = new JValue(valuesToTransform);
			args[2] = new JValue(originalCoordinates);
			// Same threshold rule as above: a virtual call only when no managed subclass is
			// involved.
			if (base.GetType() == this.ThresholdType)
			{
				JNIEnv.CallVoidMethod(this.Handle, TranslateXyTransformationBase.id_transformValues_FLcom_scichart_core_model_FloatValues_Lcom_scichart_core_model_FloatValues_, args);
				return;
			}
			JNIEnv.CallNonvirtualVoidMethod(this.Handle, this.ThresholdClass, JNIEnv.GetMethodID(this.ThresholdClass, "transformValues", "(FLcom/scichart/core/model/FloatValues;Lcom/scichart/core/model/FloatValues;)V"), args);
		}
	}
	[Register("com/scichart/charting/visuals/animations/TranslateXyTransformationBase", DoNotGenerateAcw = true)]
	internal class TranslateXyTransformationBaseInvoker : TranslateXyTransformationBase
	{
		public TranslateXyTransformationBaseInvoker(nint handle, JniHandleOwnership transfer) : base(handle, transfer)
		{
		}
		/// <summary>
		/// Returning the invoker's own type makes GetType() equal ThresholdType for invoker
		/// instances. The inherited overridable methods therefore take their plain virtual-call
		/// path.
		/// </summary>
		protected override Type ThresholdType
		{
			get
			{
				return typeof(TranslateXyTransformationBaseInvoker);
			}
		}
		/// <summary>
		/// The invoker keeps its own ID cache but looks up the IDs on the base class reference, so
		/// they resolve against whatever concrete Java class the object has.
		/// </summary>
		private static nint id_applyTransformationInternal_F;
		[Register("applyTransformationInternal", "(F)V", "GetApplyTransformationInternal_FHandler")]
		protected override unsafe void ApplyTransformationInternal(float currentDelta)
		{
			if (TranslateXyTransformationBaseInvoker.id_applyTransformationInternal_F == IntPtr.Zero)
			{
				TranslateXyTransformationBaseInvoker.id_applyTransformationInternal_F = JNIEnv.GetMethodID(TranslateXyTransformationBase.class_ref, "applyTransformationInternal", "(F)V");
			}
			// Packs the single float to match the "(F)V" signature before the virtual call.
			JValue* args = stackalloc JValue[1];
			args[0] = new JValue(currentDelta);
			JNIEnv.CallVoidMethod(this.Handle, TranslateXyTransformationBaseInvoker.id_applyTransformationInternal_F, args);
		}
		/// <summary>
		/// A virtual Java call that runs the concrete Java class's preparation step.
		/// </summary>
		private static nint id_prepareDataToTransformation;
		[Register("prepareDataToTransformation", "()V", "GetPrepareDataToTransformationHandler")]
		protected override void PrepareDataToTransformation()
		{
			if (TranslateXyTransformationBaseInvoker.id_prepareDataToTransformation == IntPtr.Zero)
			{
				TranslateXyTransformationBaseInvoker.id_prepareDataToTransformation = JNIEnv.GetMethodID(TranslateXyTransformationBase.class_ref, "prepareDataToTransformation", "()V");
			}
			JNIEnv.CallVoidMethod(this.Handle, TranslateXyTransformationBaseInvoker.id_prepareDataToTransformation);
		}
		/// <summary>
		/// Implements a member inherited from BaseRenderPassDataTransformation by calling Java
		/// discardTransformation virtually.
		/// </summary>
		private static nint id_discardTransformation;
		[Register("discardTransformation", "()V", "GetDiscardTransformationHandler")]
		protected override void DiscardTransformation()
		{
			if (TranslateXyTransformationBaseInvoker.id_discardTransformation == IntPtr.Zero)
			{
				TranslateXyTransformationBaseInvoker.id_discardTransformation = JNIEnv.GetMethodID(TranslateXyTransformationBase.class_ref, "discardTransformation", "()V");
			}
			JNIEnv.CallVoidMethod(this.Handle, TranslateXyTransformationBaseInvoker.id_discardTransformation);
		}
		/// <summary>
		/// Forwards the notification that render pass data changed to the Java object, with the
		/// method ID cached after the first lookup.
		/// </summary>
		private static nint id_onInternalRenderPassDataChanged;
		[Register("onInternalRenderPassDataChanged", "()V", "GetOnInternalRenderPassDataChangedHandler")]
		protected override void OnInternalRenderPassDataChanged()
		{
			if (TranslateXyTransformationBaseInvoker.id_onInternalRenderPassDataChanged == IntPtr.Zero)
			{
				TranslateXyTransformationBaseInvoker.id_onInternalRenderPassDataChanged = JNIEnv.GetMethodID(TranslateXyTransformationBase.class_ref, "onInternalRenderPassDataChanged", "()V");
			}
			JNIEnv.CallVoidMethod(this.Handle, TranslateXyTransformationBaseInvoker.id_onInternalRenderPassDataChanged);
		}
		/// <summary>
		/// Calls Java saveOriginalData virtually; the method ID comes from the base class reference
		/// and is cached in the invoker.
		/// </summary>
		private static nint id_saveOriginalData;
		[Register("saveOriginalData", "()V", "GetSaveOriginalDataHandler")]
		protected override void SaveOriginalData()
		{
			if (TranslateXyTransformationBaseInvoker.id_saveOriginalData == IntPtr.Zero)
			{
				TranslateXyTransformationBaseInvoker.id_saveOriginalData = JNIEnv.GetMethodID(TranslateXyTransformationBase.class_ref, "saveOriginalData", "()V");
			}
			JNIEnv.CallVoidMethod(this.Handle, TranslateXyTransformationBaseInvoker.id_saveOriginalData);
		}
	}
	/// <summary>
	/// Managed peer of the Java translate transformation for XYY render pass data; it inherits
	/// every call path from TranslateXyTransformation and adds its own class reference and
	/// constructor.
	/// </summary>
	[Register("com/scichart/charting/visuals/animations/TranslateXyyTransformation", DoNotGenerateAcw = true)]
	[JavaTypeParameters(new string[]
	{
		"T extends com.scichart.charting.visuals.renderableSeries.data.XyyRenderPassData"
	})]
	public class TranslateXyyTransformation : TranslateXyTransformation
	{
		// Class handle cache and constructor ID for this Java class, kept apart from the parent's
		// caches because they refer to a different class.
		internal new static nint java_class_handle;
		private static nint id_ctor_Ljava_lang_Class_F;
		internal new static nint class_ref
		{
			get
			{
				return JNIEnv.FindClass("com/scichart/charting/visuals/animations/TranslateXyyTransformation", ref TranslateXyyTransformation.java_class_handle);
			}
		}
		// Points non-virtual dispatch at this class, so inherited overridable methods called from
		// a managed subclass run this class's Java code.
		protected override nint ThresholdClass
		{
			get
			{
				return TranslateXyyTransformation.class_ref;
			}
		}
		protected override Type ThresholdType
		{
			get
			{
				return typeof(TranslateXyyTransformation);
			}
		}
		protected TranslateXyyTransformation(nint javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}
		// Same construction pattern as the base: reuse an existing handle, or build the subclass's
		// Java peer, or build this exact class with a cached constructor ID. The arguments are the
		// render pass data class and the offset.
		[Register(".ctor", "(Ljava/lang/Class;F)V", "")]
		public unsafe TranslateXyyTransformation(Class rpdType, float offset) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (this.Handle != IntPtr.Zero)
			{
				return;
			}
			JValue* args = stackalloc JValue[2];
			args[0] = new JValue(rpdType);
			args[1] = new JValue(offset);
			// Only a managed type derived from this one takes this branch; constructing
			// TranslateXyyTransformation itself falls through to the cached-ID path.
			if (base.GetType() != typeof(TranslateXyyTransformation))
			{
				this.SetHandle(JNIEnv.StartCreateInstance(base.GetType(), "(Ljava/lang/Class;F)V", args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance(this.Handle, "(Ljava/lang/Class;F)V", args);
				return;
			}
			if (TranslateXyyTransformation.id_ctor_Ljava_lang_Class_F == IntPtr.Zero)
			{
				TranslateXyyTransformation.id_ctor_Ljava_lang_Class_F = JNIEnv.GetMethodID(TranslateXyyTransformation.class_ref, "<init>", "(Ljava/lang/Class;F)V");
			}
			this.SetHandle(JNIEnv.StartCreateInstance(TranslateXyyTransformation.class_ref, TranslateXyyTransformation.id_ctor_Ljava_lang_Class_F, args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance(this.Handle, TranslateXyyTransformation.class_ref, TranslateXyyTransformation.id_ctor_Ljava_lang_Class_F, args);
		}
	}
	/// <summary>
	/// Managed peer of the Java wave transformation for HL render pass data. It overrides four
	/// lifecycle methods so that both Java callbacks and managed base calls are routed correctly.
	/// </summary>
	[Register("com/scichart/charting/visuals/animations/WaveHlTransformation", DoNotGenerateAcw = true)]
	[JavaTypeParameters(new string[]
	{
		"T extends com.scichart.charting.visuals.renderableSeries.data.HlRenderPassData"
	})]
	public class WaveHlTransformation : WaveTransformationBase
	{
		internal new static nint java_class_handle;
		// Constructor ID for the "(Ljava/lang/Class;DF)V" signature, where D and F are the double
		// zero line and the float step duration.
		private static nint id_ctor_Ljava_lang_Class_DF;
		internal new static nint class_ref
		{
			get
			{
				return JNIEnv.FindClass("com/scichart/charting/visuals/animations/WaveHlTransformation", ref WaveHlTransformation.java_class_handle);
			}
		}
		protected override nint ThresholdClass
		{
			get
			{
				return WaveHlTransformation.class_ref;
			}
		}
		protected override Type ThresholdType
		{
			get
			{
				return typeof(WaveHlTransformation);
			}
		}
		protected WaveHlTransformation(nint javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}
		// Creates the Java object with the render pass data class, a double zero line and a float
		// duration per step of data. The types must match the D and F in the signature, or the
		// constructor lookup and call will not line up.
		[Register(".ctor", "(Ljava/lang/Class;DF)V", "")]
		public unsafe WaveHlTransformation(Class rpdType, double zeroLine, float durationOfStepData) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (this.Handle != IntPtr.Zero)
			{
				return;
			}
			// Three JValues in signature order: args[0] the class, args[1] the double, args[2] the
			// float.
			JValue* args = stackalloc JValue[3];
			args[0] = new JValue(rpdType);
			args[1] = new JValue(zeroLine);
			args[2] = new JValue(durationOfStepData);
			if (base.GetType() != typeof(WaveHlTransformation))
			{
				this.SetHandle(JNIEnv.StartCreateInstance(base.GetType(), "(Ljava/lang/Class;DF)V", args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance(this.Handle, "(Ljava/lang/Class;DF)V", args);
				return;
			}
			if (WaveHlTransformation.id_ctor_Ljava_lang_Class_DF == IntPtr.Zero)
			{
				WaveHlTransformation.id_ctor_Ljava_lang_Class_DF = JNIEnv.GetMethodID(WaveHlTransformation.class_ref, "<init>", "(Ljava/lang/Class;DF)V");
			}
			this.SetHandle(JNIEnv.StartCreateInstance(WaveHlTransformation.class_ref, WaveHlTransformation.id_ctor_Ljava_lang_Class_DF, args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance(this.Handle, WaveHlTransformation.class_ref, WaveHlTransformation.id_ctor_Ljava_lang_Class_DF, args);
		}
		// Connector delegate and method ID for applyTransformationInternal, cached for this class
		// separately from the base's fields of the same name.
		private static Delegate cb_applyTransformationInternal_F;
		private static nint id_applyTransformationInternal_F;
		private static Delegate GetApplyTransformationInternal_FHandler()
		{
			if (WaveHlTransformation.cb_applyTransformationInternal_F == null)
			{
				WaveHlTransformation.cb_applyTransformationInternal_F = JNINativeWrapper.CreateDelegate(new Action<nint, nint, float>(WaveHlTransformation.n_ApplyTransformationInternal_F));
			}
			return WaveHlTransformation.cb_applyTransformationInternal_F;
		}
		// Java callback target: it finds the managed wrapper for the Java object and runs the most
		// derived managed override.
		private static void n_ApplyTransformationInternal_F(nint jnienv, nint native__this, float currentDelta)
		{
			WaveHlTransformation instance = Java.Lang.Object.GetObject<WaveHlTransformation>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			instance.ApplyTransformationInternal(currentDelta);
		}
		// Overrides the inherited method and forwards to the Java implementation in this class.
		[Register("applyTransformationInternal", "(F)V", "GetApplyTransformationInternal_FHandler")]
		protected override unsafe void ApplyTransformationInternal(float currentDelta)
		{
			if (WaveHlTransformation.id_applyTransformationInternal_F == IntPtr.Zero)
			{
				WaveHlTransformation.id_applyTransformationInternal_F = JNIEnv.GetMethodID(WaveHlTransformation.class_ref, "applyTransformationInternal", "(F)V");
			}
			JValue* args = stackalloc JValue[1];
			args[0] = new JValue(currentDelta);
			// Example: for a managed class derived from WaveHlTransformation that calls
			// base.ApplyTransformationInternal(0.5f), GetType() is the derived type, so the check
			// fails and the non-virtual call runs WaveHlTransformation's Java code with 0.5.
			// Constructed directly, the type matches and the virtual call is used.
			if (base.GetType() == this.ThresholdType)
			{
				JNIEnv.CallVoidMethod(this.Handle, WaveHlTransformation.id_applyTransformationInternal_F, args);
				return;
			}
			JNIEnv.CallNonvirtualVoidMethod(this.Handle, this.ThresholdClass, JNIEnv.GetMethodID(this.ThresholdClass, "applyTransformationInternal", "(F)V"), args);
		}
		// Lazily built delegate and cached method ID for discardTransformation.
		private static Delegate cb_discardTransformation;
		private static nint id_discardTransformation;
		private static Delegate GetDiscardTransformationHandler()
		{
			if (WaveHlTransformation.cb_discardTransformation == null)
			{
				WaveHlTransformation.cb_discardTransformation = JNINativeWrapper.CreateDelegate(new Action<nint, nint>(WaveHlTransformation.n_DiscardTransformation));
			}
			return WaveHlTransformation.cb_discardTransformation;
		}
		private static void n_DiscardTransformation(nint jnienv, nint native__this)
		{
			WaveHlTransformation instance = Java.Lang.Object.GetObject<WaveHlTransformation>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			instance.DiscardTransformation();
		}
		// Forwards to Java discardTransformation, choosing virtual or non-virtual dispatch by the
		// runtime type, as in ApplyTransformationInternal.
		[Register("discardTransformation", "()V", "GetDiscardTransformationHandler")]
		protected override void DiscardTransformation()
		{
			if (WaveHlTransformation.id_discardTransformation == IntPtr.Zero)
			{
				WaveHlTransformation.id_discardTransformation = JNIEnv.GetMethodID(WaveHlTransformation.class_ref, "discardTransformation", "()V");
			}
			if (base.GetType() == this.ThresholdType)
			{
				JNIEnv.CallVoidMethod(this.Handle, WaveHlTransformation.id_discardTransformation);
				return;
			}
			JNIEnv.CallNonvirtualVoidMethod(this.Handle, this.ThresholdClass, JNIEnv.GetMethodID(this.ThresholdClass, "discardTransformation", "()V"));
		}
		// Connector and method ID caches for the render pass data change notification.
		private static Delegate cb_onInternalRenderPassDataChanged;
		private static nint id_onInternalRenderPassDataChanged;
		private static Delegate GetOnInternalRenderPassDataChangedHandler()
		{
			if (WaveHlTransformation.cb_onInternalRenderPassDataChanged == null)
			{
				WaveHlTransformation.cb_onInternalRenderPassDataChanged = JNINativeWrapper.CreateDelegate(new Action<nint, nint>(WaveHlTransformation.n_OnInternalRenderPassDataChanged));
			}
			return WaveHlTransformation.cb_onInternalRenderPassDataChanged;
		}
		private static void n_OnInternalRenderPassDataChanged(nint jnienv, nint native__this)
		{
			WaveHlTransformation instance = Java.Lang.Object.GetObject<WaveHlTransformation>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			instance.OnInternalRenderPassDataChanged();
		}
		// Sends the data-changed notification to Java. A managed subclass reaches this class's
		// Java body without recursing into its own override.
		[Register("onInternalRenderPassDataChanged", "()V", "GetOnInternalRenderPassDataChangedHandler")]
		protected override void OnInternalRenderPassDataChanged()
		{
			if (WaveHlTransformation.id_onInternalRenderPassDataChanged == IntPtr.Zero)
			{
				WaveHlTransformation.id_onInternalRenderPassDataChanged = JNIEnv.GetMethodID(WaveHlTransformation.class_ref, "onInternalRenderPassDataChanged", "()V");
			}
			if (base.GetType() == this.ThresholdType)
			{
				JNIEnv.CallVoidMethod(this.Handle, WaveHlTransformation.id_onInternalRenderPassDataChanged);
				return;
			}
			JNIEnv.CallNonvirtualVoidMethod(this.Handle, this.ThresholdClass, JNIEnv.GetMethodID(this.ThresholdClass, "onInternalRenderPassDataChanged", "()V"));
		}
		// Connector and method ID caches for prepareDataToTransformation.
		private static Delegate cb_prepareDataToTransformation;
		private static nint id_prepareDataToTransformation;
		private static Delegate GetPrepareDataToTransformationHandler()
		{
			if (WaveHlTransformation.cb_prepareDataToTransformation == null)
			{
				WaveHlTransformation.cb_prepareDataToTransformation = JNINativeWrapper.CreateDelegate(new Action<nint, nint>(WaveHlTransformation.n_PrepareDataToTransformation));
			}
			return WaveHlTransformation.cb_prepareDataToTransformation;
		}
		private static void n_PrepareDataToTransformation(nint jnienv, nint native__this)
		{
			WaveHlTransformation instance = Java.Lang.Object.GetObject<WaveHlTransformation>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			instance.PrepareDataToTransformation();
		}
		// Forwards the preparation step to Java. This gives the abstract base hook a concrete
		// body, so managed subclasses of this type need not supply one.
		[Register("prepareDataToTransformation", "()V", "GetPrepareDataToTransformationHandler")]
		protected override void PrepareDataToTransformation()
		{
			if (WaveHlTransformation.id_prepareDataToTransformation == IntPtr.Zero)
			{
				WaveHlTransformation.id_prepareDataToTransformation = JNIEnv.GetMethodID(WaveHlTransformation.class_ref, "prepareDataToTransformation", "()V");
			}
			if (base.GetType() == this.ThresholdType)
			{
				JNIEnv.CallVoidMethod(this.Handle, WaveHlTransformation.id_prepareDataToTransformation);
				return;
			}
			JNIEnv.CallNonvirtualVoidMethod(this.Handle, this.ThresholdClass, JNIEnv.GetMethodID(this.ThresholdClass, "prepareDataToTransformation", "()V"));
		}
	}
}
