using System;
using Android.Runtime;
using Java.Lang;
using SciChart.Core.Framework;

namespace SciChart.Charting.Visuals.Axes {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='DateAxis']"
	[global::Android.Runtime.Register ("com/scichart/charting/visuals/axes/DateAxis", DoNotGenerateAcw=true)]
	public class DateAxis : global::SciChart.Charting.Visuals.Axes.AxisBase, global::SciChart.Charting.Visuals.Axes.IDateAxis {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='DateAxis']/field[@name='DEFAULT_SUB_DAY_TEXT_FORMATTING']"
		[Register ("DEFAULT_SUB_DAY_TEXT_FORMATTING")]
		public const string DefaultSubDayTextFormatting = (string) "HH:mm:ss";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='DateAxis']/field[@name='DEFAULT_TEXT_FORMATTING']"
		[Register ("DEFAULT_TEXT_FORMATTING")]
		public const string DefaultTextFormatting = (string) "dd MMM yyyy";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='DateAxis']/field[@name='subDayTextFormattingProperty']"
		[Register ("subDayTextFormattingProperty")]
		protected global::SciChart.Core.Framework.SmartProperty SubDayTextFormattingProperty {
			// Reads the Java field itself rather than a getter; the field ID is resolved once with
			// the SmartProperty signature and reused by the setter.
			get {
				if (id_subDayTextFormattingProperty == IntPtr.Zero)
					id_subDayTextFormattingProperty = JNIEnv.GetFieldID (class_ref, "subDayTextFormattingProperty", "Lcom/scichart/core/framework/SmartProperty;");
				// TransferLocalRef gives the local reference from GetObjectField to the returned
				// wrapper instead of leaving it in the local reference table.
				return GetObject<global::SciChart.Core.Framework.SmartProperty> (JNIEnv.GetObjectField (Handle, id_subDayTextFormattingProperty), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_subDayTextFormattingProperty == IntPtr.Zero)
					id_subDayTextFormattingProperty = JNIEnv.GetFieldID (class_ref, "subDayTextFormattingProperty", "Lcom/scichart/core/framework/SmartProperty;");
				// A new local reference to the value's Java peer is made for SetField and deleted
				// in finally, whether or not the store succeeds.
				global::System.IntPtr local_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, id_subDayTextFormattingProperty, local_value);
				} finally {
					JNIEnv.DeleteLocalRef (local_value);
				}
			}
		}

		/// <summary>
		/// Zero until the first getter or setter call looks the field up; after that both accessors
		/// reuse it.
		/// </summary>
		static IntPtr id_subDayTextFormattingProperty;
		/// <summary>
		/// Hides the base class's cache so this type resolves DateAxis itself; FindClass fills it
		/// through ref once and returns the cached handle afterwards.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/scichart/charting/visuals/axes/DateAxis", ref java_class_handle);
			}
		}

		/// <summary>
		/// With ThresholdType, this decides how calls are dispatched. GetType() equal to DateAxis
		/// calls Java virtually. Any managed subclass calls the DateAxis implementation
		/// non-virtually, so a C# override that calls base reaches Java and does not bounce back
		/// into itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DateAxis); }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer tells whether this wrapper now owns
		/// the given reference.
		/// </summary>
		protected DateAxis (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='DateAxis']/method[@name='<init>' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe DateAxis (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when Java created the object first and the managed side is
			// being attached, so no new Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Landroid/content/Context;)V";

			// For a managed subclass, the Java peer is created for GetType() so that Java dispatch
			// reaches the subclass's overrides; using the DateAxis constructor ID here would give
			// a plain DateAxis.
			if (GetType () != typeof (DateAxis)) {
				var __args = stackalloc JValue [1];
				__args [0] = new JValue (context);
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), __id, __args),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, __id, __args);
				return;
			}

			// Exact type: the constructor ID is cached once, StartCreateInstance allocates the
			// Java object, and FinishCreateInstance runs the constructor with the same argument.
			if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
			var __r = JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, new JValue (context));
			SetHandle (__r, JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, new JValue (context));
		}
		static IntPtr id_ctor_Landroid_content_Context_;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='DateAxis']/constructor[@name='DateAxis' and count(parameter)=2 and parameter[1][@type='com.scichart.data.model.IRange'] and parameter[2][@type='com.scichart.charting.visuals.axes.IAxisModifierSurface']]"
		[Register (".ctor", "(Lcom/scichart/data/model/IRange;Lcom/scichart/charting/visuals/axes/IAxisModifierSurface;)V", "")]
		protected unsafe DateAxis (global::SciChart.Data.Model.IRange defaultNonZeroRange, global::SciChart.Charting.Visuals.Axes.IAxisModifierSurface axisModifierSurface) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Follows the Context constructor's steps, passing the default range and modifier
			// surface as the two Java constructor arguments.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lcom/scichart/data/model/IRange;Lcom/scichart/charting/visuals/axes/IAxisModifierSurface;)V";

			if (GetType () != typeof (DateAxis)) {
				var __args = stackalloc JValue [2];
				__args [0] = new JValue (defaultNonZeroRange);
				__args [1] = new JValue (axisModifierSurface);
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), __id, __args),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, __id, __args);
				return;
			}

			if (id_ctor_Lcom_scichart_data_model_IRange_Lcom_scichart_charting_visuals_axes_IAxisModifierSurface_ == IntPtr.Zero)
				id_ctor_Lcom_scichart_data_model_IRange_Lcom_scichart_charting_visuals_axes_IAxisModifierSurface_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/scichart/data/model/IRange;Lcom/scichart/charting/visuals/axes/IAxisModifierSurface;)V");
			var __r = JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_scichart_data_model_IRange_Lcom_scichart_charting_visuals_axes_IAxisModifierSurface_,
				new JValue (defaultNonZeroRange),
				new JValue (axisModifierSurface));
			SetHandle (__r, JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_scichart_data_model_IRange_Lcom_scichart_charting_visuals_axes_IAxisModifierSurface_,
				new JValue (defaultNonZeroRange),
				new JValue (axisModifierSurface));
		}
		static IntPtr id_ctor_Lcom_scichart_data_model_IRange_Lcom_scichart_charting_visuals_axes_IAxisModifierSurface_;

		/// <summary>
		/// Created on first request by GetGetSubDayTextFormattingHandler, which the getter's
		/// Register attribute names; the static field keeps the delegate referenced while Java can
		/// call it.
		/// </summary>
		static Delegate cb_getSubDayTextFormatting;
#pragma warning disable 0169
		static Delegate GetGetSubDayTextFormattingHandler ()
		{
			if (cb_getSubDayTextFormatting == null)
				cb_getSubDayTextFormatting = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSubDayTextFormatting);
			return cb_getSubDayTextFormatting;
		}

		static IntPtr n_GetSubDayTextFormatting (IntPtr jnienv, IntPtr native__this)
		{
			// native__this belongs to the Java caller, so the wrapper is found with DoNotTransfer,
			// and the property is read through it so a C# override supplies the value.
			global::SciChart.Charting.Visuals.Axes.DateAxis __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.DateAxis> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString makes a Java string from the C# result and returns its local reference to
			// the Java caller, which owns it from then on.
			return JNIEnv.NewString (__this.SubDayTextFormatting);
		}
#pragma warning restore 0169

		static Delegate cb_setSubDayTextFormatting_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetSubDayTextFormatting_Ljava_lang_String_Handler ()
		{
			if (cb_setSubDayTextFormatting_Ljava_lang_String_ == null)
				cb_setSubDayTextFormatting_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSubDayTextFormatting_Ljava_lang_String_);
			return cb_setSubDayTextFormatting_Ljava_lang_String_;
		}

		static void n_SetSubDayTextFormatting_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_subDayTextFormatting)
		{
			global::SciChart.Charting.Visuals.Axes.DateAxis __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.DateAxis> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetString copies the Java argument into a C# string; DoNotTransfer leaves the
			// caller's reference for the caller to release.
			string subDayTextFormatting = JNIEnv.GetString (native_subDayTextFormatting, JniHandleOwnership.DoNotTransfer);
			__this.SubDayTextFormatting = subDayTextFormatting;
		}
#pragma warning restore 0169

		static IntPtr id_getSubDayTextFormatting;
		static IntPtr id_setSubDayTextFormatting_Ljava_lang_String_;
		/// <summary>
		/// The C# get and set call the Java methods, while the two handlers above let Java reach a
		/// C# override of either accessor.
		/// </summary>
		public virtual unsafe string SubDayTextFormatting {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='DateAxis']/method[@name='getSubDayTextFormatting' and count(parameter)=0]"
			[Register ("getSubDayTextFormatting", "()Ljava/lang/String;", "GetGetSubDayTextFormattingHandler")]
			get {
				if (id_getSubDayTextFormatting == IntPtr.Zero)
					id_getSubDayTextFormatting = JNIEnv.GetMethodID (class_ref, "getSubDayTextFormatting", "()Ljava/lang/String;");
				try {
					// The cached ID serves only the exact type; a subclass looks the method up in
					// ThresholdClass on every call and invokes it non-virtually. In both cases the
					// returned Java string is copied and its local reference released through
					// TransferLocalRef.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSubDayTextFormatting), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSubDayTextFormatting", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setSubDayTextFormatting", "(Ljava/lang/String;)V", "GetSetSubDayTextFormatting_Ljava_lang_String_Handler")]
			set {
				if (id_setSubDayTextFormatting_Ljava_lang_String_ == IntPtr.Zero)
					id_setSubDayTextFormatting_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setSubDayTextFormatting", "(Ljava/lang/String;)V");
				// The C# value is turned into a Java string before the call, and that local
				// reference is deleted in finally after Java returns or throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setSubDayTextFormatting_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSubDayTextFormatting", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Handler for getType, built once on demand so Java calls to a C# override of Type land in
		/// n_GetType.
		/// </summary>
		static Delegate cb_getType;
#pragma warning disable 0169
		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetType);
			return cb_getType;
		}

		static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Visuals.Axes.DateAxis __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.DateAxis> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle returns a fresh local reference to the Java Class, which the Java
			// caller then owns.
			return JNIEnv.ToLocalJniHandle (__this.Type);
		}
#pragma warning restore 0169

		static IntPtr id_getType;
		/// <summary>
		/// Read-only override of the base axis member; Java supplies the Class object, wrapped with
		/// TransferLocalRef so the local reference goes to the wrapper.
		/// </summary>
		protected override unsafe global::Java.Lang.Class Type {
			[Register ("getType", "()Ljava/lang/Class;", "GetGetTypeHandler")]
			get {
				if (id_getType == IntPtr.Zero)
					id_getType = JNIEnv.GetMethodID (class_ref, "getType", "()Ljava/lang/Class;");
				try {
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (JNIEnv.CallObjectMethod  (Handle, id_getType), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getType", "()Ljava/lang/Class;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Handler for getVisibleRangeType, built once on demand; it follows the same route as the
		/// Type handler.
		/// </summary>
		static Delegate cb_getVisibleRangeType;
#pragma warning disable 0169
		static Delegate GetGetVisibleRangeTypeHandler ()
		{
			if (cb_getVisibleRangeType == null)
				cb_getVisibleRangeType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVisibleRangeType);
			return cb_getVisibleRangeType;
		}

		static IntPtr n_GetVisibleRangeType (IntPtr jnienv, IntPtr native__this)
		{
			global::SciChart.Charting.Visuals.Axes.DateAxis __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.DateAxis> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.VisibleRangeType);
		}
#pragma warning restore 0169

		static IntPtr id_getVisibleRangeType;
		/// <summary>
		/// Same shape as Type: virtual call on the exact type, non-virtual call into ThresholdClass
		/// for a managed subclass.
		/// </summary>
		protected override unsafe global::Java.Lang.Class VisibleRangeType {
			[Register ("getVisibleRangeType", "()Ljava/lang/Class;", "GetGetVisibleRangeTypeHandler")]
			get {
				if (id_getVisibleRangeType == IntPtr.Zero)
					id_getVisibleRangeType = JNIEnv.GetMethodID (class_ref, "getVisibleRangeType", "()Ljava/lang/Class;");
				try {
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (JNIEnv.CallObjectMethod  (Handle, id_getVisibleRangeType), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVisibleRangeType", "()Ljava/lang/Class;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='DateAxis']/method[@name='fromDouble' and count(parameter)=1 and parameter[1][@type='double']]"
		[Register ("fromDouble", "(D)Ljava/lang/Comparable;", "")]
		protected sealed override unsafe global::Java.Lang.IComparable FromDouble (double doubleValue)
		{
			// Sealed, so no managed subclass can override it, and the empty connector in Register
			// gives Java no managed callback; the method is always called virtually with the
			// cached ID, with no ThresholdType check.
			if (id_fromDouble_D == IntPtr.Zero)
				id_fromDouble_D = JNIEnv.GetMethodID (class_ref, "fromDouble", "(D)Ljava/lang/Comparable;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (doubleValue);
				// The double goes by value; the Java result is wrapped as IComparable, and
				// TransferLocalRef hands the returned local reference to that wrapper.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.IComparable> (JNIEnv.CallObjectMethod (Handle, id_fromDouble_D, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		static IntPtr id_fromDouble_D;

		/// <summary>
		/// Handler for isZoomConstrainSatisfied, created once and kept so Java calls to a C#
		/// override reach n_IsZoomConstrainSatisfied_Lcom_scichart_data_model_IRange_.
		/// </summary>
		static Delegate cb_isZoomConstrainSatisfied_Lcom_scichart_data_model_IRange_;
#pragma warning disable 0169
		static Delegate GetIsZoomConstrainSatisfied_Lcom_scichart_data_model_IRange_Handler ()
		{
			if (cb_isZoomConstrainSatisfied_Lcom_scichart_data_model_IRange_ == null)
				cb_isZoomConstrainSatisfied_Lcom_scichart_data_model_IRange_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsZoomConstrainSatisfied_Lcom_scichart_data_model_IRange_);
			return cb_isZoomConstrainSatisfied_Lcom_scichart_data_model_IRange_;
		}

		static bool n_IsZoomConstrainSatisfied_Lcom_scichart_data_model_IRange_ (IntPtr jnienv, IntPtr native__this, IntPtr native_range)
		{
			global::SciChart.Charting.Visuals.Axes.DateAxis __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Axes.DateAxis> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The range argument belongs to the Java caller, so it is wrapped with DoNotTransfer;
			// the C# method's bool is handed back to Java unchanged.
			global::SciChart.Data.Model.IRange range = global::Java.Lang.Object.GetObject<global::SciChart.Data.Model.IRange> (native_range, JniHandleOwnership.DoNotTransfer);
			return __this.IsZoomConstrainSatisfied (range);
		}
#pragma warning restore 0169

		static IntPtr id_isZoomConstrainSatisfied_Lcom_scichart_data_model_IRange_;
		/// <summary>
		/// Overridable: Java calls arrive through the handler named here, while a direct C# call
		/// runs the Java check on the given range.
		/// </summary>
		[Register ("isZoomConstrainSatisfied", "(Lcom/scichart/data/model/IRange;)Z", "GetIsZoomConstrainSatisfied_Lcom_scichart_data_model_IRange_Handler")]
		protected override unsafe bool IsZoomConstrainSatisfied (global::SciChart.Data.Model.IRange range)
		{
			if (id_isZoomConstrainSatisfied_Lcom_scichart_data_model_IRange_ == IntPtr.Zero)
				id_isZoomConstrainSatisfied_Lcom_scichart_data_model_IRange_ = JNIEnv.GetMethodID (class_ref, "isZoomConstrainSatisfied", "(Lcom/scichart/data/model/IRange;)Z");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (range);
				bool __rm;
				// Virtual call for an exact DateAxis; a managed subclass reaches the DateAxis Java
				// implementation non-virtually, so its own override is not re-entered.
				if (GetType () == ThresholdType)
					__rm = JNIEnv.CallBooleanMethod  (Handle, id_isZoomConstrainSatisfied_Lcom_scichart_data_model_IRange_, __args);
				else
					__rm = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isZoomConstrainSatisfied", "(Lcom/scichart/data/model/IRange;)Z"), __args);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.visuals.axes']/class[@name='DateAxis']/method[@name='toDouble' and count(parameter)=1 and parameter[1][@type='java.lang.Comparable']]"
		[Register ("toDouble", "(Ljava/lang/Comparable;)D", "")]
		protected sealed override unsafe double ToDouble (global::Java.Lang.IComparable dataValue)
		{
			// Sealed like FromDouble: the data value is passed as its Java peer, and Java returns
			// the double that the axis works with.
			if (id_toDouble_Ljava_lang_Comparable_ == IntPtr.Zero)
				id_toDouble_Ljava_lang_Comparable_ = JNIEnv.GetMethodID (class_ref, "toDouble", "(Ljava/lang/Comparable;)D");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (dataValue);
				return JNIEnv.CallDoubleMethod  (Handle, id_toDouble_Ljava_lang_Comparable_, __args);
			} finally {
			}
		}
		static IntPtr id_toDouble_Ljava_lang_Comparable_;
	}
}
