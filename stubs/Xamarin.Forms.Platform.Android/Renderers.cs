// Stand-in of Xamarin.Forms' Android platform (Xamarin.Forms.Platform.Android): the renderer and effect base
// classes that the app derives from. A renderer is a view group that follows its Forms element: setting the
// element raises OnElementChanged, and each property change of it reaches OnElementPropertyChanged; its
// native control is a view of the Android stand-in, which draws nothing. A renderer attaches the element's
// platform effects (to itself as their container, to its control as theirs) and detaches them when disposed.
using System;
using System.ComponentModel;
using Android.Content;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using Xamarin.Forms.Internals;
using AView = Android.Views.View;
using AViewGroup = Android.Views.ViewGroup;

namespace Xamarin.Forms.Platform.Android {
	public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element {
		public ElementChangedEventArgs (TElement oldElement, TElement newElement) { OldElement = oldElement; NewElement = newElement; }
		public TElement OldElement { get; }
		public TElement NewElement { get; }
	}

	public class VisualElementChangedEventArgs : ElementChangedEventArgs<VisualElement> {
		public VisualElementChangedEventArgs (VisualElement oldElement, VisualElement newElement) : base (oldElement, newElement) { }
	}

	public interface IVisualElementRenderer : IRegisterable, IDisposable {
		VisualElement Element { get; }
		AView View { get; }
		event EventHandler<VisualElementChangedEventArgs> ElementChanged;
		void SetElement (VisualElement element);
	}

	/// <summary>A renderer of one Forms element.</summary>
	public abstract class VisualElementRenderer<TElement> : AViewGroup, IVisualElementRenderer, IEffectControlProvider where TElement : VisualElement {
		protected VisualElementRenderer (Context context) : base (context) { }

		public TElement Element { get; private set; }
		VisualElement IVisualElementRenderer.Element => Element;
		public AView View => this;

		public event EventHandler<VisualElementChangedEventArgs> ElementChanged;

		void IVisualElementRenderer.SetElement (VisualElement element) => SetElement ((TElement) element);

		public void SetElement (TElement element)
		{
			var old = Element;
			if (old != null)
				old.PropertyChanged -= OnElementPropertyChanged;
			Element = element;
			if (element != null)
				element.PropertyChanged += OnElementPropertyChanged;
			OnElementChanged (new ElementChangedEventArgs<TElement> (old, element));
			EffectUtilities.RegisterEffectControlProvider (this, old, element);
		}

		void IEffectControlProvider.RegisterEffect (Effect effect)
		{
			if (effect is PlatformEffect platformEffect)
				OnRegisterEffect (platformEffect);
		}

		protected virtual void OnRegisterEffect (PlatformEffect effect) => effect.SetContainer (this);

		protected virtual void OnElementChanged (ElementChangedEventArgs<TElement> e) => ElementChanged?.Invoke (this, new VisualElementChangedEventArgs (e.OldElement, e.NewElement));

		protected virtual void OnElementPropertyChanged (object sender, PropertyChangedEventArgs e) { }

		protected override void Dispose (bool disposing)
		{
			if (disposing && Element != null) {
				Element.PropertyChanged -= OnElementPropertyChanged;
				EffectUtilities.UnregisterEffectControlProvider (this, Element);
			}
			base.Dispose (disposing);
		}
	}

	/// <summary>A renderer that shows its element through one native control.</summary>
	public abstract class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView> where TView : View where TNativeView : AView {
		protected ViewRenderer (Context context) : base (context) { }

		public TNativeView Control { get; private set; }

		protected void SetNativeControl (TNativeView control)
		{
			if (Control != null)
				RemoveView (Control);
			Control = control;
			if (control != null)
				AddView (control);
		}

		/// <summary>Makes the native control when the first element is set.</summary>
		protected override void OnElementChanged (ElementChangedEventArgs<TView> e)
		{
			if (Control == null && e.NewElement != null) {
				var control = CreateNativeControl ();
				if (control != null)
					SetNativeControl (control);
			}
			base.OnElementChanged (e);
		}

		protected virtual TNativeView CreateNativeControl () => null;

		protected override void OnRegisterEffect (PlatformEffect effect)
		{
			base.OnRegisterEffect (effect);
			effect.SetControl (Control);
		}
	}

	/// <summary>The renderer of an element whose type has none of its own: a view group that holds its effects.</summary>
	public class DefaultRenderer : VisualElementRenderer<VisualElement> {
		public DefaultRenderer (Context context) : base (context) { }
	}

	public class FormsEditText : EditText {
		public FormsEditText (Context context) : base (context) { }
	}

	public class EntryRenderer : ViewRenderer<Entry, FormsEditText> {
		public EntryRenderer (Context context) : base (context) { }
		protected override FormsEditText CreateNativeControl () => new FormsEditText (Context);
	}

	public class DatePickerRenderer : ViewRenderer<DatePicker, EditText> {
		public DatePickerRenderer (Context context) : base (context) { }
		protected override EditText CreateNativeControl () => new EditText (Context);
	}

	public class SearchBarRenderer : ViewRenderer<SearchBar, SearchView> {
		public SearchBarRenderer (Context context) : base (context) { }
		protected override SearchView CreateNativeControl () => new SearchView (Context);
	}

	public class SwitchRenderer : ViewRenderer<Switch, SwitchCompat> {
		public SwitchRenderer (Context context) : base (context) { }
		protected override SwitchCompat CreateNativeControl () => new SwitchCompat (Context);
	}

	public class CheckBoxRenderer : VisualElementRenderer<CheckBox> {
		public CheckBoxRenderer (Context context) : base (context) { }
	}

	public class CollectionViewRenderer : VisualElementRenderer<ItemsView> {
		public CollectionViewRenderer (Context context) : base (context) { }
	}

	/// <summary>The scroll view's renderer: its element changes arrive as VisualElementChangedEventArgs.</summary>
	public class ScrollViewRenderer : AViewGroup, IVisualElementRenderer {
		public ScrollViewRenderer (Context context) : base (context) { }

		public ScrollView Element { get; private set; }
		VisualElement IVisualElementRenderer.Element => Element;
		public AView View => this;
		public event EventHandler<VisualElementChangedEventArgs> ElementChanged;

		public void SetElement (VisualElement element)
		{
			var old = Element;
			Element = (ScrollView) element;
			OnElementChanged (new VisualElementChangedEventArgs (old, element));
		}

		protected virtual void OnElementChanged (VisualElementChangedEventArgs e) => ElementChanged?.Invoke (this, e);
	}

	/// <summary>Connects a Forms effect to the native view (Control) and its container.</summary>
	public abstract class PlatformEffect : PlatformEffect<AViewGroup, AView> {
	}
}

namespace Xamarin.Forms.Platform.Android.AppCompat {
	public class FrameRenderer : VisualElementRenderer<Frame> {
		public FrameRenderer (Context context) : base (context) { }
	}

	public class PickerRenderer : ViewRenderer<Picker, EditText> {
		public PickerRenderer (Context context) : base (context) { }
		protected override EditText CreateNativeControl () => new EditText (Context);
	}
}

namespace Xamarin.Forms.Platform.Android.FastRenderers {
	public class LabelRenderer : VisualElementRenderer<Label> {
		public LabelRenderer (Context context) : base (context) { }
	}
}
