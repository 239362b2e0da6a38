// Stand-in of Xamarin.Forms' Android platform (Xamarin.Forms.Platform.Android): the activity that hosts a
// Forms Application. LoadApplication makes it the current application, whose MainPage is what the screen
// shows; the activity's lifecycle becomes the application's start, sleep and resume, and Back goes to the page.
// Its Platform makes the renderers of the pages the application shows.
using System;
using Android.OS;
using AndroidX.AppCompat.App;

namespace Xamarin.Forms.Platform.Android {
	public class FormsAppCompatActivity : AppCompatActivity {
		Application application;
		Platform platform;
		bool started, paused;

		/// <summary>The layout of the tab bar (a layout resource id).</summary>
		public static int TabLayoutResource { get; set; }

		/// <summary>The layout of the toolbar (a layout resource id).</summary>
		public static int ToolbarResource { get; set; }

		protected override void OnCreate (Bundle savedInstanceState) => base.OnCreate (savedInstanceState);

		protected void LoadApplication (Application application)
		{
			if (!Forms.IsInitialized)
				throw new InvalidOperationException ("Call Forms.Init (Activity, Bundle) before LoadApplication.");
			this.application = application ?? throw new ArgumentNullException (nameof (application));
			platform?.Dispose ();
			platform = new Platform (this, application);
			Application.SetCurrentApplication (application);
		}

		protected override void OnStart ()
		{
			base.OnStart ();
			if (application == null)
				return;
			if (!started) {
				started = true;
				application.SendStart ();
			}
		}

		protected override void OnResume ()
		{
			base.OnResume ();
			if (application != null && paused) {
				paused = false;
				application.SendResume ();
			}
		}

		protected override void OnPause ()
		{
			base.OnPause ();
			if (application != null && started) {
				paused = true;
				application.SendSleep ();
			}
		}

		/// <summary>The page on top handles Back first; when it doesn't, the activity finishes.</summary>
		public override void OnBackPressed ()
		{
			// As Forms does, the top modal page (an open popup is one here) is asked first and closed when it
			// does not handle Back itself.
			var navigation = application?.MainPage?.Navigation;
			var modal = navigation == null || navigation.ModalStack.Count == 0 ? null : navigation.ModalStack[navigation.ModalStack.Count - 1];
			if (modal != null) {
				if (!modal.SendBackButtonPressed ())
					navigation.PopModalAsync ();
				return;
			}
			if (application?.MainPage != null && application.MainPage.SendBackButtonPressed ())
				return;
			base.OnBackPressed ();
		}
	}
}
