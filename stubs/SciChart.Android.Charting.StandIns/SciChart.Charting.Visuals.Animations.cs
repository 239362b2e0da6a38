// Stand-in of binding types of the charting library's charting package (com.scichart.charting.*) that the parts use and no part
// holds: written from their callers, with the members that are called, overridden or implemented
// explicitly. Like the rest of the binding they reach no Java here (see stubs/Mono.Android).
using System;
using Android.Runtime;

namespace SciChart.Charting.Visuals.Animations {
	[Register ("com/scichart/charting/visuals/animations/IRenderPassDataTransformation", DoNotGenerateAcw = true)]
	public interface IRenderPassDataTransformation : IJavaObject {
		void OnAnimationEnd ();
		void OnAnimationStart (float initialValue);
		void SetCurrentProgress (float currentProgress);
		void OnRenderPassDataChanged ();
		void Transform ();
		bool IsAttached { get; }
		void AttachTo (global::SciChart.Core.IServiceContainer services);
		void Detach ();
	}

	[Register ("com/scichart/charting/visuals/animations/SplineWaveXyTransformation", DoNotGenerateAcw = true)]
	public class SplineWaveXyTransformation : global::SciChart.Charting.Visuals.Animations.WaveXyTransformation {
		protected SplineWaveXyTransformation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		/// <summary>
		/// Starts a new Java instance without first checking Handle, whereas a generated binding
		/// constructor returns at once when Handle is already set. The other public constructors in
		/// this file do the same.
		/// </summary>
		public SplineWaveXyTransformation (global::Java.Lang.Class rpdType, double zeroLine, float durationOfStepData) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Ljava/lang/Class;DF)V";
			var __args = new [] { new JValue (rpdType), new JValue (zeroLine), new JValue (durationOfStepData) };
			SetHandle (JNIEnv.StartCreateInstance (GetType (), __id, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, __id, __args);
		}
	}

	[Register ("com/scichart/charting/visuals/animations/SplineWaveXyyTransformation", DoNotGenerateAcw = true)]
	public class SplineWaveXyyTransformation : global::SciChart.Charting.Visuals.Animations.WaveXyyTransformation {
		protected SplineWaveXyyTransformation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public SplineWaveXyyTransformation (global::Java.Lang.Class rpdType, double zeroLine, float durationOfStepData) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Ljava/lang/Class;DF)V";
			var __args = new [] { new JValue (rpdType), new JValue (zeroLine), new JValue (durationOfStepData) };
			SetHandle (JNIEnv.StartCreateInstance (GetType (), __id, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, __id, __args);
		}
	}

	[Register ("com/scichart/charting/visuals/animations/SplineScaleXyTransformation", DoNotGenerateAcw = true)]
	public class SplineScaleXyTransformation : global::SciChart.Charting.Visuals.Animations.ScaleXyTransformation {
		protected SplineScaleXyTransformation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public SplineScaleXyTransformation (global::Java.Lang.Class rpdType, double zeroLine) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Ljava/lang/Class;D)V";
			var __args = new [] { new JValue (rpdType), new JValue (zeroLine) };
			SetHandle (JNIEnv.StartCreateInstance (GetType (), __id, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, __id, __args);
		}
	}

	[Register ("com/scichart/charting/visuals/animations/SplineScaleXyyTransformation", DoNotGenerateAcw = true)]
	public class SplineScaleXyyTransformation : global::SciChart.Charting.Visuals.Animations.ScaleXyyTransformation {
		protected SplineScaleXyyTransformation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public SplineScaleXyyTransformation (global::Java.Lang.Class rpdType, double zeroLine) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Ljava/lang/Class;D)V";
			var __args = new [] { new JValue (rpdType), new JValue (zeroLine) };
			SetHandle (JNIEnv.StartCreateInstance (GetType (), __id, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, __id, __args);
		}
	}

	[Register ("com/scichart/charting/visuals/animations/SplineXyTranslateXTransformation", DoNotGenerateAcw = true)]
	public class SplineXyTranslateXTransformation : global::SciChart.Charting.Visuals.Animations.TranslateXTransformation {
		protected SplineXyTranslateXTransformation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public SplineXyTranslateXTransformation (global::Java.Lang.Class rpdType, float offset) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Ljava/lang/Class;F)V";
			var __args = new [] { new JValue (rpdType), new JValue (offset) };
			SetHandle (JNIEnv.StartCreateInstance (GetType (), __id, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, __id, __args);
		}
	}

	[Register ("com/scichart/charting/visuals/animations/SplineXyTranslateYTransformation", DoNotGenerateAcw = true)]
	public class SplineXyTranslateYTransformation : global::SciChart.Charting.Visuals.Animations.TranslateXyTransformation {
		protected SplineXyTranslateYTransformation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		public SplineXyTranslateYTransformation (global::Java.Lang.Class rpdType, float offset) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Ljava/lang/Class;F)V";
			var __args = new [] { new JValue (rpdType), new JValue (offset) };
			SetHandle (JNIEnv.StartCreateInstance (GetType (), __id, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, __id, __args);
		}
	}
}
