// Stand-in of AndroidX AppCompat (Xamarin.AndroidX.AppCompat): AppCompatActivity, AlertDialog and SwitchCompat.
// No screen is drawn: a dialog keeps its title, view and buttons and whether it is showing, and the
// Shown event lets a host present it.
using System;
using Android.Content;
using Android.Views;

namespace AndroidX.AppCompat.App {
	/// <summary>The activity base of apps that use the AppCompat themes.</summary>
	public partial class AppCompatActivity : Android.App.Activity {
	}

	/// <summary>A dialog with a title, a content view and buttons.</summary>
	public partial class AlertDialog : Java.Lang.Object {
		AlertDialog (Builder builder)
		{
			Title = builder.Title;
			View = builder.View;
			NegativeButtonText = builder.NegativeButtonText;
			negative = builder.Negative;
		}

		readonly EventHandler<DialogClickEventArgs> negative;
		public const int ButtonNegative = -2;

		public string Title { get; }
		public View View { get; }
		public int NegativeButtonText { get; }
		public bool IsShowing { get; private set; }

		public event EventHandler DismissEvent;

		/// <summary>Raised when any dialog is shown, so a host can present it.</summary>
		public static event EventHandler Shown;

		public void Show ()
		{
			IsShowing = true;
			Shown?.Invoke (this, EventArgs.Empty);
		}

		public void Dismiss ()
		{
			if (!IsShowing)
				return;
			IsShowing = false;
			DismissEvent?.Invoke (this, EventArgs.Empty);
		}

		/// <summary>A press of the negative button.</summary>
		public void PressNegativeButton () => negative?.Invoke (this, new DialogClickEventArgs (ButtonNegative));

		public partial class Builder : Java.Lang.Object {
			public Builder (Context context) { Context = context; }
			public Context Context { get; }
			internal string Title { get; private set; }
			internal View View { get; private set; }
			internal int NegativeButtonText { get; private set; }
			internal EventHandler<DialogClickEventArgs> Negative { get; private set; }

			public Builder SetTitle (string title) { Title = title; return this; }
			public Builder SetTitle (Java.Lang.ICharSequence title) { Title = title?.ToString (); return this; }
			public Builder SetView (View view) { View = view; return this; }
			public Builder SetNegativeButton (int textId, EventHandler<DialogClickEventArgs> handler) { NegativeButtonText = textId; Negative = handler; return this; }
			public AlertDialog Create () => new AlertDialog (this);
		}
	}
}

namespace AndroidX.AppCompat.Widget {
	/// <summary>An on/off switch whose thumb is a drawable.</summary>
	public partial class SwitchCompat : Android.Widget.CompoundButton {
		public SwitchCompat (Context context) : base (context) { }
		public Android.Graphics.Drawables.Drawable ThumbDrawable { get; set; } = new Android.Graphics.Drawables.Drawable ();
	}
}
