using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using NordeTor.UI.ViewModels;
using Xamarin.Forms;

namespace NordeTor.UI.Controls.Components
{
    /// <summary>A view made by a tab view, told which tab view holds it (to move to another tab).</summary>
    public interface ITelnotroTabView
    {
        TelnotroTabView ParentTabView { get; set; }
    }

    /// <summary>
    /// Steps shown one at a time in the same place: each tab's view is made from its type, bound to
    /// its view model, and shown when the tab is jumped to. OnScrollEnded tells the index shown.
    /// </summary>
    public class TelnotroTabView : ContentView
    {
        private readonly List<TabViewItem> _tabs = new List<TabViewItem>();
        private readonly Dictionary<TabViewItem, View> _views = new Dictionary<TabViewItem, View>();

        public event EventHandler<int> OnScrollEnded;

        /// <summary>Whether a swipe moves between tabs; tabs here change only through JumpToTab.</summary>
        public bool AllowSwipe { get; set; }

        /// <summary>Whether tab headers are shown; these steps have none.</summary>
        public bool ShowMenuButtons { get; set; }

        public bool HorizontalScrollBarVisibility { get; set; }

        public int CurrentIndex { get; private set; } = -1;

        /// <summary>Adds a tab; after the last one the first tab is shown.</summary>
        public void AddTab(TabViewItem tabViewItem, bool isLastTab)
        {
            _tabs.Add(tabViewItem);
            if (isLastTab)
                ShowTab(0);
        }

        public Task JumpToTab(int index, bool animate)
        {
            if (index < 0 || index >= _tabs.Count)
                return Task.CompletedTask;

            ShowTab(index);
            OnScrollEnded?.Invoke(this, index);
            return Task.CompletedTask;
        }

        private void ShowTab(int index)
        {
            var tab = _tabs[index];
            if (!_views.TryGetValue(tab, out var view))
            {
                view = (View)Activator.CreateInstance(tab.TabViewType);
                view.BindingContext = tab.TabViewViewmodel;
                if (view is ITelnotroTabView tabView)
                    tabView.ParentTabView = this;
                _views[tab] = view;
            }
            CurrentIndex = index;
            Content = view;
        }
    }
}
