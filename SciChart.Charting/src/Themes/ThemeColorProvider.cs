#pragma warning disable 1591

using System;
using Android.Runtime;

namespace SciChart.Charting.Themes {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.scichart.charting.themes']/class[@name='ThemeColorProvider']"
	[global::Android.Runtime.Register ("com/scichart/charting/themes/ThemeColorProvider", DoNotGenerateAcw=true)]
	public class ThemeColorProvider : global::Java.Lang.Object, global::SciChart.Charting.Themes.IThemeProvider {

		/// <summary>
		/// Holds the JNI class reference once FindClass has resolved it; `new` hides the base
		/// class's field of the same name, so lookups here use this class rather than the base
		/// class.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Resolves the Java class by its JNI name on first read and stores the result in
		/// java_class_handle through the ref argument, so later reads reuse the stored handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				// Every JNIEnv.GetMethodID call in this class passes this value, so all cached
				// method IDs belong to this one Java class.
				return JNIEnv.FindClass ("com/scichart/charting/themes/ThemeColorProvider", ref java_class_handle);
			}
		}

		/// <summary>
		/// The two virtual getters compare against ThresholdType and fall back to calling through
		/// this class on a non-virtual path, which is what keeps a subclass's override from calling
		/// itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// A virtual getter compares GetType() with this type: equal means a plain
		/// ThemeColorProvider and a normal virtual JNI call; different means a managed subclass,
		/// which needs the non-virtual path.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ThemeColorProvider); }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one; transfer tells the base
		/// class whether the new wrapper takes over the given reference or leaves it with the
		/// caller.
		/// </summary>
		protected ThemeColorProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Constructor method ID, looked up only on the path for an exact ThemeColorProvider and
		/// then reused by later constructions.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_I;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.scichart.charting.themes']/class[@name='ThemeColorProvider']/constructor[@name='ThemeColorProvider' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int']]"
		[Register (".ctor", "(Landroid/content/Context;I)V", "")]
		public unsafe ThemeColorProvider (global::Android.Content.Context context, int themeId) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already non-zero when a Java peer was bound to this instance before the
			// body ran; returning here keeps a second Java object from being created for the same
			// managed object.
			if (Handle != IntPtr.Zero)
				return;

			// Two JNI arguments on the stack, in the Java constructor's order: the Context
			// reference first, then the int theme ID, matching the signature
			// (Landroid/content/Context;I)V.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (context);
			__args [1] = new JValue (themeId);
			// A managed subclass must get a Java object of its own Java class, not of
			// ThemeColorProvider, so creation goes by the runtime type and the JNI signature
			// string instead of the cached constructor ID.
			if (GetType () != typeof (ThemeColorProvider)) {
				// Creation is split: StartCreateInstance allocates the Java object, SetHandle
				// binds it to this managed instance and takes over the local reference, and only
				// then does FinishCreateInstance run the Java constructor with the same arguments.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;I)V", __args),
						JniHandleOwnership.TransferLocalRef);
				// The subclass path returns here, so the cached constructor ID below is only
				// looked up and used for an exact ThemeColorProvider.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;I)V", __args);
				return;
			}

			// First construction looks up the <init> method ID on class_ref; later constructions
			// skip the lookup.
			if (id_ctor_Landroid_content_Context_I == IntPtr.Zero)
				id_ctor_Landroid_content_Context_I = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;I)V");
			// Same start/bind/finish order as the subclass path: the handle is set on this object
			// before the Java constructor body runs.
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_I, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_I, __args);
		}

		/// <summary>
		/// Cached JNI method ID for getAxisBandsStyle, zero until the first read of AxisBandsStyle;
		/// each getter below has a static field of this kind.
		/// </summary>
		static IntPtr id_getAxisBandsStyle;
		public unsafe global::SciChart.Drawing.Common.BrushStyle AxisBandsStyle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.themes']/class[@name='ThemeColorProvider']/method[@name='getAxisBandsStyle' and count(parameter)=0]"
			[Register ("getAxisBandsStyle", "()Lcom/scichart/drawing/common/BrushStyle;", "")]
			get {
				// The lookup by name and signature runs once; after that the non-zero ID
				// short-cuts it. The signature must match the Java method exactly or GetMethodID
				// fails.
				if (id_getAxisBandsStyle == IntPtr.Zero)
					id_getAxisBandsStyle = JNIEnv.GetMethodID (class_ref, "getAxisBandsStyle", "()Lcom/scichart/drawing/common/BrushStyle;");
				// CallObjectMethod returns a JNI local reference; GetObject with TransferLocalRef
				// hands that reference to the returned BrushStyle wrapper, so the caller holds no
				// raw handle to release.
				return global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.BrushStyle> (JNIEnv.CallObjectMethod (Handle, id_getAxisBandsStyle), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Method ID for getAxisTitleTextStyle, filled on the first read of AxisTitleTextStyle.
		/// </summary>
		static IntPtr id_getAxisTitleTextStyle;
		public unsafe global::SciChart.Drawing.Common.FontStyle AxisTitleTextStyle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.themes']/class[@name='ThemeColorProvider']/method[@name='getAxisTitleTextStyle' and count(parameter)=0]"
			[Register ("getAxisTitleTextStyle", "()Lcom/scichart/drawing/common/FontStyle;", "")]
			get {
				if (id_getAxisTitleTextStyle == IntPtr.Zero)
					id_getAxisTitleTextStyle = JNIEnv.GetMethodID (class_ref, "getAxisTitleTextStyle", "()Lcom/scichart/drawing/common/FontStyle;");
				// The Java FontStyle result is wrapped the same way as the brush above, and the
				// wrapper takes over the local reference.
				return global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.FontStyle> (JNIEnv.CallObjectMethod (Handle, id_getAxisTitleTextStyle), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Method ID for getAxisTooltipBackground; this getter returns a primitive, so no wrapper
		/// or reference handling follows.
		/// </summary>
		static IntPtr id_getAxisTooltipBackground;
		public unsafe int AxisTooltipBackground {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.themes']/class[@name='ThemeColorProvider']/method[@name='getAxisTooltipBackground' and count(parameter)=0]"
			[Register ("getAxisTooltipBackground", "()I", "")]
			get {
				if (id_getAxisTooltipBackground == IntPtr.Zero)
					id_getAxisTooltipBackground = JNIEnv.GetMethodID (class_ref, "getAxisTooltipBackground", "()I");
				// CallIntMethod hands back the Java int as a C# int unchanged; no conversion
				// happens on this side.
				return JNIEnv.CallIntMethod (Handle, id_getAxisTooltipBackground);
			}
		}

		/// <summary>
		/// Method ID for getAxisTooltipTextStyle; like the other object getters, this one is not
		/// virtual, so a C# subclass cannot replace it.
		/// </summary>
		static IntPtr id_getAxisTooltipTextStyle;
		public unsafe global::SciChart.Drawing.Common.FontStyle AxisTooltipTextStyle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.themes']/class[@name='ThemeColorProvider']/method[@name='getAxisTooltipTextStyle' and count(parameter)=0]"
			[Register ("getAxisTooltipTextStyle", "()Lcom/scichart/drawing/common/FontStyle;", "")]
			get {
				if (id_getAxisTooltipTextStyle == IntPtr.Zero)
					id_getAxisTooltipTextStyle = JNIEnv.GetMethodID (class_ref, "getAxisTooltipTextStyle", "()Lcom/scichart/drawing/common/FontStyle;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.FontStyle> (JNIEnv.CallObjectMethod (Handle, id_getAxisTooltipTextStyle), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Method ID for getCrossPointerLineStyle, which returns a PenStyle rather than a FontStyle
		/// or BrushStyle.
		/// </summary>
		static IntPtr id_getCrossPointerLineStyle;
		public unsafe global::SciChart.Drawing.Common.PenStyle CrossPointerLineStyle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.themes']/class[@name='ThemeColorProvider']/method[@name='getCrossPointerLineStyle' and count(parameter)=0]"
			[Register ("getCrossPointerLineStyle", "()Lcom/scichart/drawing/common/PenStyle;", "")]
			get {
				if (id_getCrossPointerLineStyle == IntPtr.Zero)
					id_getCrossPointerLineStyle = JNIEnv.GetMethodID (class_ref, "getCrossPointerLineStyle", "()Lcom/scichart/drawing/common/PenStyle;");
				// CallObjectMethod dispatches virtually on the Java side, so a Java subclass's own
				// getCrossPointerLineStyle would be the one that runs.
				return global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.PenStyle> (JNIEnv.CallObjectMethod (Handle, id_getCrossPointerLineStyle), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Method ID for getCursorLineStyle, another PenStyle getter cached on first use.
		/// </summary>
		static IntPtr id_getCursorLineStyle;
		public unsafe global::SciChart.Drawing.Common.PenStyle CursorLineStyle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.themes']/class[@name='ThemeColorProvider']/method[@name='getCursorLineStyle' and count(parameter)=0]"
			[Register ("getCursorLineStyle", "()Lcom/scichart/drawing/common/PenStyle;", "")]
			get {
				if (id_getCursorLineStyle == IntPtr.Zero)
					id_getCursorLineStyle = JNIEnv.GetMethodID (class_ref, "getCursorLineStyle", "()Lcom/scichart/drawing/common/PenStyle;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.PenStyle> (JNIEnv.CallObjectMethod (Handle, id_getCursorLineStyle), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Method ID for getDefaultAnnotationGrip, whose Java return type is the IResizingGrip
		/// interface.
		/// </summary>
		static IntPtr id_getDefaultAnnotationGrip;
		public unsafe global::SciChart.Charting.Visuals.Annotations.IResizingGrip DefaultAnnotationGrip {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.themes']/class[@name='ThemeColorProvider']/method[@name='getDefaultAnnotationGrip' and count(parameter)=0]"
			[Register ("getDefaultAnnotationGrip", "()Lcom/scichart/charting/visuals/annotations/IResizingGrip;", "")]
			get {
				if (id_getDefaultAnnotationGrip == IntPtr.Zero)
					id_getDefaultAnnotationGrip = JNIEnv.GetMethodID (class_ref, "getDefaultAnnotationGrip", "()Lcom/scichart/charting/visuals/annotations/IResizingGrip;");
				// GetObject is asked for the interface type here, so the value comes back typed as
				// IResizingGrip rather than as a concrete class.
				return global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.Annotations.IResizingGrip> (JNIEnv.CallObjectMethod (Handle, id_getDefaultAnnotationGrip), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Method ID for getDefaultAxisMarkerAnnotationStyle; despite the Style name the signature
		/// returns a FontStyle.
		/// </summary>
		static IntPtr id_getDefaultAxisMarkerAnnotationStyle;
		public unsafe global::SciChart.Drawing.Common.FontStyle DefaultAxisMarkerAnnotationStyle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.themes']/class[@name='ThemeColorProvider']/method[@name='getDefaultAxisMarkerAnnotationStyle' and count(parameter)=0]"
			[Register ("getDefaultAxisMarkerAnnotationStyle", "()Lcom/scichart/drawing/common/FontStyle;", "")]
			get {
				if (id_getDefaultAxisMarkerAnnotationStyle == IntPtr.Zero)
					id_getDefaultAxisMarkerAnnotationStyle = JNIEnv.GetMethodID (class_ref, "getDefaultAxisMarkerAnnotationStyle", "()Lcom/scichart/drawing/common/FontStyle;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.FontStyle> (JNIEnv.CallObjectMethod (Handle, id_getDefaultAxisMarkerAnnotationStyle), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Method ID for getDefaultCandleFillDownStyle; it and the three candle getters after it
		/// each have their own ID field and Java method.
		/// </summary>
		static IntPtr id_getDefaultCandleFillDownStyle;
		public unsafe global::SciChart.Drawing.Common.BrushStyle DefaultCandleFillDownStyle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.themes']/class[@name='ThemeColorProvider']/method[@name='getDefaultCandleFillDownStyle' and count(parameter)=0]"
			[Register ("getDefaultCandleFillDownStyle", "()Lcom/scichart/drawing/common/BrushStyle;", "")]
			get {
				if (id_getDefaultCandleFillDownStyle == IntPtr.Zero)
					id_getDefaultCandleFillDownStyle = JNIEnv.GetMethodID (class_ref, "getDefaultCandleFillDownStyle", "()Lcom/scichart/drawing/common/BrushStyle;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.BrushStyle> (JNIEnv.CallObjectMethod (Handle, id_getDefaultCandleFillDownStyle), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Method ID for getDefaultCandleFillUpStyle, the BrushStyle counterpart of the down-fill
		/// getter above.
		/// </summary>
		static IntPtr id_getDefaultCandleFillUpStyle;
		public unsafe global::SciChart.Drawing.Common.BrushStyle DefaultCandleFillUpStyle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.themes']/class[@name='ThemeColorProvider']/method[@name='getDefaultCandleFillUpStyle' and count(parameter)=0]"
			[Register ("getDefaultCandleFillUpStyle", "()Lcom/scichart/drawing/common/BrushStyle;", "")]
			get {
				if (id_getDefaultCandleFillUpStyle == IntPtr.Zero)
					id_getDefaultCandleFillUpStyle = JNIEnv.GetMethodID (class_ref, "getDefaultCandleFillUpStyle", "()Lcom/scichart/drawing/common/BrushStyle;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.BrushStyle> (JNIEnv.CallObjectMethod (Handle, id_getDefaultCandleFillUpStyle), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Method ID for getDefaultCandleStrokeDownStyle; stroke getters return PenStyle, fill
		/// getters BrushStyle.
		/// </summary>
		static IntPtr id_getDefaultCandleStrokeDownStyle;
		public unsafe global::SciChart.Drawing.Common.PenStyle DefaultCandleStrokeDownStyle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.themes']/class[@name='ThemeColorProvider']/method[@name='getDefaultCandleStrokeDownStyle' and count(parameter)=0]"
			[Register ("getDefaultCandleStrokeDownStyle", "()Lcom/scichart/drawing/common/PenStyle;", "")]
			get {
				if (id_getDefaultCandleStrokeDownStyle == IntPtr.Zero)
					id_getDefaultCandleStrokeDownStyle = JNIEnv.GetMethodID (class_ref, "getDefaultCandleStrokeDownStyle", "()Lcom/scichart/drawing/common/PenStyle;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.PenStyle> (JNIEnv.CallObjectMethod (Handle, id_getDefaultCandleStrokeDownStyle), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Method ID for getDefaultCandleStrokeUpStyle, looked up independently of the down-stroke
		/// ID.
		/// </summary>
		static IntPtr id_getDefaultCandleStrokeUpStyle;
		public unsafe global::SciChart.Drawing.Common.PenStyle DefaultCandleStrokeUpStyle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.themes']/class[@name='ThemeColorProvider']/method[@name='getDefaultCandleStrokeUpStyle' and count(parameter)=0]"
			[Register ("getDefaultCandleStrokeUpStyle", "()Lcom/scichart/drawing/common/PenStyle;", "")]
			get {
				if (id_getDefaultCandleStrokeUpStyle == IntPtr.Zero)
					id_getDefaultCandleStrokeUpStyle = JNIEnv.GetMethodID (class_ref, "getDefaultCandleStrokeUpStyle", "()Lcom/scichart/drawing/common/PenStyle;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.PenStyle> (JNIEnv.CallObjectMethod (Handle, id_getDefaultCandleStrokeUpStyle), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Method ID for getDefaultColumnFillStyle, paired with the column line style getter below.
		/// </summary>
		static IntPtr id_getDefaultColumnFillStyle;
		public unsafe global::SciChart.Drawing.Common.BrushStyle DefaultColumnFillStyle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.themes']/class[@name='ThemeColorProvider']/method[@name='getDefaultColumnFillStyle' and count(parameter)=0]"
			[Register ("getDefaultColumnFillStyle", "()Lcom/scichart/drawing/common/BrushStyle;", "")]
			get {
				if (id_getDefaultColumnFillStyle == IntPtr.Zero)
					id_getDefaultColumnFillStyle = JNIEnv.GetMethodID (class_ref, "getDefaultColumnFillStyle", "()Lcom/scichart/drawing/common/BrushStyle;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.BrushStyle> (JNIEnv.CallObjectMethod (Handle, id_getDefaultColumnFillStyle), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Method ID for getDefaultColumnLineStyle; the signature string in the lookup also decides
		/// the wrapper type used on return.
		/// </summary>
		static IntPtr id_getDefaultColumnLineStyle;
		public unsafe global::SciChart.Drawing.Common.PenStyle DefaultColumnLineStyle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.themes']/class[@name='ThemeColorProvider']/method[@name='getDefaultColumnLineStyle' and count(parameter)=0]"
			[Register ("getDefaultColumnLineStyle", "()Lcom/scichart/drawing/common/PenStyle;", "")]
			get {
				if (id_getDefaultColumnLineStyle == IntPtr.Zero)
					id_getDefaultColumnLineStyle = JNIEnv.GetMethodID (class_ref, "getDefaultColumnLineStyle", "()Lcom/scichart/drawing/common/PenStyle;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.PenStyle> (JNIEnv.CallObjectMethod (Handle, id_getDefaultColumnLineStyle), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Method ID for getDefaultDownBandFillStyle; the up-band getters further down use separate
		/// IDs and Java methods.
		/// </summary>
		static IntPtr id_getDefaultDownBandFillStyle;
		public unsafe global::SciChart.Drawing.Common.BrushStyle DefaultDownBandFillStyle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.themes']/class[@name='ThemeColorProvider']/method[@name='getDefaultDownBandFillStyle' and count(parameter)=0]"
			[Register ("getDefaultDownBandFillStyle", "()Lcom/scichart/drawing/common/BrushStyle;", "")]
			get {
				if (id_getDefaultDownBandFillStyle == IntPtr.Zero)
					id_getDefaultDownBandFillStyle = JNIEnv.GetMethodID (class_ref, "getDefaultDownBandFillStyle", "()Lcom/scichart/drawing/common/BrushStyle;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.BrushStyle> (JNIEnv.CallObjectMethod (Handle, id_getDefaultDownBandFillStyle), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Method ID for getDefaultDownBandLineStyle, a PenStyle getter.
		/// </summary>
		static IntPtr id_getDefaultDownBandLineStyle;
		public unsafe global::SciChart.Drawing.Common.PenStyle DefaultDownBandLineStyle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.themes']/class[@name='ThemeColorProvider']/method[@name='getDefaultDownBandLineStyle' and count(parameter)=0]"
			[Register ("getDefaultDownBandLineStyle", "()Lcom/scichart/drawing/common/PenStyle;", "")]
			get {
				if (id_getDefaultDownBandLineStyle == IntPtr.Zero)
					id_getDefaultDownBandLineStyle = JNIEnv.GetMethodID (class_ref, "getDefaultDownBandLineStyle", "()Lcom/scichart/drawing/common/PenStyle;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.PenStyle> (JNIEnv.CallObjectMethod (Handle, id_getDefaultDownBandLineStyle), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Method ID for getDefaultLabelTextStyle; the label background further down is a separate
		/// getter returning an int.
		/// </summary>
		static IntPtr id_getDefaultLabelTextStyle;
		public unsafe global::SciChart.Drawing.Common.FontStyle DefaultLabelTextStyle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.themes']/class[@name='ThemeColorProvider']/method[@name='getDefaultLabelTextStyle' and count(parameter)=0]"
			[Register ("getDefaultLabelTextStyle", "()Lcom/scichart/drawing/common/FontStyle;", "")]
			get {
				if (id_getDefaultLabelTextStyle == IntPtr.Zero)
					id_getDefaultLabelTextStyle = JNIEnv.GetMethodID (class_ref, "getDefaultLabelTextStyle", "()Lcom/scichart/drawing/common/FontStyle;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.FontStyle> (JNIEnv.CallObjectMethod (Handle, id_getDefaultLabelTextStyle), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Method ID for getDefaultLineAnnotationStyle, returning a PenStyle.
		/// </summary>
		static IntPtr id_getDefaultLineAnnotationStyle;
		public unsafe global::SciChart.Drawing.Common.PenStyle DefaultLineAnnotationStyle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.themes']/class[@name='ThemeColorProvider']/method[@name='getDefaultLineAnnotationStyle' and count(parameter)=0]"
			[Register ("getDefaultLineAnnotationStyle", "()Lcom/scichart/drawing/common/PenStyle;", "")]
			get {
				if (id_getDefaultLineAnnotationStyle == IntPtr.Zero)
					id_getDefaultLineAnnotationStyle = JNIEnv.GetMethodID (class_ref, "getDefaultLineAnnotationStyle", "()Lcom/scichart/drawing/common/PenStyle;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.PenStyle> (JNIEnv.CallObjectMethod (Handle, id_getDefaultLineAnnotationStyle), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Method ID for getDefaultLineSeriesStyle, looked up once per process and shared by all
		/// instances.
		/// </summary>
		static IntPtr id_getDefaultLineSeriesStyle;
		public unsafe global::SciChart.Drawing.Common.PenStyle DefaultLineSeriesStyle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.themes']/class[@name='ThemeColorProvider']/method[@name='getDefaultLineSeriesStyle' and count(parameter)=0]"
			[Register ("getDefaultLineSeriesStyle", "()Lcom/scichart/drawing/common/PenStyle;", "")]
			get {
				if (id_getDefaultLineSeriesStyle == IntPtr.Zero)
					id_getDefaultLineSeriesStyle = JNIEnv.GetMethodID (class_ref, "getDefaultLineSeriesStyle", "()Lcom/scichart/drawing/common/PenStyle;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.PenStyle> (JNIEnv.CallObjectMethod (Handle, id_getDefaultLineSeriesStyle), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Method ID for getDefaultMountainFillStyle, the BrushStyle half of the mountain pair.
		/// </summary>
		static IntPtr id_getDefaultMountainFillStyle;
		public unsafe global::SciChart.Drawing.Common.BrushStyle DefaultMountainFillStyle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.themes']/class[@name='ThemeColorProvider']/method[@name='getDefaultMountainFillStyle' and count(parameter)=0]"
			[Register ("getDefaultMountainFillStyle", "()Lcom/scichart/drawing/common/BrushStyle;", "")]
			get {
				if (id_getDefaultMountainFillStyle == IntPtr.Zero)
					id_getDefaultMountainFillStyle = JNIEnv.GetMethodID (class_ref, "getDefaultMountainFillStyle", "()Lcom/scichart/drawing/common/BrushStyle;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.BrushStyle> (JNIEnv.CallObjectMethod (Handle, id_getDefaultMountainFillStyle), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Method ID for getDefaultMountainLineStyle, the PenStyle half of the mountain pair.
		/// </summary>
		static IntPtr id_getDefaultMountainLineStyle;
		public unsafe global::SciChart.Drawing.Common.PenStyle DefaultMountainLineStyle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.themes']/class[@name='ThemeColorProvider']/method[@name='getDefaultMountainLineStyle' and count(parameter)=0]"
			[Register ("getDefaultMountainLineStyle", "()Lcom/scichart/drawing/common/PenStyle;", "")]
			get {
				if (id_getDefaultMountainLineStyle == IntPtr.Zero)
					id_getDefaultMountainLineStyle = JNIEnv.GetMethodID (class_ref, "getDefaultMountainLineStyle", "()Lcom/scichart/drawing/common/PenStyle;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.PenStyle> (JNIEnv.CallObjectMethod (Handle, id_getDefaultMountainLineStyle), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached callback delegate for getDefaultPieSegmentTitleStyle; the Register attribute on
		/// the property names the handler below, which creates this delegate on first request.
		/// </summary>
		static Delegate cb_getDefaultPieSegmentTitleStyle;
#pragma warning disable 0169
		/// <summary>
		/// Wraps n_GetDefaultPieSegmentTitleStyle in a JNI-callable delegate once and returns the
		/// same delegate on later calls, so it stays referenced by the static field.
		/// </summary>
		static Delegate GetGetDefaultPieSegmentTitleStyleHandler ()
		{
			if (cb_getDefaultPieSegmentTitleStyle == null)
				cb_getDefaultPieSegmentTitleStyle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDefaultPieSegmentTitleStyle);
			return cb_getDefaultPieSegmentTitleStyle;
		}

		/// <summary>
		/// Entry point for Java calling getDefaultPieSegmentTitleStyle on an object whose managed
		/// type overrides the property; it forwards to the managed virtual getter.
		/// </summary>
		static IntPtr n_GetDefaultPieSegmentTitleStyle (IntPtr jnienv, IntPtr native__this)
		{
			// The receiver handle belongs to the JNI call, so DoNotTransfer leaves it untouched
			// and only finds or creates the managed peer for it.
			global::SciChart.Charting.Themes.ThemeColorProvider __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Themes.ThemeColorProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed FontStyle is converted to a new JNI local reference for Java to use as
			// the return value.
			return JNIEnv.ToLocalJniHandle (__this.DefaultPieSegmentTitleStyle);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getDefaultPieSegmentTitleStyle, used only on the virtual-call branch.
		/// </summary>
		static IntPtr id_getDefaultPieSegmentTitleStyle;
		/// <summary>
		/// Virtual, unlike most getters here, so a C# subclass can override it; the Register
		/// attribute links the Java method to GetGetDefaultPieSegmentTitleStyleHandler.
		/// </summary>
		public virtual unsafe global::SciChart.Drawing.Common.FontStyle DefaultPieSegmentTitleStyle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.themes']/class[@name='ThemeColorProvider']/method[@name='getDefaultPieSegmentTitleStyle' and count(parameter)=0]"
			[Register ("getDefaultPieSegmentTitleStyle", "()Lcom/scichart/drawing/common/FontStyle;", "GetGetDefaultPieSegmentTitleStyleHandler")]
			get {
				if (id_getDefaultPieSegmentTitleStyle == IntPtr.Zero)
					id_getDefaultPieSegmentTitleStyle = JNIEnv.GetMethodID (class_ref, "getDefaultPieSegmentTitleStyle", "()Lcom/scichart/drawing/common/FontStyle;");
				// For an exact ThemeColorProvider a normal virtual call is used. For a subclass, a
				// virtual call could land in the subclass's Java override and come straight back
				// into the managed override, so the else branch calls ThemeColorProvider's own
				// Java method non-virtually, with an ID looked up on every call.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.FontStyle> (JNIEnv.CallObjectMethod (Handle, id_getDefaultPieSegmentTitleStyle), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.FontStyle> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDefaultPieSegmentTitleStyle", "()Lcom/scichart/drawing/common/FontStyle;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Method ID for getDefaultTextAnnotationBackgroundBrush, which returns a BrushStyle.
		/// </summary>
		static IntPtr id_getDefaultTextAnnotationBackgroundBrush;
		public unsafe global::SciChart.Drawing.Common.BrushStyle DefaultTextAnnotationBackgroundBrush {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.themes']/class[@name='ThemeColorProvider']/method[@name='getDefaultTextAnnotationBackgroundBrush' and count(parameter)=0]"
			[Register ("getDefaultTextAnnotationBackgroundBrush", "()Lcom/scichart/drawing/common/BrushStyle;", "")]
			get {
				if (id_getDefaultTextAnnotationBackgroundBrush == IntPtr.Zero)
					id_getDefaultTextAnnotationBackgroundBrush = JNIEnv.GetMethodID (class_ref, "getDefaultTextAnnotationBackgroundBrush", "()Lcom/scichart/drawing/common/BrushStyle;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.BrushStyle> (JNIEnv.CallObjectMethod (Handle, id_getDefaultTextAnnotationBackgroundBrush), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Method ID for getDefaultTextAnnotationStyle, the FontStyle used alongside the background
		/// brush above.
		/// </summary>
		static IntPtr id_getDefaultTextAnnotationStyle;
		public unsafe global::SciChart.Drawing.Common.FontStyle DefaultTextAnnotationStyle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.themes']/class[@name='ThemeColorProvider']/method[@name='getDefaultTextAnnotationStyle' and count(parameter)=0]"
			[Register ("getDefaultTextAnnotationStyle", "()Lcom/scichart/drawing/common/FontStyle;", "")]
			get {
				if (id_getDefaultTextAnnotationStyle == IntPtr.Zero)
					id_getDefaultTextAnnotationStyle = JNIEnv.GetMethodID (class_ref, "getDefaultTextAnnotationStyle", "()Lcom/scichart/drawing/common/FontStyle;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.FontStyle> (JNIEnv.CallObjectMethod (Handle, id_getDefaultTextAnnotationStyle), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Method ID for getDefaultUpBandFillStyle, independent of the down-band fill ID.
		/// </summary>
		static IntPtr id_getDefaultUpBandFillStyle;
		public unsafe global::SciChart.Drawing.Common.BrushStyle DefaultUpBandFillStyle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.themes']/class[@name='ThemeColorProvider']/method[@name='getDefaultUpBandFillStyle' and count(parameter)=0]"
			[Register ("getDefaultUpBandFillStyle", "()Lcom/scichart/drawing/common/BrushStyle;", "")]
			get {
				if (id_getDefaultUpBandFillStyle == IntPtr.Zero)
					id_getDefaultUpBandFillStyle = JNIEnv.GetMethodID (class_ref, "getDefaultUpBandFillStyle", "()Lcom/scichart/drawing/common/BrushStyle;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.BrushStyle> (JNIEnv.CallObjectMethod (Handle, id_getDefaultUpBandFillStyle), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Method ID for getDefaultUpBandLineStyle, a PenStyle getter.
		/// </summary>
		static IntPtr id_getDefaultUpBandLineStyle;
		public unsafe global::SciChart.Drawing.Common.PenStyle DefaultUpBandLineStyle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.themes']/class[@name='ThemeColorProvider']/method[@name='getDefaultUpBandLineStyle' and count(parameter)=0]"
			[Register ("getDefaultUpBandLineStyle", "()Lcom/scichart/drawing/common/PenStyle;", "")]
			get {
				if (id_getDefaultUpBandLineStyle == IntPtr.Zero)
					id_getDefaultUpBandLineStyle = JNIEnv.GetMethodID (class_ref, "getDefaultUpBandLineStyle", "()Lcom/scichart/drawing/common/PenStyle;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.PenStyle> (JNIEnv.CallObjectMethod (Handle, id_getDefaultUpBandLineStyle), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached callback delegate for getLabelBackground; it is the only int getter with one,
		/// which fits LabelBackground being virtual.
		/// </summary>
		static Delegate cb_getLabelBackground;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate for n_GetLabelBackground on the first request and returns the same
		/// one afterwards.
		/// </summary>
		static Delegate GetGetLabelBackgroundHandler ()
		{
			if (cb_getLabelBackground == null)
				cb_getLabelBackground = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLabelBackground);
			return cb_getLabelBackground;
		}

		/// <summary>
		/// Java calls this when a managed subclass overrides LabelBackground; the int from the
		/// managed getter is returned to Java as is, with no reference conversion.
		/// </summary>
		static int n_GetLabelBackground (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the receiver handle is owned by the JNI call, not by this
			// method.
			global::SciChart.Charting.Themes.ThemeColorProvider __this = global::Java.Lang.Object.GetObject<global::SciChart.Charting.Themes.ThemeColorProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LabelBackground;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getLabelBackground, used on the virtual-call branch; the non-virtual
		/// branch looks up its own ID each time.
		/// </summary>
		static IntPtr id_getLabelBackground;
		public virtual unsafe int LabelBackground {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.themes']/class[@name='ThemeColorProvider']/method[@name='getLabelBackground' and count(parameter)=0]"
			[Register ("getLabelBackground", "()I", "GetGetLabelBackgroundHandler")]
			get {
				if (id_getLabelBackground == IntPtr.Zero)
					id_getLabelBackground = JNIEnv.GetMethodID (class_ref, "getLabelBackground", "()I");
				// Example: a subclass overrides LabelBackground and reads base.LabelBackground.
				// GetType() is the subclass, not ThresholdType, so CallNonvirtualIntMethod runs
				// ThemeColorProvider's Java getter directly and the override is not re-entered.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getLabelBackground);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLabelBackground", "()I"));
			}
		}

		/// <summary>
		/// Method ID for getLegendBackground; this int getter is not virtual, so it always makes
		/// the plain call.
		/// </summary>
		static IntPtr id_getLegendBackground;
		public unsafe int LegendBackground {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.themes']/class[@name='ThemeColorProvider']/method[@name='getLegendBackground' and count(parameter)=0]"
			[Register ("getLegendBackground", "()I", "")]
			get {
				if (id_getLegendBackground == IntPtr.Zero)
					id_getLegendBackground = JNIEnv.GetMethodID (class_ref, "getLegendBackground", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getLegendBackground);
			}
		}

		/// <summary>
		/// Method ID for getMajorGridLineStyle, a separate Java method from the obsolete
		/// getMajorGridLinesStyle below.
		/// </summary>
		static IntPtr id_getMajorGridLineStyle;
		public unsafe global::SciChart.Drawing.Common.PenStyle MajorGridLineStyle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.themes']/class[@name='ThemeColorProvider']/method[@name='getMajorGridLineStyle' and count(parameter)=0]"
			[Register ("getMajorGridLineStyle", "()Lcom/scichart/drawing/common/PenStyle;", "")]
			get {
				if (id_getMajorGridLineStyle == IntPtr.Zero)
					id_getMajorGridLineStyle = JNIEnv.GetMethodID (class_ref, "getMajorGridLineStyle", "()Lcom/scichart/drawing/common/PenStyle;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.PenStyle> (JNIEnv.CallObjectMethod (Handle, id_getMajorGridLineStyle), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Method ID for getMajorGridLinesStyle; the property carries an Obsolete attribute, so any
		/// C# caller gets a compiler warning.
		/// </summary>
		static IntPtr id_getMajorGridLinesStyle;
		[global::System.Obsolete ("deprecated")]
		public unsafe global::SciChart.Drawing.Common.PenStyle MajorGridLinesStyle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.themes']/class[@name='ThemeColorProvider']/method[@name='getMajorGridLinesStyle' and count(parameter)=0]"
			[Register ("getMajorGridLinesStyle", "()Lcom/scichart/drawing/common/PenStyle;", "")]
			get {
				if (id_getMajorGridLinesStyle == IntPtr.Zero)
					id_getMajorGridLinesStyle = JNIEnv.GetMethodID (class_ref, "getMajorGridLinesStyle", "()Lcom/scichart/drawing/common/PenStyle;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.PenStyle> (JNIEnv.CallObjectMethod (Handle, id_getMajorGridLinesStyle), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Method ID for getMajorTickLineLength; the ()F signature means the result is a Java
		/// float.
		/// </summary>
		static IntPtr id_getMajorTickLineLength;
		public unsafe float MajorTickLineLength {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.themes']/class[@name='ThemeColorProvider']/method[@name='getMajorTickLineLength' and count(parameter)=0]"
			[Register ("getMajorTickLineLength", "()F", "")]
			get {
				if (id_getMajorTickLineLength == IntPtr.Zero)
					id_getMajorTickLineLength = JNIEnv.GetMethodID (class_ref, "getMajorTickLineLength", "()F");
				// CallFloatMethod returns the Java float directly; no unit conversion or rounding
				// happens here.
				return JNIEnv.CallFloatMethod (Handle, id_getMajorTickLineLength);
			}
		}

		/// <summary>
		/// Method ID for getMinorGridLineStyle, the minor counterpart of the major grid getter.
		/// </summary>
		static IntPtr id_getMinorGridLineStyle;
		public unsafe global::SciChart.Drawing.Common.PenStyle MinorGridLineStyle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.themes']/class[@name='ThemeColorProvider']/method[@name='getMinorGridLineStyle' and count(parameter)=0]"
			[Register ("getMinorGridLineStyle", "()Lcom/scichart/drawing/common/PenStyle;", "")]
			get {
				if (id_getMinorGridLineStyle == IntPtr.Zero)
					id_getMinorGridLineStyle = JNIEnv.GetMethodID (class_ref, "getMinorGridLineStyle", "()Lcom/scichart/drawing/common/PenStyle;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.PenStyle> (JNIEnv.CallObjectMethod (Handle, id_getMinorGridLineStyle), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Method ID for getMinorGridLinesStyle; it is marked Obsolete like its major-grid
		/// counterpart.
		/// </summary>
		static IntPtr id_getMinorGridLinesStyle;
		[global::System.Obsolete ("deprecated")]
		public unsafe global::SciChart.Drawing.Common.PenStyle MinorGridLinesStyle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.themes']/class[@name='ThemeColorProvider']/method[@name='getMinorGridLinesStyle' and count(parameter)=0]"
			[Register ("getMinorGridLinesStyle", "()Lcom/scichart/drawing/common/PenStyle;", "")]
			get {
				if (id_getMinorGridLinesStyle == IntPtr.Zero)
					id_getMinorGridLinesStyle = JNIEnv.GetMethodID (class_ref, "getMinorGridLinesStyle", "()Lcom/scichart/drawing/common/PenStyle;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.PenStyle> (JNIEnv.CallObjectMethod (Handle, id_getMinorGridLinesStyle), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Method ID for getMinorTickLineLength, another float getter.
		/// </summary>
		static IntPtr id_getMinorTickLineLength;
		public unsafe float MinorTickLineLength {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.themes']/class[@name='ThemeColorProvider']/method[@name='getMinorTickLineLength' and count(parameter)=0]"
			[Register ("getMinorTickLineLength", "()F", "")]
			get {
				if (id_getMinorTickLineLength == IntPtr.Zero)
					id_getMinorTickLineLength = JNIEnv.GetMethodID (class_ref, "getMinorTickLineLength", "()F");
				return JNIEnv.CallFloatMethod (Handle, id_getMinorTickLineLength);
			}
		}

		/// <summary>
		/// Method ID for getRenderableSeriesAreaBorderStyle, paired with the area fill getter
		/// below.
		/// </summary>
		static IntPtr id_getRenderableSeriesAreaBorderStyle;
		public unsafe global::SciChart.Drawing.Common.PenStyle RenderableSeriesAreaBorderStyle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.themes']/class[@name='ThemeColorProvider']/method[@name='getRenderableSeriesAreaBorderStyle' and count(parameter)=0]"
			[Register ("getRenderableSeriesAreaBorderStyle", "()Lcom/scichart/drawing/common/PenStyle;", "")]
			get {
				if (id_getRenderableSeriesAreaBorderStyle == IntPtr.Zero)
					id_getRenderableSeriesAreaBorderStyle = JNIEnv.GetMethodID (class_ref, "getRenderableSeriesAreaBorderStyle", "()Lcom/scichart/drawing/common/PenStyle;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.PenStyle> (JNIEnv.CallObjectMethod (Handle, id_getRenderableSeriesAreaBorderStyle), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Method ID for getRenderableSeriesAreaFillStyle, returning a BrushStyle.
		/// </summary>
		static IntPtr id_getRenderableSeriesAreaFillStyle;
		public unsafe global::SciChart.Drawing.Common.BrushStyle RenderableSeriesAreaFillStyle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.themes']/class[@name='ThemeColorProvider']/method[@name='getRenderableSeriesAreaFillStyle' and count(parameter)=0]"
			[Register ("getRenderableSeriesAreaFillStyle", "()Lcom/scichart/drawing/common/BrushStyle;", "")]
			get {
				if (id_getRenderableSeriesAreaFillStyle == IntPtr.Zero)
					id_getRenderableSeriesAreaFillStyle = JNIEnv.GetMethodID (class_ref, "getRenderableSeriesAreaFillStyle", "()Lcom/scichart/drawing/common/BrushStyle;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.BrushStyle> (JNIEnv.CallObjectMethod (Handle, id_getRenderableSeriesAreaFillStyle), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Method ID for getRolloverLineStyle, a PenStyle getter.
		/// </summary>
		static IntPtr id_getRolloverLineStyle;
		public unsafe global::SciChart.Drawing.Common.PenStyle RolloverLineStyle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.themes']/class[@name='ThemeColorProvider']/method[@name='getRolloverLineStyle' and count(parameter)=0]"
			[Register ("getRolloverLineStyle", "()Lcom/scichart/drawing/common/PenStyle;", "")]
			get {
				if (id_getRolloverLineStyle == IntPtr.Zero)
					id_getRolloverLineStyle = JNIEnv.GetMethodID (class_ref, "getRolloverLineStyle", "()Lcom/scichart/drawing/common/PenStyle;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.PenStyle> (JNIEnv.CallObjectMethod (Handle, id_getRolloverLineStyle), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Method ID for getRubberBandFillStyle; the stroke style for the same element is a
		/// separate getter.
		/// </summary>
		static IntPtr id_getRubberBandFillStyle;
		public unsafe global::SciChart.Drawing.Common.BrushStyle RubberBandFillStyle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.themes']/class[@name='ThemeColorProvider']/method[@name='getRubberBandFillStyle' and count(parameter)=0]"
			[Register ("getRubberBandFillStyle", "()Lcom/scichart/drawing/common/BrushStyle;", "")]
			get {
				if (id_getRubberBandFillStyle == IntPtr.Zero)
					id_getRubberBandFillStyle = JNIEnv.GetMethodID (class_ref, "getRubberBandFillStyle", "()Lcom/scichart/drawing/common/BrushStyle;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.BrushStyle> (JNIEnv.CallObjectMethod (Handle, id_getRubberBandFillStyle), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Method ID for getRubberBandStrokeStyle, returning a PenStyle.
		/// </summary>
		static IntPtr id_getRubberBandStrokeStyle;
		public unsafe global::SciChart.Drawing.Common.PenStyle RubberBandStrokeStyle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.themes']/class[@name='ThemeColorProvider']/method[@name='getRubberBandStrokeStyle' and count(parameter)=0]"
			[Register ("getRubberBandStrokeStyle", "()Lcom/scichart/drawing/common/PenStyle;", "")]
			get {
				if (id_getRubberBandStrokeStyle == IntPtr.Zero)
					id_getRubberBandStrokeStyle = JNIEnv.GetMethodID (class_ref, "getRubberBandStrokeStyle", "()Lcom/scichart/drawing/common/PenStyle;");
				return global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.PenStyle> (JNIEnv.CallObjectMethod (Handle, id_getRubberBandStrokeStyle), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Method ID for getSciChartSurfaceBackground, an int getter with no managed callback.
		/// </summary>
		static IntPtr id_getSciChartSurfaceBackground;
		public unsafe int SciChartSurfaceBackground {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.themes']/class[@name='ThemeColorProvider']/method[@name='getSciChartSurfaceBackground' and count(parameter)=0]"
			[Register ("getSciChartSurfaceBackground", "()I", "")]
			get {
				if (id_getSciChartSurfaceBackground == IntPtr.Zero)
					id_getSciChartSurfaceBackground = JNIEnv.GetMethodID (class_ref, "getSciChartSurfaceBackground", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getSciChartSurfaceBackground);
			}
		}

		/// <summary>
		/// Method ID for getThemeId; the value is read from the Java object on each call rather
		/// than stored from the constructor argument.
		/// </summary>
		static IntPtr id_getThemeId;
		public unsafe int ThemeId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.themes']/class[@name='ThemeColorProvider']/method[@name='getThemeId' and count(parameter)=0]"
			[Register ("getThemeId", "()I", "")]
			get {
				if (id_getThemeId == IntPtr.Zero)
					id_getThemeId = JNIEnv.GetMethodID (class_ref, "getThemeId", "()I");
				// Each read crosses JNI; this class keeps no copy of the themeId passed to the
				// constructor.
				return JNIEnv.CallIntMethod (Handle, id_getThemeId);
			}
		}

		/// <summary>
		/// Method ID for getTickTextStyle, the last cached getter ID in the class.
		/// </summary>
		static IntPtr id_getTickTextStyle;
		public unsafe global::SciChart.Drawing.Common.FontStyle TickTextStyle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.scichart.charting.themes']/class[@name='ThemeColorProvider']/method[@name='getTickTextStyle' and count(parameter)=0]"
			[Register ("getTickTextStyle", "()Lcom/scichart/drawing/common/FontStyle;", "")]
			get {
				if (id_getTickTextStyle == IntPtr.Zero)
					id_getTickTextStyle = JNIEnv.GetMethodID (class_ref, "getTickTextStyle", "()Lcom/scichart/drawing/common/FontStyle;");
				// As with the other object getters, the wrapper takes over the local reference
				// returned by CallObjectMethod.
				return global::Java.Lang.Object.GetObject<global::SciChart.Drawing.Common.FontStyle> (JNIEnv.CallObjectMethod (Handle, id_getTickTextStyle), JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
