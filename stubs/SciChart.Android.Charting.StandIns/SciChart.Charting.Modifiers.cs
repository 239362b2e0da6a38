// Stand-in of binding types of the charting library's charting package (com.scichart.charting.*) that the parts use and no part
// holds: written from their callers, with the members that are called, overridden or implemented
// explicitly. Like the rest of the binding they reach no Java here (see stubs/Mono.Android).
using System;
using Android.Runtime;

namespace SciChart.Charting.Modifiers {
	[Register ("com/scichart/charting/modifiers/AxisDragModifierBase", DoNotGenerateAcw = true)]
	public abstract class AxisDragModifierBase : global::SciChart.Charting.Modifiers.TouchModifierBase {
		protected AxisDragModifierBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		protected abstract global::Java.Lang.IIterable ApplicableAxes { get; }
		protected abstract void ApplyScaleToRange (global::SciChart.Data.Model.IRange applyTo, float xDelta, float yDelta, bool isSecondHalf, global::SciChart.Charting.Visuals.Axes.IAxis axis);
		protected abstract void PerformPan (float xDelta, float yDelta, bool isSecondHalf, global::SciChart.Charting.Visuals.Axes.IAxis axis);
	}

	[Register ("com/scichart/charting/modifiers/ChartModifierBase", DoNotGenerateAcw = true)]
	public abstract class ChartModifierBase : global::SciChart.Charting.Modifiers.ChartModifierCore, global::SciChart.Charting.Modifiers.IChartModifier {
		protected ChartModifierBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public override global::Android.Content.Context Context => global::Java.Lang.Object.GetObject<global::Android.Content.Context> (JNIEnv.CallObjectMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "getContext", "()Landroid/content/Context;")), JniHandleOwnership.TransferLocalRef);
		public override global::SciChart.Charting.Visuals.IChartModifierSurface ModifierSurface => global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.IChartModifierSurface> (JNIEnv.CallObjectMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "getModifierSurface", "()Lcom/scichart/charting/visuals/IChartModifierSurface;")), JniHandleOwnership.TransferLocalRef);
	}

	[Register ("com/scichart/charting/modifiers/ExecuteOn", DoNotGenerateAcw = true)]
	public class ExecuteOn : Java.Lang.Object {
		protected ExecuteOn (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/scichart/charting/modifiers/GestureModifierBase", DoNotGenerateAcw = true)]
	public abstract class GestureModifierBase : global::SciChart.Charting.Modifiers.ChartModifierBase {
		protected GestureModifierBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/scichart/charting/modifiers/IAnnotationFactory", DoNotGenerateAcw = true)]
	public interface IAnnotationFactory : IJavaObject { }

	[Register ("com/scichart/charting/modifiers/IChartModifier", DoNotGenerateAcw = true)]
	public interface IChartModifier : IJavaObject { }

	[Register ("com/scichart/charting/modifiers/IChartModifierCore", DoNotGenerateAcw = true)]
	public interface IChartModifierCore : IJavaObject {
		bool IsEnabled { get; }
	}

	[Register ("com/scichart/charting/modifiers/IOnAnnotationCreatedListener", DoNotGenerateAcw = true)]
	public interface IOnAnnotationCreatedListener : IJavaObject {
		void OnAnnotationCreated (global::SciChart.Charting.Visuals.Annotations.IAnnotation annotation);
	}

	[Register ("com/scichart/charting/modifiers/PieChartGestureModifierBase", DoNotGenerateAcw = true)]
	public abstract class PieChartGestureModifierBase : global::SciChart.Charting.Modifiers.PieChartModifierBase {
		protected PieChartGestureModifierBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/scichart/charting/modifiers/PieChartModifierBase", DoNotGenerateAcw = true)]
	public abstract class PieChartModifierBase : global::SciChart.Charting.Modifiers.ChartModifierCore {
		protected PieChartModifierBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public override global::Android.Content.Context Context => global::Java.Lang.Object.GetObject<global::Android.Content.Context> (JNIEnv.CallObjectMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "getContext", "()Landroid/content/Context;")), JniHandleOwnership.TransferLocalRef);
		public override global::SciChart.Charting.Visuals.IChartModifierSurface ModifierSurface => global::Java.Lang.Object.GetObject<global::SciChart.Charting.Visuals.IChartModifierSurface> (JNIEnv.CallObjectMethod (Handle, JNIEnv.GetMethodID (ThresholdClass, "getModifierSurface", "()Lcom/scichart/charting/visuals/IChartModifierSurface;")), JniHandleOwnership.TransferLocalRef);
	}

	[Register ("com/scichart/charting/modifiers/Placement", DoNotGenerateAcw = true)]
	public class Placement : Java.Lang.Object {
		protected Placement (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/scichart/charting/modifiers/TooltipModifierBase", DoNotGenerateAcw = true)]
	public abstract class TooltipModifierBase : global::SciChart.Charting.Modifiers.TouchModifierBase {
		protected TooltipModifierBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/scichart/charting/modifiers/TooltipPosition", DoNotGenerateAcw = true)]
	public class TooltipPosition : Java.Lang.Object {
		protected TooltipPosition (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/scichart/charting/modifiers/TouchModifierBase", DoNotGenerateAcw = true)]
	public abstract class TouchModifierBase : global::SciChart.Charting.Modifiers.ChartModifierBase {
		protected TouchModifierBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		/// <summary>
		/// A generated binding constructor returns at once when Handle is already set. This one has
		/// no such check and always starts a new Java instance through the no-argument constructor.
		/// </summary>
		protected TouchModifierBase () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, "()V");
		}
		/// <summary>
		/// Always dispatches onTouchDown virtually on class_ref. The generated binding calls the
		/// Java base method nonvirtually when the instance is a managed subclass, which is what
		/// lets an override call the base method.
		/// </summary>
		protected virtual bool OnTouchDown (global::SciChart.Core.Utility.Touch.ModifierTouchEventArgs args) => JNIEnv.CallBooleanMethod (Handle, JNIEnv.GetMethodID (class_ref, "onTouchDown", "(Lcom/scichart/core/utility/touch/ModifierTouchEventArgs;)Z"), new JValue (args));
		/// <summary>
		/// Uses the same virtual-only dispatch as OnTouchDown, here for onTouchUp.
		/// </summary>
		protected virtual bool OnTouchUp (global::SciChart.Core.Utility.Touch.ModifierTouchEventArgs args) => JNIEnv.CallBooleanMethod (Handle, JNIEnv.GetMethodID (class_ref, "onTouchUp", "(Lcom/scichart/core/utility/touch/ModifierTouchEventArgs;)Z"), new JValue (args));
		static IntPtr java_class_handle;
		internal static IntPtr class_ref => JNIEnv.FindClass ("com/scichart/charting/modifiers/TouchModifierBase", ref java_class_handle);
	}

	[Register ("com/scichart/charting/modifiers/IPieChartModifier", DoNotGenerateAcw = true)]
	public interface IPieChartModifier : IJavaObject { }
}
