/*
 * Wraps a Java animation transformation class for managed code. Each member resolves a JNI method
 * ID once, caches it in a static field, and invokes the Java method on the wrapped Handle. One
 * constructor adopts an existing Java reference, and the other creates a new Java object from a
 * Class argument. The virtual members pair with static n_ callbacks so Java can reach C#
 * overrides. They choose between a virtual and a non-virtual Java call by comparing GetType() with
 * ThresholdType, so an override that calls base does not loop back into itself.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace SciChart.Charting.Visuals.Animations
{
	[Register("com/scichart/charting/visuals/animations/BaseRenderPassDataTransformation", DoNotGenerateAcw = true)]
	[JavaTypeParameters(new string[] { "TRenderPassData extends com.scichart.charting.visuals.renderableSeries.data.ISeriesRenderPassData" })]
	public abstract class BaseRenderPassDataTransformation : Com.Scichart.Charting.Visuals.RenderableSeries.Transformation.RenderPassDataTransformationBase, IRenderPassDataTransformation, Com.Scichart.Charting.Visuals.RenderableSeries.Transformation.IRenderPassDataTransformation, SciChart.Core.Framework.IAttachable, IJavaObject, IDisposable
	{
		// Class handle that JNIEnv.FindClass fills in on first use of class_ref; zero until then.
		internal static IntPtr java_class_handle;

		// Every method-ID lookup in this type goes through here, so the Java class is resolved
		// once and then reused.
		internal static IntPtr class_ref
		{
			get { return JNIEnv.FindClass("com/scichart/charting/visuals/animations/BaseRenderPassDataTransformation", ref java_class_handle); }
		}

		// Java class that the non-virtual calls target when GetType() differs from ThresholdType.
		protected override IntPtr ThresholdClass
		{
			get { return class_ref; }
		}

		protected override Type ThresholdType
		{
			get { return typeof(BaseRenderPassDataTransformation); }
		}

		// Adopts an existing Java object instead of creating one; transfer decides whether this
		// wrapper takes ownership of that reference.
		protected BaseRenderPassDataTransformation(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Ljava_lang_Class_;

		[Register(".ctor", "(Ljava/lang/Class;)V", "")]
		protected unsafe BaseRenderPassDataTransformation(Java.Lang.Class rpdType) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already bound, no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			JValue* args = stackalloc JValue[1];
			args[0] = new JValue(rpdType);
			// A managed subclass creates its Java object from its own peer type, so that Java
			// calls reach its overrides; only the exact type uses this class's cached constructor
			// ID.
			if (GetType() != typeof(BaseRenderPassDataTransformation))
			{
				SetHandle(JNIEnv.StartCreateInstance(GetType(), "(Ljava/lang/Class;)V", args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance(Handle, "(Ljava/lang/Class;)V", args);
				return;
			}

			if (id_ctor_Ljava_lang_Class_ == IntPtr.Zero)
				id_ctor_Ljava_lang_Class_ = JNIEnv.GetMethodID(class_ref, "<init>", "(Ljava/lang/Class;)V");
			// TransferLocalRef gives the new local reference to this wrapper, which keeps it as
			// its Handle.
			SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor_Ljava_lang_Class_, args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Ljava_lang_Class_, args);
		}

		static IntPtr id_getCurrentDelta;

		public float CurrentDelta
		{
			[Register("getCurrentDelta", "()F", "")]
			get
			{
				// Both getters are plain virtual Java calls with no managed callback, so C# cannot
				// override them.
				if (id_getCurrentDelta == IntPtr.Zero)
					id_getCurrentDelta = JNIEnv.GetMethodID(class_ref, "getCurrentDelta", "()F");
				return JNIEnv.CallFloatMethod(Handle, id_getCurrentDelta);
			}
		}

		static IntPtr id_getCurrentTransformationValue;

		public float CurrentTransformationValue
		{
			[Register("getCurrentTransformationValue", "()F", "")]
			get
			{
				if (id_getCurrentTransformationValue == IntPtr.Zero)
					id_getCurrentTransformationValue = JNIEnv.GetMethodID(class_ref, "getCurrentTransformationValue", "()F");
				return JNIEnv.CallFloatMethod(Handle, id_getCurrentTransformationValue);
			}
		}

		static Delegate cb_onAnimationEnd;

		// Builds the JNI delegate once and caches it; the connector in OnAnimationEnd's Register
		// attribute names this method, which binds Java's onAnimationEnd to n_OnAnimationEnd.
		static Delegate GetOnAnimationEndHandler()
		{
			if (cb_onAnimationEnd == null)
				cb_onAnimationEnd = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_OnAnimationEnd);
			return cb_onAnimationEnd;
		}

		static void n_OnAnimationEnd(IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed wrapper for the Java this without taking ownership of the
			// reference, then calls the virtual method so that a C# override runs.
			var transformation = Java.Lang.Object.GetObject<BaseRenderPassDataTransformation>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			transformation.OnAnimationEnd();
		}

		static IntPtr id_onAnimationEnd;

		[Register("onAnimationEnd", "()V", "GetOnAnimationEndHandler")]
		public virtual void OnAnimationEnd()
		{
			if (id_onAnimationEnd == IntPtr.Zero)
				id_onAnimationEnd = JNIEnv.GetMethodID(class_ref, "onAnimationEnd", "()V");

			// Example: on an exact BaseRenderPassDataTransformation the types match and Java
			// dispatches normally. On a managed subclass whose override calls base, a virtual call
			// would go back through Java to that override, so the non-virtual call runs this
			// class's Java implementation instead.
			if (GetType() == ThresholdType)
				JNIEnv.CallVoidMethod(Handle, id_onAnimationEnd);
			else
				JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "onAnimationEnd", "()V"));
		}

		static Delegate cb_onAnimationStart_F;

		static Delegate GetOnAnimationStart_FHandler()
		{
			if (cb_onAnimationStart_F == null)
				cb_onAnimationStart_F = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, float>)n_OnAnimationStart_F);
			return cb_onAnimationStart_F;
		}

		static void n_OnAnimationStart_F(IntPtr jnienv, IntPtr native__this, float initialValue)
		{
			var transformation = Java.Lang.Object.GetObject<BaseRenderPassDataTransformation>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			transformation.OnAnimationStart(initialValue);
		}

		static IntPtr id_onAnimationStart_F;

		[Register("onAnimationStart", "(F)V", "GetOnAnimationStart_FHandler")]
		public virtual unsafe void OnAnimationStart(float initialValue)
		{
			if (id_onAnimationStart_F == IntPtr.Zero)
				id_onAnimationStart_F = JNIEnv.GetMethodID(class_ref, "onAnimationStart", "(F)V");

			JValue* args = stackalloc JValue[1];
			// The float is passed as the only JNI argument.
			args[0] = new JValue(initialValue);
			if (GetType() == ThresholdType)
				JNIEnv.CallVoidMethod(Handle, id_onAnimationStart_F, args);
			else
				JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "onAnimationStart", "(F)V"), args);
		}

		static IntPtr id_setCurrentProgress_F;

		// Not virtual and registered with an empty connector, so a Java setCurrentProgress call
		// never reaches managed code; this always makes a virtual Java call.
		[Register("setCurrentProgress", "(F)V", "")]
		public unsafe void SetCurrentProgress(float currentProgress)
		{
			if (id_setCurrentProgress_F == IntPtr.Zero)
				id_setCurrentProgress_F = JNIEnv.GetMethodID(class_ref, "setCurrentProgress", "(F)V");

			JValue* args = stackalloc JValue[1];
			args[0] = new JValue(currentProgress);
			JNIEnv.CallVoidMethod(Handle, id_setCurrentProgress_F, args);
		}
	}
}
