// Stand-in of Xamarin.Forms' Android platform (Xamarin.Forms.Platform.Android): the renderers of the pages
// the application shows. When a page appears, each element on it (and each one added to it later) whose
// type has an exported renderer gets one, made with the activity's context and given the element
// (SetElement); an element with effects and no renderer of its own gets the default renderer, which holds
// them. Renderers attach the element's platform effects. When a page leaves the application (popped, closed
// or replaced), the renderers of its elements are disposed, which detaches their effects. A list's rows get
// theirs as the list's adapter shows them (CellFactory).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;
using AView = Android.Views.View;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android {
	public class Platform : IDisposable {
		public static readonly BindableProperty RendererProperty = BindableProperty.CreateAttached ("Renderer", typeof (IVisualElementRenderer), typeof (Platform), null);

		readonly Context context;
		readonly Application application;
		readonly HashSet<Page> pages = new HashSet<Page> ();

		/// <summary>Makes renderers for the pages that the application shows from now on.</summary>
		public Platform (Context context, Application application)
		{
			this.context = context;
			this.application = application;
			application.PageAppearing += OnPageAppearing;
			application.ModalPopped += OnModalPopped;
		}

		public static IVisualElementRenderer GetRenderer (VisualElement bindable) => (IVisualElementRenderer) bindable.GetValue (RendererProperty);

		public static void SetRenderer (VisualElement bindable, IVisualElementRenderer value) => bindable.SetValue (RendererProperty, value);

		/// <summary>The renderer exported for the element's type (else the default one), given the element.</summary>
		public static IVisualElementRenderer CreateRendererWithContext (VisualElement element, Context context)
		{
			var renderer = Registrar.Registered.GetHandlerForObject<IVisualElementRenderer> (element, context) ?? new DefaultRenderer (context);
			renderer.SetElement (element);
			return renderer;
		}

		void OnPageAppearing (object sender, Page page)
		{
			RemoveLeftPages ();
			if (page == null || !pages.Add (page))
				return;
			page.DescendantAdded += OnDescendantAdded;
			page.DescendantRemoved += OnDescendantRemoved;
			Attach (page, context);
		}

		void OnModalPopped (object sender, ModalPoppedEventArgs e) => RemoveLeftPages ();

		void OnDescendantAdded (object sender, ElementEventArgs e)
		{
			if (PageOf (e.Element) == sender)
				Attach (e.Element, context);
		}

		void OnDescendantRemoved (object sender, ElementEventArgs e)
		{
			if (e.Element is VisualElement view && !(view is Page))
				Detach (view);
		}

		/// <summary>The page an element stands on.</summary>
		static Page PageOf (Element element)
		{
			while (element != null && !(element is Page))
				element = element.Parent;
			return (Page) element;
		}

		/// <summary>Renderers for the element and what it holds, pages inside it aside (each has its own turn).</summary>
		internal static void Attach (Element element, Context context)
		{
			if (element is VisualElement view && !(view is Page) && GetRenderer (view) == null
				&& (view.Effects.Count > 0 || Registrar.Registered.GetHandlerTypeForObject (view) != null))
				SetRenderer (view, CreateRendererWithContext (view, context));
			foreach (var child in ((IElementController) element).LogicalChildren.ToList ())
				if (!(child is Page))
					Attach (child, context);
		}

		/// <summary>Disposes the renderers of the element and what it holds.</summary>
		static void Detach (Element element)
		{
			if (element is VisualElement view && GetRenderer (view) is IVisualElementRenderer renderer) {
				SetRenderer (view, null);
				renderer.Dispose ();
			}
			foreach (var child in ((IElementController) element).LogicalChildren.ToList ())
				if (!(child is Page))
					Detach (child);
		}

		/// <summary>Pages no longer held by the application (popped, closed, replaced) lose their renderers.</summary>
		void RemoveLeftPages ()
		{
			foreach (var page in pages.Where (p => !HeldByApplication (p)).ToList ())
				RemovePage (page);
		}

		bool HeldByApplication (Element element)
		{
			while (element != null && element != application)
				element = element.Parent;
			return element != null;
		}

		void RemovePage (Page page)
		{
			pages.Remove (page);
			page.DescendantAdded -= OnDescendantAdded;
			page.DescendantRemoved -= OnDescendantRemoved;
			Detach (page);
		}

		/// <summary>Stops following the application and disposes every renderer made.</summary>
		public void Dispose ()
		{
			application.PageAppearing -= OnPageAppearing;
			application.ModalPopped -= OnModalPopped;
			foreach (var page in pages.ToList ())
				RemovePage (page);
		}
	}

	/// <summary>The views of list and table rows, made as the list's adapter shows a row.</summary>
	public static class CellFactory {
		/// <summary>Gives the view of a row (a view cell's view and what it holds) its renderers, and returns the view's.</summary>
		public static AView GetCell (Cell item, AView convertView, ViewGroup parent, Context context, VisualElement view)
		{
			if (!(item is ViewCell cell) || cell.View == null)
				return convertView;
			Platform.Attach (cell.View, context);
			return Platform.GetRenderer (cell.View)?.View;
		}
	}
}
