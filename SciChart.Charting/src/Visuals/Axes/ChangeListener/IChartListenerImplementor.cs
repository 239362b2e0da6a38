/*
 * Implements the Java listener interface as a managed-backed Java object that turns each callback
 * into a .NET event: each of the two callbacks builds the matching EventArgs and invokes its
 * handler, if one is set, with the stored sender. Inside this namespace the bare name
 * CollectionChangedEventArgs refers to the local wrapper type, not to the core type imported by
 * the using directive.
 */
using Android.Runtime;
using System;
using SciChart.Core.Observable;

namespace SciChart.Charting.Visuals.Axes.ChangeListener
{
	[global::Android.Runtime.Register ("mono/com/scichart/charting/visuals/changeListener/IChartListenerImplementor")]
	internal sealed class IChartListenerImplementor : global::Java.Lang.Object, global::SciChart.Charting.Visuals.Axes.ChangeListener.IChartListener
	{
		object sender;

		public IChartListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/scichart/charting/visuals/changeListener/IChartListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public EventHandler<CollectionChangedEventArgs> OnCollectionChangedHandler;
		public EventHandler<PropertyChangedEventArgs> OnPropertyChangedHandler;

		public void OnCollectionChanged (int propertyId, SciChart.Core.Observable.CollectionChangedEventArgs args)
		{
			// Reading the field once into a local means a handler removed on another thread
			// between the check and the call cannot produce a null invocation.
			var __h = OnCollectionChangedHandler;
			if (__h != null)
				__h (sender, new CollectionChangedEventArgs (propertyId, args));
		}

		public void OnPropertyChanged (int propertyId)
		{
			var __h = OnPropertyChangedHandler;
			if (__h != null)
				__h (sender, new PropertyChangedEventArgs (propertyId));
		}

		/// <summary>
		/// True only when neither handler is attached.
		/// </summary>
		internal static bool __IsEmpty (SciChart.Charting.Visuals.Axes.ChangeListener.IChartListenerImplementor value)
		{
			return value.OnCollectionChangedHandler == null && value.OnPropertyChangedHandler == null;
		}
	}
}
