/*
 * Gives the abstract transformation wrapper a concrete managed type, so a Java object of that
 * class can be wrapped from an existing handle. Each overridden protected member resolves its Java
 * method ID once and then calls the wrapped object's method.
 */
using System;
using Android.Runtime;
namespace SciChart.Charting.Visuals.Animations {
  [global::Android.Runtime.RegisterAttribute ("com/scichart/charting/visuals/animations/BaseRenderPassDataTransformation", DoNotGenerateAcw=true)]
  internal class BaseRenderPassDataTransformationInvoker : global::SciChart.Charting.Visuals.Animations.BaseRenderPassDataTransformation {

    static IntPtr id_applyTransformation;
    [global::Android.Runtime.RegisterAttribute ("applyTransformation", "()V", "GetApplyTransformationHandler")]
    protected override unsafe void ApplyTransformation ()
    {
      // The ID comes from the abstract Java class, but the call is virtual, so the wrapped
      // object's own Java implementation runs.
      if (id_applyTransformation == IntPtr.Zero)
        id_applyTransformation = JNIEnv.GetMethodID (class_ref, "applyTransformation", "()V");
      JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_applyTransformation);
    }

    static IntPtr id_discardTransformation;
    [global::Android.Runtime.RegisterAttribute ("discardTransformation", "()V", "GetDiscardTransformationHandler")]
    protected override unsafe void DiscardTransformation ()
    {
      // Unlike the base class's virtual members, these overrides skip the ThresholdType check and
      // always call Java virtually.
      if (id_discardTransformation == IntPtr.Zero)
        id_discardTransformation = JNIEnv.GetMethodID (class_ref, "discardTransformation", "()V");
      JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_discardTransformation);
    }

    static IntPtr id_onInternalRenderPassDataChanged;
    [global::Android.Runtime.RegisterAttribute ("onInternalRenderPassDataChanged", "()V", "GetOnInternalRenderPassDataChangedHandler")]
    protected override unsafe void OnInternalRenderPassDataChanged ()
    {
      if (id_onInternalRenderPassDataChanged == IntPtr.Zero)
        id_onInternalRenderPassDataChanged = JNIEnv.GetMethodID (class_ref, "onInternalRenderPassDataChanged", "()V");
      JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onInternalRenderPassDataChanged);
    }

    static IntPtr id_saveOriginalData;
    [global::Android.Runtime.RegisterAttribute ("saveOriginalData", "()V", "GetSaveOriginalDataHandler")]
    protected override unsafe void SaveOriginalData ()
    {
      if (id_saveOriginalData == IntPtr.Zero)
        id_saveOriginalData = JNIEnv.GetMethodID (class_ref, "saveOriginalData", "()V");
      JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_saveOriginalData);
    }
    /// <summary>
    /// The only constructor: it wraps a handle that already exists and never creates a Java object.
    /// </summary>
    public BaseRenderPassDataTransformationInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}
  
    /// <summary>
    /// Returning this type makes GetType() equal ThresholdType in the inherited members such as
    /// OnAnimationEnd, so they call Java virtually. Otherwise they would take the non-virtual path
    /// and run the base Java class's code instead of the wrapped object's.
    /// </summary>
    protected override global::System.Type ThresholdType {
      get { return typeof (BaseRenderPassDataTransformationInvoker); }
    }

  }
}
