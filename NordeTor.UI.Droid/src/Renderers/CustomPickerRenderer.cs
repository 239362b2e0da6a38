/*
 * Replaces the picker's standard dropdown with a themed AlertDialog that holds a single-choice
 * ListView. OnElementChanged hooks the native click, which opens the dialog, and the Forms
 * Unfocused event, which closes it. When the list is first laid out, the current selection is
 * scrolled to the middle. Tapping a row writes Element.SelectedIndex and dismisses the dialog.
 * Dismissal clears the per-dialog state, so each opening starts fresh. CustomListAdapter draws the
 * rows and highlights the selected one.
 */
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using NordeTor.BL.Messages;
using NordeTor.UI.Droid.Renderers;
using NordeTor.UI.Utilities;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms.Platform.Android.AppCompat;
using Application = Xamarin.Forms.Application;
using Color = Xamarin.Forms.Color;
using ListView = Android.Widget.ListView;
using Object = Java.Lang.Object;
using Picker = Xamarin.Forms.Picker;
using PickerRenderer = Xamarin.Forms.Platform.Android.AppCompat.PickerRenderer;
using View = Android.Views.View;

namespace NordeTor.UI.Droid.Renderers
{
    public class CustomPickerRenderer : PickerRenderer
    {
        /// <summary>
        /// Holds the open dialog, or null when none is shown. The DismissEvent handler resets it to
        /// null.
        /// </summary>
        private AlertDialog _dialog;
        /// <summary>
        /// Ensures the list is centred on the selection only once per opening, because GlobalLayout
        /// fires on every layout pass.
        /// </summary>
        private bool _isCurrentElementSelected;
        /// <summary>
        /// The list in the current dialog. ViewTreeObserver_GlobalLayout reads it.
        /// </summary>
        private ListView _listView;

        public CustomPickerRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Picker> e)
        {
            base.OnElementChanged(e);

            if (Control != null && Element != null)
            {
                // Unfocused and Click are subscribed here and removed again in Dispose, which
                // checks the same Control/Element condition.
                Element.Unfocused += OnPickerUnfocused;
                Control.Click += OpenPickerList;
                Control.BackgroundTintList = ColorStateList.ValueOf(((Color)Application.Current.Resources["PickerBackgroundColor"]).ToAndroid());
            }
        }

        void OnPickerUnfocused(object sender, FocusEventArgs e)
        {
            _dialog?.Dismiss();
        }

        protected override void Dispose(bool disposing)
        {
            if (Control != null && Element != null)
            {
                Element.Unfocused -= OnPickerUnfocused;
                Control.Click -= OpenPickerList;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a new list, adapter and dialog on every click, so changes to the items or the
        /// selection since the last opening are picked up.
        /// </summary>
        void OpenPickerList(object sender, System.EventArgs e)
        {
            if (Element == null)
                return;

            List<object> items = new List<object>();
            int alertDialogTheme;

            // Entries come from ItemsSource when it is set, otherwise from Items.
            foreach (var itemSource in (IEnumerable)Element.ItemsSource ?? Element.Items)
                items.Add(itemSource);

            // The adapter receives the selected index as it is now. Rows highlighted while the
            // dialog is open therefore do not change until the next opening.
            _listView = new ListView(Context)
            {
                Adapter = new CustomListAdapter(items, Element.SelectedIndex, Element.ItemDisplayBinding),
                ChoiceMode = ChoiceMode.Single,
                Divider = null
            };
            // Hooked before the dialog is shown, so the first layout of the list can centre the
            // selected row.
            _listView.ViewTreeObserver.GlobalLayout += ViewTreeObserver_GlobalLayout;

            // The dialog style follows the app's current light or dark theme. Any value other than
            // Light uses the dark style.
            alertDialogTheme = Preferences.CurrentTheme == Theme.Light ? Resource.Style.lightAppCompatDialogStyle
                : Resource.Style.darkAppCompatAlertDialogStyle;

            var dialogBuilder = new AlertDialog.Builder(new ContextThemeWrapper(Context, alertDialogTheme));

            dialogBuilder.SetView(_listView);
            // The row position is written straight into SelectedIndex, so the order of the rows
            // must match the order of the picker's entries.
            _listView.ItemClick += (sender1, e1) =>
            {
                Element.SelectedIndex = e1.Position;
                _dialog.Dismiss();
            };

            // Without an explicit TitleColor the title is plain text. Otherwise a span colours the
            // whole title. A null Title becomes an empty string in both branches.
            if (!Element.IsSet(Picker.TitleColorProperty))
            {
                dialogBuilder.SetTitle(Element.Title ?? "");
            }
            else
            {
                var tvTitle = new SpannableString(Element.Title ?? "");
                tvTitle.SetSpan(new ForegroundColorSpan(Element.TitleColor.ToAndroid()), 0, tvTitle.Length(), SpanTypes.ExclusiveExclusive);
                dialogBuilder.SetTitle(tvTitle);
            }

            dialogBuilder.SetNegativeButton(Android.Resource.String.Cancel, (s, a) => { _dialog.Dismiss(); });

            _dialog = dialogBuilder.Create();

            _dialog.Show();
            // Subscribed after Show. When the dialog closes, the layout handler is removed, the
            // centring flag is reset and the dialog is disposed, so the next click builds a new
            // one.
            _dialog.DismissEvent += (sender2, args) =>
            {
                _listView.ViewTreeObserver.GlobalLayout -= ViewTreeObserver_GlobalLayout;
                _isCurrentElementSelected = false;
                _dialog?.Dispose();
                _dialog = null;
            };
        }

        /// <summary>
        /// Does nothing until the list and its first row have a measured height and a selection
        /// exists.
        /// </summary>
        void ViewTreeObserver_GlobalLayout(object sender, System.EventArgs e)
        {
            var listHeight = _listView.Height;
            var itemHeight = _listView.GetChildAt(0) is not null ? _listView.GetChildAt(0).Height : 0;

            if (listHeight != 0 && itemHeight != 0 && Element.SelectedIndex != -1 && !_isCurrentElementSelected)
            {
                // Integer offset that places the selected row in the middle of the list. For
                // example, a list 600 px high with 100 px rows gives 300 - 50 = 250 px from the
                // top.
                var itemPosition = listHeight / 2 - itemHeight / 2;

                _isCurrentElementSelected = true;
                // SetSelectionFromTop places the row at once. The zero-duration smooth scroll that
                // follows moves to the same offset.
                _listView.SetSelectionFromTop(Element.SelectedIndex, itemPosition);
                _listView.SmoothScrollToPositionFromTop(Element.SelectedIndex, itemPosition, 0);
            }
        }
    }

    /// <summary>
    /// Draws the picker rows. The selected index and the display property name are fixed when the
    /// adapter is created.
    /// </summary>
    public class CustomListAdapter : BaseAdapter
    {
        private readonly IList<object> _itemList;
        private readonly int _index;
        private readonly string _displayText;

        public CustomListAdapter(IList<object> itemsSource, int selectedIndex, BindingBase display)
        {
            _itemList = itemsSource;
            _index = selectedIndex;

            if (display != null)
            {
                // Only the Path of the binding is kept. GetView reads it as a property name
                // through reflection.
                _displayText = (display as Binding).Path;
            }
        }

        public override int Count => _itemList.Count;

        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// BaseAdapter must return a Java object, so each item is wrapped in a JavaObjectWrapper.
        /// </summary>
        public override Object GetItem(int position)
        {
            var itemList = _itemList.ElementAt(position);
            return new JavaObjectWrapper<object>() { Obj = itemList };
        }

        public override View GetView(int position, View view, Android.Views.ViewGroup parent)
        {
            // Each call inflates a new row layout and replaces the view passed in, so rows are
            // never reused.
            view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.picker_list_item_layout, null);
            var lblTextView = view.FindViewById<TextView>(Resource.Id.listItem);
            var currentElement = _itemList.ElementAt(position);

            // Items are compared with == on object, which is a reference comparison. Every row
            // holding the same instance as the selected item is highlighted.
            if (_index != -1 && currentElement == _itemList.ElementAt(_index))
            {
                lblTextView.SetTextColor(((Color)Application.Current.Resources["ColorValueTextWithBackground"]).ToAndroid());
                view.SetBackgroundColor(((Color)Application.Current.Resources["PickerSelectedItemBackGroundColor"]).ToAndroid());
            }
            else
            {
                lblTextView.SetTextColor(((Color)Application.Current.Resources["ColorValueText"]).ToAndroid());
            }

            // With a display path, the named property is read from the item and converted with
            // ToString. Without one, the item's own ToString is shown.
            lblTextView.Text = !string.IsNullOrEmpty(_displayText) ? currentElement.GetType()
                .GetProperty(_displayText)
                .GetValue(currentElement).ToString() : currentElement.ToString();

            return view;
        }
    }

    /// <summary>
    /// Lets any .NET value pass through Android APIs that require a Java.Lang.Object.
    /// </summary>
    public class JavaObjectWrapper<T> : Object
    {
        public T Obj { get; set; }
    }
}
