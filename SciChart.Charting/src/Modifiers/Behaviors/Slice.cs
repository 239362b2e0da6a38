/*
 * Wraps the Java Slice object, whose two public fields, sliceTooltips and xyCoordinate, are read
 * and written directly through JNI field access, not through methods. Each field ID is looked up
 * once and cached in its own static field. The constructor takes an IFunc1 and builds the Java
 * object, choosing the subclass path or the direct constructor call. ApplyThemeProvider goes both
 * ways: managed callers forward to Java's applyThemeProvider, and Java calls back through the
 * registered handler into the virtual managed method.
 */
using System;
using Android.Runtime;
using Android.Graphics;
using SciChart.Charting.Themes;
using SciChart.Core.Common;
using SciChart.Core.Observable;

namespace SciChart.Charting.Modifiers.Behaviors
{
	[Register("com/scichart/charting/modifiers/behaviors/Slice", DoNotGenerateAcw = true)]
	public class Slice : Java.Lang.Object, IThemeable
	{
		private static IntPtr sliceTooltips_jfieldId;
		private static IntPtr xyCoordinate_jfieldId;
		internal static IntPtr java_class_handle;
		private static IntPtr id_ctor_Lcom_scichart_core_common_Func1_;
		private static Delegate cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_;
		private static IntPtr id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_;

		[Register("sliceTooltips")]
		public ProjectionCollection SliceTooltips
		{
			get
			{
				if (sliceTooltips_jfieldId == IntPtr.Zero)
					sliceTooltips_jfieldId = JNIEnv.GetFieldID(class_ref, "sliceTooltips", "Lcom/scichart/core/observable/ProjectionCollection;");
				// GetObjectField returns a local reference; TransferLocalRef hands it to the
				// returned wrapper, so this getter does not delete it.
				return Java.Lang.Object.GetObject<ProjectionCollection>(JNIEnv.GetObjectField(Handle, sliceTooltips_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				if (sliceTooltips_jfieldId == IntPtr.Zero)
					sliceTooltips_jfieldId = JNIEnv.GetFieldID(class_ref, "sliceTooltips", "Lcom/scichart/core/observable/ProjectionCollection;");
				// The local reference made for the value is only needed while SetField runs.
				IntPtr native_value = JNIEnv.ToLocalJniHandle(value);
				try
				{
					JNIEnv.SetField(Handle, sliceTooltips_jfieldId, native_value);
				}
				finally
				{
					// Deleting the reference in finally releases it even when SetField throws, so
					// repeated sets do not pile up local references.
					JNIEnv.DeleteLocalRef(native_value);
				}
			}
		}

		[Register("xyCoordinate")]
		public PointF XyCoordinate
		{
			get
			{
				if (xyCoordinate_jfieldId == IntPtr.Zero)
					xyCoordinate_jfieldId = JNIEnv.GetFieldID(class_ref, "xyCoordinate", "Landroid/graphics/PointF;");
				// Reads the field on every access, so a later change to the field on the Java side
				// shows up on the next read.
				return Java.Lang.Object.GetObject<PointF>(JNIEnv.GetObjectField(Handle, xyCoordinate_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set
			{
				if (xyCoordinate_jfieldId == IntPtr.Zero)
					xyCoordinate_jfieldId = JNIEnv.GetFieldID(class_ref, "xyCoordinate", "Landroid/graphics/PointF;");
				// Same reference handling as the SliceTooltips setter: a short-lived local
				// reference, always deleted after the field is written.
				IntPtr native_value = JNIEnv.ToLocalJniHandle(value);
				try
				{
					JNIEnv.SetField(Handle, xyCoordinate_jfieldId, native_value);
				}
				finally
				{
					JNIEnv.DeleteLocalRef(native_value);
				}
			}
		}

		internal static IntPtr class_ref
		{
			get { return JNIEnv.FindClass("com/scichart/charting/modifiers/behaviors/Slice", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass
		{
			get { return class_ref; }
		}

		protected override Type ThresholdType
		{
			get { return typeof(Slice); }
		}

		protected Slice(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		[Register(".ctor", "(Lcom/scichart/core/common/Func1;)V", "")]
		public unsafe Slice(IFunc1 getSeriesTooltipFunc) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A Handle already set means the Java object exists, for example when Java created it,
			// and the rest of the constructor is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// One JNI argument slot for the IFunc1 passed to the Java constructor.
			JValue* args = stackalloc JValue[1];
			args[0] = new JValue(getSeriesTooltipFunc);
			// A managed subclass is created from its own registered Java type so its overrides can
			// be reached from Java. The base type takes the cached constructor ID path below.
			if (GetType() != typeof(Slice))
			{
				SetHandle(JNIEnv.StartCreateInstance(GetType(), "(Lcom/scichart/core/common/Func1;)V", args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance(Handle, "(Lcom/scichart/core/common/Func1;)V", args);
				return;
			}

			// The constructor ID is looked up only on first use and reused afterwards.
			if (id_ctor_Lcom_scichart_core_common_Func1_ == IntPtr.Zero)
				id_ctor_Lcom_scichart_core_common_Func1_ = JNIEnv.GetMethodID(class_ref, "<init>", "(Lcom/scichart/core/common/Func1;)V");
			SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor_Lcom_scichart_core_common_Func1_, args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Lcom_scichart_core_common_Func1_, args);
		}

		private static Delegate GetApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_Handler()
		{
			if (cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ == null)
				cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_ApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_));
			return cb_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_;
		}

		private static void n_ApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_(IntPtr jnienv, IntPtr native__this, IntPtr native_themeProvider)
		{
			// Finds the managed Slice bound to the Java object; DoNotTransfer leaves the
			// callback's handles owned by the JNI call.
			Slice self = Java.Lang.Object.GetObject<Slice>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IThemeProvider themeProvider = Java.Lang.Object.GetObject<IThemeProvider>(native_themeProvider, JniHandleOwnership.DoNotTransfer);
			self.ApplyThemeProvider(themeProvider);
		}

		[Register("applyThemeProvider", "(Lcom/scichart/charting/themes/IThemeProvider;)V", "GetApplyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_Handler")]
		public virtual unsafe void ApplyThemeProvider(IThemeProvider themeProvider)
		{
			if (id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ == IntPtr.Zero)
				id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_ = JNIEnv.GetMethodID(class_ref, "applyThemeProvider", "(Lcom/scichart/charting/themes/IThemeProvider;)V");

			JValue* args = stackalloc JValue[1];
			args[0] = new JValue(themeProvider);
			// An exact Slice makes a normal virtual call. A subclass makes a nonvirtual call to
			// the Java base method, so a managed override calling base does not come back through
			// Java dispatch to itself.
			if (GetType() == ThresholdType)
			{
				JNIEnv.CallVoidMethod(Handle, id_applyThemeProvider_Lcom_scichart_charting_themes_IThemeProvider_, args);
				return;
			}

			JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "applyThemeProvider", "(Lcom/scichart/charting/themes/IThemeProvider;)V"), args);
		}
	}
}
