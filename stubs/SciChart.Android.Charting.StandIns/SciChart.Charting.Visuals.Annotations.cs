// Stand-in of binding types of the charting library's charting package (com.scichart.charting.*) that the parts use and no part
// holds: written from their callers, with the members that are called, overridden or implemented
// explicitly. Like the rest of the binding they reach no Java here (see stubs/Mono.Android).
using System;
using Android.Runtime;

namespace SciChart.Charting.Visuals.Annotations {
	[Register ("com/scichart/charting/visuals/annotations/IAdornerLayer", DoNotGenerateAcw = true)]
	public interface IAdornerLayer : IJavaObject { }

	[Register ("com/scichart/charting/visuals/annotations/IAdornerProvider", DoNotGenerateAcw = true)]
	public interface IAdornerProvider : IJavaObject { }

	[Register ("com/scichart/charting/visuals/annotations/IAnnotation", DoNotGenerateAcw = true)]
	public interface IAnnotation : IJavaObject { }

	[Register ("com/scichart/charting/visuals/annotations/IAnnotationInteractionService", DoNotGenerateAcw = true)]
	public interface IAnnotationInteractionService : IJavaObject { }

	[Register ("com/scichart/charting/visuals/annotations/IAnnotationSurface", DoNotGenerateAcw = true)]
	public interface IAnnotationSurface : IJavaObject { }

	[Register ("com/scichart/charting/visuals/annotations/IResizingGrip", DoNotGenerateAcw = true)]
	public interface IResizingGrip : IJavaObject { }

	[Register ("com/scichart/charting/visuals/annotations/AnnotationCoordinateMode", DoNotGenerateAcw = true)]
	public class AnnotationCoordinateMode : Java.Lang.Object {
		protected AnnotationCoordinateMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/scichart/charting/visuals/annotations/AnnotationSurfaceEnum", DoNotGenerateAcw = true)]
	public class AnnotationSurfaceEnum : Java.Lang.Object {
		protected AnnotationSurfaceEnum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/scichart/charting/visuals/annotations/IAnnotationSelectionDrawable", DoNotGenerateAcw = true)]
	public interface IAnnotationSelectionDrawable : IJavaObject { }

	[Register ("com/scichart/charting/visuals/annotations/IAnnotationContainer", DoNotGenerateAcw = true)]
	public interface IAnnotationContainer : IJavaObject { }

	[Register ("com/scichart/charting/visuals/annotations/HorizontalAnchorPoint", DoNotGenerateAcw = true)]
	public sealed class HorizontalAnchorPoint : global::Java.Lang.Enum {
		protected HorizontalAnchorPoint (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		static IntPtr java_class_handle;
		internal static IntPtr class_ref => JNIEnv.FindClass ("com/scichart/charting/visuals/annotations/HorizontalAnchorPoint", ref java_class_handle);
		/// <summary>
		/// Only the Center constant is exposed here, while the library's HorizontalAnchorPoint enum
		/// also has Left and Right.
		/// </summary>
		public static HorizontalAnchorPoint Center => global::Java.Lang.Object.GetObject<HorizontalAnchorPoint> (JNIEnv.GetStaticObjectField (class_ref, JNIEnv.GetStaticFieldID (class_ref, "Center", "Lcom/scichart/charting/visuals/annotations/HorizontalAnchorPoint;")), JniHandleOwnership.TransferLocalRef);
	}

	[Register ("com/scichart/charting/visuals/annotations/VerticalAnchorPoint", DoNotGenerateAcw = true)]
	public sealed class VerticalAnchorPoint : global::Java.Lang.Enum {
		protected VerticalAnchorPoint (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		static IntPtr java_class_handle;
		internal static IntPtr class_ref => JNIEnv.FindClass ("com/scichart/charting/visuals/annotations/VerticalAnchorPoint", ref java_class_handle);
		/// <summary>
		/// Only Center is exposed here, while the library's VerticalAnchorPoint enum also has Top
		/// and Bottom.
		/// </summary>
		public static VerticalAnchorPoint Center => global::Java.Lang.Object.GetObject<VerticalAnchorPoint> (JNIEnv.GetStaticObjectField (class_ref, JNIEnv.GetStaticFieldID (class_ref, "Center", "Lcom/scichart/charting/visuals/annotations/VerticalAnchorPoint;")), JniHandleOwnership.TransferLocalRef);
	}
}
