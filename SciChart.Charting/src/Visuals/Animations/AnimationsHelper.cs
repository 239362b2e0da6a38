/*
 * Exposes two static factories for a Java animation helper through JNI, so managed code can get an
 * Android Animator for a renderable series. Each factory looks up its Java static method once and
 * caches the method ID in a static field. It then copies the float values into a new Java array,
 * calls the method on the shared class reference, and wraps the returned local reference as a
 * managed Animator. Afterwards the Java array is copied back into the caller's array and its local
 * reference is released. The builder classes in this namespace call these factories from their
 * Build methods.
 */
using System;
using Android.Animation;
using Android.Runtime;
using Java.Lang;
using SciChart.Charting.Visuals.RenderableSeries;

namespace SciChart.Charting.Visuals.Animations
{
    [Register("com/scichart/charting/visuals/animations/AnimationsHelper", DoNotGenerateAcw=true)]
    public class AnimationsHelper : global::Java.Lang.Object
    {
        /// <summary>
        /// Cached Java class reference; it starts as zero and is filled by the first read of
        /// class_ref.
        /// </summary>
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref
        {
            get {
                // FindClass takes the handle by ref, so the class is looked up once and the stored
                // handle is returned on later reads.
                return JNIEnv.FindClass ("com/scichart/charting/visuals/animations/AnimationsHelper", ref java_class_handle);
            }
        }

        /// <summary>
        /// This and ThresholdType tell the Java.Lang.Object base which Java class and which managed
        /// type this wrapper binds.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return typeof (AnimationsHelper); }
        }

        /// <summary>
        /// Wraps an existing Java object; transfer tells the base whether to take over the given
        /// reference or leave it with the caller.
        /// </summary>
        protected AnimationsHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Method ID of the Java no-argument constructor; it is looked up on the first direct
        /// construction.
        /// </summary>
        static IntPtr id_ctor;
        [Register (".ctor", "()V", "")]
        public AnimationsHelper ()
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle that is already set means a Java peer exists, so no second Java instance is
            // created.
            if (Handle != IntPtr.Zero)
                return;

            // For a managed subclass, the Java instance is created from the subclass's own type,
            // so its Java counterpart is instantiated rather than the plain helper class.
            if (GetType () != typeof (AnimationsHelper)) {
                SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, "()V");
                return;
            }

            // Direct instances call the Java constructor by its cached method ID.
            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
            SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor),
                    JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
        }

        /// <summary>
        /// Cached JNI method ID for the Java static createAnimator; it stays zero until the first
        /// CreateAnimator call looks it up.
        /// </summary>
        static IntPtr id_createAnimator_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_Lcom_scichart_charting_visuals_animations_IRenderPassDataTransformation_JJLandroid_animation_TimeInterpolator_Landroid_animation_TypeEvaluator_arrayF;
        /// <summary>
        /// Passes every argument to the Java createAnimator in declared order: the two long values
        /// go as JNI longs and values goes as a Java float array.
        /// </summary>
        [Register ("createAnimator", "(Lcom/scichart/charting/visuals/renderableSeries/IRenderableSeries;Lcom/scichart/charting/visuals/animations/IRenderPassDataTransformation;JJLandroid/animation/TimeInterpolator;Landroid/animation/TypeEvaluator;[F)Landroid/animation/Animator;", "")]
        public static unsafe global::Android.Animation.Animator CreateAnimator (global::SciChart.Charting.Visuals.RenderableSeries.IRenderableSeries rsToAnimate, global::SciChart.Charting.Visuals.Animations.IRenderPassDataTransformation transformation, long duration, long startDelay, global::Android.Animation.ITimeInterpolator interpolator, global::Android.Animation.ITypeEvaluator evaluator, params float[] values)
        {
            if (id_createAnimator_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_Lcom_scichart_charting_visuals_animations_IRenderPassDataTransformation_JJLandroid_animation_TimeInterpolator_Landroid_animation_TypeEvaluator_arrayF == IntPtr.Zero)
                id_createAnimator_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_Lcom_scichart_charting_visuals_animations_IRenderPassDataTransformation_JJLandroid_animation_TimeInterpolator_Landroid_animation_TypeEvaluator_arrayF = JNIEnv.GetStaticMethodID (class_ref, "createAnimator", "(Lcom/scichart/charting/visuals/renderableSeries/IRenderableSeries;Lcom/scichart/charting/visuals/animations/IRenderPassDataTransformation;JJLandroid/animation/TimeInterpolator;Landroid/animation/TypeEvaluator;[F)Landroid/animation/Animator;");
            // JNI needs a Java array handle, so values is first copied into a new Java float
            // array.
            IntPtr native_values = JNIEnv.NewArray (values);
            try {
                // The result arrives as a local reference; TransferLocalRef gives that reference
                // to the managed Animator wrapper.
                global::Android.Animation.Animator __ret = global::Java.Lang.Object.GetObject<global::Android.Animation.Animator> (JNIEnv.CallStaticObjectMethod  (class_ref, id_createAnimator_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_Lcom_scichart_charting_visuals_animations_IRenderPassDataTransformation_JJLandroid_animation_TimeInterpolator_Landroid_animation_TypeEvaluator_arrayF, new JValue (rsToAnimate), new JValue (transformation), new JValue (duration), new JValue (startDelay), new JValue (interpolator), new JValue (evaluator), new JValue (native_values)), JniHandleOwnership.TransferLocalRef);
                return __ret;
            } finally {
                // This runs whether the call returned or threw. Any element changes made on the
                // Java side are copied back into values, and then the temporary array's local
                // reference is released. When values is null, nothing is copied or released.
                if (values != null) {
                    JNIEnv.CopyArray (native_values, values);
                    JNIEnv.DeleteLocalRef (native_values);
                }
            }
        }

        static IntPtr id_createOpacityAnimator_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_JJLandroid_animation_TimeInterpolator_Landroid_animation_TypeEvaluator_arrayF;
        /// <summary>
        /// Uses the same marshalling as CreateAnimator but without a transformation: the series,
        /// timing, interpolator, evaluator and values go to the Java createOpacityAnimator.
        /// </summary>
        [Register ("createOpacityAnimator", "(Lcom/scichart/charting/visuals/renderableSeries/IRenderableSeries;JJLandroid/animation/TimeInterpolator;Landroid/animation/TypeEvaluator;[F)Landroid/animation/Animator;", "")]
        public static unsafe global::Android.Animation.Animator CreateOpacityAnimator (global::SciChart.Charting.Visuals.RenderableSeries.IRenderableSeries rsToAnimate, long duration, long startDelay, global::Android.Animation.ITimeInterpolator interpolator, global::Android.Animation.ITypeEvaluator evaluator, params float[] values)
        {
            if (id_createOpacityAnimator_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_JJLandroid_animation_TimeInterpolator_Landroid_animation_TypeEvaluator_arrayF == IntPtr.Zero)
                id_createOpacityAnimator_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_JJLandroid_animation_TimeInterpolator_Landroid_animation_TypeEvaluator_arrayF = JNIEnv.GetStaticMethodID (class_ref, "createOpacityAnimator", "(Lcom/scichart/charting/visuals/renderableSeries/IRenderableSeries;JJLandroid/animation/TimeInterpolator;Landroid/animation/TypeEvaluator;[F)Landroid/animation/Animator;");
            IntPtr native_values = JNIEnv.NewArray (values);
            try {
                global::Android.Animation.Animator __ret = global::Java.Lang.Object.GetObject<global::Android.Animation.Animator> (JNIEnv.CallStaticObjectMethod  (class_ref, id_createOpacityAnimator_Lcom_scichart_charting_visuals_renderableSeries_IRenderableSeries_JJLandroid_animation_TimeInterpolator_Landroid_animation_TypeEvaluator_arrayF, new JValue (rsToAnimate), new JValue (duration), new JValue (startDelay), new JValue (interpolator), new JValue (evaluator), new JValue (native_values)), JniHandleOwnership.TransferLocalRef);
                return __ret;
            } finally {
                if (values != null) {
                    JNIEnv.CopyArray (native_values, values);
                    JNIEnv.DeleteLocalRef (native_values);
                }
            }
        }

    }
}
