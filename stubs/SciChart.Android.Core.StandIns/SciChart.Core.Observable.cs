// Stand-in of binding types of the charting library's core (com.scichart.core.*) that the parts use and no part
// holds: written from their callers, with the members that are called, overridden or implemented
// explicitly. Like the rest of the binding they reach no Java here (see stubs/Mono.Android).
using System;
using Android.Runtime;

namespace SciChart.Core.Observable {
	[Register ("com/scichart/core/observable/ObservableCollection", DoNotGenerateAcw = true)]
	public class ObservableCollection : Java.Util.ArrayList {
		protected ObservableCollection (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>Walks the list by index, converting each Java item to T.</summary>
		protected class Enumerator<T> : System.Collections.Generic.IEnumerator<T> {
			readonly ObservableCollection list;
			readonly Func<Java.Lang.Object, T> convert;
			int index = -1;
			public Enumerator (ObservableCollection list, Func<Java.Lang.Object, T> convert) { this.list = list; this.convert = convert; }
			public T Current => convert (list.Get (index));
			object System.Collections.IEnumerator.Current => Current;
			public bool MoveNext () => ++index < list.Size ();
			public void Reset () => index = -1;
			public void Dispose () { }
		}
	}

	[Register ("com/scichart/core/observable/CollectionChangedEventArgs", DoNotGenerateAcw = true)]
	public class CollectionChangedEventArgs : Java.Lang.Object {
		protected CollectionChangedEventArgs (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("com/scichart/core/observable/ICollectionObserver", DoNotGenerateAcw = true)]
	public interface ICollectionObserver : IJavaObject { }
}
