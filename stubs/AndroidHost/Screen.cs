// Stand-in for the Android OS starting the app: the phone's screen, as text. It shows the page on top (open
// popups and modal pages over the navigation stack over the selected tab): the tabs, the title, then each
// visible label, button, entry, search bar, switch, check box, picker, date, time and list item with a number. Typed commands reach
// those elements as a touch would: tap N, type N text, hold N (a long press), back, tab N, quit. As the screen brings a page to the
// front it sends the page Appearing (and the page it covers Disappearing), as a shown page gets them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace AndroidHost
{
    public class Screen
    {
        class Item
        {
            public string Line;
            public Action Tap;
            public Action<string> Type;
            public Element Element;
        }

        readonly TextWriter _output;
        readonly Func<Android.App.Activity> _front;
        readonly ConditionalWeakTable<ItemsView, Dictionary<object, View>> _itemViews = new ConditionalWeakTable<ItemsView, Dictionary<object, View>>();
        List<Item> _items = new List<Item>();
        List<Item> _shownItems = new List<Item>();
        string _shownHeader;
        Page _appeared;
        bool _touched;
        int _blocked;
        Element _walking;
        DateTime _shownAt;

        public Screen(TextWriter output, Func<Android.App.Activity> front)
        {
            _output = output;
            _front = front;
        }

        /// <summary>The page the user sees: the last popup or modal page, else down the navigation stack and the selected tab.</summary>
        public static Page TopPage(Page root) => Leaf(Front(root));

        /// <summary>The last popup or modal page, else the main page.</summary>
        static Page Front(Page root) => root?.Navigation.ModalStack.LastOrDefault() ?? root;

        static Page Leaf(Page page)
        {
            while (true)
            {
                var inner = page switch
                {
                    NavigationPage navigation => navigation.CurrentPage,
                    TabbedPage tabs => tabs.CurrentPage,
                    CarouselPage carousel => carousel.CurrentPage,
                    FlyoutPage flyout => flyout.IsPresented ? flyout.Flyout : flyout.Detail,
                    _ => null,
                };
                if (inner == null)
                    return page;
                page = inner;
            }
        }

        /// <summary>Runs one typed line on the main thread.</summary>
        public void Run(string line)
        {
            var words = (line ?? "").Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            var command = words.Length > 0 ? words[0].ToLowerInvariant() : "";
            int.TryParse(words.Length > 1 ? words[1] : "", out var number);
            var item = number >= 1 && number <= _shownItems.Count ? _shownItems[number - 1] : null;
            var activity = _front();
            if (command != "" && command != "quit")
                new Android.App.Instrumentation().CallActivityOnUserInteraction(activity);
            switch (command)
            {
                case "":
                    break;
                case "tap" when item?.Tap != null:
                    item.Tap();
                    break;
                case "hold" when item?.Element != null:
                    Hold(item.Element);
                    break;
                case "type" when item?.Type != null:
                    item.Type(words.Length > 2 ? words[2] : "");
                    break;
                case "back":
                    activity.OnBackPressed();
                    break;
                case "tab" when Tabs() is TabbedPage tabs && number >= 1 && number <= tabs.Children.Count:
                    tabs.CurrentPage = tabs.Children[number - 1];
                    break;
                case "quit":
                    activity.Finish();
                    return;
                default:
                    _output.WriteLine("? tap N | type N text | hold N | back | tab N | quit");
                    return;
            }
            // The screen is printed once what the touch started has had a moment to run.
            _touched = true;
            new Android.OS.Handler(Android.OS.Looper.MainLooper).PostDelayed(ShowIfChanged, 200);
        }

        /// <summary>Prints the screen.</summary>
        public void Show() => Show(true);

        /// <summary>Prints the screen after a touch, or when another page came on top or the number of its elements changed.</summary>
        public void ShowIfChanged() => Show(false);

        void Show(bool always)
        {
            var root = Application.Current?.MainPage;
            if (root == null)
                return;
            BringToFront(root);
            var top = TopPage(root);
            var header = Header(root, top);
            _items = new List<Item>();
            // The navigation bar, unless the page in the navigation page hides it: title view and toolbar items.
            var bar = Chain(Front(root)).OfType<NavigationPage>().LastOrDefault();
            if (bar?.CurrentPage != null && NavigationPage.GetHasNavigationBar(bar.CurrentPage))
            {
                var pages = Chain(bar).Skip(1).ToList();
                Walk(pages.Select(NavigationPage.GetTitleView).LastOrDefault(v => v != null), null);
                foreach (var tool in pages.SelectMany(p => p.ToolbarItems))
                    Add("[" + tool.Text + "]", () => ((IMenuItemController)tool).Activate());
            }
            Walk(top, null);
            // A page whose elements changed while it stays (a list that fills, a text that changed in more than its
            // numbers: live readings alone do not count) is printed again at most every two seconds.
            if (!always && !_touched && header == _shownHeader && (Words(_items).SequenceEqual(Words(_shownItems)) || DateTime.UtcNow - _shownAt < TimeSpan.FromSeconds(2)))
            {
                // The same lines may stand for new elements (a list filled again with like rows): a touch reaches the ones shown now.
                if (Words(_items).SequenceEqual(Words(_shownItems)))
                    _shownItems = _items;
                return;
            }
            _touched = false;
            _shownAt = DateTime.UtcNow;
            _shownHeader = header;
            _shownItems = _items;
            _output.WriteLine();
            _output.WriteLine(header);
            for (int i = 0; i < _items.Count; i++)
                _output.WriteLine($"{i + 1,3} {_items[i].Line}");
        }

        /// <summary>A value the user changed, set as a platform renderer sets it: the element's one-way bindings stay.</summary>
        static void FromTouch(VisualElement element, BindableProperty property, object value) =>
            ((IElementController)element).SetValueFromRenderer(property, value);

        static readonly BindablePropertyKey IsFocusedKey = (BindablePropertyKey)typeof(VisualElement)
            .GetField("IsFocusedPropertyKey", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);

        /// <summary>Typing as on a phone: the entry takes the focus, gets the text and Done, and gives the focus up.</summary>
        static void Typed(VisualElement element, Action type)
        {
            ((IVisualElementController)element).SetValueFromRenderer(IsFocusedKey, true);
            type();
            ((IVisualElementController)element).SetValueFromRenderer(IsFocusedKey, false);
        }

        static IEnumerable<string> Words(List<Item> items) =>
            items.Select(item => new string(item.Line.Where(c => !char.IsDigit(c) && c != '.' && c != ',' && c != '-').ToArray()));

        /// <summary>The pages from the given one down to the page on top of it.</summary>
        static IEnumerable<Page> Chain(Page page)
        {
            var top = Leaf(page);
            while (page != null)
            {
                yield return page;
                if (page == top)
                    yield break;
                page = page switch
                {
                    NavigationPage n => n.CurrentPage,
                    MultiPage<Page> m => m.CurrentPage,
                    FlyoutPage f => f.IsPresented ? f.Flyout : f.Detail,
                    _ => null,
                };
            }
        }

        /// <summary>The tab bar in view: a tabbed page on the way to the page on top.</summary>
        TabbedPage Tabs()
        {
            var root = Application.Current?.MainPage;
            return root == null ? null : Chain(Front(root)).OfType<TabbedPage>().LastOrDefault();
        }

        string Header(Page root, Page top)
        {
            var lines = new List<string> { "=== " + Title(top) + " ===" };
            if (Tabs() is TabbedPage tabs)
                lines.Add("tabs: " + string.Join("  ", tabs.Children.Select((p, i) => $"{i + 1} {(p == tabs.CurrentPage ? "*" : "")}{Title(p)}")));
            var stack = Chain(Front(root)).OfType<NavigationPage>().FirstOrDefault()?.Navigation.NavigationStack;
            if (stack != null && stack.Count > 1)
                lines.Add("stack: " + string.Join(" > ", stack.Select(Title)));
            var modals = root.Navigation.ModalStack;
            if (modals.Count > 0)
                lines.Add($"over it: {modals.Count(m => m is PopupPage)} popup(s), {modals.Count(m => !(m is PopupPage))} modal page(s)");
            return string.Join(Environment.NewLine, lines);
        }

        static string Title(Page page) => string.IsNullOrEmpty(page.Title) ? page.GetType().Name : page.Title;

        /// <summary>The page shown under any popups gets Appearing, the one it replaced Disappearing.</summary>
        void BringToFront(Page root)
        {
            var page = root.Navigation.ModalStack.LastOrDefault(m => !(m is PopupPage)) ?? root;
            var leaf = Leaf(page);
            if (leaf == _appeared)
                return;
            if (_appeared != null)
                ((IPageController)_appeared).SendDisappearing();
            _appeared = leaf;
            foreach (var p in Chain(page))
                ((IPageController)p).SendAppearing();
        }

        void Add(string line, Action tap, Action<string> type = null) =>
            _items.Add(new Item { Line = line, Tap = _blocked > 0 ? null : tap, Type = _blocked > 0 ? null : type, Element = _blocked > 0 ? null : _walking });

        /// <summary>
        /// A long press, delivered as the phone delivers it: the element's view, or the nearest one holding it,
        /// whose renderer's view takes long clicks performs one.
        /// </summary>
        static void Hold(Element element)
        {
            for (; element != null; element = element.Parent)
                if (element is VisualElement view && Xamarin.Forms.Platform.Android.Platform.GetRenderer(view)?.View is Android.Views.View native && native.LongClickable)
                {
                    native.PerformLongClick();
                    return;
                }
        }

        /// <summary>Texts of a tappable thing (a list item, a view with a tap gesture) are one line; its controls are numbered on their own.</summary>
        void Group(string mark, Action tap, Action<List<string>> fill)
        {
            int at = _items.Count;
            var item = new Item { Tap = _blocked > 0 ? null : tap, Element = _blocked > 0 ? null : _walking };
            _items.Add(item);
            var texts = new List<string>();
            fill(texts);
            item.Line = mark + " " + string.Join(" | ", texts.Where(t => !string.IsNullOrWhiteSpace(t)));
            // With no text of its own, a thing whose inner views take the touch shows only those.
            if (item.Line.Length == mark.Length + 1 && (tap == null || _items.Count > at + 1))
                _items.RemoveAt(at);
        }

        /// <summary>The text without line breaks and icon-font glyphs (private use characters), which a terminal can't show.</summary>
        static string Printable(string text) =>
            text == null ? null : new string(text.Where(c => c < '\uE000' || c > '\uF8FF').Select(c => c == '\n' ? ' ' : c).ToArray());

        void Walk(Element element, List<string> texts)
        {
            // A disabled or input-transparent view takes no touch, for itself or what it holds, as
            // Android's renderers intercept the touch there.
            bool blocks = element is VisualElement view && (!view.IsEnabled || view.InputTransparent);
            var outer = _walking;
            _walking = element;
            if (blocks)
                _blocked++;
            try
            {
                WalkVisible(element, texts);
            }
            finally
            {
                _walking = outer;
                if (blocks)
                    _blocked--;
            }
        }

        void WalkVisible(Element element, List<string> texts)
        {
            if (element is VisualElement visual && !visual.IsVisible)
                return;
            var gesture = (element as View)?.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();
            Action tap = gesture == null ? null : () => gesture.SendTapped((View)element);
            switch (element)
            {
                case Label label:
                    var text = Printable(label.FormattedText?.ToString() ?? label.Text);
                    if (tap == null && texts != null)
                        texts.Add(text);
                    else if (!string.IsNullOrWhiteSpace(text) || tap != null)
                        // An icon that takes a touch is named by its automation id, as a button without text is.
                        Add((tap != null ? "> " : "") + (string.IsNullOrWhiteSpace(text) && tap != null ? label.AutomationId : text), tap);
                    return;
                case Button button:
                    var caption = Printable(button.Text);
                    Add("[" + (string.IsNullOrWhiteSpace(caption) ? button.AutomationId ?? "button" : caption) + "]" + (button.IsEnabled ? "" : " (disabled)"),
                        button.IsEnabled ? () => ((IButtonController)button).SendClicked() : (Action)null);
                    return;
                case Entry entry:
                    Add($"<{entry.Placeholder}: {(entry.IsPassword && !string.IsNullOrEmpty(entry.Text) ? "****" : entry.Text)}>", null,
                        entry.IsEnabled && !entry.IsReadOnly ? value => Typed(entry, () => { FromTouch(entry, Entry.TextProperty, value); entry.SendCompleted(); }) : (Action<string>)null);
                    return;
                case SearchBar search:
                    Add($"<{search.Placeholder}: {search.Text}>", null, value => FromTouch(search, SearchBar.TextProperty, value));
                    return;
                case Switch toggle:
                    Add($"({(toggle.IsToggled ? "on" : "off")})", () => FromTouch(toggle, Switch.IsToggledProperty, !toggle.IsToggled));
                    return;
                case CheckBox check:
                    Add($"[{(check.IsChecked ? "x" : " ")}]", () => FromTouch(check, CheckBox.IsCheckedProperty, !check.IsChecked));
                    return;
                case Picker picker:
                    Add($"{{{picker.Title}: {picker.Items.ElementAtOrDefault(picker.SelectedIndex)}}} ({picker.Items.Count} choices)",
                        () => FromTouch(picker, Picker.SelectedIndexProperty, picker.Items.Count == 0 ? -1 : (picker.SelectedIndex + 1) % picker.Items.Count),
                        value => FromTouch(picker, Picker.SelectedIndexProperty, int.TryParse(value, out var n) ? n - 1 : picker.Items.IndexOf(value)));
                    return;
                case DatePicker date:
                    Add($"{{date: {date.Date:yyyy-MM-dd}}}", null,
                        value => { if (DateTime.TryParse(value, out var day)) FromTouch(date, DatePicker.DateProperty, day.Date); });
                    return;
                case TimePicker time:
                    Add($"{{time: {time.Time:hh\\:mm}}}", null,
                        value => { if (TimeSpan.TryParse(value, out var clock)) FromTouch(time, TimePicker.TimeProperty, clock); });
                    return;
                case ListView list:
                    Walk(list.Header as View, null);
                    ListItems(list);
                    Walk(list.Footer as View, null);
                    return;
                case TableView table:
                    var model = ((ITableViewController)table).Model;
                    for (int s = 0; s < model.GetSectionCount(); s++)
                    {
                        Add("-- " + model.GetSectionTitle(s), null);
                        for (int r = 0; r < model.GetRowCount(s); r++)
                        {
                            var (section, row) = (s, r);
                            Cell(model.GetCell(s, r), () => model.RowSelected(section, row));
                        }
                    }
                    return;
                case ItemsView items:
                    CollectionItems(items);
                    return;
            }
            if (tap != null)
            {
                Group(">", tap, own => WalkChildren(element, own));
                return;
            }
            WalkChildren(element, texts);
        }

        void WalkChildren(Element element, List<string> texts)
        {
            if (element == null)
                return;
            foreach (var child in ((IElementController)element).LogicalChildren.ToList())
                Walk(child, texts);
        }

        void ListItems(ListView list)
        {
            var templated = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
            if (!list.IsGroupingEnabled)
            {
                for (int i = 0; i < templated.Count; i++)
                {
                    var (index, cell) = (i, templated[i]);
                    Cell(cell, () => list.NotifyRowTapped(index, cell));
                }
                return;
            }
            for (int g = 0; g < templated.Count; g++)
            {
                var group = templated.GetGroup(g);
                if (group.HeaderContent != null)
                    Cell(group.HeaderContent, null);
                for (int i = 0; i < group.Count; i++)
                {
                    var (groupIndex, index, cell) = (g, i, group[i]);
                    Cell(cell, () => list.NotifyRowTapped(groupIndex, index, cell));
                }
            }
        }

        void Cell(Cell cell, Action tap)
        {
            // As a list's adapter does, the platform makes the row's renderers as the row is shown.
            Xamarin.Forms.Platform.Android.CellFactory.GetCell(cell, null, null, _front(), null);
            switch (cell)
            {
                case TextCell text:
                    Add("* " + text.Text + (string.IsNullOrEmpty(text.Detail) ? "" : " | " + text.Detail), tap);
                    break;
                case SwitchCell toggle:
                    Add($"* {toggle.Text} ({(toggle.On ? "on" : "off")})", () => toggle.On = !toggle.On);
                    break;
                case EntryCell entry:
                    Add($"* {entry.Label} <{entry.Placeholder}: {entry.Text}>", tap, value => { entry.Text = value; entry.SendCompleted(); });
                    break;
                case ViewCell view:
                    Group("*", tap, texts => Walk(view.View, texts));
                    break;
            }
        }

        void CollectionItems(ItemsView view)
        {
            var items = view.ItemsSource?.Cast<object>().ToList() ?? new List<object>();
            if (items.Count == 0)
            {
                if (view.EmptyView is View empty)
                    Walk(empty, null);
                else if (view.EmptyView != null)
                    Add(view.EmptyView.ToString(), null);
                return;
            }
            var selectable = view as SelectableItemsView;
            foreach (var item in items)
            {
                Action tap = null;
                if (selectable?.SelectionMode == SelectionMode.Single)
                    tap = () => selectable.SelectedItem = item;
                else if (selectable?.SelectionMode == SelectionMode.Multiple)
                    tap = () => selectable.UpdateSelectedItems(selectable.SelectedItems.Contains(item)
                        ? selectable.SelectedItems.Where(i => !Equals(i, item)).ToList() : selectable.SelectedItems.Append(item).ToList());
                Group("*", tap, texts => Walk(ItemView(view, item), texts));
            }
        }

        /// <summary>The view of one item, made from the item template once, as the list makes it when it comes into view.</summary>
        View ItemView(ItemsView view, object item)
        {
            var views = _itemViews.GetOrCreateValue(view);
            if (views.TryGetValue(item, out var made))
                return made;
            var template = view.ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, view) : view.ItemTemplate;
            made = template?.CreateContent() as View ?? new Label { Text = item?.ToString() };
            made.BindingContext = item;
            view.AddLogicalChild(made);
            return views[item] = made;
        }
    }
}
