/*
 * Exposes to managed code a Java transformation built from an array of other transformations,
 * along with its attach, animation, data-change, progress and transform calls. Construction
 * converts the managed array to a Java array, creates the Java object, then copies the array back
 * and frees the temporary reference. Every public member is virtual and has a matching static n_
 * callback and delegate factory, so Java can invoke a C# override. Each member resolves a cached
 * method ID and calls Java, virtually for the exact type and non-virtually on this class for
 * managed subclasses, so base calls do not recurse.
 */
using System;
using Android.Runtime;

namespace SciChart.Charting.Visuals.Animations
{
    [Register("com/scichart/charting/visuals/animations/CompositeTransformation", DoNotGenerateAcw = true)]
    public class CompositeTransformation : Java.Lang.Object, IRenderPassDataTransformation, Com.Scichart.Charting.Visuals.RenderableSeries.Transformation.IRenderPassDataTransformation, SciChart.Core.Framework.IAttachable, IJavaObject, IDisposable
    {
        /// <summary>
        /// Holds the class handle resolved by class_ref; zero means it has not been looked up yet.
        /// </summary>
        internal static IntPtr java_class_handle;

        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/scichart/charting/visuals/animations/CompositeTransformation", ref java_class_handle); }
        }

        /// <summary>
        /// Java class whose implementation the non-virtual calls below run when a managed subclass
        /// calls base.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        /// <summary>
        /// Compared with GetType() in every member below; a managed subclass never matches, which
        /// selects the non-virtual path.
        /// </summary>
        protected override Type ThresholdType
        {
            get { return typeof(CompositeTransformation); }
        }

        /// <summary>
        /// Adopts an existing Java reference instead of creating one; transfer decides whether this
        /// wrapper owns it.
        /// </summary>
        protected CompositeTransformation(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        static IntPtr id_ctor_arrayLcom_scichart_charting_visuals_animations_IRenderPassDataTransformation_;

        [Register(".ctor", "([Lcom/scichart/charting/visuals/animations/IRenderPassDataTransformation;)V", "")]
        public unsafe CompositeTransformation(params IRenderPassDataTransformation[] transformations) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returns before any Java array is allocated, so the try/finally below never runs in
            // this case.
            if (Handle != IntPtr.Zero)
                return;

            // Converts the params array into a Java array local reference, which the Java
            // constructor receives as its one argument.
            IntPtr native_transformations = JNIEnv.NewArray<IRenderPassDataTransformation>(transformations);
            try
            {
                JValue* args = stackalloc JValue[1];
                args[0] = new JValue(native_transformations);
                // Subclass path: the Java object comes from the subclass's own peer type, and the
                // finally block still copies back and frees the array after this return.
                if (GetType() != typeof(CompositeTransformation))
                {
                    SetHandle(JNIEnv.StartCreateInstance(GetType(), "([Lcom/scichart/charting/visuals/animations/IRenderPassDataTransformation;)V", args), JniHandleOwnership.TransferLocalRef);
                    JNIEnv.FinishCreateInstance(Handle, "([Lcom/scichart/charting/visuals/animations/IRenderPassDataTransformation;)V", args);
                    return;
                }

                // The constructor method ID is resolved only on the first exact-type construction
                // and reused afterwards.
                if (id_ctor_arrayLcom_scichart_charting_visuals_animations_IRenderPassDataTransformation_ == IntPtr.Zero)
                    id_ctor_arrayLcom_scichart_charting_visuals_animations_IRenderPassDataTransformation_ = JNIEnv.GetMethodID(class_ref, "<init>", "([Lcom/scichart/charting/visuals/animations/IRenderPassDataTransformation;)V");
                SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor_arrayLcom_scichart_charting_visuals_animations_IRenderPassDataTransformation_, args), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_arrayLcom_scichart_charting_visuals_animations_IRenderPassDataTransformation_, args);
            }
            finally
            {
                // When the caller passed null, no copy-back or DeleteLocalRef is attempted.
                if (transformations != null)
                {
                    // Copies the Java array's elements back into the caller's array before the
                    // local reference is deleted; native_transformations must not be used after
                    // the deletion.
                    JNIEnv.CopyArray<IRenderPassDataTransformation>(native_transformations, transformations);
                    JNIEnv.DeleteLocalRef(native_transformations);
                }
            }
        }

        static Delegate cb_isAttached;

        /// <summary>
        /// Builds the JNI delegate once and caches it; the Register attribute on IsAttached names
        /// this method as its connector.
        /// </summary>
        static Delegate GetIsAttachedHandler()
        {
            if (cb_isAttached == null)
                cb_isAttached = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_IsAttached);
            return cb_isAttached;
        }

        static bool n_IsAttached(IntPtr jnienv, IntPtr native__this)
        {
            // The wrapper is looked up without taking ownership of native__this, and the virtual
            // getter's result goes back to Java as the boolean.
            var transformation = Java.Lang.Object.GetObject<CompositeTransformation>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return transformation.IsAttached;
        }

        static IntPtr id_isAttached;

        public virtual bool IsAttached
        {
            [Register("isAttached", "()Z", "GetIsAttachedHandler")]
            get
            {
                // The method ID is cached on the first call for the exact-type path.
                if (id_isAttached == IntPtr.Zero)
                    id_isAttached = JNIEnv.GetMethodID(class_ref, "isAttached", "()Z");

                // Example: a plain CompositeTransformation makes a virtual isAttached call. A C#
                // subclass that overrides IsAttached and calls base gets the non-virtual call on
                // this class, because a virtual call would come back through n_IsAttached to the
                // override.
                if (GetType() == ThresholdType)
                    return JNIEnv.CallBooleanMethod(Handle, id_isAttached);
                // The non-virtual path looks up the method ID on ThresholdClass on every call
                // instead of using id_isAttached.
                return JNIEnv.CallNonvirtualBooleanMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "isAttached", "()Z"));
            }
        }

        static Delegate cb_attachTo_Lcom_scichart_core_IServiceContainer_;

        static Delegate GetAttachTo_Lcom_scichart_core_IServiceContainer_Handler()
        {
            if (cb_attachTo_Lcom_scichart_core_IServiceContainer_ == null)
                cb_attachTo_Lcom_scichart_core_IServiceContainer_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_AttachTo_Lcom_scichart_core_IServiceContainer_);
            return cb_attachTo_Lcom_scichart_core_IServiceContainer_;
        }

        static void n_AttachTo_Lcom_scichart_core_IServiceContainer_(IntPtr jnienv, IntPtr native__this, IntPtr native_services)
        {
            var transformation = Java.Lang.Object.GetObject<CompositeTransformation>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The Java service container argument is wrapped as a managed IServiceContainer, also
            // without taking ownership, before it reaches the virtual AttachTo.
            var services = Java.Lang.Object.GetObject<SciChart.Core.IServiceContainer>(native_services, JniHandleOwnership.DoNotTransfer);
            transformation.AttachTo(services);
        }

        static IntPtr id_attachTo_Lcom_scichart_core_IServiceContainer_;

        [Register("attachTo", "(Lcom/scichart/core/IServiceContainer;)V", "GetAttachTo_Lcom_scichart_core_IServiceContainer_Handler")]
        public virtual unsafe void AttachTo(SciChart.Core.IServiceContainer services)
        {
            // Cached so repeated attach calls skip the JNI method lookup.
            if (id_attachTo_Lcom_scichart_core_IServiceContainer_ == IntPtr.Zero)
                id_attachTo_Lcom_scichart_core_IServiceContainer_ = JNIEnv.GetMethodID(class_ref, "attachTo", "(Lcom/scichart/core/IServiceContainer;)V");

            JValue* args = stackalloc JValue[1];
            // The JValue carries the services object's Java reference as the only argument.
            args[0] = new JValue(services);
            // Same dispatch rule as IsAttached: the exact type calls attachTo virtually, and a
            // subclass calls this class's attachTo directly.
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_attachTo_Lcom_scichart_core_IServiceContainer_, args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "attachTo", "(Lcom/scichart/core/IServiceContainer;)V"), args);
        }

        static Delegate cb_detach;

        static Delegate GetDetachHandler()
        {
            if (cb_detach == null)
                cb_detach = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_Detach);
            return cb_detach;
        }

        static void n_Detach(IntPtr jnienv, IntPtr native__this)
        {
            // Java's detach arrives here and is forwarded to the virtual Detach, so a C# override
            // sees the call.
            var transformation = Java.Lang.Object.GetObject<CompositeTransformation>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            transformation.Detach();
        }

        static IntPtr id_detach;

        [Register("detach", "()V", "GetDetachHandler")]
        public virtual void Detach()
        {
            if (id_detach == IntPtr.Zero)
                id_detach = JNIEnv.GetMethodID(class_ref, "detach", "()V");

            // For a subclass whose Detach override calls base, the non-virtual call keeps the
            // chain from re-entering that override.
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_detach);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "detach", "()V"));
        }

        static Delegate cb_onAnimationEnd;

        static Delegate GetOnAnimationEndHandler()
        {
            if (cb_onAnimationEnd == null)
                cb_onAnimationEnd = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_OnAnimationEnd);
            return cb_onAnimationEnd;
        }

        static void n_OnAnimationEnd(IntPtr jnienv, IntPtr native__this)
        {
            // Forwards Java's onAnimationEnd to the virtual managed method on the matching
            // wrapper.
            var transformation = Java.Lang.Object.GetObject<CompositeTransformation>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            transformation.OnAnimationEnd();
        }

        static IntPtr id_onAnimationEnd;

        [Register("onAnimationEnd", "()V", "GetOnAnimationEndHandler")]
        public virtual void OnAnimationEnd()
        {
            if (id_onAnimationEnd == IntPtr.Zero)
                id_onAnimationEnd = JNIEnv.GetMethodID(class_ref, "onAnimationEnd", "()V");

            // The exact type lets Java pick the implementation; a subclass runs this class's
            // onAnimationEnd directly.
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
            // The float from Java is passed through unchanged to the managed OnAnimationStart.
            var transformation = Java.Lang.Object.GetObject<CompositeTransformation>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            transformation.OnAnimationStart(initialValue);
        }

        static IntPtr id_onAnimationStart_F;

        [Register("onAnimationStart", "(F)V", "GetOnAnimationStart_FHandler")]
        public virtual unsafe void OnAnimationStart(float initialValue)
        {
            if (id_onAnimationStart_F == IntPtr.Zero)
                id_onAnimationStart_F = JNIEnv.GetMethodID(class_ref, "onAnimationStart", "(F)V");

            JValue* args = stackalloc JValue[1];
            // Example: OnAnimationStart(0.25f) sends 0.25 as the single float argument of
            // onAnimationStart(F)V.
            args[0] = new JValue(initialValue);
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_onAnimationStart_F, args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "onAnimationStart", "(F)V"), args);
        }

        static Delegate cb_onRenderPassDataChanged;

        static Delegate GetOnRenderPassDataChangedHandler()
        {
            if (cb_onRenderPassDataChanged == null)
                cb_onRenderPassDataChanged = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_OnRenderPassDataChanged);
            return cb_onRenderPassDataChanged;
        }

        static void n_OnRenderPassDataChanged(IntPtr jnienv, IntPtr native__this)
        {
            // Java's onRenderPassDataChanged reaches the virtual managed method through this
            // callback.
            var transformation = Java.Lang.Object.GetObject<CompositeTransformation>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            transformation.OnRenderPassDataChanged();
        }

        static IntPtr id_onRenderPassDataChanged;

        [Register("onRenderPassDataChanged", "()V", "GetOnRenderPassDataChangedHandler")]
        public virtual void OnRenderPassDataChanged()
        {
            if (id_onRenderPassDataChanged == IntPtr.Zero)
                id_onRenderPassDataChanged = JNIEnv.GetMethodID(class_ref, "onRenderPassDataChanged", "()V");

            // Takes no arguments, so both paths call Java without an argument array.
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_onRenderPassDataChanged);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "onRenderPassDataChanged", "()V"));
        }

        /// <summary>
        /// Unlike the base transformation class, setCurrentProgress here has a connector, so Java
        /// calls can reach a C# override.
        /// </summary>
        static Delegate cb_setCurrentProgress_F;

        static Delegate GetSetCurrentProgress_FHandler()
        {
            if (cb_setCurrentProgress_F == null)
                cb_setCurrentProgress_F = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, float>)n_SetCurrentProgress_F);
            return cb_setCurrentProgress_F;
        }

        static void n_SetCurrentProgress_F(IntPtr jnienv, IntPtr native__this, float currentProgress)
        {
            // The progress float is forwarded as received to the managed SetCurrentProgress.
            var transformation = Java.Lang.Object.GetObject<CompositeTransformation>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            transformation.SetCurrentProgress(currentProgress);
        }

        static IntPtr id_setCurrentProgress_F;

        [Register("setCurrentProgress", "(F)V", "GetSetCurrentProgress_FHandler")]
        public virtual unsafe void SetCurrentProgress(float currentProgress)
        {
            if (id_setCurrentProgress_F == IntPtr.Zero)
                id_setCurrentProgress_F = JNIEnv.GetMethodID(class_ref, "setCurrentProgress", "(F)V");

            JValue* args = stackalloc JValue[1];
            // Example: SetCurrentProgress(0.5f) passes 0.5 as the one float argument on either
            // dispatch path.
            args[0] = new JValue(currentProgress);
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_setCurrentProgress_F, args);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setCurrentProgress", "(F)V"), args);
        }

        static Delegate cb_transform;

        static Delegate GetTransformHandler()
        {
            if (cb_transform == null)
                cb_transform = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_Transform);
            return cb_transform;
        }

        static void n_Transform(IntPtr jnienv, IntPtr native__this)
        {
            // Java's transform call is routed to the virtual Transform, so an override can replace
            // or extend it.
            var transformation = Java.Lang.Object.GetObject<CompositeTransformation>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            transformation.Transform();
        }

        static IntPtr id_transform;

        [Register("transform", "()V", "GetTransformHandler")]
        public virtual void Transform()
        {
            if (id_transform == IntPtr.Zero)
                id_transform = JNIEnv.GetMethodID(class_ref, "transform", "()V");

            // Transform returns nothing, so its whole effect is whatever the chosen Java transform
            // method does to the Java object.
            if (GetType() == ThresholdType)
                JNIEnv.CallVoidMethod(Handle, id_transform);
            else
                JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "transform", "()V"));
        }
    }
}
