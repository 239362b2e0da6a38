/*
 * Lets C# code act as, or call into, a Java formatter that produces label text for pie segments.
 * Calls from C# go through JNI field and method IDs that are looked up once and cached in static
 * fields. Calls from Java arrive through the static n_ callbacks, which find the managed wrapper
 * for the Java object and run the C# member. AttachTo and Detach forward to the Java
 * implementation, the RenderableSeries property reads and writes the Java field directly, and
 * FormatLabel turns the char sequence from FormatLabelFormatted into a string. The internal
 * invoker subclass implements FormatLabelFormatted by calling the Java method, for Java objects
 * that have no managed subclass.
 */
using Android.Runtime;
using SciChart.Core.Framework;
using System;

namespace SciChart.Charting.Visuals.RenderableSeries {
	[Register ("com/scichart/charting/visuals/renderableSeries/PieSegmentLabelFormatterBase", DoNotGenerateAcw=true)]
	public abstract class PieSegmentLabelFormatterBase : Java.Lang.Object, IPieSegmentLabelFormatter, IAttachable, IJavaObject, global::System.IDisposable {

		/// <summary>
		/// Zero means the field ID has not been looked up yet; the property's getter and setter
		/// both fill it on first use.
		/// </summary>
		static IntPtr id_renderableSeries_jfieldId;
		/// <summary>
		/// JNIEnv.FindClass writes the class reference here through ref, so later reads of
		/// class_ref reuse it instead of searching again.
		/// </summary>
		internal static IntPtr java_class_handle;
		static IntPtr id_isAttached;

		[Register ("renderableSeries")]
		protected SciChart.Charting.Visuals.RenderableSeries.IPieRenderableSeries RenderableSeries {
			get {
				if (id_renderableSeries_jfieldId == IntPtr.Zero)
					id_renderableSeries_jfieldId = JNIEnv.GetFieldID (class_ref, "renderableSeries", "Lcom/scichart/charting/visuals/renderableSeries/IPieRenderableSeries;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, id_renderableSeries_jfieldId);
				// TransferLocalRef hands the local reference from GetObjectField to the returned
				// wrapper, so it is not deleted here.
				return global::Java.Lang.Object.GetObject<SciChart.Charting.Visuals.RenderableSeries.IPieRenderableSeries> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_renderableSeries_jfieldId == IntPtr.Zero)
					id_renderableSeries_jfieldId = JNIEnv.GetFieldID (class_ref, "renderableSeries", "Lcom/scichart/charting/visuals/renderableSeries/IPieRenderableSeries;");
				// This local reference exists only for the SetField call and is deleted in
				// finally, even when setting the field throws.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, id_renderableSeries_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/visuals/renderableSeries/PieSegmentLabelFormatterBase", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType decide, in AttachTo and Detach, whether a call can
		/// dispatch virtually or must target this Java class directly.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PieSegmentLabelFormatterBase); }
		}

		/// <summary>
		/// Used to wrap a Java object that already exists, for example when a callback from Java
		/// needs a managed instance.
		/// </summary>
		protected PieSegmentLabelFormatterBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public PieSegmentLabelFormatterBase () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already being set means the Java peer exists, so no second Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java object is built from the subclass's own Java type,
			// so Java calls to overridden methods reach the C# overrides.
			if (GetType () != typeof (PieSegmentLabelFormatterBase)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		public bool IsAttached {
			[Register ("isAttached", "()Z", "")]
			get {
				if (id_isAttached == IntPtr.Zero)
					id_isAttached = JNIEnv.GetMethodID (class_ref, "isAttached", "()Z");
				// The attached state lives only on the Java side and is asked for on every read.
				return JNIEnv.CallBooleanMethod (Handle, id_isAttached);
			}
		}

		static Delegate cb_attachTo_Lcom_scichart_core_IServiceContainer_;
#pragma warning disable 0169
		/// <summary>
		/// The runtime calls this to get the delegate it registers for Java's attachTo; the
		/// delegate is created once and then cached.
		/// </summary>
		static Delegate GetAttachTo_Lcom_scichart_core_IServiceContainer_Handler ()
		{
			if (cb_attachTo_Lcom_scichart_core_IServiceContainer_ == null)
				cb_attachTo_Lcom_scichart_core_IServiceContainer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AttachTo_Lcom_scichart_core_IServiceContainer_);
			return cb_attachTo_Lcom_scichart_core_IServiceContainer_;
		}

		/// <summary>
		/// Entry point from Java. DoNotTransfer is used because the incoming references belong to
		/// the JNI call frame.
		/// </summary>
		static void n_AttachTo_Lcom_scichart_core_IServiceContainer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_services)
		{
			SciChart.Charting.Visuals.RenderableSeries.PieSegmentLabelFormatterBase __this = global::Java.Lang.Object.GetObject<SciChart.Charting.Visuals.RenderableSeries.PieSegmentLabelFormatterBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			SciChart.Core.IServiceContainer services = global::Java.Lang.Object.GetObject<SciChart.Core.IServiceContainer> (native_services, JniHandleOwnership.DoNotTransfer);
			__this.AttachTo (services);
		}
#pragma warning restore 0169

		static IntPtr id_attachTo_Lcom_scichart_core_IServiceContainer_;
		[Register ("attachTo", "(Lcom/scichart/core/IServiceContainer;)V", "GetAttachTo_Lcom_scichart_core_IServiceContainer_Handler")]
		public virtual void AttachTo (SciChart.Core.IServiceContainer services)
		{
			if (id_attachTo_Lcom_scichart_core_IServiceContainer_ == IntPtr.Zero)
				id_attachTo_Lcom_scichart_core_IServiceContainer_ = JNIEnv.GetMethodID (class_ref, "attachTo", "(Lcom/scichart/core/IServiceContainer;)V");
			unsafe {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (services);
				// When the runtime type is the threshold type, a normal virtual call is made. For
				// a managed subclass, a virtual call would dispatch back into its C# override and
				// loop, so the Java base method is called nonvirtually.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_attachTo_Lcom_scichart_core_IServiceContainer_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "attachTo", "(Lcom/scichart/core/IServiceContainer;)V"), __args);
			}
		}

		static Delegate cb_detach;
#pragma warning disable 0169
		static Delegate GetDetachHandler ()
		{
			if (cb_detach == null)
				cb_detach = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Detach);
			return cb_detach;
		}

		static void n_Detach (IntPtr jnienv, IntPtr native__this)
		{
			SciChart.Charting.Visuals.RenderableSeries.PieSegmentLabelFormatterBase __this = global::Java.Lang.Object.GetObject<SciChart.Charting.Visuals.RenderableSeries.PieSegmentLabelFormatterBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Detach ();
		}
#pragma warning restore 0169

		static IntPtr id_detach;
		[Register ("detach", "()V", "GetDetachHandler")]
		public virtual void Detach ()
		{
			if (id_detach == IntPtr.Zero)
				id_detach = JNIEnv.GetMethodID (class_ref, "detach", "()V");
			// Uses the same virtual or nonvirtual choice as AttachTo, so an override of Detach
			// that calls base does not re-enter itself.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_detach);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "detach", "()V"));
		}

		static Delegate cb_formatLabel_Lcom_scichart_charting_visuals_renderableSeries_IPieSegment_;
#pragma warning disable 0169
		static Delegate GetFormatLabel_Lcom_scichart_charting_visuals_renderableSeries_IPieSegment_Handler ()
		{
			if (cb_formatLabel_Lcom_scichart_charting_visuals_renderableSeries_IPieSegment_ == null)
				cb_formatLabel_Lcom_scichart_charting_visuals_renderableSeries_IPieSegment_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_FormatLabel_Lcom_scichart_charting_visuals_renderableSeries_IPieSegment_);
			return cb_formatLabel_Lcom_scichart_charting_visuals_renderableSeries_IPieSegment_;
		}

		/// <summary>
		/// Java calls this when it formats a label; the managed result is converted to a new local
		/// JNI handle that is returned to Java.
		/// </summary>
		static IntPtr n_FormatLabel_Lcom_scichart_charting_visuals_renderableSeries_IPieSegment_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pieSegment)
		{
			SciChart.Charting.Visuals.RenderableSeries.PieSegmentLabelFormatterBase __this = global::Java.Lang.Object.GetObject<SciChart.Charting.Visuals.RenderableSeries.PieSegmentLabelFormatterBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			SciChart.Charting.Visuals.RenderableSeries.IPieSegment pieSegment = global::Java.Lang.Object.GetObject<SciChart.Charting.Visuals.RenderableSeries.IPieSegment> (native_pieSegment, JniHandleOwnership.DoNotTransfer);
			return CharSequence.ToLocalJniHandle (__this.FormatLabelFormatted (pieSegment));
		}
#pragma warning restore 0169

		[Register ("formatLabel", "(Lcom/scichart/charting/visuals/renderableSeries/IPieSegment;)Ljava/lang/CharSequence;", "GetFormatLabel_Lcom_scichart_charting_visuals_renderableSeries_IPieSegment_Handler")]
		public abstract Java.Lang.ICharSequence FormatLabelFormatted (SciChart.Charting.Visuals.RenderableSeries.IPieSegment pieSegment);

		/// <summary>
		/// String form of FormatLabelFormatted; a null char sequence gives a null string through
		/// the ?. operator.
		/// </summary>
		public string FormatLabel (SciChart.Charting.Visuals.RenderableSeries.IPieSegment pieSegment)
		{
			return FormatLabelFormatted (pieSegment)?.ToString ();
		}

		/// <summary>
		/// Cached method ID of the Java no-argument constructor, filled on first use in the public
		/// constructor.
		/// </summary>
		static IntPtr id_ctor;
	}

	[global::Android.Runtime.Register ("com/scichart/charting/visuals/renderableSeries/PieSegmentLabelFormatterBase", DoNotGenerateAcw=true)]
	internal class PieSegmentLabelFormatterBaseInvoker : PieSegmentLabelFormatterBase {

		public PieSegmentLabelFormatterBaseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Returning the invoker's own type makes AttachTo and Detach use ordinary virtual Java
		/// calls for these wrappers.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (PieSegmentLabelFormatterBaseInvoker); }
		}

		static IntPtr id_formatLabel_Lcom_scichart_charting_visuals_renderableSeries_IPieSegment_;
		[Register ("formatLabel", "(Lcom/scichart/charting/visuals/renderableSeries/IPieSegment;)Ljava/lang/CharSequence;", "GetFormatLabel_Lcom_scichart_charting_visuals_renderableSeries_IPieSegment_Handler")]
		public override unsafe Java.Lang.ICharSequence FormatLabelFormatted (SciChart.Charting.Visuals.RenderableSeries.IPieSegment pieSegment)
		{
			if (id_formatLabel_Lcom_scichart_charting_visuals_renderableSeries_IPieSegment_ == IntPtr.Zero)
				id_formatLabel_Lcom_scichart_charting_visuals_renderableSeries_IPieSegment_ = JNIEnv.GetMethodID (class_ref, "formatLabel", "(Lcom/scichart/charting/visuals/renderableSeries/IPieSegment;)Ljava/lang/CharSequence;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (pieSegment);
			// The Java result is wrapped with TransferLocalRef so the wrapper takes over the local
			// reference; a null Java result comes back as null.
			return global::Java.Lang.Object.GetObject<Java.Lang.ICharSequence> (JNIEnv.CallObjectMethod (Handle, id_formatLabel_Lcom_scichart_charting_visuals_renderableSeries_IPieSegment_, __args), JniHandleOwnership.TransferLocalRef);
		}
	}

}
