/*
 * Wraps a Java label-formatter class through JNI so C# code can create it and call its
 * label-formatting and axis-update methods, and so Java can call back into C# overrides. Each
 * constructor creates the Java instance and stores its handle. Each method looks up its JNI method
 * ID once, caches it in a static field, and passes arguments in a stack-allocated JValue array.
 * Java calls back through static n_ methods, which reach it as delegates from the handler methods
 * named in the Register attributes. Those methods turn handles back into the managed object and
 * forward to the virtual members.
 */
using System;
using Android.Runtime;

namespace SciChart.Charting.Numerics.LabelProviders
{
	[Register ("com/scichart/charting/numerics/labelProviders/TradeChartAxisLabelFormatter", DoNotGenerateAcw = true)]
	public class TradeChartAxisLabelFormatter : Java.Lang.Object, ILabelFormatter
	{
		/// <summary>
		/// Filled by JNIEnv.FindClass through the ref parameter, so the Java class lookup happens
		/// once and later reads reuse the stored reference.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref
		{
			get
			{
				return JNIEnv.FindClass("com/scichart/charting/numerics/labelProviders/TradeChartAxisLabelFormatter", ref TradeChartAxisLabelFormatter.java_class_handle);
			}
		}
		/// <summary>
		/// ThresholdClass and ThresholdType let the method wrappers detect a call made on a managed
		/// subclass, which must then target this class's Java implementation non-virtually.
		/// </summary>
		protected override IntPtr ThresholdClass
		{
			get
			{
				return TradeChartAxisLabelFormatter.class_ref;
			}
		}
		protected override global::System.Type ThresholdType
		{
			get
			{
				return typeof(TradeChartAxisLabelFormatter);
			}
		}
		/// <summary>
		/// Used when an existing Java object is wrapped; transfer states whether this wrapper takes
		/// ownership of javaReference.
		/// </summary>
		protected TradeChartAxisLabelFormatter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}
		static IntPtr id_ctor;

		[Register (".ctor", "()V", "")]
		public unsafe TradeChartAxisLabelFormatter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the Java instance already exists, for example when Java
			// created it and the wrapper is being built around it, so a second instance must not
			// be created.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// For a C# subclass, the Java instance is created from the subclass type so that
				// Java-side calls can reach its overrides; only the exact type uses the cached
				// base constructor ID below.
				if (GetType () != typeof (TradeChartAxisLabelFormatter)) {
					SetHandle (
							Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The constructor ID is resolved on first use and reused by every later
				// construction.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_ctor_Ljava_util_Locale_Ljava_util_TimeZone_;

		[Register (".ctor", "(Ljava/util/Locale;Ljava/util/TimeZone;)V", "")]
		public unsafe TradeChartAxisLabelFormatter (global::Java.Util.Locale locale, global::Java.Util.TimeZone timeZone) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The two slots follow the order of the JNI signature "(Locale;TimeZone)", and
				// each is passed to Java as an object reference.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (locale);
				__args [1] = new JValue (timeZone);
				if (GetType () != typeof (TradeChartAxisLabelFormatter)) {
					SetHandle (
							Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Ljava/util/Locale;Ljava/util/TimeZone;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Ljava/util/Locale;Ljava/util/TimeZone;)V", __args);
					return;
				}

				if (id_ctor_Ljava_util_Locale_Ljava_util_TimeZone_ == IntPtr.Zero)
					id_ctor_Ljava_util_Locale_Ljava_util_TimeZone_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/util/Locale;Ljava/util/TimeZone;)V");
				SetHandle (
						Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_util_Locale_Ljava_util_TimeZone_, __args),
						JniHandleOwnership.TransferLocalRef);
				Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_util_Locale_Ljava_util_TimeZone_, __args);
			} finally {
			}
		}

		static Delegate cb_formatCursorLabel_D;
		#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate Java invokes for formatCursorLabel only on the first request, then
		/// returns the same cached instance on later calls.
		/// </summary>
		static Delegate GetFormatCursorLabel_DHandler ()
		{
			if (cb_formatCursorLabel_D == null)
				cb_formatCursorLabel_D = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, IntPtr>) n_FormatCursorLabel_D);
			return cb_formatCursorLabel_D;
		}

		/// <summary>
		/// Java entry point: finds the managed wrapper for the handle without taking ownership. It
		/// calls the virtual method so C# overrides run, then hands the result back as a local JNI
		/// handle.
		/// </summary>
		static IntPtr n_FormatCursorLabel_D (IntPtr jnienv, IntPtr native__this, double dataValue)
		{
			TradeChartAxisLabelFormatter __this = global::Java.Lang.Object.GetObject<TradeChartAxisLabelFormatter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return CharSequence.ToLocalJniHandle (__this.FormatCursorLabelFormatted (dataValue));
		}
#pragma warning restore 0169

		static IntPtr id_formatCursorLabel_D;
		[Register ("formatCursorLabel", "(D)Ljava/lang/CharSequence;", "GetFormatCursorLabel_DHandler")]
		public virtual unsafe global::Java.Lang.ICharSequence FormatCursorLabelFormatted (double dataValue)
		{
			if (id_formatCursorLabel_D == IntPtr.Zero)
				id_formatCursorLabel_D = JNIEnv.GetMethodID (class_ref, "formatCursorLabel", "(D)Ljava/lang/CharSequence;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (dataValue);

			// Exact type: an ordinary virtual Java call. Subclass: a non-virtual call on
			// ThresholdClass, so a base call from a C# override reaches the Java implementation
			// instead of coming back through n_FormatCursorLabel_D and looping.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (JNIEnv.CallObjectMethod  (Handle, id_formatCursorLabel_D, __args), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "formatCursorLabel", "(D)Ljava/lang/CharSequence;"), __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// String form of FormatCursorLabelFormatted: a null Java result stays null, and any other
		/// result is converted with ToString.
		/// </summary>
		public string FormatCursorLabel (double dataValue)
		{
			var __r = FormatCursorLabelFormatted (dataValue);
			return __r == null ? null : __r.ToString ();
		}

		static Delegate cb_formatLabel_D;
		#pragma warning disable 0169
		/// <summary>
		/// Same caching as GetFormatCursorLabel_DHandler, but it wraps n_FormatLabel_D for Java's
		/// formatLabel.
		/// </summary>
		static Delegate GetFormatLabel_DHandler ()
		{
			if (cb_formatLabel_D == null)
				cb_formatLabel_D = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double, IntPtr>) n_FormatLabel_D);
			return cb_formatLabel_D;
		}

		/// <summary>
		/// Java entry point for formatLabel. It resolves the wrapper without taking ownership and
		/// dispatches to the virtual FormatLabelFormatted.
		/// </summary>
		static IntPtr n_FormatLabel_D (IntPtr jnienv, IntPtr native__this, double dataValue)
		{
			TradeChartAxisLabelFormatter __this = global::Java.Lang.Object.GetObject<TradeChartAxisLabelFormatter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return CharSequence.ToLocalJniHandle (__this.FormatLabelFormatted (dataValue));
		}
#pragma warning restore 0169

		static IntPtr id_formatLabel_D;
		[Register ("formatLabel", "(D)Ljava/lang/CharSequence;", "GetFormatLabel_DHandler")]
		public virtual unsafe global::Java.Lang.ICharSequence FormatLabelFormatted (double dataValue)
		{
			if (id_formatLabel_D == IntPtr.Zero)
				id_formatLabel_D = JNIEnv.GetMethodID (class_ref, "formatLabel", "(D)Ljava/lang/CharSequence;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (dataValue);

			// Same dispatch rule as FormatCursorLabelFormatted: virtual for the exact type,
			// non-virtual on ThresholdClass for subclasses.
			if (GetType () == ThresholdType)
				return global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (JNIEnv.CallObjectMethod  (Handle, id_formatLabel_D, __args), JniHandleOwnership.TransferLocalRef);
			else
				return global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "formatLabel", "(D)Ljava/lang/CharSequence;"), __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// A null result from FormatLabelFormatted gives null; otherwise the CharSequence's text is
		/// returned.
		/// </summary>
		public string FormatLabel (double dataValue)
		{
			var __r = FormatLabelFormatted (dataValue);
			return __r == null ? null : __r.ToString ();
		}

		static Delegate cb_update_Lcom_scichart_charting_visuals_axes_CategoryDateAxis_;
		#pragma warning disable 0169
		static Delegate GetUpdate_Lcom_scichart_charting_visuals_axes_CategoryDateAxis_Handler ()
		{
			if (cb_update_Lcom_scichart_charting_visuals_axes_CategoryDateAxis_ == null)
				cb_update_Lcom_scichart_charting_visuals_axes_CategoryDateAxis_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Update_Lcom_scichart_charting_visuals_axes_CategoryDateAxis_);
			return cb_update_Lcom_scichart_charting_visuals_axes_CategoryDateAxis_;
		}

		/// <summary>
		/// Both handles are wrapped with DoNotTransfer because the references belong to the calling
		/// Java frame, not to these wrappers.
		/// </summary>
		static void n_Update_Lcom_scichart_charting_visuals_axes_CategoryDateAxis_ (IntPtr jnienv, IntPtr native__this, IntPtr native_axis)
		{
			TradeChartAxisLabelFormatter __this = global::Java.Lang.Object.GetObject<TradeChartAxisLabelFormatter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::SciChart.Charting.Visuals.Axes.CategoryDateAxis axis = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.CategoryDateAxis> (native_axis, JniHandleOwnership.DoNotTransfer);
			__this.Update (axis);
		}
#pragma warning restore 0169

		static IntPtr id_update_Lcom_scichart_charting_visuals_axes_CategoryDateAxis_;
		[Register ("update", "(Lcom/scichart/charting/visuals/axes/CategoryDateAxis;)V", "GetUpdate_Lcom_scichart_charting_visuals_axes_CategoryDateAxis_Handler")]
		public virtual unsafe void Update (global::SciChart.Charting.Visuals.Axes.CategoryDateAxis axis)
		{
			if (id_update_Lcom_scichart_charting_visuals_axes_CategoryDateAxis_ == IntPtr.Zero)
				id_update_Lcom_scichart_charting_visuals_axes_CategoryDateAxis_ = JNIEnv.GetMethodID (class_ref, "update", "(Lcom/scichart/charting/visuals/axes/CategoryDateAxis;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (axis);

			// Void variant of the same dispatch: subclasses call the Java update non-virtually, so
			// an override calling base does not re-enter this callback.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_update_Lcom_scichart_charting_visuals_axes_CategoryDateAxis_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "update", "(Lcom/scichart/charting/visuals/axes/CategoryDateAxis;)V"), __args);
		}

		/// <summary>
		/// The interface member accepts any Java object, so it is cast to CategoryDateAxis with
		/// JavaCast before calling the typed Update, which keeps the virtual dispatch above.
		/// </summary>
		void ILabelFormatter.Update (global::Java.Lang.Object axis)
		{
			Update (global::Java.Interop.JavaObjectExtensions.JavaCast<global::SciChart.Charting.Visuals.Axes.CategoryDateAxis> (axis));
		}
	}
}
