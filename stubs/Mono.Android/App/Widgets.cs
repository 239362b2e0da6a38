// Stand-in of the Android platform (Mono.Android): the view, widget, text and layout members that the
// app's renderers, effects and dialogs call. No screen is drawn here: a view keeps its children, listeners,
// colours and text, and touch events reach the listeners only when something dispatches them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics.Drawables;

namespace Android.Views {
	public enum MotionEventActions { Down = 0, Up = 1, Move = 2, Cancel = 3, Outside = 4 }

	public partial class MotionEvent {
		public MotionEvent (MotionEventActions action, float x, float y) { Action = action; x_ = x; y_ = y; }
		readonly float x_, y_;
		public MotionEventActions Action { get; }
		public float GetX () => x_;
		public float GetY () => y_;
	}

	public interface IViewParent : Android.Runtime.IJavaObject {
		void RequestDisallowInterceptTouchEvent (bool disallowIntercept);
	}

	public partial class ViewTreeObserver : Java.Lang.Object {
		public event EventHandler GlobalLayout;
		/// <summary>Tells the GlobalLayout listeners that a layout pass ended.</summary>
		public void DispatchOnGlobalLayout () => GlobalLayout?.Invoke (this, EventArgs.Empty);
	}

	public partial class View {
		IOnTouchListener touchListener;
		IOnClickListener clickListener;

		public interface IOnTouchListener : Android.Runtime.IJavaObject {
			bool OnTouch (View v, MotionEvent e);
		}

		public interface IOnClickListener : Android.Runtime.IJavaObject {
			void OnClick (View v);
		}

		public partial class LongClickEventArgs : EventArgs {
			public LongClickEventArgs (bool handled) { Handled = handled; }
			public bool Handled { get; set; }
		}

		public int Id { get; set; }
		public IViewParent Parent { get; internal set; }
		public ViewTreeObserver ViewTreeObserver { get; } = new ViewTreeObserver ();
		public Drawable Background { get; set; }
		public ColorStateList BackgroundTintList { get; set; }
		public bool LongClickable { get; set; }
		public bool Clickable { get; set; }
		public bool HorizontalScrollBarEnabled { get; set; } = true;
		public bool VerticalScrollBarEnabled { get; set; } = true;
		public int PaddingLeft { get; private set; }
		public int PaddingTop { get; private set; }
		public int PaddingRight { get; private set; }
		public int PaddingBottom { get; private set; }

		public event EventHandler Click;
		public event EventHandler<LongClickEventArgs> LongClick;

		public void SetOnTouchListener (IOnTouchListener l) => touchListener = l;
		public void SetOnClickListener (IOnClickListener l) => clickListener = l;
		public void SetBackground (Drawable background) => Background = background;
		public virtual void SetBackgroundColor (Android.Graphics.Color color) => Background = new ColorDrawable (color);
		public virtual void SetPadding (int left, int top, int right, int bottom) { PaddingLeft = left; PaddingTop = top; PaddingRight = right; PaddingBottom = bottom; }

		/// <summary>The touch listener first, then OnTouchEvent.</summary>
		public virtual bool DispatchTouchEvent (MotionEvent e) => (touchListener != null && touchListener.OnTouch (this, e)) || OnTouchEvent (e);
		/// <summary>
		/// Always false here, so a view never handles a touch by itself. On Android, onTouchEvent
		/// returns true for a clickable or long-clickable view and performs the click when the
		/// finger lifts.
		/// </summary>
		public virtual bool OnTouchEvent (MotionEvent e) => false;

		/// <summary>A tap: the click listener and the Click handlers.</summary>
		public virtual bool PerformClick ()
		{
			clickListener?.OnClick (this);
			Click?.Invoke (this, EventArgs.Empty);
			return clickListener != null || Click != null;
		}

		/// <summary>A long press: true when a handler took it.</summary>
		public virtual bool PerformLongClick ()
		{
			// Subscribing to LongClick does not set LongClickable in this stub, so both are needed
			// before a handler runs. On Android, setting a long-click listener makes the view
			// long-clickable.
			if (!LongClickable || LongClick == null)
				return false;
			var args = new LongClickEventArgs (true);
			LongClick (this, args);
			return args.Handled;
		}

		public View FindViewById (int id) => FindById (id);
		public T FindViewById<T> (int id) where T : View => FindById (id) as T;
		/// <summary>
		/// Id starts at 0 in this stub, where Android starts it at View.NO_ID (-1). That is why 0
		/// counts as no id here and never matches.
		/// </summary>
		internal virtual View FindById (int id) => Id == id && id != 0 ? this : null;

		/// <summary>
		/// The views of the layout with that id, added to root (then root is returned). The layout is the XML
		/// file that the app's assembly carries as "layout/NAME.xml" beside its Resource.Layout.NAME id; each
		/// element is the widget of that name (or the view class registered under that Java name), with the id
		/// that its android:id names in the assembly's Resource.Id; a merge element adds its views to root.
		/// </summary>
		public static View Inflate (Context context, int resource, ViewGroup root)
		{
			foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies ().Where (a => !a.IsDynamic)) {
				var names = assembly.GetManifestResourceNames ();
				if (!names.Any (n => n.StartsWith ("layout/", StringComparison.Ordinal)))
					continue;
				var resources = assembly.GetTypes ().Where (t => t.Name == "Resource" && !t.IsNested).ToList ();
				var layout = resources.Select (r => r.GetNestedType ("Layout")).Where (t => t != null)
					.SelectMany (t => t.GetFields ()).FirstOrDefault (f => f.IsLiteral && (int) f.GetRawConstantValue () == resource
						&& names.Contains ("layout/" + f.Name + ".xml"));
				if (layout == null)
					continue;
				var ids = resources.Select (r => r.GetNestedType ("Id")).Where (t => t != null).SelectMany (t => t.GetFields ()).ToList ();
				using var stream = assembly.GetManifestResourceStream ("layout/" + layout.Name + ".xml");
				var xml = XElement.Load (stream);
				// On Android, a merge layout with a null root throws InflateException. Here the
				// root.AddView call below fails with a NullReferenceException instead.
				if (xml.Name.LocalName != "merge")
					return Add (Build (context, xml, ids), root);
				foreach (var child in xml.Elements ())
					root.AddView (Build (context, child, ids));
				return root;
			}
			throw new Android.Content.Res.Resources.NotFoundException ($"no layout resource 0x{resource:x8}");
		}

		static View Add (View view, ViewGroup root)
		{
			if (root == null)
				return view;
			root.AddView (view);
			return root;
		}

		static View Build (Context context, XElement element, List<System.Reflection.FieldInfo> ids)
		{
			string name = element.Name.LocalName;
			var type = name.Contains ('.')
				? AppDomain.CurrentDomain.GetAssemblies ().Where (a => !a.IsDynamic).SelectMany (Types)
					.First (t => t.GetCustomAttributes (typeof (Android.Runtime.RegisterAttribute), false)
						.Any (r => ((Android.Runtime.RegisterAttribute) r).Name == name.Replace ('.', '/')))
				: typeof (View).Assembly.GetType ("Android.Widget." + name) ?? typeof (View).Assembly.GetType ("Android.Views." + name);
			// Only the Context constructor is used, and the only attribute read below is
			// android:id. Android also applies layout_width, text and every other attribute to the
			// view.
			var view = (View) Activator.CreateInstance (type, context);
			string id = (string) element.Attribute (XName.Get ("id", AndroidNamespace));
			if (id != null)
				view.Id = (int) ids.First (f => f.Name == id.Substring (id.IndexOf ('/') + 1)).GetRawConstantValue ();
			foreach (var child in element.Elements ())
				((ViewGroup) view).AddView (Build (context, child, ids));
			return view;
		}

		const string AndroidNamespace = "http://schemas.android.com/apk/res/android";

		static IEnumerable<Type> Types (System.Reflection.Assembly assembly)
		{
			try {
				return assembly.GetTypes ();
			} catch (System.Reflection.ReflectionTypeLoadException e) {
				return e.Types.Where (t => t != null);
			}
		}
	}

	public abstract partial class ViewGroup : IViewParent {
		readonly List<View> children = new List<View> ();
		bool disallowIntercept;

		public int ChildCount => children.Count;
		public View GetChildAt (int index) => index >= 0 && index < children.Count ? children [index] : null;
		public virtual void AddView (View child) { children.Add (child); child.Parent = this; }
		public virtual void RemoveView (View child) { if (children.Remove (child)) child.Parent = null; }
		public virtual void RemoveAllViews () { foreach (var child in children) child.Parent = null; children.Clear (); }
		public bool ClipChildren { get; private set; } = true;
		public void SetClipChildren (bool clipChildren) => ClipChildren = clipChildren;

		public virtual void RequestDisallowInterceptTouchEvent (bool disallowIntercept)
		{
			this.disallowIntercept = disallowIntercept;
			Parent?.RequestDisallowInterceptTouchEvent (disallowIntercept);
		}

		public virtual bool OnInterceptTouchEvent (MotionEvent ev) => false;

		/// <summary>Gives the event to the children unless this group intercepts it.</summary>
		public override bool DispatchTouchEvent (MotionEvent e)
		{
			// Every child gets the event, last added first, whatever the touch point. The disallow
			// flag also stays set until it is cleared. Android sends a touch only to the child
			// under it and clears the flag on each ACTION_DOWN.
			if (disallowIntercept || !OnInterceptTouchEvent (e))
				for (int i = children.Count - 1; i >= 0; i--)
					if (children [i].DispatchTouchEvent (e))
						return true;
			return base.DispatchTouchEvent (e);
		}

		protected virtual bool DrawChild (Android.Graphics.Canvas canvas, View child, long drawingTime) => true;

		internal override View FindById (int id)
		{
			var found = base.FindById (id);
			for (int i = 0; found == null && i < children.Count; i++)
				found = children [i].FindById (id);
			return found;
		}
	}

	public static partial class Gravity {
		/// <summary>The gravity with start/end turned into left/right (a left-to-right layout).</summary>
		public static GravityFlags GetAbsoluteGravity (GravityFlags gravity, GravityFlags layoutDirection)
		{
			// layoutDirection is ignored here. Android turns Start into Right, and End into Left,
			// when the direction is right-to-left.
			if ((gravity & GravityFlags.Start) == GravityFlags.Start)
				gravity = (gravity & ~GravityFlags.Start) | GravityFlags.Left;
			if ((gravity & GravityFlags.End) == GravityFlags.End)
				gravity = (gravity & ~GravityFlags.End) | GravityFlags.Right;
			return gravity;
		}
	}

	public abstract partial class ViewGroup {
		/// <summary>The size a view asks of its parent.</summary>
		public partial class LayoutParams : Java.Lang.Object {
			public const int MatchParent = -1;
			public const int WrapContent = -2;
			public LayoutParams (int width, int height) { Width = width; Height = height; }
			public int Width { get; set; }
			public int Height { get; set; }
		}
	}

	public partial class View {
		public ViewGroup.LayoutParams LayoutParameters { get; set; }
	}

	public partial class LayoutInflater : Java.Lang.Object {
		readonly Context context;
		LayoutInflater (Context context) { this.context = context; }
		public static LayoutInflater From (Context context) => new LayoutInflater (context);
		public View Inflate (int resource, ViewGroup root) => View.Inflate (context, resource, root);
	}
}

namespace Android.Widget {
	using Android.Views;

	public partial class TextView {
		public TextView (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		public virtual string Text { get; set; }
		public Android.Graphics.Color CurrentTextColor { get; private set; }
		public GravityFlags Gravity { get; set; }
		public Android.Views.InputMethods.ImeAction ImeOptions { get; set; }
		public void SetTextColor (Android.Graphics.Color color) => CurrentTextColor = color;
		/// <summary>
		/// Only the list's default colour is kept, unlike Android, which keeps the whole list and
		/// changes colour with the view's state.
		/// </summary>
		public void SetTextColor (ColorStateList colors) => CurrentTextColor = new Android.Graphics.Color (colors.DefaultColor);
		/// <summary>
		/// This stub replaces LayoutParameters with a plain ViewGroup.LayoutParams. Android's
		/// setWidth leaves the layout params alone and sets the text view's minimum and maximum
		/// width to exactly this many pixels.
		/// </summary>
		public void SetWidth (int pixels) => LayoutParameters = new ViewGroup.LayoutParams (pixels, LayoutParameters?.Height ?? ViewGroup.LayoutParams.WrapContent);
		public void SetHeight (int pixels) => LayoutParameters = new ViewGroup.LayoutParams (LayoutParameters?.Width ?? ViewGroup.LayoutParams.WrapContent, pixels);
	}

	public partial class EditText : TextView {
		public EditText (Context context) : base (context) { }
	}

	public partial class AutoCompleteTextView : EditText {
		public AutoCompleteTextView (Context context) : base (context) { }
	}

	public partial class Button : TextView {
		public Button (Context context) : base (context) { }
	}

	public abstract partial class CompoundButton : Button {
		protected CompoundButton (Context context) : base (context) { }
		public bool Checked { get; set; }
	}

	public partial class LinearLayout : ViewGroup {
		public LinearLayout (Context context) : base (context) { }
		public LinearLayout (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		public LinearLayout (Context context, Android.Util.IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr) { }

		public new partial class LayoutParams : ViewGroup.LayoutParams {
			public LayoutParams (int width, int height) : base (width, height) { }
		}
	}

	/// <summary>
	/// A search field laid out as Android lays it out: the search bar holds the badge, the search button and
	/// the edit frame; the edit frame holds the magnifier and the search plate (android:id/search_plate); the
	/// plate holds the text field and the close button.
	/// </summary>
	public partial class SearchView : LinearLayout {
		public SearchView (Context context) : base (context)
		{
			var plate = new LinearLayout (context) { Id = Android.Resource.Id.SearchPlate };
			plate.AddView (new AutoCompleteTextView (context));
			plate.AddView (new ImageView (context));
			var editFrame = new LinearLayout (context);
			editFrame.AddView (new ImageView (context));
			editFrame.AddView (plate);
			var bar = new LinearLayout (context);
			bar.AddView (new TextView (context));
			bar.AddView (new ImageView (context));
			bar.AddView (editFrame);
			AddView (bar);
		}
	}

	public partial class ImageView : View {
		public ImageView (Context context) : base (context) { }
		public int ImageResource { get; private set; }
		public void SetImageResource (int resId) => ImageResource = resId;
	}

	public enum ChoiceMode { None = 0, Single = 1, Multiple = 2 }

	public abstract partial class BaseAdapter : Java.Lang.Object {
		public abstract int Count { get; }
		public abstract Java.Lang.Object GetItem (int position);
		public abstract long GetItemId (int position);
		public abstract View GetView (int position, View convertView, ViewGroup parent);
	}

	/// <summary>A list of the adapter's rows.</summary>
	public partial class ListView : ViewGroup {
		BaseAdapter adapter;
		public ListView (Context context) : base (context) { }

		public partial class ItemClickEventArgs : EventArgs {
			public ItemClickEventArgs (int position) { Position = position; }
			public int Position { get; }
		}

		public BaseAdapter Adapter {
			get => adapter;
			set {
				adapter = value;
				RemoveAllViews ();
				// Every row is built at once and convertView is always null. Android creates only
				// the visible rows and hands scrolled-out rows back for reuse.
				for (int i = 0; adapter != null && i < adapter.Count; i++)
					AddView (adapter.GetView (i, null, this));
			}
		}
		public ChoiceMode ChoiceMode { get; set; }
		public Drawable Divider { get; set; }
		public int SelectedItemPosition { get; private set; } = -1;
		public event EventHandler<ItemClickEventArgs> ItemClick;

		/// <summary>A tap on the row at position.</summary>
		public bool PerformItemClick (int position)
		{
			// ChoiceMode has no effect here: no row's checked state changes. On Android,
			// performItemClick updates the checked rows in single or multiple choice mode.
			ItemClick?.Invoke (this, new ItemClickEventArgs (position));
			return ItemClick != null;
		}

		public void SetSelectionFromTop (int position, int y) => SelectedItemPosition = position;
		public void SmoothScrollToPositionFromTop (int position, int offset, int duration) => SelectedItemPosition = position;
	}

	public enum ToastLength { Short = 0, Long = 1 }

	/// <summary>A short message; shown here through the Shown event.</summary>
	public partial class Toast : Java.Lang.Object {
		Toast (Context context, string text) { Text = text; View = new TextView (context) { Text = text, Background = new ColorDrawable (Android.Graphics.Color.Black) }; }
		public string Text { get; private set; }
		public View View { get; set; }
		public GravityFlags Gravity { get; private set; } = GravityFlags.Bottom | GravityFlags.CenterHorizontal;
		public int XOffset { get; private set; }
		public int YOffset { get; private set; }
		public void SetText (string s) { Text = s; if (View is TextView t) t.Text = s; }
		public void SetGravity (GravityFlags gravity, int xOffset, int yOffset) { Gravity = gravity; XOffset = xOffset; YOffset = yOffset; }
		/// <summary>
		/// duration is ignored. Nothing is displayed, and Show only raises Shown.
		/// </summary>
		public static Toast MakeText (Context context, string text, ToastLength duration) => new Toast (context, text);
		public void Show () => Shown?.Invoke (this, EventArgs.Empty);
		public static event EventHandler Shown;
	}
}

namespace Android.Text {
	public enum SpanTypes { ExclusiveExclusive = 33, ExclusiveInclusive = 34, InclusiveExclusive = 17, InclusiveInclusive = 18 }

	/// <summary>Text with style spans over ranges of it.</summary>
	public partial class SpannableString : Java.Lang.Object, Java.Lang.ICharSequence {
		readonly string text;
		readonly List<(Java.Lang.Object what, int start, int end)> spans = new List<(Java.Lang.Object, int, int)> ();
		public SpannableString (string text) { this.text = text ?? ""; }
		/// <summary>
		/// flags are ignored, and the range is not checked. Android throws
		/// IndexOutOfBoundsException for a range outside the text.
		/// </summary>
		public void SetSpan (Java.Lang.Object what, int start, int end, SpanTypes flags) => spans.Add ((what, start, end));
		public char CharAt (int index) => text [index];
		public int Length () => text.Length;
		/// <summary>
		/// The copy carries no spans, unlike Android, whose subsequence keeps the spans that fall
		/// inside the range.
		/// </summary>
		public Java.Lang.ICharSequence SubSequenceFormatted (int start, int end) => new SpannableString (text.Substring (start, end - start));
		public override string ToString () => text;
		public IEnumerator<char> GetEnumerator () => text.GetEnumerator ();
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator () => GetEnumerator ();
	}
}

namespace Android.Text.Style {
	public partial class ForegroundColorSpan : Java.Lang.Object {
		public ForegroundColorSpan (Android.Graphics.Color color) { ForegroundColor = color.ToArgb (); }
		public int ForegroundColor { get; }
	}
}

namespace Android {
	/// <summary>Ids of the platform's own resources.</summary>
	public sealed partial class Resource {
		public sealed partial class String {
			public const int Cancel = 17039360;
			public const int Ok = 17039370;
		}

		/// <summary>Ids of the platform's own views (the search view's plate).</summary>
		public sealed partial class Id {
			public const int SearchPlate = 16909291;
		}
	}
}
