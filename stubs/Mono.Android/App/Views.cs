// Stand-in of the Android platform (Mono.Android): the activity's window, themed contexts and the
// soft keyboard (android.view, android.view.inputmethod). No screen is drawn here: the window keeps its
// flags, and the keyboard keeps whether it is shown.
using System;
using Android.Content;

namespace Android.Views {
	/// <summary>A view's visibility, as Android numbers it.</summary>
	public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

	[Flags]
	public enum WindowManagerFlags { KeepScreenOn = 128, Fullscreen = 1024, Secure = 8192 }

	public partial class Window : Java.Lang.Object {
		public WindowManagerFlags Flags { get; private set; }
		public void AddFlags (WindowManagerFlags flags) => Flags |= flags;
		public void ClearFlags (WindowManagerFlags flags) => Flags &= ~flags;
		public View DecorView { get; internal set; }
		public View CurrentFocus { get; internal set; }
	}

	/// <summary>A context with its own theme (a style resource id).</summary>
	public partial class ContextThemeWrapper : ContextWrapper {
		public ContextThemeWrapper () : base (null) { }
		public ContextThemeWrapper (Context @base, int themeResId) : base (@base) { ThemeResId = themeResId; }
		public int ThemeResId { get; private set; }
		public virtual void SetTheme (int resid) => ThemeResId = resid;
	}
}

namespace Android.Views.InputMethods {
	[Flags]
	public enum ImeAction { Unspecified = 0, None = 1, Go = 2, Search = 3, Send = 4, Next = 5, Done = 6, Previous = 7, ImeMaskAction = 255 }

	[Flags]
	public enum ImeFlags { None = 0, NoFullscreen = 33554432, NavigatePrevious = 67108864, NavigateNext = 134217728, NoExtractUi = 268435456, NoAccessoryAction = 536870912, NoEnterAction = 1073741824 }

	[Flags]
	public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1, NotAlways = 2 }

	/// <summary>The soft keyboard: it is shown for one view at a time.</summary>
	public partial class InputMethodManager : Java.Lang.Object {
		public bool IsActive => ShownFor != null;
		internal View ShownFor { get; private set; }
		public bool ShowSoftInput (View view, int flags) { ShownFor = view; return true; }
		public bool HideSoftInputFromWindow (IntPtr windowToken, HideSoftInputFlags flags)
		{
			bool wasShown = ShownFor != null;
			ShownFor = null;
			return wasShown;
		}
	}
}

namespace Android.Util {
	/// <summary>The host's screen: a 1080 x 1920 pixel phone.</summary>
	public partial class DisplayMetrics {
		public int WidthPixels = 1080;
		public int HeightPixels = 1920;
	}
}
