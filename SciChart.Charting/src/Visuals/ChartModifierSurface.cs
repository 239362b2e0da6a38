/*
 * Wraps a Java chart modifier surface view so managed code can create it, read its layout size and
 * rectangle, and drive its layoutArea call through JNI. Each constructor starts with no handle and
 * builds a Java peer only if none is attached yet. It creates that peer either from the subclass's
 * own registered Java type or through a constructor ID cached on first use. Method IDs are looked
 * up once and kept in static fields shared by all instances. LayoutArea works in both directions:
 * managed calls go to Java, and Java calls reach managed overrides through n_LayoutArea_IIII.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using SciChart.Charting.LayoutManagers;
using SciChart.Charting.Visuals.Layout;
using SciChart.Core.Framework;

namespace SciChart.Charting.Visuals
{
    [Register("com/scichart/charting/visuals/ChartModifierSurface", DoNotGenerateAcw = true)]
    public class ChartModifierSurface : CanvasViewContainer, IChartModifierSurface, ILayoutable, IHitTestable, IViewContainer, ICleanable, IView, IContextProvider
    {
        /// <summary>
        /// JNI class handle, filled in by FindClass the first time class_ref is read and shared by
        /// every instance.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Constructor method IDs, one per Java constructor signature, each left at zero until the
        /// matching constructor first needs it.
        /// </summary>
        static IntPtr id_ctor_Landroid_content_Context_;
        static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
        static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I;
        /// <summary>
        /// Method IDs for the three layout getters, each resolved on its first read.
        /// </summary>
        static IntPtr id_getLayoutHeight;
        static IntPtr id_getLayoutRect;
        static IntPtr id_getLayoutWidth;
        /// <summary>
        /// Delegate handed to the runtime for Java calls to layoutArea, built once by
        /// GetLayoutArea_IIIIHandler.
        /// </summary>
        static Delegate cb_layoutArea_IIII;
        static IntPtr id_layoutArea_IIII;

        /// <summary>
        /// Passing the field by ref means the class is looked up on the first read and the stored
        /// handle is returned afterwards.
        /// </summary>
        internal static IntPtr class_ref => JNIEnv.FindClass("com/scichart/charting/visuals/ChartModifierSurface", ref java_class_handle);

        /// <summary>
        /// These tell the base Java.Lang.Object which Java class and managed type mark this
        /// wrapper, and LayoutArea compares against them to choose virtual or nonvirtual dispatch.
        /// </summary>
        protected override IntPtr ThresholdClass => class_ref;

        protected override Type ThresholdType => typeof(ChartModifierSurface);

        /// <summary>
        /// Used when the runtime wraps an existing Java object; the transfer value decides whether
        /// this wrapper takes over the reference.
        /// </summary>
        protected ChartModifierSurface(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        [Register(".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe ChartModifierSurface(Context context) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means a Java peer already exists, so no second Java instance is
            // made.
            if (Handle != IntPtr.Zero) return;
            // The argument array lives on the stack and is only valid during the JNI calls below.
            JValue* __args = stackalloc JValue[1];
            __args[0] = new JValue(context);
            // For a managed subclass, the Java object is created from the subclass's registered
            // type found through GetType(), so its overrides stay reachable from Java; the cached
            // base ID would build the base class instead.
            if (GetType() != typeof(ChartModifierSurface))
            {
                SetHandle(JNIEnv.StartCreateInstance(GetType(), "(Landroid/content/Context;)V", __args), JniHandleOwnership.TransferLocalRef);
                // FinishCreateInstance runs the Java constructor on the object that
                // StartCreateInstance allocated, so the two calls must stay in this order.
                JNIEnv.FinishCreateInstance(Handle, "(Landroid/content/Context;)V", __args);
                return;
            }
            // Only the exact base type reaches here, so the constructor ID is looked up once and
            // then reused.
            if (id_ctor_Landroid_content_Context_ == IntPtr.Zero) id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID(class_ref, "<init>", "(Landroid/content/Context;)V");
            SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Landroid_content_Context_, __args);
        }

        [Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
        public unsafe ChartModifierSurface(Context context, IAttributeSet attrs) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Follows the same construction path as the one-argument constructor, with the
            // attribute set passed as the second JNI argument.
            if (Handle != IntPtr.Zero) return;
            JValue* __args = stackalloc JValue[2];
            __args[0] = new JValue(context);
            __args[1] = new JValue(attrs);
            if (GetType() != typeof(ChartModifierSurface))
            {
                SetHandle(JNIEnv.StartCreateInstance(GetType(), "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;)V", __args);
                return;
            }
            if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero) id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID(class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;)V");
            SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, __args);
        }

        [Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
        public unsafe ChartModifierSurface(Context context, IAttributeSet attrs, int defStyleAttr) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero) return;
            JValue* __args = stackalloc JValue[3];
            __args[0] = new JValue(context);
            __args[1] = new JValue(attrs);
            // defStyleAttr goes last as a Java int, matching the order in the signature string.
            __args[2] = new JValue(defStyleAttr);
            if (GetType() != typeof(ChartModifierSurface))
            {
                SetHandle(JNIEnv.StartCreateInstance(GetType(), "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", __args), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", __args);
                return;
            }
            if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I == IntPtr.Zero) id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I = JNIEnv.GetMethodID(class_ref, "<init>", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V");
            SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, __args), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I, __args);
        }

        /// <summary>
        /// Returned by the Java object's getLayoutHeight on every read, with nothing cached on the
        /// managed side.
        /// </summary>
        public int LayoutHeight
        {
            [Register("getLayoutHeight", "()I", "")]
            get
            {
                if (id_getLayoutHeight == IntPtr.Zero) id_getLayoutHeight = JNIEnv.GetMethodID(class_ref, "getLayoutHeight", "()I");
                return JNIEnv.CallIntMethod(Handle, id_getLayoutHeight);
            }
        }

        public Rect LayoutRect
        {
            [Register("getLayoutRect", "()Landroid/graphics/Rect;", "")]
            get
            {
                if (id_getLayoutRect == IntPtr.Zero) id_getLayoutRect = JNIEnv.GetMethodID(class_ref, "getLayoutRect", "()Landroid/graphics/Rect;");
                // The returned local reference is wrapped with TransferLocalRef, so the managed
                // Rect takes ownership of it.
                return global::Java.Lang.Object.GetObject<Rect>(JNIEnv.CallObjectMethod(Handle, id_getLayoutRect), JniHandleOwnership.TransferLocalRef);
            }
        }

        public int LayoutWidth
        {
            [Register("getLayoutWidth", "()I", "")]
            get
            {
                if (id_getLayoutWidth == IntPtr.Zero) id_getLayoutWidth = JNIEnv.GetMethodID(class_ref, "getLayoutWidth", "()I");
                return JNIEnv.CallIntMethod(Handle, id_getLayoutWidth);
            }
        }

        /// <summary>
        /// Named as the connector in LayoutArea's Register attribute; the delegate is made once and
        /// kept in a static field for later Java calls.
        /// </summary>
        static Delegate GetLayoutArea_IIIIHandler()
        {
            if (cb_layoutArea_IIII == null) cb_layoutArea_IIII = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int, int, int, int>(n_LayoutArea_IIII));
            return cb_layoutArea_IIII;
        }

        static void n_LayoutArea_IIII(IntPtr jnienv, IntPtr native__this, int left, int top, int right, int bottom)
        {
            // Finds the managed wrapper without taking over the Java reference and calls the
            // virtual LayoutArea, so a managed override runs when Java invokes layoutArea.
            global::Java.Lang.Object.GetObject<ChartModifierSurface>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).LayoutArea(left, top, right, bottom);
        }

        [Register("layoutArea", "(IIII)V", "GetLayoutArea_IIIIHandler")]
        public virtual unsafe void LayoutArea(int left, int top, int right, int bottom)
        {
            if (id_layoutArea_IIII == IntPtr.Zero) id_layoutArea_IIII = JNIEnv.GetMethodID(class_ref, "layoutArea", "(IIII)V");
            JValue* __args = stackalloc JValue[4];
            __args[0] = new JValue(left);
            __args[1] = new JValue(top);
            __args[2] = new JValue(right);
            __args[3] = new JValue(bottom);
            // For the exact type, a normal virtual call is enough. For a managed subclass, a
            // virtual call could re-enter the managed override, so the Java base method is called
            // nonvirtually. For example, an override that calls base.LayoutArea ends up in the
            // Java implementation.
            if (GetType() == ThresholdType)
            {
                JNIEnv.CallVoidMethod(Handle, id_layoutArea_IIII, __args);
                return;
            }
            // This method ID is looked up again on every call rather than cached.
            JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "layoutArea", "(IIII)V"), __args);
        }

        /// <summary>
        /// These explicit interface members forward IView and IContextProvider to the values
        /// inherited from the Android view.
        /// </summary>
        int IView.Height => base.Height;

        int IView.Width => base.Width;

        Context IContextProvider.Context => base.Context;
    }
}
